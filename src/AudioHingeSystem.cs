/*
 * Turns repeated speedUpMotor calls into a sound: each call adds 0.05 to a speed capped at 1. Each
 * physics step with the speed at 0.5 or more restarts the clip at a volume equal to the speed,
 * then cuts the speed to seven eighths.
 */
using UnityEngine;

public class AudioHingeSystem : MonoBehaviour 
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
	public void setVolume(float volumef)
	{
		if ( m_audioSource == null )
			return;
		m_audioSource.volume = volumef;
	}
	
	//-----------------------
	public void speedUpMotor()
	{
		m_motorSpeedf += 0.05f;
		if ( m_motorSpeedf > 1f )
		{
			m_motorSpeedf = 1f;
		}
	}
	//-----------------------
	public void FixedUpdate()
	{
		if ( m_audioSource == null )
			return;

		// Below 0.5 the speed is not decayed, so after fading from 1.0 it rests near 0.449, and
		// two more speedUpMotor calls are needed to sound again.
		if ( m_motorSpeedf < 0.5f )
			return;

		
		float speedF = Random.Range(0f, 0.4f) + m_motorSpeedf;
		float delaySoundTime = Random.Range(0f, 0.04f);
		
		if ( GameEngine.m_bAudioEffect )
		{
			setVolume(m_motorSpeedf);
			setPitch(speedF);
			m_audioSource.PlayDelayed( delaySoundTime );
		}
		
		
		m_motorSpeedf *= 0.875f;
	}
}
