/*
 * On each collision, plays the crash clip from this object's AudioSource at a random pitch between
 * 0.5 and 1.5. The volume grows with the impact speed, and the clip plays only for relative speeds
 * above 20 while GameEngine.m_bAudioEffect is true.
 */
using System;
using UnityEngine;

public class AudioColliderSystem : MonoBehaviour
{
	public AudioClip audioCrash;
	private AudioSource source;
	private float lowPitchRange = 0.5f;
	private float highPitchRange = 1.5f;
	private float velToVol = 0.05f;
	private float velocityClipSplit = 20f;
	
	void Awake ()
	{
		source = GetComponent<AudioSource>();
	}
	
	void OnCollisionEnter (Collision coll)
	{
		if(source == null)
		{
			return;
		}
		
		source.pitch = UnityEngine.Random.Range (lowPitchRange,highPitchRange);  
		// Example: a relative speed of 30 gives a volume of 30 × 0.05 = 1.5. The pitch is set even
		// when the clip does not play.
		float hitVol = coll.relativeVelocity.magnitude * velToVol;  
		if(coll.relativeVelocity.magnitude > velocityClipSplit)
		{
			if(GameEngine.m_bAudioEffect == true)
			{
				source.PlayOneShot(audioCrash, hitVol);
			}
		}
	}
}
