/*
 * Plays the game's interface, editing, reward, music, weather and ambient sounds through one
 * shared AudioSource taken from the same GameObject. Init must be called first: it fetches that
 * source and resets pitch and volume, and no other method checks the source for null. Each
 * one-shot method sets a random pitch in its own range, assigns its clip, and calls Play only when
 * GameEngine.m_bAudioEffect is true. Every sound goes through the one source, so a sound that
 * reaches Play replaces the one before it. The loop flag stays as playWeatherBGM or
 * playEnvironmentSoundFX last set it.
 */
using UnityEngine;

/// <summary>
/// Unity does not call Init by itself the way it calls Start, so another script must call it before
/// any play method.
/// </summary>
public class AudioGeneralSystem : MonoBehaviour 
{
	//----------------------------------------
	public AudioSource 	m_audioSource;

	//----------------------------------------

	public AudioClip	m_audioButtonClick;

	public AudioClip	m_audioGameInit;
	/// <summary>
	/// Editing-action clips; their methods, like most one-shots here, draw a pitch from 0.8 to 1.4.
	/// </summary>
	public AudioClip	m_audioPlaceComponent;
	public AudioClip	m_audioRemoveComponent;
	public AudioClip	m_audioDestroyAllDesignedComponents;
	public AudioClip	m_audioRotateComponent;

	/// <summary>
	/// Completion clips use their own ranges: 0.5 to 1.2, 1 to 1.35 and 1 to 1.25.
	/// </summary>
	public AudioClip	m_audioLevelCompleted;
	public AudioClip	m_audioLevelCompletedShowResult;
	public AudioClip	m_audioAllMissionsCompleted;

	public AudioClip	m_audioWorldLevelSelection;

	public AudioClip	m_audioControllerNormal;
	public AudioClip	m_audioControllerButtonInput;

	public AudioClip	m_audioItemSlideDisplay;

	public AudioClip	m_audioCameraTracking;

	public AudioClip	m_audioChestTremble;
	public AudioClip	m_audioChestOpen;
	public AudioClip	m_audioChestGetItem;

	public AudioClip	m_audioControllerSet;

	public AudioClip	m_audioSaveCompleted;
	public AudioClip	m_audioLoadCompleted;

	public AudioClip	m_audioNotEnoughSpace;

	public AudioClip	m_audioWaterCollision;

	public AudioClip	m_audioCoinPicked;
	public AudioClip	m_audioBuyWithCoins;

	public AudioClip	m_audioMissionStart;

	public AudioClip	m_audioButtonClose;

	/// <summary>
	/// Music tracks picked by playBGMTrack with indices 0 to 3, always at pitch 1.
	/// </summary>
	public AudioClip	m_BGM_play_track1;
	public AudioClip	m_BGM_play_track2;
	public AudioClip	m_BGM_play_track3;
	public AudioClip	m_BGM_play_track4;

	/// <summary>
	/// Weather backgrounds picked by playWeatherBGM from EnvironmentSystem weather constants; they
	/// are played with loop set to true.
	/// </summary>
	public AudioClip	m_weatherBGM_sunny;
	public AudioClip	m_weatherBGM_rain;
	public AudioClip	m_weatherBGM_snow;
	public AudioClip	m_weatherBGM_sunset;



