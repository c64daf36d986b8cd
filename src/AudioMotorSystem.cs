/*
 * Plays a motor sound while a speed value is at 0.5 or more. speedUpMotor adds 0.25 up to 1, so
 * two calls from rest start it, and each physics step keeps seven eighths of the speed.
 */
using UnityEngine;

public class AudioMotorSystem : MonoBehaviour 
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
		m_motorSpeedf += 0.25f;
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

		if ( m_motorSpeedf < 0.5f )
			return;

		setPitch(m_motorSpeedf);
		// Play runs only when the clip is idle, so the sound is not restarted each step; only its
		// pitch follows the speed.
		if ( GameEngine.m_bAudioEffect && !m_audioSource.isPlaying )
		  m_audioSource.Play();


		m_motorSpeedf *= 0.875f;
	}
}
