/*
 * Plays a clip through this GameObject's AudioSource. Start replaces any source set in the
 * inspector with the result of GetComponent, assigns the clip and sets pitch and volume to 1.
 */
using UnityEngine;
using System;

public class AudioButtonClick : MonoBehaviour
{
	public AudioSource m_audioSource;
	public AudioClip m_audioClip;
	
	// Use this for initialization
	void Start ()
	{
		m_audioSource = GetComponent<AudioSource>();
		if(m_audioSource == null)
		{
			return;
		}
		
		m_audioSource.clip = m_audioClip;
		
		setPitch(1f);
		setVolume(1f);
	}
	
	public void setPitch(float pitchf)
	{
		if(m_audioSource == null)
		{
			return;
		}
		m_audioSource.pitch = pitchf;
	}
	
	public void setVolume(float volumef)
	{
		if(m_audioSource == null)
		{
			return;
		}
		m_audioSource.volume = volumef;
	}
	
	public void play()
	{
		if(m_audioSource == null)
		{
			return;
		}
		
		
		// Each call gets a new random pitch, which stays on the source afterwards. The pitch
		// changes even when effects are off and nothing plays.
		float pitchf = UnityEngine.Random.Range (0.5f, 1.5f);
		setPitch(pitchf);
			
		if(GameEngine.m_bAudioEffect == true)
		{
			m_audioSource.Play();
		}
	}
		
}