	/// <summary>
	/// Ambient clips picked by playEnvironmentSoundFX, one for each
	/// EnvironmentSystem.ENVIRONMENT_EFFECTS_ constant that method tests, all played once at pitch
	/// 1.
	/// </summary>
	public AudioClip	m_environment_effects_car_1;
	public AudioClip	m_environment_effects_car_2;
	public AudioClip	m_environment_effects_car_3;
	public AudioClip	m_environment_effects_thunder_1;
	public AudioClip	m_environment_effects_thunder_2;
	public AudioClip	m_environment_effects_thunder_3;
	public AudioClip	m_environment_effects_whale_1;
	public AudioClip	m_environment_effects_whale_2;
	public AudioClip	m_environment_effects_whale_3;
	public AudioClip	m_environment_effects_harbor_1;
	public AudioClip	m_environment_effects_harbor_2;
	public AudioClip	m_environment_effects_alarm_1;
	public AudioClip	m_environment_effects_alarm_2;
	public AudioClip	m_environment_effects_help_1;
	public AudioClip	m_environment_effects_help_2;
	public AudioClip	m_environment_effects_help_3;
	public AudioClip	m_environment_effects_help_4;
	public AudioClip	m_environment_effects_dog_1;
	public AudioClip	m_environment_effects_dog_2;
	public AudioClip	m_environment_effects_cat_1;
	public AudioClip	m_environment_effects_cat_2;
	public AudioClip	m_environment_effects_ambulance_1;
	public AudioClip	m_environment_effects_ambulance_2;
	public AudioClip	m_environment_effects_mayday_1;
	public AudioClip	m_environment_effects_mayday_2;
	public AudioClip	m_environment_effects_mayday_3;
	public AudioClip	m_environment_effects_park_1;
	public AudioClip	m_environment_effects_park_2;
	public AudioClip	m_environment_effects_park_3;
	public AudioClip	m_environment_effects_park_4;
	public AudioClip	m_environment_effects_park_5;
	public AudioClip	m_environment_effects_wave_1;
	public AudioClip	m_environment_effects_wave_2;
	public AudioClip	m_environment_effects_wave_3;
	public AudioClip	m_environment_effects_wave_4;


	//---------------
	public AudioClip	m_audioUndo;

	//---------------------------------------
	public void Init() 
	{
		// If this GameObject has no AudioSource, GetComponent gives null and the setPitch call
		// just below throws.
		m_audioSource = GetComponent<AudioSource>();

		// No other method in this class changes the volume, so the 1.0 set here holds for every
		// later sound unless a caller uses setVolume.
		setPitch(1.0f);
		setVolume(1.0f);
	}

