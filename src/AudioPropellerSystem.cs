/*
 * Plays a sound from a speed set directly by setMotorSpeed. While that speed is at least 0.25,
 * each physics step replays the clip with volume equal to the speed and pitch up to 0.3 above it.
 */
using UnityEngine;

public class AudioPropellerSystem : MonoBehaviour 
{
	public AudioSource 	m_audioSource;

	public AudioClip	m_audioClip;
	
	public float		m_motorSpeedf;
	//-----------------------
	void Start() 
	{
		
		m_audioSource = GetComponent<AudioSource>();
		if ( m_audioSource == null )
			return;
		
		m_audioSource.clip = m_audioClip;
		setPitch(1.0f);
		setVolume(1.0f);
		
		m_motorSpeedf = 0f;

	}
	//-----------------------
	public void setPitch(float pitchf)
	{
		if ( m_audioSource == null )
			return;
		m_audioSource.pitch = pitchf;
	}
	//-----------------------
	public void setMotorSpeed(float speedf)
	{
		if ( m_audioSource == null )
			return;
		m_motorSpeedf = speedf;
	}
	//-----------------------
	public void setVolume(float volumef)
	{
		if ( m_audioSource == null )
			return;
		m_audioSource.volume = volumef;
	}

	//-----------------------
	public void FixedUpdate()
	{        
		if ( m_audioSource == null )
			return;
		if ( m_motorSpeedf < 0.25f )
			return;

		float speedF = Random.Range(0f, 0.3f) + m_motorSpeedf;
		float delaySoundTime = Random.Range(0f, 0.04f);

		if ( GameEngine.m_bAudioEffect )
		{
			setVolume(m_motorSpeedf);
			setPitch(speedF);
			m_audioSource.PlayDelayed( delaySoundTime );
		}

		
		// Keeping 67.5% per step, a speed of 1.0 sounds for four steps (1.0, 0.675, 0.456, 0.308)
		// and falls silent at about 0.208.
		m_motorSpeedf *= 0.675f;
	}
}
