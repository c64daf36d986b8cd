/*
 * Drives the sky, weather particles, wandering animals and ambient sounds, all through one plain
 * class ticked by Update. loadResources must run first: it copies the tint, ground color,
 * atmosphere thickness and exposure of six skybox materials into lists that stay parallel with
 * m_environments, and later calls index those lists. changeEnvironment applies a base preset to
 * the live skybox, setTargetEnvironment stores a second preset, and Update blends between them by
 * camera height. changeWeather only records the weather and removes the old effect, and
 * UpdateParticleEffects spawns the new rain or snow effect later.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Random=UnityEngine.Random;


public class EnvironmentSystem 
{
	// Environments ids
	public const int ENVIRONMENT_SUNNY = 100;
	public const int ENVIRONMENT_SUNSET = 200;
	public const int ENVIRONMENT_RAINY = 300;
	public const int ENVIRONMENT_SNOW = 400;
	
	/// <summary>
	/// Ionosphere and outer space are chosen by camera height in Update, while the four ids above
	/// serve as both environment and weather ids, since Update passes m_current_weather to
	/// changeEnvironment.
	/// </summary>
	public const int ENVIRONMENT_IONOSPHERE = 4000;
	public const int ENVIRONMENT_OUTERSPACE = 5000;
	
	// SoundEffect ids
	public const int ENVIRONMENT_EFFECTS_WHALE_1 = 10000;
	public const int ENVIRONMENT_EFFECTS_WHALE_2 = 10100;
	public const int ENVIRONMENT_EFFECTS_WHALE_3 = 10200;
	
	/// <summary>
	/// UpdateEnvironmentAudioEffects hands these ids unchanged to playEnvironmentSoundFX; variants
	/// of one sound differ by 100 within their block.
	/// </summary>
	public const int ENVIRONMENT_EFFECTS_HARBOR_1 = 11000;
	public const int ENVIRONMENT_EFFECTS_HARBOR_2 = 11100;
	
	public const int ENVIRONMENT_EFFECTS_DOG_1 = 12000;
	public const int ENVIRONMENT_EFFECTS_DOG_2 = 12100;
	
	public const int ENVIRONMENT_EFFECTS_CAT_1 = 12500;
	public const int ENVIRONMENT_EFFECTS_CAT_2 = 12600;
	
	public const int ENVIRONMENT_EFFECTS_CAR_1 = 13000;
	public const int ENVIRONMENT_EFFECTS_CAR_2 = 13100;
	public const int ENVIRONMENT_EFFECTS_CAR_3 = 13200;

	public const int ENVIRONMENT_EFFECTS_CITY_1 = 14000;
	public const int ENVIRONMENT_EFFECTS_CITY_2 = 14100;
	public const int ENVIRONMENT_EFFECTS_CITY_3 = 14200;
	
	public const int ENVIRONMENT_EFFECTS_THUNDER_1 = 15000;
	public const int ENVIRONMENT_EFFECTS_THUNDER_2 = 15100;
	public const int ENVIRONMENT_EFFECTS_THUNDER_3 = 15200;
	
	public const int ENVIRONMENT_EFFECTS_ALARM_1 = 16000;
	public const int ENVIRONMENT_EFFECTS_ALARM_2 = 16100;
	
	public const int ENVIRONMENT_EFFECTS_WAVE_1 = 17000;
	public const int ENVIRONMENT_EFFECTS_WAVE_2 = 17100;
	public const int ENVIRONMENT_EFFECTS_WAVE_3 = 17200;
	public const int ENVIRONMENT_EFFECTS_WAVE_4 = 17300;

	public const int ENVIRONMENT_EFFECTS_AMBULANCE_1 = 18000;
	public const int ENVIRONMENT_EFFECTS_AMBULANCE_2 = 18100;

	public const int ENVIRONMENT_EFFECTS_MAYDAY_1 = 19000;
	public const int ENVIRONMENT_EFFECTS_MAYDAY_2 = 19100;
	public const int ENVIRONMENT_EFFECTS_MAYDAY_3 = 19200;

	public const int ENVIRONMENT_EFFECTS_HELP_1 = 20000;
	public const int ENVIRONMENT_EFFECTS_HELP_2 = 20100;
	public const int ENVIRONMENT_EFFECTS_HELP_3 = 20200;
	public const int ENVIRONMENT_EFFECTS_HELP_4 = 20300;

	public const int ENVIRONMENT_EFFECTS_PARK_1 = 22000;
	public const int ENVIRONMENT_EFFECTS_PARK_2 = 22100;
	public const int ENVIRONMENT_EFFECTS_PARK_3 = 22200;
	public const int ENVIRONMENT_EFFECTS_PARK_4 = 22300;
	public const int ENVIRONMENT_EFFECTS_PARK_5 = 22400;

	/// <summary>
	/// UpdateAnimals wraps animal positions across this box on x and y, moving an animal that
	/// leaves one side to the opposite side; the z limits are not applied there.
	/// </summary>
	public const float BOUNDING_BOX_MINX = -70f;
	public const float BOUNDING_BOX_MAXX = 120f;
	public const float BOUNDING_BOX_MINY = 0f;
	public const float BOUNDING_BOX_MAXY = 30f;
	public const float BOUNDING_BOX_MINZ = -100f;
	public const float BOUNDING_BOX_MAXZ = 100f;
	
	public Material m_skybox;
	/// <summary>
	/// Id of the preset last applied by changeEnvironment; Update compares it with the camera's
	/// height band so a preset is not reapplied on every pass.
	/// </summary>
	public int m_current_environment;
	/// <summary>
	/// Set by changeWeather; it starts at 0, which matches no id, so the first changeWeather
	/// destroys no effect.
	/// </summary>
	public int m_current_weather;
	public Material m_skybox_current;
	public Material m_skybox_previous;
	/// <summary>
	/// Counts down once per UpdateEnvironmentAudioEffects call; a new round of sound rolls happens
	/// only after it reaches 0.
	/// </summary>
	public int m_environment_effects_timer;
	public int m_environment_effects_duration;
	/// <summary>
	/// Update blends the sky only on every m_transitionDuration-th call; with 5, four of every five
	/// calls skip the blend.
	/// </summary>
	public int m_transitionDuration = 5;
	
	/// <summary>
	/// Filled by loadResources in the same order as m_environments, so index i in each list belongs
	/// to the id at m_environments[i].
	/// </summary>
	public List<Color> m_skyColors;
	public List<Color> m_groundColors;
	public List<float> m_atmosphereThicknesses;
	public List<float> m_exposures;
	public List<int> m_environments;
	
	/// <summary>
	/// Base preset values set by changeEnvironment; Update blends from them without overwriting
	/// them, so every blend starts from the same base.
	/// </summary>
	public Color m_current_color_ground;
	public Color m_current_color_sky;
	
	public float m_current_atmosphereThickness;
	public float m_current_exposure;
	
	/// <summary>
	/// Target preset values stored by setTargetEnvironment; the blend reaches them when its factor
	/// is 1.
	/// </summary>
	public Color m_target_color_ground;
	public Color m_target_color_sky;
	
	public float m_target_atmosphereThickness;
    public float m_target_exposure;
	
	/// <summary>
	/// Camera heights set in Init that split Update into the ground, ionosphere and outer-space
	/// bands.
	/// </summary>
	public float m_ionosphere_minY;
	public float m_ionosphere_maxY;
	/// <summary>
	/// Reciprocals of the band heights, so Update turns a height into a 0..1 factor with a
	/// multiply.
	/// </summary>
	public float m_ionosphere_outerspace_factor;
	public float m_ground_ionosphere_factor;

	/// <summary>
	/// Spawned by UpdateParticleEffects and destroyed by changeWeather; null means no effect
	/// exists, which lets UpdateParticleEffects spawn one again.
	/// </summary>
	public GameObject m_particleRain;
	public Vector3 m_particleRainPosition;
	
	public GameObject m_particleSnow;
	public Vector3 m_particleSnowPosition;
	
	/// <summary>
	/// Animals added by addAnimals, wrapped by UpdateAnimals and destroyed through removeAnimal or
	/// destroyAllAnimals.
	/// </summary>
	public List<PhysicsObject> m_animalObjects;
	
	public int m_transitionTimer;


	/// <summary>
	/// Must run before Init, because Init calls changeEnvironment, which indexes the lists built
	/// here.
	/// </summary>
	public void loadResources()
	{
		List<Material> materials = new List<Material>();
		m_environments = new List<int>();
		m_skyColors = new List<Color>();
		m_groundColors = new List<Color>();
		m_exposures = new List<float>();
		m_atmosphereThicknesses = new List<float>();
		
		// This instance becomes the live skybox that every change* setter edits; the instances
		// below are only read.
		m_skybox = UnityEngine.Object.Instantiate(Resources.Load<Material>("Materials/Sky_Sunny") );
		RenderSettings.skybox = m_skybox;
		Material skybox_sunny =  UnityEngine.Object.Instantiate(Resources.Load<Material>("Materials/Sky_Sunny"));
		Material skybox_sunset =  UnityEngine.Object.Instantiate(Resources.Load<Material>("Materials/Sky_Sunset"));
		Material skybox_rainy =  UnityEngine.Object.Instantiate(Resources.Load<Material>("Materials/Sky_Rainy"));
		Material skybox_snow =  UnityEngine.Object.Instantiate(Resources.Load<Material>("Materials/Sky_Snow"));
		Material skybox_ionosphere =  UnityEngine.Object.Instantiate(Resources.Load<Material>("Materials/Sky_Ionosphere"));
		Material skybox_outerspace =  UnityEngine.Object.Instantiate(Resources.Load<Material>("Materials/Sky_Outerspace"));
		
		materials.Add(skybox_sunny);
		materials.Add(skybox_sunset);
		materials.Add(skybox_rainy);
		materials.Add(skybox_snow);
		materials.Add(skybox_ionosphere);
		materials.Add(skybox_outerspace);
		
		// Added in the same order as materials, so each index refers to one environment in every
		// list.
		m_environments.Add(ENVIRONMENT_SUNNY);
		m_environments.Add(ENVIRONMENT_SUNSET);
		m_environments.Add(ENVIRONMENT_RAINY);
		m_environments.Add(ENVIRONMENT_SNOW);
		m_environments.Add(ENVIRONMENT_IONOSPHERE);
		m_environments.Add(ENVIRONMENT_OUTERSPACE);
		
		for (int i=0; i<materials.Count ; ++i)
		{
			m_skyColors.Add( materials[i].GetColor("_SkyTint") );
			m_groundColors.Add( materials[i].GetColor("_GroundColor") );
			m_atmosphereThicknesses.Add( materials[i].GetFloat("_AtmosphereThickness") );
			m_exposures.Add( materials[i].GetFloat("_Exposure") );
		}

		// The temporary copies are destroyed once their values are in the lists; only m_skybox
		// stays alive.
		for (int i=0; i<materials.Count ; ++i)
		{
			UnityEngine.Object.Destroy(materials[i]);
		}
		materials.Clear();
	}

	public void Init()
	{
		// The factors come to 1/120 and 1/180, so a camera at height 60 gives factor 0.5 in the
		// ground band and one at 210 gives 0.5 in the ionosphere band.
		m_ionosphere_minY = 120.0f;
		m_ionosphere_maxY = 300.0f;
		m_ground_ionosphere_factor = 1.0f / m_ionosphere_minY;
		m_ionosphere_outerspace_factor = 1.0f / (m_ionosphere_maxY-m_ionosphere_minY);

		m_current_color_sky = new Color();
		m_current_color_ground = new Color();
	
		m_particleRain = null;
		m_particleRainPosition = new Vector3(0,80,0);
	
		m_particleSnow = null;
		m_particleSnowPosition  = new Vector3(24,80,0);
	
		m_environment_effects_duration = 0;
		m_environment_effects_timer = 0;
		m_animalObjects = new List<PhysicsObject>();
	
		// Starting at the full duration makes the first blend run on the fifth Update call.
		m_transitionTimer = m_transitionDuration;
	
		// Applies the sunny preset, records sunny weather and aims at the ionosphere, the same
		// state Update sets up for a camera in the ground band.
		changeEnvironment(ENVIRONMENT_SUNNY);
		changeWeather(ENVIRONMENT_SUNNY);
		setTargetEnvironment(ENVIRONMENT_IONOSPHERE);
	}

	
	/// <summary>
	/// Destroys only the effect of the outgoing weather. The new effect is spawned by
	/// UpdateParticleEffects, and the sky preset changes on the next blend pass with the camera
	/// below m_ionosphere_minY, because m_current_environment then differs from the weather.
	/// </summary>
	public void changeWeather( int weatherEnvironment)
	{
		if ( m_current_weather == ENVIRONMENT_RAINY )
		{
			UnityEngine.Object.Destroy(m_particleRain);
			m_particleRain = null;
		}
		if ( m_current_weather == ENVIRONMENT_SNOW )
		{
			UnityEngine.Object.Destroy(m_particleSnow);
			m_particleSnow = null;
		}

        m_current_weather = weatherEnvironment;
	}


	/// <summary>
	/// Finds the id's index by linear search and applies that preset to the skybox at once. An id
	/// not in m_environments falls back to index 0, the sunny values, while m_current_environment
	/// still records the given id.
	/// </summary>
	public void changeEnvironment(int environment)
	{
        int environment_index;

        environment_index = 0;
        for (int i = 0; i < m_environments.Count; i++)
        {
            if (m_environments[i] == environment)
            {
                environment_index = i;
                break;
            }
        }
        m_current_environment = environment;

		m_current_exposure = m_exposures[environment_index];
		m_current_color_sky = m_skyColors[environment_index];
		m_current_color_ground = m_groundColors[environment_index];
		m_current_atmosphereThickness = m_atmosphereThicknesses[environment_index];

		changeExposure( m_current_exposure );
		changeSkyColor( m_current_color_sky );
		changeGroundColor( m_current_color_ground );
		changeAtmosphereThickness( m_current_atmosphereThickness );
	}


	/// <summary>
	/// Each of these setters writes one shader property of RenderSettings.skybox, which
	/// loadResources set to the m_skybox instance.
	/// </summary>
	public void changeExposure( float exposure)
	{
		RenderSettings.skybox.SetFloat("_Exposure", exposure);
	}

	
	public void changeSkyColor(Color color)
	{
		RenderSettings.skybox.SetColor("_SkyTint", color);
	}

	
	public void changeGroundColor(Color color)
	{
		RenderSettings.skybox.SetColor("_GroundColor", color);
	}


	public void changeAtmosphereThickness(float thickness)
	{
		RenderSettings.skybox.SetFloat("_AtmosphereThickness", thickness);
	}


	/// <summary>
	/// Uses the same lookup and index-0 fallback as changeEnvironment but only stores the values;
	/// nothing reaches the skybox until Update blends toward them.
	/// </summary>
	public void setTargetEnvironment(int environment)
	{
        int environment_index;

        environment_index = 0;
        for (int i = 0; i < m_environments.Count; i++)
        {
            if (m_environments[i] == environment)
            {
                environment_index = i;
                break;
            }
        }

        m_target_exposure = m_exposures[environment_index];
		m_target_color_sky = m_skyColors[environment_index];
		m_target_color_ground = m_groundColors[environment_index];
		m_target_atmosphereThickness = m_atmosphereThicknesses[environment_index];
	}


	/// <summary>
	/// Instantiates the prefab for primaryType at the given position and scale, starts its
	/// PhysicsObject at zero speed and tracks it so it can be wrapped and later removed.
	/// </summary>
	public void addAnimals(int primaryType, Vector3 position, Vector3 scale)
	{
		// Create the new animal
		GameObject animal = GameEngine.getObjectPrefabByType(primaryType);
		GameObject animalInstance = (GameObject)UnityEngine.Object.Instantiate(animal);
		animalInstance.transform.position = position;
		animalInstance.transform.localScale = scale;

		Vector3 speed = Vector3.zero;
		int physicsType = 2;
		int physicsSubtype = 0;

		animalInstance.GetComponent<PhysicsObject>().Init(primaryType, physicsType, physicsSubtype, speed, 15, 0);
		m_animalObjects.Add( animalInstance.GetComponent<PhysicsObject>() );
	}


	/// <summary>
	/// Unity's Destroy removes objects only after the current frame, so the list is cleared here to
	/// drop the references at once.
	/// </summary>
	public void destroyAllAnimals()
	{
		for (int i = 0; i < m_animalObjects.Count; ++i)
		{
		   UnityEngine.Object.Destroy(m_animalObjects[i].gameObject);	
		}
		
		m_animalObjects.Clear();
	}


 	/// <summary>
 	/// Destroys the animal only if it is tracked, so an object not in the list is left alone; the
 	/// first match is removed and the loop stops.
 	/// </summary>
 	public void removeAnimal(GameObject animal)
	{
		for (int i = 0; i < m_animalObjects.Count; ++i)
		{
			if (m_animalObjects[i].gameObject == animal)
			{
				UnityEngine.Object.Destroy(animal);	
				m_animalObjects.RemoveAt(i);
				break;
			}
		}
	}
		

	
	/// <summary>
	/// Each axis is checked on its own: an animal at x = -71 moves to x = 120, and one at y = 31
	/// moves to y = 0, with z unchanged.
	/// </summary>
	public void UpdateAnimals()
	{
		for(int i=0; i<m_animalObjects.Count ;++i)
		{
			Vector3 animalPosition = m_animalObjects[i].transform.position;
			
			if ( animalPosition.x < BOUNDING_BOX_MINX)
			{
				animalPosition = new Vector3(BOUNDING_BOX_MAXX, animalPosition.y, animalPosition.z);
			}

			if ( animalPosition.x >BOUNDING_BOX_MAXX)
			{
				animalPosition = new Vector3(BOUNDING_BOX_MINX, animalPosition.y, animalPosition.z);
			}

            if (animalPosition.y < BOUNDING_BOX_MINY)
			{
				animalPosition = new Vector3(animalPosition.x, BOUNDING_BOX_MAXY, animalPosition.z);
			}

            if (animalPosition.y > BOUNDING_BOX_MAXY)
			{
				animalPosition = new Vector3(animalPosition.x, BOUNDING_BOX_MINY, animalPosition.z);
			}

			m_animalObjects[i].transform.position = animalPosition;
		}
	}



	/// <summary>
	/// Spawns the effect for the current weather only when none exists, so calling it every tick
	/// creates one effect per weather change.
	/// </summary>
	public void UpdateParticleEffects()
	{
		if (m_current_weather == ENVIRONMENT_RAINY )
		{
			if( m_particleRain == null)
			{
				m_particleRain = GameEngine.m_particleSystem.spawnRain( m_particleRainPosition );
			}
		}
		else if (m_current_weather == ENVIRONMENT_SNOW )
		{
			if( m_particleSnow == null)
			{
				m_particleSnow = GameEngine.m_particleSystem.spawnSnow( m_particleSnowPosition );
			}
		}
	}


	/// <summary>
	/// Runs only in design mode or while the simulation runs. Each time the timer reaches 0 it is
	/// reset, and a chain of random rolls then plays at most one sound.
	/// </summary>
	public void UpdateEnvironmentAudioEffects()
	{
		if (GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateDesignMode && GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateRunSimulation)
		{
		    return;
		}

	    // World Index
	    int world = GameEngine.m_worldLevelSystem.m_currentWorld;
		int level = GameEngine.m_worldLevelSystem.m_currentLevel;

        if (m_environment_effects_timer > 0)
		{
			m_environment_effects_timer --;
			return;
		}

		// Integer Random.Range excludes its maximum, so the next wait is 450 to 599 calls; the
		// timer is reset even if no sound plays.
		m_environment_effects_duration = UnityEngine.Random.Range(450, 600);
		m_environment_effects_timer = m_environment_effects_duration;
		
		// Play in-game random animals sound effect (dog, cats)
		int selectAnimalsSoundEffect = UnityEngine.Random.Range(0, 25);
		
		// The first roll is 0..24, and values 0 to 3 play a help sound, a 4 in 25 chance.
		if ( selectAnimalsSoundEffect == 0 )
		{
			GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_HELP_1 );
			return;
		}
		else if ( selectAnimalsSoundEffect == 1 )
		{
			GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_HELP_2 );
			return;
		}
		else if ( selectAnimalsSoundEffect == 2 )
		{
			GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_HELP_3 );
			return;
		}
		else if ( selectAnimalsSoundEffect == 3 )
		{
			GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_HELP_4 );
			return;
		}
		else if ( selectAnimalsSoundEffect >= 4 && selectAnimalsSoundEffect <= 5  )
		{			
			// On 4 or 5 a dog sound plays only if the current level's bio primary types include
			// 8005; otherwise control falls through to the ocean roll.
			bool auxIsAnimalPresent = false;
			
			for (int i=0; i< GameEngine.m_worldLevelSystem.m_worldLevels[world].m_bioPrimaryTypes[level].Count ; ++i)
		    {
				if ( GameEngine.m_worldLevelSystem.m_worldLevels[world].m_bioPrimaryTypes[level][i] == 8005 ) // Dog
				{
					auxIsAnimalPresent = true;
					break;
				}	
			}
			
			if (auxIsAnimalPresent == true )
			{
				int animalType = UnityEngine.Random.Range(0, 2);
				if (animalType == 0)
				{
					GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_DOG_1 );
				}
				else if ( animalType == 1 )
				{
					GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_DOG_2 );
				}
				return;
			}
		}
		else if ( selectAnimalsSoundEffect >= 6 && selectAnimalsSoundEffect <= 7 )
		{	
			// On 6 or 7 a cat sound plays if 8006 is in the level's types, but unlike the dog
			// branch this returns even without a cat, so nothing else plays this round.
			bool auxIsAnimalPresent = false;
		
			for (int i=0; i<  GameEngine.m_worldLevelSystem.m_worldLevels[world].m_bioPrimaryTypes[level].Count ; ++i)
		    {
				if (  GameEngine.m_worldLevelSystem.m_worldLevels[world].m_bioPrimaryTypes[level][i] == 8006 ) // Cat
				{
					auxIsAnimalPresent = true;
					break;
				}	
			}
			
			if (auxIsAnimalPresent == true )
			{
				int animalType = UnityEngine.Random.Range(0, 2);
				if (animalType == 0)
				{
					GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_CAT_1 );
				}
				else if ( animalType == 1 )
				{
					GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_CAT_2 );
				}
				return;
			}
			return;
		}
		
		// Reached on rolls 8 to 24, or on 4 and 5 without a dog; values 0 to 3 of 0..39 play a
		// wave, a 1 in 10 chance.
		int selectOceanSoundEffect = UnityEngine.Random.Range(0, 40);
		
		if ( selectOceanSoundEffect == 0 )
		{
			GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_WAVE_1 );
			return;
		}
		else if ( selectOceanSoundEffect == 1 )
		{
			
			GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_WAVE_2 );
			return;
		}
		else if ( selectOceanSoundEffect == 2 )
		{
			GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_WAVE_3 );
			return;
		}
		else if ( selectOceanSoundEffect == 3 )
		{
			GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_WAVE_4 );
			return;
		}
		
		// While raining, 3 of 12 rolls play thunder and end the round, and the other rolls fall
		// through to the world's own sounds.
		if ( m_current_weather == ENVIRONMENT_RAINY )
		{
			int rainSoundEffect = UnityEngine.Random.Range(0, 12);
			if ( rainSoundEffect == 0 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_THUNDER_1 );
				return;
			}
			else if ( rainSoundEffect == 1 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_THUNDER_2 );
				return;
			}
			else if ( rainSoundEffect == 2 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_THUNDER_3 );
				return;
			}
		}
		
		
		// Each world rolls once and plays at most one sound, with its chance set by how many
		// values are used, for example 4 of 10 in world 3; worlds not listed play nothing here.
		if ( world == 2 )
		{
		}
		else if (world == 3)
		{
			int selectCityEffect = UnityEngine.Random.Range(0, 10);
			if ( selectCityEffect == 0 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_CAR_2 );
			}
			else if ( selectCityEffect == 1 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_CAR_3 	);
			}
			else if ( selectCityEffect == 2 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_AMBULANCE_1	);
			}
			else if ( selectCityEffect == 3 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_AMBULANCE_2	);
			}
		}
		else if ( world == 4 )
		{
			int selectCityEffect = UnityEngine.Random.Range(0, 10);
			if ( selectCityEffect == 0 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_CAR_1 );
			}
			else if ( selectCityEffect == 1 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_CAR_2 );
			}
			else if ( selectCityEffect == 2 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_CAR_3 );
			}
		}
		else if ( world == 5 )
		{
			int selectCityEffect = UnityEngine.Random.Range(0, 8);
			if ( selectCityEffect == 0 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_ALARM_1 );
			}
			else if ( selectCityEffect == 1 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_ALARM_2 );
			}
		}
		else if ( world == 6 )
		{
			int selectCityEffect = UnityEngine.Random.Range(0, 10);
			if ( selectCityEffect == 0 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_HARBOR_1 );
			}
			else if ( selectCityEffect == 1 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_HARBOR_2 );
			}
			else if ( selectCityEffect == 2 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_ALARM_1 );
			}
			else if ( selectCityEffect == 3 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_ALARM_2 );
			}
			else if ( selectCityEffect == 4 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_MAYDAY_1 );
			}
		}
		else if ( world == 7 )
		{
			// In world 7 the harbor sounds need level 2 or higher, so on lower levels rolls 0 and
			// 1 play nothing.
			int selectCityEffect = UnityEngine.Random.Range(0, 7);
			if ( selectCityEffect == 0 )
			{
				// Check if dock assets are enabled
				if (level >=2)
				{
					GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_HARBOR_1	);
				}
			}
			else if ( selectCityEffect == 1 )
			{
				// Check if dock assets are enabled
				if (level >= 2)
				{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_HARBOR_2	);
				}
			}
			else if ( selectCityEffect == 2 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_MAYDAY_1	);
			}
			else if ( selectCityEffect == 3 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_MAYDAY_2	);
			}
			else if ( selectCityEffect == 4 )
			{
			
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_MAYDAY_3	);
			}
		}
		else if ( world == 8 )
		{
			int selectCityEffect = UnityEngine.Random.Range(0, 8);
			if ( selectCityEffect == 0 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_WHALE_1 );
			}
			else if ( selectCityEffect == 1 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_WHALE_2 );
			}
			else if ( selectCityEffect == 2 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_WHALE_3 );
			}
			else if ( selectCityEffect == 3 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_HARBOR_1	);
			}
			else if ( selectCityEffect == 4 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_HARBOR_2	);
			}
		}
		else if ( world == 9 )
		{
			int selectCityEffect = UnityEngine.Random.Range(0, 10);
			if ( selectCityEffect == 0 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_PARK_1 );
			}
			else if ( selectCityEffect == 1 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_PARK_2 );
			}
			else if ( selectCityEffect == 2 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_PARK_3 );
			}
		}
		else if ( world == 10 )
		{
			int selectCityEffect = UnityEngine.Random.Range(0, 10);
			if ( selectCityEffect == 0 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_PARK_1	);
			}
			else if ( selectCityEffect == 1 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_PARK_2	);
			}
			else if ( selectCityEffect == 2 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_PARK_3	);
			}
			else if ( selectCityEffect == 3 )
			{
				
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_PARK_4	);
			}
			else if ( selectCityEffect == 4 )
			{
				GameEngine.m_environmentSoundSystem.playEnvironmentSoundFX(  ENVIRONMENT_EFFECTS_PARK_5 	);
			}
		}
	}

	
	/// <summary>
	/// Animals, sounds and particles update on every call; only the sky blend below is throttled by
	/// m_transitionTimer.
	/// </summary>
	public void Update()
	{
		UpdateAnimals();
		UpdateEnvironmentAudioEffects();
		UpdateParticleEffects();

        Vector3 position = GameEngine.m_CameraMain.transform.position;
		
		m_transitionTimer --;
		if (m_transitionTimer > 0)
		{
			return;
		}
		
		m_transitionTimer = m_transitionDuration;
		
		float factor = 0.0f;
		
		// In the ground band the weather's preset is reapplied if needed and the sky blends toward
		// the ionosphere; y = 60 gives factor 0.5.
		if ( position.y < m_ionosphere_minY )
		{
			if ( m_current_environment != m_current_weather )
			{
				changeEnvironment( m_current_weather );
				setTargetEnvironment( ENVIRONMENT_IONOSPHERE );
			}
			
			factor = position.y;
			factor *= m_ground_ionosphere_factor;
		}
		else if( position.y >= m_ionosphere_minY && position.y <= m_ionosphere_maxY )
		{
			if ( m_current_environment != ENVIRONMENT_IONOSPHERE )
			{
				changeEnvironment( ENVIRONMENT_IONOSPHERE );
				setTargetEnvironment( ENVIRONMENT_OUTERSPACE ); //and not the ionosphere otherwise it'll process the transition multiple times
			}
			
			factor = position.y - m_ionosphere_minY;
			factor *= m_ionosphere_outerspace_factor;
		}
		else if( position.y > m_ionosphere_maxY )
		{
			if ( m_current_environment != ENVIRONMENT_OUTERSPACE)
			{
				changeEnvironment( ENVIRONMENT_OUTERSPACE);
				setTargetEnvironment( ENVIRONMENT_OUTERSPACE); 
			}
			return;
		}
		
		// Only a camera below height 0 gives a negative factor; both bands keep the factor at or
		// below 1, so no upper clamp is needed.
		if ( factor < 0 )
			factor = 0;
		
		// Factor 0 keeps the base preset and 1 gives the target; the result goes only to the
		// skybox, so the base fields stay untouched.
		Color skybox_color =  factor * m_target_color_sky +  (1.0f - factor ) * m_current_color_sky ;
		changeSkyColor( skybox_color  );
		
		Color groundbox_color =  factor * m_target_color_ground +  (1.0f - factor ) * m_current_color_ground ;
		changeGroundColor( groundbox_color );
		
		float thickness = factor * m_target_atmosphereThickness +  (1.0f - factor ) * m_current_atmosphereThickness ;
		changeAtmosphereThickness( thickness );	

		float exposure = factor * m_target_exposure +  (1.0f - factor ) * m_current_exposure ;
		changeExposure( exposure );	
	}
}
