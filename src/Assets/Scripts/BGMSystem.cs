/*
 * Plays background tracks from m_soundTracks, avoiding an immediate repeat, and fades between
 * them. Init must run first, since it fetches the AudioSource and creates the empty list. run,
 * called repeatedly, starts a random track after a random countdown in certain game states and
 * advances the active fade; the fade methods share m_bFadeEffect and m_fadeEffectType.
 */
using UnityEngine;
using System.Collections.Generic;

public class BGMSystem : MonoBehaviour {
	public const int FadeIn=1;
	public const int FadeOut=2;
	public const int PostFade=3;
	public const float MAX_VOLUME=0.75f;

	public AudioSource m_audioSource;

	public List<AudioClip> m_soundTracks;
	public int m_currentTrack;
	public int m_nextTrack;

	public bool m_bFadeEffect;
	public int m_fadeEffectType;
	
	/// <summary>
	/// Counts run() calls and starts at 0, so the first eligible call already picks a track.
	/// </summary>
	public static int m_timer;

	public void Init() {		
		m_audioSource = GetComponent<AudioSource>();
		m_soundTracks = new List<AudioClip>();

		setPitch (1.0f);
		setVolume (MAX_VOLUME);

		m_bFadeEffect=false;
		m_fadeEffectType=-1;

		m_currentTrack = -1;
		m_nextTrack = -1;
	}

	public void setPitch(float pitchf) {
		m_audioSource.pitch = pitchf;
	}
	
	public void setVolume(float volumef) {
		m_audioSource.volume = volumef;
	}

	public void playRandomSoundTrack(){
		// A pick equal to the current track steps to the next index, wrapping: with 3 tracks and
		// current 2, a pick of 2 becomes 0. With one track it repeats anyway.
		int track = UnityEngine.Random.Range (0, m_soundTracks.Count);
		if (track == m_currentTrack) {
			track++;
			if (track >= m_soundTracks.Count) {
				track=0;
			}
		}
		m_currentTrack = track;
		playSoundTrack (m_currentTrack);
	}
	
	public void playNextRandomSoundTrack(){

		int track = UnityEngine.Random.Range (0, m_soundTracks.Count);
		if (track == m_currentTrack) {
			track++;
			if (track >= m_soundTracks.Count) {
				track=0;
			}
		}

		m_nextTrack = track;
		setPostFadeEffect();
	}

	public void playSoundTrack(int track){
		if (track >= m_soundTracks.Count) {
			return;
		}
		m_audioSource.Stop ();
		m_audioSource.clip = m_soundTracks [track];
		if (GameEngine.m_bAudioEffect) {
			m_audioSource.Play ();
		}
	}
	
	public void stopAudio (){
		m_audioSource.Stop ();
	}
	
	public void setFadeInEffect(){
		m_bFadeEffect = true;
		m_fadeEffectType = FadeIn;	// fade in effect
	}
	
	public void setFadeOutEffect(){
		m_bFadeEffect = true;
		m_fadeEffectType = FadeOut;	// fade out effect
	}

	public void setPostFadeEffect(){
		m_bFadeEffect = true;
		m_fadeEffectType = PostFade;	// post fade effect
	}
	
	public void postFadeAudio(){
		if ((m_nextTrack >= m_soundTracks.Count)||(m_nextTrack<0)) {
			m_bFadeEffect=false;
			return;		// non available track
		}
		
		// Each call fades out one step; only at zero volume does it switch to m_nextTrack and
		// start a fade in, which sets the flag fadeOutAudio just cleared.
		if (fadeOutAudio()) {
			stopAudio();
			playSoundTrack(m_nextTrack);
			setFadeInEffect();
		}
	}

	public bool fadeOutAudio(){
		// From 0.75, twenty calls bring it to about 0.091, which snaps to zero.
		m_audioSource.volume *= 0.9f;
		if (m_audioSource.volume <= 0.1f) {
			m_audioSource.volume = 0.0f;
			m_bFadeEffect=false;
			return true;
		}
		return false;
	}
	
	public bool fadeInAudio(){
		m_audioSource.volume *=1.1f;
		// A volume at or under 0.1, including zero after a fade out, is lifted to 0.1 so the 1.1
		// growth can begin.
		if (m_audioSource.volume <= 0.1) {
			m_audioSource.volume = 0.1f;
		}else if (m_audioSource.volume>=MAX_VOLUME){
			m_audioSource.volume = MAX_VOLUME;
			m_bFadeEffect=false;
			return true;
		}
		return false;
	}

	public void run(){
		if ((GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateRunSimulation)
			||(GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateDesignMode)
			||(GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateSetting)
			||(GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateLevelSelection)
			||(GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateMapEditor)
			) {

			if (!m_bFadeEffect) {
				m_timer--;
				if (m_timer <= 0) {
					
					if (!m_audioSource.isPlaying) {
						playRandomSoundTrack();
					}
					
					// The next check comes after 1200 to 5999 calls, since integer Random.Range
					// excludes its upper bound.
					m_timer = UnityEngine.Random.Range(60*20,60*100);
				}
			}
		}


		if (m_bFadeEffect) {
			if (m_fadeEffectType==FadeIn){
				fadeInAudio();
			}else if (m_fadeEffectType== FadeOut){
				fadeOutAudio();
			}else if (m_fadeEffectType == PostFade){
				postFadeAudio();
			}else{
				m_bFadeEffect=false;
			}
		}
	}
}
