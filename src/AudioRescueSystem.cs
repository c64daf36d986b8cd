/*
 * Plays a human sound or a collectible sound through this GameObject's AudioSource, each at a
 * random pitch from 0.5 to 1.5, when GameEngine.m_bAudioEffect is set.
 */
using UnityEngine;

public class AudioRescueSystem : MonoBehaviour 
{
	public AudioSource 	m_audioSource;
	
	public AudioClip	m_audioHuman;
	public AudioClip	m_audioCollectibleObject;
	
	
	void Start() 
	{
		m_audioSource = GetComponent<AudioSource>();
		if ( m_audioSource == null )
			return;

		
		m_audioSource.clip = m_audioHuman;
		setPitch(1.0f);
		setVolume(1.0f);
	}
	
	//-----------------------
	public void setPitch(float pitchf)
	{
		// Unlike the play methods, setPitch and setVolume have no null check, so calling them when
		// Start found no AudioSource throws.
		m_audioSource.pitch = pitchf;
	}
	//-----------------------
	public void setVolume(float volumef)
	{
		m_audioSource.volume = volumef;
	}
	
	//-----------------------
	public void playHuman()
	{
		if ( m_audioSource == null )
			return;
		
		float pitchf;
		
		pitchf = Random.Range(0.5f, 1.5f);
		setPitch(pitchf);
		
		// Both clips share the source, so one cuts off the other.
		m_audioSource.clip = m_audioHuman;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	
	//-----------------------
	public void playCollectibleObject()
	{
		if ( m_audioSource == null )
			return;

		float pitchf;
		
		pitchf = Random.Range(0.5f, 1.5f);
		setPitch(pitchf);
		
		m_audioSource.clip = m_audioCollectibleObject;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
}
