/*
 * Plays launch and release sounds through this GameObject's AudioSource, with a random pitch from
 * 1 to 2, only when GameEngine.m_bAudioEffect is true.
 */
using UnityEngine;

public class AudioRopeObjectSystem : MonoBehaviour 
{
	public AudioSource 	m_audioSource;

	public AudioClip	m_audioClipLaunch;
	public AudioClip	m_audioClipRelease;
	
	//---------------------------------------
	void Start() 
	{
		
		m_audioSource = GetComponent<AudioSource>();
		if ( m_audioSource == null )
			return;

		// The launch clip is only preloaded here; playLaunch and playRelease each assign their own
		// clip before playing.
		m_audioSource.clip = m_audioClipLaunch;
		setPitch(1.0f);
		setVolume(1.0f);

		

	}
	//---------------------------------------
	public void setPitch(float pitchf)
	{
		if ( m_audioSource == null )
			return;
		m_audioSource.pitch = pitchf;
	}
	//---------------------------------------
	public void setVolume(float volumef)
	{
		if ( m_audioSource == null )
			return;
		m_audioSource.volume = volumef;
	}

	//---------------------------------------
	public void playLaunch()
	{
		if ( m_audioSource == null )
			return;
		float pitchf;

		pitchf = Random.Range(1f, 2f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioClipLaunch;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playRelease()
	{
		if ( m_audioSource == null )
			return;
		float pitchf;

		pitchf = Random.Range(1f, 2f);
		setPitch(pitchf);

		// Assigning the release clip replaces the launch clip, so a release cuts off a launch
		// sound still playing.
		m_audioSource.clip = m_audioClipRelease;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
}
