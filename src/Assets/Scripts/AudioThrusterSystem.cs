/*
 * Makes a decaying motor sound: speedUpMotor raises the speed in 0.05 steps up to 1.0, and each
 * FixedUpdate plays the clip at that volume with pitch raised by a random 0 to 0.4, then
 * multiplies the speed by 0.875.
 */
using UnityEngine;

public class AudioThrusterSystem : MonoBehaviour {

	public AudioSource m_audioSource;
	public AudioClip m_audioClip;
	public float m_motorSpeedf;

	// Use this for initialization
	void Start () {
		m_audioSource = GetComponent<AudioSource>();
		if (m_audioSource == null) {
			return;
		}

		m_audioSource.clip = m_audioClip;
		setPitch (1.0f);
		setVolume (1.0f);
		m_motorSpeedf = 0.0f;
	}

	public void setPitch(float pitchf) {
		m_audioSource.pitch = pitchf;
	}

	public void setVolume(float volumef) {
		m_audioSource.volume = volumef;
	}

	public void speedUpMotor() {		
		m_motorSpeedf += 0.05f;
		if (m_motorSpeedf > 1.0f) {
			m_motorSpeedf = 1.0f;
		}
	}
	
	public void FixedUpdate() {
		// From 1.0, six steps play before 0.875^6 ≈ 0.449 falls under 0.5.
		if (m_motorSpeedf < 0.5f) {
			return;
		}
		
		float pitchf=Random.Range(0.0f,0.4f)+m_motorSpeedf;
		float timef=Random.Range(0.0f,0.04f);

		if (GameEngine.m_bAudioEffect) {
			setVolume(m_motorSpeedf);
			setPitch(pitchf);
			m_audioSource.PlayDelayed(timef);
		}		
		m_motorSpeedf *= 0.875f;  
	}
}
