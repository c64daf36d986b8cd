/*
 * Plays a normal selection sound or a buy-with-coin sound through this GameObject's AudioSource at
 * a random pitch from 0.5 to 1.5, gated by GameEngine.m_bAudioEffect.
 */
using UnityEngine;

public class AudioLevelSelectionSystem : MonoBehaviour 
{
	public AudioSource 	m_audioSource;

	public AudioClip	m_audioClipNormal;
	public AudioClip	m_audioClipBuyWithCoin;

	//-----------------------
	void Start() 
	{
		m_audioSource = GetComponent<AudioSource>();
		// If no AudioSource is found, Start stops here and every method below returns without
		// doing anything.
		if ( m_audioSource == null )
			return;

		m_audioSource.clip = m_audioClipNormal;
		setPitch(1.0f);
		setVolume(1.0f);

	}
	//-----------------------
	public void setPitch(float pitchf)
	{
		if ( m_audioSource == null )
			return;
		m_audioSource.pitch = pitchf;
	}
	//-----------------------
	public void setVolume(float volumef)
	{
		if ( m_audioSource == null )
			return;
		m_audioSource.volume = volumef;
	}

	//-----------------------
	public void playNormal()
	{
		if ( m_audioSource == null )
			return;
		float pitchf;
		
		// At 0.5 the clip plays at half speed and an octave down; at 1.5 it plays half again as
		// fast.
		pitchf = Random.Range(0.5f, 1.5f);
		setPitch(pitchf);
		
		m_audioSource.clip = m_audioClipNormal;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//-----------------------
	public void playBuyWithCoin()
	{
		if ( m_audioSource == null )
			return;
		float pitchf;
		
		pitchf = Random.Range(0.5f, 1.5f);
		setPitch(pitchf);
		
		m_audioSource.clip = m_audioClipBuyWithCoin;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
}