	//---------------------------------------
	public void setPitch(float pitchf)
	{
		// Called before Init, or with no AudioSource found, this throws a NullReferenceException.
		m_audioSource.pitch = pitchf;
	}
	//---------------------------------------
	public void setVolume(float volumef)
	{
		// Like setPitch it has no null check; within this class only Init calls it.
		m_audioSource.volume = volumef;
	}
	//---------------------------------------
	public void playGameInit()
	{
		float pitchf;

		// Unity's float Random.Range includes both ends, so pitch lands from 0.9 to 1.2; at 1.2
		// the clip plays 20% faster and higher.
		pitchf = Random.Range(0.9f, 1.2f);
		setPitch(pitchf);

		// Clip and pitch are set even when effects are off, so the source is left holding them
		// either way.
		m_audioSource.clip = m_audioGameInit;
		// The flag is read on each call, so switching it off silences the next sound but does not
		// stop one already playing.
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playPlaceComponent()
	{
		float pitchf;

		// Drawing a fresh pitch each time makes repeated placements sound slightly different.
		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		// Play on a source that is already playing restarts it, so quick repeated placements cut
		// each other off rather than overlap.
		m_audioSource.clip = m_audioPlaceComponent;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playRemoveComponent()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioRemoveComponent;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playRotateComponent()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioRotateComponent;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playDestroyAllDesignedComponents()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioDestroyAllDesignedComponents;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playLevelCompleted()
	{
		float pitchf;

		// The widest range in this class: at 0.5 the clip plays at half speed, an octave lower,
		// lasting twice as long.
		pitchf = Random.Range(0.5f, 1.2f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioLevelCompleted;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playLevelCompletedShowResult()
	{
		float pitchf;

		// This range never goes below normal pitch, from 1 to 1.35.
		pitchf = Random.Range(1f, 1.35f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioLevelCompletedShowResult;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playWorldLevelSelection()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioWorldLevelSelection;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playControllerNormal()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioControllerNormal;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playControllerButtonInput()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioControllerButtonInput;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playItemSlideDisplay()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioItemSlideDisplay;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playCameraTracking()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioCameraTracking;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playChestTremble()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		// The three chest clips go through the same source, so starting one cuts off any of the
		// others still playing.
		setPitch(pitchf);

		m_audioSource.clip = m_audioChestTremble;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playChestOpen()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioChestOpen;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playChestGetItem()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioChestGetItem;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playControllerSet()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioControllerSet;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//------------
	public void playButtonClose()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioButtonClose;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playSaveCompleted()
	{
		float pitchf;

		// Save and load confirmations vary only slightly, from 0.9 to 1.1.
		pitchf = Random.Range(0.9f, 1.1f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioSaveCompleted;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playLoadCompleted()
	{
		float pitchf;

		pitchf = Random.Range(0.9f, 1.1f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioLoadCompleted;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playWaterCollision()
	{
		float pitchf;

		// A second collision before the first sound ends restarts the clip with a new pitch.
		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioWaterCollision;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playCoinPicked()
	{
		float pitchf;

		// Coin sounds are always at or above normal pitch, from 1.0 to 1.5.
		pitchf = Random.Range(1.0f, 1.5f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioCoinPicked;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playBuyWithCoins()
	{
		float pitchf;

		pitchf = Random.Range(1.0f, 1.5f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioBuyWithCoins;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playBGMTrack( int track )
	{
		float pitchf;
		// Music plays at normal pitch, which also clears the random pitch left by the last effect.
		pitchf = 1f;
		setPitch(pitchf);

		// Stopped first so the track starts fresh; loop is not set here, so the track repeats only
		// if playWeatherBGM left loop true.
		m_audioSource.Stop();
		// Index 0 gives track 1, up to 3 for track 4; any other value, such as 4, keeps the
		// previous clip, which is then restarted.
		if ( track == 0 )
		{
			m_audioSource.clip = m_BGM_play_track1;
		}
		else if ( track == 1 )
		{
			m_audioSource.clip = m_BGM_play_track2;
		}
		else if ( track == 2 )
		{
			m_audioSource.clip = m_BGM_play_track3;
		}
		else if ( track == 3 )
		{
			m_audioSource.clip = m_BGM_play_track4;
		}

		// Music is gated by the same effects flag as the one-shot sounds.
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}
	//---------------------------------------
	public void playWeatherBGM( int weather )
	{
		float pitchf;
		pitchf = 1f;
		setPitch(pitchf);
		
		m_audioSource.Stop();
		// loop is left true after this returns; the one-shot methods never reset it, and only
		// playEnvironmentSoundFX sets it back to false.
		m_audioSource.loop = true;
		// A weather value matching none of the four constants keeps the previous clip, which is
		// then restarted with looping on.
		if ( weather == EnvironmentSystem.ENVIRONMENT_SUNNY )
		{
			m_audioSource.clip = m_weatherBGM_sunny;
		}
		else if ( weather == EnvironmentSystem.ENVIRONMENT_SUNSET )
		{
			m_audioSource.clip = m_weatherBGM_sunset;
		}
		else if ( weather == EnvironmentSystem.ENVIRONMENT_SNOW )
		{
			m_audioSource.clip = m_weatherBGM_snow;
		}
		else if ( weather == EnvironmentSystem.ENVIRONMENT_RAINY )
		{
			m_audioSource.clip = m_weatherBGM_rain;
		}
		
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();



	}


	/// <summary>
	/// Plays one ambient clip chosen by an EnvironmentSystem.ENVIRONMENT_EFFECTS_ constant, once
	/// and at normal pitch, but only when the shared source is idle.
	/// </summary>
	public void playEnvironmentSoundFX( int environmentSound )
	{
		// While anything plays on the shared source, music or a looping weather track included,
		// the call does nothing, so ambient effects never cut off other sounds.
		if(m_audioSource.isPlaying)
			return;
		
		float pitchf;
		pitchf = 1f;
		setPitch(pitchf);
		
		// Reached only when nothing is playing; clearing loop here also undoes the loop flag set
		// by playWeatherBGM.
		m_audioSource.Stop();
		m_audioSource.loop = false;
		// An unmatched value keeps the previous clip, which then plays once at pitch 1.
		if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_CAR_1)
			m_audioSource.clip = m_environment_effects_car_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_CAR_2)
			m_audioSource.clip = m_environment_effects_car_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_CAR_3)
			m_audioSource.clip = m_environment_effects_car_3;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_HARBOR_1)
			m_audioSource.clip = m_environment_effects_harbor_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_HARBOR_2)
			m_audioSource.clip = m_environment_effects_harbor_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_WHALE_1)
			m_audioSource.clip = m_environment_effects_whale_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_WHALE_2)
			m_audioSource.clip = m_environment_effects_whale_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_WHALE_3)
			m_audioSource.clip = m_environment_effects_whale_3;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_THUNDER_1)
			m_audioSource.clip = m_environment_effects_thunder_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_THUNDER_2)
			m_audioSource.clip = m_environment_effects_thunder_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_THUNDER_3)
			m_audioSource.clip = m_environment_effects_thunder_3;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_HELP_1)
			m_audioSource.clip = m_environment_effects_help_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_HELP_2)
			m_audioSource.clip = m_environment_effects_help_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_HELP_3)
			m_audioSource.clip = m_environment_effects_help_3;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_HELP_4)
			m_audioSource.clip = m_environment_effects_help_4;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_DOG_1)
			m_audioSource.clip = m_environment_effects_dog_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_DOG_2)
			m_audioSource.clip = m_environment_effects_dog_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_CAT_1)
			m_audioSource.clip = m_environment_effects_cat_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_CAT_2)
			m_audioSource.clip = m_environment_effects_cat_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_WAVE_1)
			m_audioSource.clip = m_environment_effects_wave_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_WAVE_2)
			m_audioSource.clip = m_environment_effects_wave_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_WAVE_3)
			m_audioSource.clip = m_environment_effects_wave_3;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_WAVE_4)
			m_audioSource.clip = m_environment_effects_wave_4;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_AMBULANCE_1)
			m_audioSource.clip = m_environment_effects_ambulance_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_AMBULANCE_2)
			m_audioSource.clip = m_environment_effects_ambulance_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_ALARM_1)
			m_audioSource.clip = m_environment_effects_alarm_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_ALARM_2)
			m_audioSource.clip = m_environment_effects_alarm_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_MAYDAY_1)
			m_audioSource.clip = m_environment_effects_mayday_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_MAYDAY_2)
			m_audioSource.clip = m_environment_effects_mayday_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_MAYDAY_3)
			m_audioSource.clip = m_environment_effects_mayday_3;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_PARK_1)
			m_audioSource.clip = m_environment_effects_park_1;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_PARK_2)
			m_audioSource.clip = m_environment_effects_park_2;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_PARK_3)
			m_audioSource.clip = m_environment_effects_park_3;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_PARK_4)
			m_audioSource.clip = m_environment_effects_park_4;
		else if(environmentSound == EnvironmentSystem.ENVIRONMENT_EFFECTS_PARK_5)
			m_audioSource.clip = m_environment_effects_park_5;
		
		
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}


	//---------------------------------------
	public void playUndo()
	{
		float pitchf;
		
		// Undo uses the editing-action range, 0.8 to 1.4.
		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);
		
		m_audioSource.clip = m_audioUndo;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playMissionStart()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioMissionStart;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playAllMissionsCompleted()
	{
		float pitchf;

		// Range 1 to 1.25, never below normal pitch.
		pitchf = Random.Range(1f, 1.25f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioAllMissionsCompleted;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playButtonClick()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		// Assigning this clip replaces any music clip on the shared source, so music playing
		// before the click does not resume after it.
		m_audioSource.clip = m_audioButtonClick;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	//---------------------------------------
	public void playNotEnoughSpace()
	{
		float pitchf;

		pitchf = Random.Range(0.8f, 1.4f);
		setPitch(pitchf);

		m_audioSource.clip = m_audioNotEnoughSpace;
		if ( GameEngine.m_bAudioEffect )
			m_audioSource.Play();
	}

	/// <summary>
	/// Stops whatever is playing, music included, and leaves clip, pitch and loop unchanged.
	/// </summary>
	public void stopAudio()
	{
		m_audioSource.Stop();
	}
}
