/*
 * Boots and drives the game scene. Start measures the screen, fills a sine table and creates the
 * language, store, recording and preloading-progress objects. It then builds one State per game
 * phase from GameStateMachine's entry/exec/exit delegates and enters game init. Later, the
 * preloading states call the static create* and load* methods, which fill the static fields every
 * other system reads. Update skips all per-system work while the machine is in game init or
 * preloading, because most of those fields are still null then. Progress, creations and custom
 * maps are kept in PlayerPrefs as comma-, semicolon- and pipe-separated text, written and parsed
 * with the invariant culture.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using Moments;
using UnityEngine.Advertisements;

// The GameScene's centre: its Start sets up the cameras, the language and the game's states and enters
// game init; the preloading steps call its create*/load* methods one by one to build every system,
// prefab and sound; its Update/FixedUpdate run the game's state machine (GameStateMachine).
public class GameEngine : MonoBehaviour
{
	//------------------------------------------------------------------
	// build flags (release build)
	public static bool _DeveloperVersion = false;
	public static bool _TrailerDemo = false;

	//------------------------------------------------------------------
	// names for the numbers of the level data
	public enum PRIMARY_TYPES
	{
		// terrain pieces (DesignerSystem.OBJECT_TERRAIN_*)
		ISLAND_LEFT = 10000,
		/// <summary>
		/// The values are gapped, with no 10004 between 10003 and 10005, so the members cannot be
		/// walked as a dense numeric range.
		/// </summary>
		ISLAND_SMALL_DOWN = 10001,
		FLAT_ISLAND_2 = 10002,
		ISLAND_SMALL_RIGTH = 10003,
		FLAT_ISLAND_5 = 10005,

		// platforms (no prefab of their own: the level data of world 0 only names them)
		PLATFORM_0M5 = 12000,
		PLATFORM_1M = 12001,
		PLATFORM_2M = 12002,
		PLATFORM_3M = 12003,
		PLATFORM_4M = 12004,
		MOVABLE_PLATFORM_0M5 = 12100,
		MOVABLE_PLATFORM_1M = 12101,

		// the target of world 0's levels, the demo levels: a bio object (DemoStateMachine grabs m_currentObjects[0]), a person
		ROCKET = 8000,

		// the islands of the level selection (DesignerSystem.OBJECT_WORLD_LEVEL_TERRAIN_*)
		LEVEL_ISLAND_START = 50000,
		/// <summary>
		/// The level selection islands jump from 50000 to 50004, so code that maps these members to
		/// DesignerSystem's world level terrain range cannot rely on a fixed offset from
		/// LEVEL_ISLAND_START.
		/// </summary>
		LEVEL_ISLAND_4 = 50004,
		LEVEL_ISLAND_5 = 50005,
		LEVEL_ISLAND_6 = 50006,
	}

	// the weathers / environments of EnvironmentSystem
	public enum WEATHERS
	{
		SUNNY = 100,
		SUNSET = 200,
		RAINY = 300,
		SNOW = 400,
		SCATTERED_CLOUDS = 500,
	}

	public enum WORLD_TYPES
	{
		/// <summary>
		/// loadLocalData_CustomMapLevels casts this value to int and uses it as the index into
		/// m_worldLevels. Slot 1 therefore holds the map editor levels, and their saved keys read
		/// customMap_1_&lt;level&gt;.
		/// </summary>
		WORLD_MAP_EDITOR_LEVEL = 1,
		WORLD_GAME_LEVEL = 2,
	}

	// connection side of the level selection islands (they connect to nothing)
	public enum COLOR_TYPES
	{
		DARK = 0,
	}

	/// <summary>
	/// These are aliases of DesignerSystem's constants. Being const, their values are copied into
	/// any code that reads them when that code is compiled.
	/// </summary>
	public const int PHYSICS_TYPE_BIO = DesignerSystem.PHYSICS_TYPE_BIO;
	public const int PHYSICS_TYPE_RESCUE = DesignerSystem.PHYSICS_TYPE_RESCUE;
	public const int PHYSICS_TYPE_TERRAIN = DesignerSystem.PHYSICS_TYPE_TERRAIN;
	public const int PHYSICS_TYPE_PLATFORM = DesignerSystem.PHYSICS_TYPE_PLATFORM;

	//------------------------------------------------------------------
	// cameras
	public static Camera m_CameraMain;
	/// <summary>
	/// In design mode, Update converts the first touch with this camera's orthographic size, not
	/// the main camera's, when testing whether a drag began above the item strip.
	/// </summary>
	public static Camera m_CameraSecondary;

	// systems
	public static StateMachine m_stateMachine;
	/// <summary>
	/// These fields are null until a create* method assigns them during preloading. Start itself
	/// fills only the language system, the store, the preloading progress system and the recorder
	/// components.
	/// </summary>
	public static LanguageSystem m_languageSystem;
	public static PreloadingProgressSystem m_preloadingProgressSystem;
	public static GameInitLanguageGUISystem m_gameInitLanguageGUISystem;
	public static NarratorSystem m_narratorSystem;
	public static LevelSelectionGUISystem m_levelSelectionGUISystem;
	public static MoneyGUISystem m_moneyGUISystem;
	public static ShopGUISystem m_shopGUISystem;
	public static MenuGUISystem m_menuGUISystem;
	public static DesignerSystem m_designerSystem;
	public static TutorialSystem m_tutorialSystem;
	public static SavingReminderSystem m_savingReminderSystem;
	public static DemoSystem m_demoSystem;
	public static RadarSystem m_radarSystem;
	public static ChestRadarSystem m_chestRadarSystem;
	public static ChestLuckyDrawGUISystem m_chestLuckyDrawGUISystem;
	public static MissionInstructionGUISystem m_missionInstructionGUISystem;
	public static MissionCompleteGUISystem m_missionCompleteGUISystem;
	public static ControllerGUISystem m_controllerGUISystem;
	public static StatusGUISystem m_statusGUISystem;
	public static SettingGUISystem m_settingGUISystem;
	public static PromptQuitGUISystem m_promptQuitGUISystem;
	public static ItemSelectionSystem m_itemSelectionSystem;
	public static ControllerSystem m_controllerSystem;
	public static WorldLevelSystem m_worldLevelSystem;
	public static MapEditorSystem m_mapEditorSystem;
	public static ShopSystem m_shopSystem;
	public static RewardSystem m_rewardSystem;
	public static UnlockItemRewardSystem m_unlockItemRewardSystem;
	public static CustomCreationDesignedSelectionSystem m_customCreationSystem;
	public static ChestLuckyDrawSystem m_chestLuckyDrawSystem;
	public static PlayerSystem m_playerSystem;
	public static ParticleGeneralSystem m_particleSystem;
	public static EnvironmentSystem m_environmentSystem;
	public static WaterSurface m_waterSurface;
	public static StoreIAPSystem m_storeIAP;
	/// <summary>
	/// Start adds this component, the unstored Recorder and the ScreenShotRenderer to the main
	/// camera's GameObject, so they live and die with that camera.
	/// </summary>
	public static GifRecorder m_recorder;
	public static ScreenShotRenderer m_screenshot_renderer;

	// audio channels
	public static AudioGeneralSystem m_audioSystem;
	/// <summary>
	/// These channels, together with m_audioSystem above, exist only after loadGameInitAudioFiles.
	/// stopAllAudio dereferences all seven without null checks.
	/// </summary>
	public static AudioGeneralSystem m_audioMoneySystem;
	public static AudioGeneralSystem m_missionCompleteBGMSystem;
	public static AudioGeneralSystem m_environmentSoundSystem;
	public static AudioGeneralSystem m_weatherBGMSystem;
	public static AudioGeneralSystem m_bgmSystem;
	public static BGMSystem m_musicBGMSystem;

	// states
	public static State m_stateIdle;
	/// <summary>
	/// Update and other code identify the current phase by comparing m_currentState against these
	/// references. Each one must keep the State object Start built for it.
	/// </summary>
	public static State m_stateGameInit;
	public static State m_statePreloading;
	public static State m_statePreDesignMode;
	public static State m_stateDesignMode;
	public static State m_stateDemo;
	public static State m_stateShopping;
	public static State m_stateWaitingForRecording;
	public static State m_stateShowAchievements;
	public static State m_statePreLevelSelection;
	public static State m_stateLevelSelection;
	public static State m_stateLevelInstruction;
	public static State m_stateLevelCompleted;
	public static State m_stateLevelCompletedShowResult;
	public static State m_stateLevelBeginCameraTransition;
	public static State m_stateShowUnlockedMapItemState;
	public static State m_stateReward;
	public static State m_stateSavingReminder;
	public static State m_stateSetting;
	public static State m_stateRunSimulation;
	public static State m_statePromptQuit;
	public static State m_stateChestLuckyDraw;
	public static State m_statePreMapEditor;
	public static State m_stateMapEditor;
	public static State m_stateLanguage;
	public static State m_stateGameTrailerDemo;

	// flags
	public static bool m_bFixedUpdate = true;
	public static bool m_bAudioEffect = true;
	public static bool m_bSkipTutorial = false;
	/// <summary>
	/// pauseGame keeps this flag and Time.timeScale in step: true goes with 0 and false goes with
	/// 1.
	/// </summary>
	public static bool m_bGamePause = false;
	public static bool m_bControlEnabled = true;
	public static bool m_bControllerView = false;
	/// <summary>
	/// During the simulation, the camera follows m_cameraTrackingTarget only while this is true and
	/// the target is non-null. Otherwise a drag moves the view.
	/// </summary>
	public static bool m_bCameraTracking = true;
	public static bool m_bSlidingWorld = false;
	public static bool m_bTutorialHideUndoButton = false;
	public static bool m_bAllowDesignPlaceNewObject = true;
	public static bool m_bAllowDesignRotateObject = true;
	public static bool m_bAllowControllerTrigger = true;
	/// <summary>
	/// These four effect flags are cleared together by clearSpecialEffects. Each has a setter below
	/// that only assigns it.
	/// </summary>
	public static bool m_bFullArmor = false;
	public static bool m_bDoubleChestRewards = false;
	public static bool m_bRadarTracking = false;
	public static bool m_bChestTracking = false;

	// settings
	public static int m_system_screen_use_mode = 10;		// 1: 4:3 screens, 10: 16:9 screens, 100: wider screens
	/// <summary>
	/// createWaterSurface reads this once, to choose between the full and low-quality water.
	/// loadLocalData_WaterEffect must run before that call for the saved choice to apply.
	/// </summary>
	public static bool m_system_water_effect = true;
	/// <summary>
	/// adjustShadowEffect turns this flag into soft or no shadows on the "Directional Light".
	/// Changing the flag alone does nothing until that method runs.
	/// </summary>
	public static bool m_system_shadow_effect = true;
	public static int m_system_controller_guide_end_in_turns = 3;

	// positions of the level objects
	public static float m_terrainPositionZ = 0f;
	public static float m_bioPositionZ = 0f;
	public static float m_rescuePositionZ = 0f;
	public static int m_terrainGridSize = 1;

	// cameras' positions
	public static Vector3 m_defaultDesignCameraPosition = new Vector3(0f, 0f, -50f);
	public static Vector3 m_defaultSimulationCameraPosition = new Vector3(0f, 4f, -50f);
	public static Vector3 m_defaultCameraWorldViewPosition = new Vector3(25f, 18f, -40f);
	public static Vector3 m_defaultCameraWorldViewAngles = new Vector3(20f, 0f, 0f);
	public static float m_defaultCameraWorldViewSize = 20f;
	/// <summary>
	/// Start sets this, not an initializer, because it depends on
	/// PixelPerfectCamera.nativeHalfResolution. Its y is 1.75 × 1.5 = 2.625 units above
	/// -nativeHalfResolution.y.
	/// </summary>
	public static Vector3 m_defaultItemDisplayPosition;
	public static Vector3 m_defaultItemDisplayOrientation = new Vector3(-20f, 30f, 0f);
	/// <summary>
	/// This holds the camera position when the current drag began. dragCameraView offsets from it,
	/// so a drag never accumulates error from frame to frame.
	/// </summary>
	public static Vector3 m_firstTouchCameraPosition;
	/// <summary>
	/// Update scales this by 0.88 on every frame a finger is down and zeroes it on release. After
	/// 10 held frames, a speed keeps 0.88^10 ≈ 0.28 of its value.
	/// </summary>
	public static Vector3 m_slideSpeed = Vector3.zero;

	// camera tracking
	public static GameObject m_cameraTrackingTarget;
	/// <summary>
	/// createPrefabs instantiates this once and leaves it inactive. showCameraTrackingHighlight and
	/// hideCameraTrackingHighlight only toggle that single instance.
	/// </summary>
	public static GameObject m_cameraTrackHighlight;
	public static int m_cameraTrackingGridX;
	public static int m_cameraTrackingGridY;

	// camera zoom in simulation
	public static int m_zoomedCameraCount = 2;
	public static int m_zoomedCameraMaxCount = 4;
	public static float m_zoomedCameraMinSize = 8f;
	public static float m_zoomedCameraZoomInterval = 2f;
	/// <summary>
	/// adjustCameraZoomedSize recomputes this as min size + count × interval. The defaults give 8 +
	/// 2 × 2 = 12, matching the initial value, and the max count of 4 gives 16.
	/// </summary>
	public static float m_zoomedCameraSize = 12f;

	// timers
	public static int m_transition_waiting_timer = 0;
	public static int m_transition_waiting_duration = 90;
	public static float m_game_trailer_camera_zoom;
	public static Vector3 m_game_trailer_camera_velocity;
	/// <summary>
	/// resetSpecialAdsTimer sets this to Random.Range(1, 6) × 50. The integer upper bound is
	/// exclusive, so the value is 50, 100, 150, 200 or 250.
	/// </summary>
	public static int m_special_ads_random_money;
	/// <summary>
	/// Update lowers this by one per design-mode frame only, so time spent in other states does not
	/// count down.
	/// </summary>
	public static int m_special_ads_timer;

	/// <summary>
	/// Start fills one entry per whole degree, 0 to 359, so m_sinTable[30] ≈ 0.5 and m_sinTable[90]
	/// = 1. Callers must wrap angles into 0..359 themselves.
	/// </summary>
	public static float[] m_sinTable;

	// the creation as it was before the simulation ran
	public static CustomCreationDataObject m_tempSavedCreationObject;

	/// <summary>
	/// This is keyed by primary type and rebuilt by createPrefabs. Types never added there are
	/// missing, and getObjectPrefabByType returns null for them.
	/// </summary>
	public static Dictionary<int, GameObject> m_objectPrefabs;
	/// <summary>
	/// Only the four rope-firing types get an entry here. getSubPrefabByType returns null for every
	/// other type.
	/// </summary>
	public static Dictionary<int, GameObject> m_subPrefabs;
	/// <summary>
	/// These objects are destroyed, and the list emptied, by clearDestroyObjectsAfterSimulation.
	/// </summary>
	public static List<GameObject> m_destroyObjectsAfterSimulation;

	//------------------------------------------------------------------
	void Start()
	{
		// the scene's cameras: "Main Camera" shows the world, "Secondary Camera" the canvases (GUI)
		m_CameraMain = GameObject.Find("Main Camera").GetComponent<Camera>();
		// GameObject.Find returns null when no object has the name, and GetComponent would then
		// throw. Both cameras must exist in the scene under exactly these names.
		m_CameraSecondary = GameObject.Find("Secondary Camera").GetComponent<Camera>();

		// The ratio picks the screen mode. For example, 1024×768 gives 1.33 and mode 1, 1920×1080
		// gives 1.78 and mode 10, and 2340×1080 gives 2.17 and mode 100. A portrait screen gives a
		// ratio below 1 and also lands on mode 1. Exactly 1.5 or 1.9 falls into mode 10.
		float aspect = (float)Screen.width / (float)Screen.height;
		if (aspect < 1.5f) {
			m_system_screen_use_mode = 1;
		} else if (aspect > 1.9f) {
			m_system_screen_use_mode = 100;
		} else {
			m_system_screen_use_mode = 10;
		}

		// The table is filled before any state runs, so every state's code can index it.
		m_sinTable = new float[360];
		for (int i = 0; i < 360; i++) {
			m_sinTable[i] = Mathf.Sin(i * Mathf.Deg2Rad);
		}

		// The z of -10 and the offset are fixed here. createItemSelectionSystem and
		// createCustomCreationDesignedSystem reuse this point, and a spot 4 units further along
		// -z, for their displays.
		m_defaultItemDisplayPosition = new Vector3(0f, -PixelPerfectCamera.nativeHalfResolution.y + 1.75f * 1.5f, -10f);
		m_firstTouchCameraPosition = m_CameraMain.transform.position;

		// Update calls TouchInput.SynchronizedUpdate every frame, so Init must run before the
		// first Update.
		TouchInput.Init();

		// Init sets the defaults first. A language saved by saveLocalData_LanguagePreference then
		// overrides the current language. Without a saved key, the Init default stays.
		m_languageSystem = new LanguageSystem();
		m_languageSystem.Init();
		if (PlayerPrefs.HasKey("language")) {
			m_languageSystem.m_currentLanguage = PlayerPrefs.GetInt("language");
		}

		m_storeIAP = new StoreIAPSystem();

		// Google Play sign-in (achievements and the leaderboard)
		GooglePlayServicesSystem.Init();
		GooglePlayServicesSystem.login();

		// Only the GifRecorder and ScreenShotRenderer references are kept. The Recorder added
		// first is reached, if at all, through the camera's GameObject.
		m_CameraMain.gameObject.AddComponent<Recorder>();
		m_recorder = m_CameraMain.gameObject.AddComponent<GifRecorder>();
		m_screenshot_renderer = m_CameraMain.gameObject.AddComponent<ScreenShotRenderer>();
		// The capture rectangle is the whole screen at startup size. It is not updated here if the
		// resolution changes later.
		m_screenshot_renderer.setScreenCaptureDimension(0, 0, Screen.width, Screen.height);

		// The preloading progress system is ready before the state machine starts, because the
		// preloading state follows game init.
		m_preloadingProgressSystem = new PreloadingProgressSystem();
		m_preloadingProgressSystem.Init();

		// The snapshot object starts with non-null lists. clearSavedDesignedObjects calls Clear on
		// it and never recreates it, so it must exist from Start on.
		m_tempSavedCreationObject = new CustomCreationDataObject();
		m_tempSavedCreationObject.m_dataObjects = new List<PhysicsDataObject>();
		m_tempSavedCreationObject.m_controllerPairs = new List<ControllerSystem.ControllerPair>();

		// Created here, not lazily, so addDestroyObjectAfterSimulation can be called at any time
		// after Start.
		m_destroyObjectsAfterSimulation = new List<GameObject>();

		// This call runs before m_menuGUISystem exists, so the method's null check skips hiding
		// the button. Only the money amount and the 1500-frame timer are set here.
		resetSpecialAdsTimer();

		// Every state is built before the machine starts, so any state's entry may transition to
		// any other. Adding a phase means adding a field, a line here and its three
		// GameStateMachine handlers.
		m_stateIdle = createState(GameStateMachine.state_idle_entry, GameStateMachine.state_idle_exec, GameStateMachine.state_idle_exit);
		m_stateGameInit = createState(GameStateMachine.state_game_init_entry, GameStateMachine.state_game_init_exec, GameStateMachine.state_game_init_exit);
		m_statePreloading = createState(GameStateMachine.state_preloading_entry, GameStateMachine.state_preloading_exec, GameStateMachine.state_preloading_exit);
		m_statePreDesignMode = createState(GameStateMachine.state_pre_design_mode_entry, GameStateMachine.state_pre_design_mode_exec, GameStateMachine.state_pre_design_mode_exit);
		m_stateDesignMode = createState(GameStateMachine.state_design_mode_entry, GameStateMachine.state_design_mode_exec, GameStateMachine.state_design_mode_exit);
		m_stateDemo = createState(GameStateMachine.state_demo_entry, GameStateMachine.state_demo_exec, GameStateMachine.state_demo_exit);
		m_stateShopping = createState(GameStateMachine.state_shopping_entry, GameStateMachine.state_shopping_exec, GameStateMachine.state_shopping_exit);
		m_stateWaitingForRecording = createState(GameStateMachine.state_waiting_for_recording_entry, GameStateMachine.state_waiting_for_recording_exec, GameStateMachine.state_waiting_for_recording_exit);
		m_stateShowAchievements = createState(GameStateMachine.state_show_achievements_entry, GameStateMachine.state_show_achievements_exec, GameStateMachine.state_show_achievements_exit);
		m_statePreLevelSelection = createState(GameStateMachine.state_pre_level_selection_entry, GameStateMachine.state_pre_level_selection_exec, GameStateMachine.state_pre_level_selection_exit);
		m_stateLevelSelection = createState(GameStateMachine.state_level_selection_entry, GameStateMachine.state_level_selection_exec, GameStateMachine.state_level_selection_exit);
		m_stateLevelInstruction = createState(GameStateMachine.state_level_instruction_entry, GameStateMachine.state_level_instruction_exec, GameStateMachine.state_level_instruction_exit);
		m_stateLevelCompleted = createState(GameStateMachine.state_level_completed_entry, GameStateMachine.state_level_completed_exec, GameStateMachine.state_level_completed_exit);
		m_stateLevelCompletedShowResult = createState(GameStateMachine.state_level_completed_show_result_entry, GameStateMachine.state_level_completed_show_result_exec, GameStateMachine.state_level_completed_show_result_exit);
		m_stateLevelBeginCameraTransition = createState(GameStateMachine.state_level_begin_camera_transition_entry, GameStateMachine.state_level_begin_camera_transition_exec, GameStateMachine.state_level_begin_camera_transition_exit);
		m_stateShowUnlockedMapItemState = createState(GameStateMachine.state_show_unlocked_map_item_entry, GameStateMachine.state_show_unlocked_map_item_exec, GameStateMachine.state_show_unlocked_map_item_exit);
		m_stateReward = createState(GameStateMachine.state_reward_entry, GameStateMachine.state_reward_exec, GameStateMachine.state_reward_exit);
		m_stateSavingReminder = createState(GameStateMachine.state_saving_reminder_entry, GameStateMachine.state_saving_reminder_exec, GameStateMachine.state_saving_reminder_exit);
		m_stateSetting = createState(GameStateMachine.state_setting_entry, GameStateMachine.state_setting_exec, GameStateMachine.state_setting_exit);
		m_stateRunSimulation = createState(GameStateMachine.state_run_simulation_entry, GameStateMachine.state_run_simulation_exec, GameStateMachine.state_run_simulation_exit);
		m_statePromptQuit = createState(GameStateMachine.state_prompt_quit_entry, GameStateMachine.state_prompt_quit_exec, GameStateMachine.state_prompt_quit_exit);
		m_stateChestLuckyDraw = createState(GameStateMachine.state_chest_lucky_draw_entry, GameStateMachine.state_chest_lucky_draw_exec, GameStateMachine.state_chest_lucky_draw_exit);
		m_statePreMapEditor = createState(GameStateMachine.state_pre_map_editor_entry, GameStateMachine.state_pre_map_editor_exec, GameStateMachine.state_pre_map_editor_exit);
		m_stateMapEditor = createState(GameStateMachine.state_map_editor_entry, GameStateMachine.state_map_editor_exec, GameStateMachine.state_map_editor_exit);
		m_stateLanguage = createState(GameStateMachine.state_language_entry, GameStateMachine.state_language_exec, GameStateMachine.state_language_exit);
		m_stateGameTrailerDemo = createState(GameStateMachine.state_game_trailer_demo_entry, GameStateMachine.state_game_trailer_demo_exec, GameStateMachine.state_game_trailer_demo_exit);

		// With no previous state and game init as current, entry(null) runs game init's entry
		// callback directly. There is no state to exit first. Update's exec then drives it from
		// the next frame.
		m_stateMachine = new StateMachine();
		m_stateMachine.m_prevState = null;
		m_stateMachine.m_currentState = m_stateGameInit;
		m_stateMachine.entry(null);
	}

	/// <summary>
	/// Wraps the three callbacks in a new State without checking them for null. Each call yields a
	/// distinct object, which the reference comparisons in Update rely on.
	/// </summary>
	static State createState(State._lpfnState entry, State._lpfnState exec, State._lpfnState exit)
	{
		State state = new State();
		state.m_lpfnEntry = entry;
		state.m_lpfnExec = exec;
		state.m_lpfnExit = exit;
		return state;
	}

	//------------------------------------------------------------------
	void Update()
	{
		// Input is sampled before the state machine runs, so every state and system in this frame
		// sees the same touch data.
		TouchInput.SynchronizedUpdate();

		// The main machine runs before the early return below. Game init and preloading therefore
		// still advance while the other systems do not exist yet.
		m_stateMachine.exec(null);

		// the map editor's slide (MapEditorSystem.slideWorldControl) slows down each frame and stops when the finger is lifted
		if (TouchInput.isTouchDown()) {
			m_slideSpeed *= 0.88f;
		} else {
			m_slideSpeed = Vector3.zero;
		}

		// the systems below exist once the preloading is done
		if (m_stateMachine.m_currentState == m_stateGameInit || m_stateMachine.m_currentState == m_statePreloading) {
			return;
		}

		// After preloading, the world level system's own state machine runs every frame, whatever
		// the main state is.
		m_worldLevelSystem.m_stateMachine.exec(null);

		// Item selection and the controller update only in design mode. Their input is ignored in
		// every other state.
		if (m_stateMachine.m_currentState == m_stateDesignMode) {
			m_itemSelectionSystem.Update();
			m_controllerSystem.Update();

			// a drag above the item strip moves the view: the rows of a taller grid stand above the screen
			if (PixelPerfectCamera.cursorToWorldPosition(m_CameraSecondary.orthographicSize, TouchInput.m_cursorFirstTouch).y >= m_itemSelectionSystem.m_cursorSensorMaxY) {
				dragCameraView();
			}

			// the special ads button shows once its timer has run out and an ad is ready
			if (m_special_ads_timer > 0) {
				// The countdown is 1500 frames, about 25 seconds of design mode at 60 frames per
				// second.
				m_special_ads_timer--;
			} else if (Advertisement.IsReady("specialAds")) {
				m_menuGUISystem.showSpecialAdsButton();
				m_menuGUISystem.animateSpecialAdsButton();
			}
		}
		if (m_stateMachine.m_currentState == m_stateRunSimulation) {
			// Achievement checks run only during the simulation.
			AchievementSystem.Update();

			// the camera follows the tracked part, keeping its view offset (it looks at it along its tilted forward);
			// else a drag moves the view
			Transform camera = m_CameraMain.transform;
			if (m_bCameraTracking && m_cameraTrackingTarget != null) {
				Vector3 target = m_cameraTrackingTarget.transform.position;
				// The camera moves along its forward axis, keeping its depth to the target. For
				// example, with forward (0,0,1), the camera at (0,4,-50) and the target at
				// (3,7,0), the dot product is 50, so the camera goes to (3,7,0) - (0,0,50) =
				// (3,7,-50).
				camera.position = target - camera.forward * Vector3.Dot(target - camera.position, camera.forward);
			} else {
				dragCameraView();
			}
		}

		// The tutorial is updated only while its own machine is out of its idle state.
		if (m_tutorialSystem.m_stateMachine.m_currentState != m_tutorialSystem.m_stateIdle) {
			m_tutorialSystem.Update();
		}
		// These five run in every state after preloading, including while paused. Time.timeScale
		// of 0 does not stop Update.
		m_demoSystem.Update();
		m_rewardSystem.Update();
		m_narratorSystem.Update();
		m_moneyGUISystem.Update();
		m_musicBGMSystem.run();
	}

	// a drag moves the view from where the finger first touched
	static void dragCameraView()
	{
		// Shared by design mode, where it needs a drag above the item strip, and by the simulation
		// when tracking is off.
		Transform camera = m_CameraMain.transform;
		// The first frame of a touch records where the camera was. Later frames compute from that
		// record, not from the previous frame.
		if (TouchInput.isFirstTouchDown()) {
			m_firstTouchCameraPosition = camera.position;
		} else if (TouchInput.isSwiping()) {
			// Both cursors are converted with the main camera's current orthographic size, so the
			// drag is measured in world units at the present zoom.
			Vector3 drag = PixelPerfectCamera.cursorToWorldPosition(m_CameraMain.orthographicSize, TouchInput.m_cursor) - PixelPerfectCamera.cursorToWorldPosition(m_CameraMain.orthographicSize, TouchInput.m_cursorFirstTouch);
			// Rotating the drag into the camera's frame and subtracting it makes the world follow
			// the finger. A finger moved 2 units right sends the camera 2 units left along its own
			// right axis. Frames that are neither a first touch nor a swipe leave the camera
			// alone.
			camera.position = m_firstTouchCameraPosition - camera.rotation * drag;
		}
	}

	void FixedUpdate()
	{
		// The environment system is made only during preloading, so the null check keeps
		// FixedUpdate idle before then.
		if (!m_bFixedUpdate || m_environmentSystem == null) {
			return;
		}

		m_environmentSystem.Update();
	}

	//------------------------------------------------------------------
	// systems built by the preloading steps
	public static void createGameInitLanguageGUISystem()
	{
		// This GUI is shown at once, unlike the GUI systems below, which are built hidden.
		m_gameInitLanguageGUISystem = new GameInitLanguageGUISystem();
		m_gameInitLanguageGUISystem.loadResources();
		m_gameInitLanguageGUISystem.createGUIPrefab();
		m_gameInitLanguageGUISystem.showGUI();
	}

	public static void createNarratorSystem()
	{
		m_narratorSystem = new NarratorSystem();
		m_narratorSystem.Init();
		m_narratorSystem.loadResources();
	}

	/// <summary>
	/// Like most GUI create* methods here, this loads, positions and then hides its GUI, so it
	/// appears only when a state shows it.
	/// </summary>
	public static void createLevelSelectionGUISystem()
	{
		m_levelSelectionGUISystem = new LevelSelectionGUISystem();
		m_levelSelectionGUISystem.loadResources();
		m_levelSelectionGUISystem.setupGUIPosition();
		m_levelSelectionGUISystem.hideGUI();
	}

	public static void createMoneyGUISystem()
	{
		m_moneyGUISystem = new MoneyGUISystem();
		m_moneyGUISystem.Init();
		m_moneyGUISystem.setupGUIPosition();
		m_moneyGUISystem.hideGUI();
	}

	public static void createShopGUISystem()
	{
		m_shopGUISystem = new ShopGUISystem();
		m_shopGUISystem.loadResources();
		m_shopGUISystem.setupGUIPosition();
		m_shopGUISystem.hideGUI();
	}

	public static void createMenuGUISystem()
	{
		m_menuGUISystem = new MenuGUISystem();
		m_menuGUISystem.loadResources();
		m_menuGUISystem.setupMenuGUIPosition();
		m_menuGUISystem.hideAllMenuGUI();
	}

	public static void createDesignerSystem()
	{
		m_designerSystem = new DesignerSystem();
		m_designerSystem.Init();
		// Init runs before the "DesignGrid" resource is loaded.
		m_designerSystem.loadResource("DesignGrid");
	}

	public static void createTutorialSystem()
	{
		m_tutorialSystem = new TutorialSystem();
		m_tutorialSystem.Init();
	}

	public static void createSavingReminderSystem()
	{
		m_savingReminderSystem = new SavingReminderSystem();
		m_savingReminderSystem.Init();
	}

	public static void createDemoSystem()
	{
		m_demoSystem = new DemoSystem();
		m_demoSystem.Init();
	}

	public static void createRadarSystem()
	{
		m_radarSystem = new RadarSystem();
		m_radarSystem.Init();
	}

	public static void createChestRadarSystem()
	{
		m_chestRadarSystem = new ChestRadarSystem();
		m_chestRadarSystem.Init();
	}

	public static void createChestLuckyDrawGUISystem()
	{
		m_chestLuckyDrawGUISystem = new ChestLuckyDrawGUISystem();
		m_chestLuckyDrawGUISystem.loadResources();
		m_chestLuckyDrawGUISystem.setupGUIPosition();
		m_chestLuckyDrawGUISystem.hideGUI();
	}

	public static void createMissionInstructionGUISystem()
	{
		m_missionInstructionGUISystem = new MissionInstructionGUISystem();
		m_missionInstructionGUISystem.setupGUIPosition();
		m_missionInstructionGUISystem.hideGUI();
	}

	public static void createMissionCompleteGUISystem()
	{
		m_missionCompleteGUISystem = new MissionCompleteGUISystem();
		m_missionCompleteGUISystem.loadResources();
		m_missionCompleteGUISystem.setupGUIPosition();
		m_missionCompleteGUISystem.hideGUI();
	}

	public static void createControllerGUISystem()
	{
		m_controllerGUISystem = new ControllerGUISystem();
		m_controllerGUISystem.loadResources();
		m_controllerGUISystem.setupGUIPosition();
		m_controllerGUISystem.hideGUI();
	}

	public static void createStatusGUISystem()
	{
		// The status GUI takes the secondary camera at construction. Unlike the other GUI systems,
		// it gets no position or hide call here.
		m_statusGUISystem = new StatusGUISystem(m_CameraSecondary);
	}

	public static void createSettingGUISystem()
	{
		m_settingGUISystem = new SettingGUISystem();
		m_settingGUISystem.loadResources();
		m_settingGUISystem.setupGUIPosition();
		m_settingGUISystem.hideGUI();
	}

	public static void createPromptQuitGUISystem()
	{
		m_promptQuitGUISystem = new PromptQuitGUISystem();
		m_promptQuitGUISystem.setupGUIPosition();
		m_promptQuitGUISystem.hideGUI();
	}

	public static void createItemSelectionSystem()
	{
		// The item strip's sensing band is the world y of the points (0, 1.6) and (0, 1.6 × 2.75 =
		// 4.4), both converted by PixelPerfectCamera.toWorldPosition.
		float itemWidth = 2.5f;
		float itemHeight = 1.6f;
		float minY = PixelPerfectCamera.toWorldPosition(new Vector2(0f, itemHeight * 1.0f)).y;
		float maxY = PixelPerfectCamera.toWorldPosition(new Vector2(0f, itemHeight * 2.75f)).y;

		m_itemSelectionSystem = new ItemSelectionSystem();
		// The third position is the shared display point moved 4 units along -z. The same
		// arguments, apart from the 7 and 2, the spacing values and the lists, recur in
		// createCustomCreationDesignedSystem.
		m_itemSelectionSystem.Init(7, 2, itemWidth, itemHeight,
			m_defaultItemDisplayPosition, m_defaultItemDisplayOrientation, m_defaultItemDisplayPosition + Vector3.back * 4f,
			1f, 2f, 2f, minY, maxY, 0.88f);
		// The object types are read before preloadPrefabs runs, because the preload works from
		// that list.
		m_itemSelectionSystem.loadPreloadObjectTypes();
		m_itemSelectionSystem.preloadPrefabs();
	}

	public static void createControllerSystem()
	{
		// The static resources load before the instance is constructed. The static button layout
		// runs after, once the instance and its panels exist.
		ControllerSystem.loadResources();
		m_controllerSystem = new ControllerSystem();
		ControllerSystem.setupControllerButtonPosition();

		// the controller GUI's buttons get their events
		for (int i = 0; i < 8; i++) {
			// The control panel must have children named ControllerBtn0 through ControllerBtn7.
			// FindChild returns null for a missing name, and the chained .gameObject would then
			// throw.
			m_controllerSystem.m_controllerControlPanel.transform.FindChild("ControllerBtn" + i).gameObject.AddComponent<ControllerButtonEvent>();
		}
		// GetComponent here expects BtnInputB to carry a ControllerButtonInputEvent already, since
		// this line does not add one. Only that button's operation id is set, to 1.
		m_controllerSystem.m_controllerInputPanelGUI.transform.FindChild("BtnInputB").GetComponent<ControllerButtonInputEvent>().m_operationID = 1;
	}

	public static void createWorldLevelSystem()
	{
		// The railway resources, which are static, load before the world level system that
		// follows.
		RailwaySystem.loadResources();
		m_worldLevelSystem = new WorldLevelSystem();
		m_worldLevelSystem.loadResources();
		m_worldLevelSystem.Init();
	}

	public static void createMapEditorSystem()
	{
		m_mapEditorSystem = new MapEditorSystem();
		m_mapEditorSystem.Init();
	}

	public static void createShopSystem()
	{
		float itemWidth = 2.5f;
		float itemHeight = 1.6f;
		// The shop band is centred on nativeHalfResolution.y and extends 1.6 × 2 = 3.2 above and
		// below it before conversion to world y.
		float minY = PixelPerfectCamera.toWorldPosition(new Vector2(0f, PixelPerfectCamera.nativeHalfResolution.y - itemHeight * 2f)).y;
		float maxY = PixelPerfectCamera.toWorldPosition(new Vector2(0f, PixelPerfectCamera.nativeHalfResolution.y + itemHeight * 2f)).y;
		// The display point keeps the default x and z but moves to (minY + maxY) / 2, the middle
		// of the shop band.
		Vector3 displayPosition = new Vector3(m_defaultItemDisplayPosition.x, (minY + maxY) * 0.5f, m_defaultItemDisplayPosition.z);

		m_shopSystem = new ShopSystem();
		// The cover box prefab is loaded before Init, so it is available when Init runs.
		m_shopSystem.loadCoverBoxPrefab("CoverBox");
		m_shopSystem.Init(7, 2, itemWidth, itemHeight,
			displayPosition, m_defaultItemDisplayOrientation, displayPosition + Vector3.back * 4f,
			1.5f, 2.5f, 2f, minY, maxY, 0.88f);
		m_shopSystem.loadPreloadObjectTypes();
		m_shopSystem.preloadPrefabs();
	}

	public static void createRewardSystem()
	{
		m_rewardSystem = new RewardSystem();
		m_rewardSystem.Init();
	}

	public static void createUnlockItemRewardSystem()
	{
		m_unlockItemRewardSystem = new UnlockItemRewardSystem();
		m_unlockItemRewardSystem.Init();
	}

	public static void createCustomCreationDesignedSystem()
	{
		float itemWidth = 2.5f;
		float itemHeight = 1.6f;
		float minY = PixelPerfectCamera.toWorldPosition(new Vector2(0f, itemHeight * 1.0f)).y;
		float maxY = PixelPerfectCamera.toWorldPosition(new Vector2(0f, itemHeight * 2.75f)).y;

		m_customCreationSystem = new CustomCreationDesignedSelectionSystem();
		m_customCreationSystem.Init(5, 1, itemWidth, itemHeight,
			m_defaultItemDisplayPosition, m_defaultItemDisplayOrientation, m_defaultItemDisplayPosition + Vector3.back * 4f,
			1f, 2f, 2f, minY, maxY, 0.88f);

		// The saved unlock flags are applied to the shared slot list before its count is read
		// below.
		loadLocalData_CustomCreationSaveSlots();

		// The slot count is the length of m_bUnlockedSlots, locked entries included. Every slot,
		// unlocked or not, gets a creation loaded.
		m_customCreationSystem.m_nCustomCreationSlots = CustomCreationDesignedSelectionSystem.m_bUnlockedSlots.Count;
		m_customCreationSystem.m_creationObjects = new List<CustomCreationDataObject>();
		for (int i = 0; i < m_customCreationSystem.m_nCustomCreationSlots; i++) {
			// loadLocalData_CustomCreation returns an empty creation for a slot with no saved key,
			// so every index holds a non-null object.
			m_customCreationSystem.m_creationObjects.Add(loadLocalData_CustomCreation(i));
		}

		m_customCreationSystem.loadPreloadObjectTypes();
		m_customCreationSystem.preloadPrefabs();
	}

	public static void createChestLuckyDrawSystem()
	{
		m_chestLuckyDrawSystem = new ChestLuckyDrawSystem();
	}

	public static void createPlayerSystem()
	{
		m_playerSystem = new PlayerSystem(0, 0);
	}

	public static void createParticleGeneralSystem()
	{
		m_particleSystem = new ParticleGeneralSystem();
		m_particleSystem.loadResources();
	}

	public static void createEnvironmentSystem()
	{
		m_environmentSystem = new EnvironmentSystem();
		m_environmentSystem.loadResources();
		m_environmentSystem.Init();
	}

	public static void createWaterSurface()
	{
		// The choice between full and low-quality water is made once, here. Changing
		// m_system_water_effect afterwards has no effect unless this method runs again.
		GameObject water = new GameObject("WaterSurface");
		m_waterSurface = water.AddComponent<WaterSurface>();

		Vector3 position = new Vector3(-45f, -0.5f, -15f);
		float borderHeight = 2f;
		// Both water variants share the same position and border height. Only the full version
		// takes the two counts and two size values.
		if (m_system_water_effect) {
			m_waterSurface.createWaterSurface(37, 15, position, 3.7f, 3.5678f, borderHeight);
		} else {
			m_waterSurface.createLowQualityWaterSurface(position, borderHeight);
		}
	}

	//------------------------------------------------------------------
	// prefabs
	public static void createPrefabs()
	{
		// Both maps are replaced, not cleared, so any reference to an earlier map stays with the
		// old contents.
		m_objectPrefabs = new Dictionary<int, GameObject>();
		m_subPrefabs = new Dictionary<int, GameObject>();

		List<int> types = new List<int>();
		// addTypeRange includes both ends, so every number from each first constant to its last is
		// loaded.
		addTypeRange(types, DesignerSystem.OBJECT_BODY_0, DesignerSystem.OBJECT_BODY_11);
		addTypeRange(types, DesignerSystem.OBJECT_BODY_50, DesignerSystem.OBJECT_BODY_71);
		addTypeRange(types, DesignerSystem.OBJECT_BODY_200, DesignerSystem.OBJECT_BODY_234);
		// bodyTypes counts only the three standard body ranges, taken before the custom bodies are
		// appended. The index test below therefore tags standard bodies only.
		int bodyTypes = types.Count;
		addTypeRange(types, DesignerSystem.OBJECT_CUSTOM_BODY_1, DesignerSystem.OBJECT_CUSTOM_BODY_7);
		types.Add(DesignerSystem.OBJECT_THRUSTER);
		types.Add(DesignerSystem.OBJECT_AIR_PROPELLER);
		types.Add(DesignerSystem.OBJECT_WHEEL);
		types.Add(DesignerSystem.OBJECT_SUPER_WHEEL);
		types.Add(DesignerSystem.OBJECT_PISTON_MANUAL);
		types.Add(DesignerSystem.OBJECT_PISTON_SEMI_AUTO);
		types.Add(DesignerSystem.OBJECT_ROPE_PARACHUTE);
		types.Add(DesignerSystem.OBJECT_HOT_BALLOON);
		types.Add(DesignerSystem.OBJECT_HINGE_MANUAL);
		types.Add(DesignerSystem.OBJECT_HINGE_SEMI_AUTO);
		types.Add(DesignerSystem.OBJECT_GRIPPER_MANUAL);
		types.Add(DesignerSystem.OBJECT_PLIER);
		types.Add(DesignerSystem.OBJECT_ROPE_HOOK);
		types.Add(DesignerSystem.OBJECT_ROPE_LIFEBUOY);
		types.Add(DesignerSystem.OBJECT_SUCTION_CUP_MANUAL);
		types.Add(DesignerSystem.OBJECT_SUCTION_CUP_SEMI_AUTO);
		types.Add(DesignerSystem.OBJECT_AUTO_BALANCER_CHIP);
		types.Add(DesignerSystem.OBJECT_CHEST);
		// Every integer in this range is loaded, including the armor and glove handled in
		// addPhysicsComponent. Each one needs a Prefabs/Object_<n> resource.
		addTypeRange(types, DesignerSystem.OBJECT_CHEST_OPENER, DesignerSystem.OBJECT_KNIGHT_BOOT);
		types.Add(DesignerSystem.OBJECT_RADAR);
		addTypeRange(types, DesignerSystem.OBJECT_HUMAN_0, DesignerSystem.OBJECT_HUMAN_6);
		types.Add(DesignerSystem.OBJECT_PLATFORM_RAILWAY_STRAIGHT);
		types.Add(DesignerSystem.OBJECT_PLATFORM_RAILWAY_BEND);
		addTypeRange(types, DesignerSystem.OBJECT_PLATFORM_FERRIS_WHEEL, DesignerSystem.OBJECT_PLATFORM_TRAIN);
		addTypeRange(types, DesignerSystem.OBJECT_TERRAIN_0, DesignerSystem.OBJECT_TERRAIN_87);
		types.Add(DesignerSystem.OBJECT_RESCUE_POINT);
		types.Add(DesignerSystem.OBJECT_BIRD_PIGEON);
		addTypeRange(types, DesignerSystem.OBJECT_WORLD_LEVEL_TERRAIN_0, DesignerSystem.OBJECT_WORLD_LEVEL_TERRAIN_6);
		addTypeRange(types, DesignerSystem.OBJECT_BLUEPRINT_PLAYER_0, DesignerSystem.OBJECT_BLUEPRINT_PLAYER_4);
		addTypeRange(types, DesignerSystem.OBJECT_BLUEPRINT_0, DesignerSystem.OBJECT_BLUEPRINT_4);

		for (int i = 0; i < types.Count; i++) {
			// The component goes onto the loaded prefab itself, so each later Instantiate copy
			// carries it. A missing resource gives null here, and addPhysicsComponent would throw
			// on it.
			GameObject prefab = Resources.Load<GameObject>("Prefabs/Object_" + types[i]);
			addPhysicsComponent(prefab, types[i]);
			// a machine's bodies open chests: PhysicsChestCollider looks for the tag "Player" on what touches it
			if (i < bodyTypes) {
				// Tagging follows list position, not type value, so bodies must stay the first
				// entries added to the list.
				prefab.tag = "Player";
			}
			// A type added twice would simply overwrite its own entry with the same prefab.
			m_objectPrefabs[types[i]] = prefab;
		}

		// a level selection island is touched through its child "WorldLevelCollider"
		for (int t = DesignerSystem.OBJECT_WORLD_LEVEL_TERRAIN_0; t <= DesignerSystem.OBJECT_WORLD_LEVEL_TERRAIN_6; t++) {
			// Each island prefab must have a child named "WorldLevelCollider"; otherwise FindChild
			// returns null and this line throws.
			GameObject islandCollider = m_objectPrefabs[t].transform.FindChild("WorldLevelCollider").gameObject;
			islandCollider.tag = "WorldLevelCollider";
			islandCollider.AddComponent<BoxCollider>();
			// A new BoxCollider has a 1×1×1 size, so this scale makes the touch box 8×6×8 units
			// before any parent scale applies.
			islandCollider.transform.localScale = new Vector3(8f, 6f, 8f);
		}

		// the map editor's people, rescue point and platforms are touched (moved, rotated, removed) through their collider;
		// people are rescued through the rescue point's trigger
		for (int t = DesignerSystem.OBJECT_HUMAN_0; t <= DesignerSystem.OBJECT_HUMAN_6; t++) {
			// People get a default-sized BoxCollider, fitted to their renderers by Unity, and the
			// "CollectibleCollider" tag.
			m_objectPrefabs[t].AddComponent<BoxCollider>();
			m_objectPrefabs[t].tag = "CollectibleCollider";
		}
		// Unlike people, the rescue point, railways and rides get colliders with no tag set here.
		m_objectPrefabs[DesignerSystem.OBJECT_RESCUE_POINT].AddComponent<BoxCollider>();
		m_objectPrefabs[DesignerSystem.OBJECT_PLATFORM_RAILWAY_STRAIGHT].AddComponent<BoxCollider>();
		m_objectPrefabs[DesignerSystem.OBJECT_PLATFORM_RAILWAY_BEND].AddComponent<BoxCollider>();
		for (int t = DesignerSystem.OBJECT_PLATFORM_FERRIS_WHEEL; t <= DesignerSystem.OBJECT_PLATFORM_TRAIN; t++) {
			m_objectPrefabs[t].AddComponent<BoxCollider>();
		}

		// the rescue point stands where the level puts it, holds its trigger and, on a child, the canvas of its bobbing icon;
		// chests are opened through their own trigger
		GameObject rescuePoint = m_objectPrefabs[DesignerSystem.OBJECT_RESCUE_POINT];
		// A kinematic Rigidbody is not moved by gravity or forces, so the rescue point keeps the
		// position it is placed at.
		rescuePoint.AddComponent<Rigidbody>().isKinematic = true;
		rescuePoint.AddComponent<RescueCollider>();
		// The Canvas component goes onto the existing child named "Canvas", which must be present
		// in the prefab.
		rescuePoint.transform.FindChild("Canvas").gameObject.AddComponent<Canvas>();
		// The chest's trigger collider is added here, next to the PhysicsChest added earlier by
		// addPhysicsComponent.
		m_objectPrefabs[DesignerSystem.OBJECT_CHEST].AddComponent<BoxCollider>().isTrigger = true;
		m_objectPrefabs[DesignerSystem.OBJECT_CHEST].AddComponent<PhysicsChestCollider>();

		// the chains the rope objects fire
		m_subPrefabs[DesignerSystem.OBJECT_ROPE_PARACHUTE] = Resources.Load<GameObject>("Prefabs/Object_5500_Chains");
		m_subPrefabs[DesignerSystem.OBJECT_HOT_BALLOON] = Resources.Load<GameObject>("Prefabs/Object_5550_Chains");
		m_subPrefabs[DesignerSystem.OBJECT_ROPE_HOOK] = Resources.Load<GameObject>("Prefabs/Object_5710_Chains");
		m_subPrefabs[DesignerSystem.OBJECT_ROPE_LIFEBUOY] = Resources.Load<GameObject>("Prefabs/Object_5750_Chains");

		// A single highlight instance is kept for the whole game and only toggled afterwards.
		m_cameraTrackHighlight = (GameObject)Instantiate(Resources.Load<GameObject>("CameraTrackHighlight"));
		m_cameraTrackHighlight.SetActive(false);

		// an achievement's notification goes away by its own timer
		Resources.Load<GameObject>("AchievementNotification").AddComponent<AchievementNotificationTimer>();
	}

	static void addTypeRange(List<int> types, int bgn, int end)
	{
		// The range is inclusive. An end below the beginning adds nothing.
		for (int t = bgn; t <= end; t++) {
			types.Add(t);
		}
	}

	// the part's own Physics* class, which the prefab holds in Unity
	static void addPhysicsComponent(GameObject prefab, int primaryType)
	{
		// Each prefab gets exactly one component. createPhysicsObjectsAt later fetches it with
		// GetComponent<PhysicsObject>().
		switch (primaryType) {
			case DesignerSystem.OBJECT_THRUSTER: prefab.AddComponent<PhysicsThruster>(); break;
			case DesignerSystem.OBJECT_AIR_PROPELLER: prefab.AddComponent<PhysicsAirPropeller>(); break;
			case DesignerSystem.OBJECT_WHEEL: prefab.AddComponent<PhysicsWheel>(); break;
			case DesignerSystem.OBJECT_SUPER_WHEEL: prefab.AddComponent<PhysicsSuperWheel>(); break;
			case DesignerSystem.OBJECT_PISTON_MANUAL: prefab.AddComponent<PhysicsPistonManual>(); break;
			case DesignerSystem.OBJECT_PISTON_SEMI_AUTO: prefab.AddComponent<PhysicsPistonSemiAuto>(); break;
			case DesignerSystem.OBJECT_ROPE_PARACHUTE: prefab.AddComponent<PhysicsRopeParachute>(); break;
			case DesignerSystem.OBJECT_HOT_BALLOON: prefab.AddComponent<PhysicsHotBalloon>(); break;
			case DesignerSystem.OBJECT_HINGE_MANUAL: prefab.AddComponent<PhysicsHingeManual>(); break;
			case DesignerSystem.OBJECT_HINGE_SEMI_AUTO: prefab.AddComponent<PhysicsHingeSemiAuto>(); break;
			case DesignerSystem.OBJECT_GRIPPER_MANUAL: prefab.AddComponent<PhysicsGripperManual>(); break;
			case DesignerSystem.OBJECT_PLIER: prefab.AddComponent<PhysicsPlier>(); break;
			case DesignerSystem.OBJECT_ROPE_HOOK: prefab.AddComponent<PhysicsRopeHook>(); break;
			case DesignerSystem.OBJECT_ROPE_LIFEBUOY: prefab.AddComponent<PhysicsRopeLifeBuoy>(); break;
			case DesignerSystem.OBJECT_SUCTION_CUP_MANUAL: prefab.AddComponent<PhysicsSuctionCupManual>(); break;
			case DesignerSystem.OBJECT_SUCTION_CUP_SEMI_AUTO: prefab.AddComponent<PhysicsSuctionCupSemiAuto>(); break;
			case DesignerSystem.OBJECT_AUTO_BALANCER_CHIP: prefab.AddComponent<PhysicsAutoBalancerChip>(); break;
			case DesignerSystem.OBJECT_CHEST: prefab.AddComponent<PhysicsChest>(); break;
			case DesignerSystem.OBJECT_CHEST_OPENER: prefab.AddComponent<PhysicsChestOpener>(); break;
			case DesignerSystem.OBJECT_KNIGHT_ARMOR: prefab.AddComponent<PhysicsKnightArmor>(); break;
			case DesignerSystem.OBJECT_KNIGHT_GLOVE: prefab.AddComponent<PhysicsKnightGlove>(); break;
			case DesignerSystem.OBJECT_KNIGHT_BOOT: prefab.AddComponent<PhysicsKnightBoot>(); break;
			case DesignerSystem.OBJECT_RADAR: prefab.AddComponent<PhysicsRadar>(); break;
			// Both railway shapes share one component type.
			case DesignerSystem.OBJECT_PLATFORM_RAILWAY_STRAIGHT: prefab.AddComponent<PhysicsRailway>(); break;
			case DesignerSystem.OBJECT_PLATFORM_RAILWAY_BEND: prefab.AddComponent<PhysicsRailway>(); break;
			case DesignerSystem.OBJECT_PLATFORM_FERRIS_WHEEL: prefab.AddComponent<PhysicsFerrisWheelManual>(); break;
			case DesignerSystem.OBJECT_PLATFORM_PIRATE_SHIP: prefab.AddComponent<PhysicsPirateShip>(); break;
			case DesignerSystem.OBJECT_PLATFORM_DROP_TOWER: prefab.AddComponent<PhysicsDropTower>(); break;
			case DesignerSystem.OBJECT_PLATFORM_AIR_RACER: prefab.AddComponent<PhysicsAirRacer>(); break;
			case DesignerSystem.OBJECT_PLATFORM_TRAIN: prefab.AddComponent<PhysicsTrain>(); break;
			case DesignerSystem.OBJECT_RESCUE_POINT: prefab.AddComponent<PhysicsRescuePoint>(); break;
			case DesignerSystem.OBJECT_BIRD_PIGEON: prefab.AddComponent<PhysicsBird>(); break;
			default:
				// Everything not matched above uses the default branch. People in the human range
				// get PhysicsHuman, and bodies, custom bodies, terrains, islands and blueprints
				// get the base PhysicsObject.
				if (primaryType >= DesignerSystem.OBJECT_HUMAN_0 && primaryType <= DesignerSystem.OBJECT_HUMAN_6) {
					prefab.AddComponent<PhysicsHuman>();
				} else {
					prefab.AddComponent<PhysicsObject>();
				}
				break;
		}
	}

	public static GameObject getObjectPrefabByType(int primaryType)
	{
		GameObject prefab;
		// TryGetValue avoids the KeyNotFoundException that indexing would throw. Any type
		// createPrefabs did not load yields null.
		if (m_objectPrefabs.TryGetValue(primaryType, out prefab)) {
			return prefab;
		}
		return null;
	}

	public static GameObject getSubPrefabByType(int primaryType)
	{
		GameObject prefab;
		if (m_subPrefabs.TryGetValue(primaryType, out prefab)) {
			return prefab;
		}
		return null;
	}

	public static GameObject createPhysicsObjectsAt(int primaryType, int gridX, int gridY, Vector3 position, int direction, bool bNfaiObject, bool bCollidable)
	{
		// A type missing from m_objectPrefabs passes null to Instantiate, which throws. Callers
		// must only use types loaded by createPrefabs.
		GameObject newObject = (GameObject)Instantiate(getObjectPrefabByType(primaryType));
		newObject.transform.position = position;

		// The physics type, not the primary type, chooses the connection sides below. For example,
		// every hinge variant is treated alike.
		int physicsType = m_designerSystem.getPhysicsTypeByObjectType(primaryType);

		// the sides a part connects on, when it points up: bodies on all sides, wheels on top, the other parts at their base
		int primaryConnection = DesignerSystem.CONNECTION_BIT_NONE;
		int secondaryConnection = DesignerSystem.CONNECTION_BIT_NONE;
		// A piston or hinge gets DOWN as its primary side and UP as its secondary side. Types not
		// listed here, such as terrain, platforms, bio and rescue, keep NONE on both.
		if (physicsType == DesignerSystem.PHYSICS_TYPE_BODY || physicsType == DesignerSystem.PHYSICS_TYPE_CUSTOM_BODY) {
			primaryConnection = DesignerSystem.CONNECTION_BIT_ALL;
		} else if (physicsType == DesignerSystem.PHYSICS_TYPE_WHEEL) {
			primaryConnection = DesignerSystem.CONNECTION_BIT_UP;
		} else if (physicsType == DesignerSystem.PHYSICS_TYPE_PISTON || physicsType == DesignerSystem.PHYSICS_TYPE_HINGE) {
			primaryConnection = DesignerSystem.CONNECTION_BIT_DOWN;
			secondaryConnection = DesignerSystem.CONNECTION_BIT_UP;
		} else if (physicsType == DesignerSystem.PHYSICS_TYPE_PROPELLER ||
				physicsType == DesignerSystem.PHYSICS_TYPE_GENERAL_ROPE_OBJECT ||
				physicsType == DesignerSystem.PHYSICS_TYPE_GRABBER ||
				physicsType == DesignerSystem.PHYSICS_TYPE_MICROCHIP) {
			primaryConnection = DesignerSystem.CONNECTION_BIT_DOWN;
		}

		PhysicsObject phyObject = newObject.GetComponent<PhysicsObject>();
		// The connection masks describe the part pointing up. The direction is passed separately,
		// so Init receives both.
		phyObject.Init(primaryType, physicsType, direction, Vector3.zero, primaryConnection, secondaryConnection);
		// The grid index is set after Init, which receives no grid position.
		phyObject.setGridIndex(gridX, gridY);
		// The direction display is refreshed after the grid index is set.
		m_designerSystem.updateComponentDirectionDisplay(phyObject);

		// Passing true adds a collider only to terrains and world level islands;
		// addColliderToObject returns early for any other type.
		if (bCollidable) {
			addColliderToObject(newObject, primaryType);
		}

		return newObject;
	}

	// terrains and islands collide (and are touched) through the mesh of their "Visual"
	public static void addColliderToObject(GameObject obj, int primaryType)
	{
		// Every other physics type returns here unchanged, so calling this on any object is
		// harmless.
		int physicsType = m_designerSystem.getPhysicsTypeByObjectType(primaryType);
		if (physicsType != DesignerSystem.PHYSICS_TYPE_TERRAIN && physicsType != DesignerSystem.PHYSICS_TYPE_WORLD_LEVEL_TERRAIN) {
			return;
		}

		Transform visual = obj.transform.FindChild("Visual");
		// A missing "Visual" child, or a MeshCollider already under it, ends the call. Repeated
		// calls therefore never stack colliders.
		if (visual == null || visual.GetComponentInChildren<MeshCollider>() != null) {
			return;
		}

		// GetComponentInChildren takes the first MeshFilter it finds, starting with Visual itself.
		// Only that mesh collides, and a Visual with no MeshFilter at all would throw here.
		MeshFilter meshFilter = visual.GetComponentInChildren<MeshFilter>();
		MeshCollider meshCollider = meshFilter.gameObject.AddComponent<MeshCollider>();
		// sharedMesh ties the collider to the same mesh asset the filter draws.
		meshCollider.sharedMesh = meshFilter.sharedMesh;
	}

	/// <summary>
	/// The layer is set on the whole hierarchy, inactive children included. Recursion depth equals
	/// the hierarchy depth.
	/// </summary>
	public static void recursiveSetLayer(Transform t, int layer)
	{
		t.gameObject.layer = layer;
		for (int i = 0; i < t.childCount; i++) {
			recursiveSetLayer(t.GetChild(i), layer);
		}
	}

	public static void addDestroyObjectAfterSimulation(GameObject obj)
	{
		// Nothing stops the same object from being added twice.
		m_destroyObjectsAfterSimulation.Add(obj);
	}

	public static void clearDestroyObjectsAfterSimulation()
	{
		// Destroy removes objects at the end of the frame, so they stay visible for the rest of
		// the current one.
		for (int i = 0; i < m_destroyObjectsAfterSimulation.Count; i++) {
			Destroy(m_destroyObjectsAfterSimulation[i]);
		}
		// The list is emptied after the loop, so the next simulation starts with no pending
		// objects.
		m_destroyObjectsAfterSimulation.Clear();
	}

	public static void clearSavedDesignedObjects()
	{
		// Besides emptying the snapshot, this drops the tracked part. Update's null check then
		// falls back to dragging during the simulation.
		m_tempSavedCreationObject.Clear();
		m_cameraTrackingTarget = null;
	}

	//------------------------------------------------------------------
	// camera, game and special effects
	public static void adjustCameraZoomedSize()
	{
		// For example, count 0 gives 8 + 0 × 2 = 8 and count 3 gives 8 + 3 × 2 = 14. Nothing here
		// clamps the count to m_zoomedCameraMaxCount.
		m_zoomedCameraSize = m_zoomedCameraMinSize + m_zoomedCameraCount * m_zoomedCameraZoomInterval;
		m_CameraMain.orthographicSize = m_zoomedCameraSize;
	}

	public static void showCameraTrackingHighlight()
	{
		m_cameraTrackHighlight.SetActive(true);
	}

	public static void hideCameraTrackingHighlight()
	{
		m_cameraTrackHighlight.SetActive(false);
	}

	public static void adjustShadowEffect()
	{
		// The light is looked up by name on each call, so the scene needs an object named
		// "Directional Light" with a Light component.
		Light light = GameObject.Find("Directional Light").GetComponent<Light>();
		if (m_system_shadow_effect) {
			light.shadows = LightShadows.Soft;
		} else {
			light.shadows = LightShadows.None;
		}
	}

	public static void pauseGame(bool bPause)
	{
		// Time.timeScale 0 halts physics and FixedUpdate, which also stops the environment system.
		// Update keeps running.
		m_bGamePause = bPause;
		if (bPause) {
			Time.timeScale = 0f;
		} else {
			Time.timeScale = 1f;
		}
		// The pause button display is refreshed, so the menu GUI must exist before this is called.
		m_menuGUISystem.updateButtonGamePauseDisplay();
	}

	public static void stopAllAudio()
	{
		// Each channel is stopped separately; none of them is null-checked.
		m_audioSystem.stopAudio();
		m_audioMoneySystem.stopAudio();
		m_missionCompleteBGMSystem.stopAudio();
		m_environmentSoundSystem.stopAudio();
		m_weatherBGMSystem.stopAudio();
		m_bgmSystem.stopAudio();
		m_musicBGMSystem.stopAudio();
	}

	public static void resetSpecialAdsTimer()
	{
		// The money amount is drawn again on every reset.
		m_special_ads_random_money = Random.Range(1, 6) * 50;

		// frames of design mode before the button shows again
		m_special_ads_timer = 1500;
		// The check is needed because Start calls this before the menu GUI is created.
		if (m_menuGUISystem != null) {
			m_menuGUISystem.hideSpecialAdsButton();
		}
	}

	public static void clearSpecialEffects()
	{
		// The four setters below only assign. This method resets all four at once.
		m_bFullArmor = false;
		m_bDoubleChestRewards = false;
		m_bRadarTracking = false;
		m_bChestTracking = false;
	}

	public static void setFullArmor(bool bEnabled)
	{
		m_bFullArmor = bEnabled;
	}

	public static void setDoubleChestRewards(bool bEnabled)
	{
		m_bDoubleChestRewards = bEnabled;
	}

	public static void setRadarTracking(bool bEnabled)
	{
		m_bRadarTracking = bEnabled;
	}

	public static void setChestTracking(bool bEnabled)
	{
		m_bChestTracking = bEnabled;
	}

	// the status bar of the simulation: people left to rescue, chests left, height of the tracked creation
	public static void updateStatusDisplayPeople()
	{
		// m_currentWorld indexes m_worldLevels directly. The count is refreshed only when this
		// method is called.
		int world = m_worldLevelSystem.m_currentWorld;
		// The shown number is the count of m_currentObjects at the moment of the call.
		m_statusGUISystem.setPeopleText(m_worldLevelSystem.m_worldLevels[world].m_currentObjects.Count.ToString());
		m_statusGUISystem.activateHighlightHuman();
	}

	public static void updateStatusDisplayChest()
	{
		// The chest text is the count of m_platformObjects.
		m_statusGUISystem.setChestText(m_worldLevelSystem.m_platformObjects.Count.ToString());
		m_statusGUISystem.activateHighlightChests();
	}

	public static void updateStatusDisplayHeight()
	{
		// Without a tracked part the height text keeps whatever it last showed.
		if (m_cameraTrackingTarget == null) {
			return;
		}
		// The int cast truncates toward zero and Max clamps below. A y of 12.9 shows 12, and a y
		// of -3.7 shows 0.
		int height = Mathf.Max(0, (int)m_cameraTrackingTarget.transform.position.y);
		m_statusGUISystem.setHeightText(height.ToString());
	}

	//------------------------------------------------------------------
	// sounds
	static AudioGeneralSystem createAudioChannel(string name)
	{
		// Each channel is its own GameObject under the main camera. Channels can therefore play at
		// the same time and move with the camera.
		GameObject channel = new GameObject(name);
		channel.transform.SetParent(m_CameraMain.transform);
		// The AudioSource is added first, so it already exists when AudioGeneralSystem.Init runs.
		channel.AddComponent<AudioSource>();
		AudioGeneralSystem audioSystem = channel.AddComponent<AudioGeneralSystem>();
		audioSystem.Init();
		return audioSystem;
	}

	static AudioClip loadAudioClip(string name)
	{
		// Resources.Load returns null for a missing path, leaving the clip field null.
		return Resources.Load<AudioClip>("Audio/" + name);
	}

	public static void loadGameInitAudioFiles()
	{
		// The channels are created in this fixed order. All must exist before loadAudioFiles or
		// loadBackgroundMusicFiles assigns clips to them.
		m_audioSystem = createAudioChannel("AudioSystem");
		m_audioMoneySystem = createAudioChannel("AudioMoneySystem");
		m_missionCompleteBGMSystem = createAudioChannel("MissionCompleteBGMSystem");
		m_environmentSoundSystem = createAudioChannel("EnvironmentSoundSystem");
		m_weatherBGMSystem = createAudioChannel("WeatherBGMSystem");
		m_bgmSystem = createAudioChannel("BGMSystem");

		// The music channel is built by hand because it uses BGMSystem rather than
		// AudioGeneralSystem.
		GameObject music = new GameObject("MusicBGMSystem");
		music.transform.SetParent(m_CameraMain.transform);
		music.AddComponent<AudioSource>();
		m_musicBGMSystem = music.AddComponent<BGMSystem>();
		m_musicBGMSystem.Init();

		// Only these three clips load at game init. The rest wait for loadAudioFiles.
		m_audioSystem.m_audioButtonClick = loadAudioClip("button_click");
		m_audioSystem.m_audioButtonClose = loadAudioClip("button_close");
		m_audioSystem.m_audioGameInit = loadAudioClip("game_init");
	}

	public static void loadAudioFiles(int part)
	{
		// Parts 0 to 3 each load a fixed group of clips. Any other value loads nothing.
		if (part == 0) {
			m_audioSystem.m_audioPlaceComponent = loadAudioClip("place_component");
			m_audioSystem.m_audioRemoveComponent = loadAudioClip("remove_component");
			m_audioSystem.m_audioRotateComponent = loadAudioClip("rotate_component");
			m_audioSystem.m_audioDestroyAllDesignedComponents = loadAudioClip("destroy_all_components");
			m_audioSystem.m_audioUndo = loadAudioClip("undo");
			m_audioSystem.m_audioControllerNormal = loadAudioClip("controller_normal");
			m_audioSystem.m_audioControllerButtonInput = loadAudioClip("controller_button_input");
			m_audioSystem.m_audioControllerSet = loadAudioClip("controller_set");
			m_audioSystem.m_audioItemSlideDisplay = loadAudioClip("item_slide_display");
			m_audioSystem.m_audioCameraTracking = loadAudioClip("camera_tracking");
			m_audioSystem.m_audioNotEnoughSpace = loadAudioClip("not_enough_space");
		} else if (part == 1) {
			m_audioSystem.m_audioWorldLevelSelection = loadAudioClip("world_level_selection");
			m_audioSystem.m_audioMissionStart = loadAudioClip("mission_start");
			m_audioSystem.m_audioWaterCollision = loadAudioClip("water_collision");
			m_audioSystem.m_audioCoinPicked = loadAudioClip("coin_picked");
			m_audioSystem.m_audioSaveCompleted = loadAudioClip("save_completed");
			m_audioSystem.m_audioLoadCompleted = loadAudioClip("load_completed");
			m_missionCompleteBGMSystem.m_audioLevelCompleted = loadAudioClip("level_completed");
			m_missionCompleteBGMSystem.m_audioLevelCompletedShowResult = loadAudioClip("level_completed_show_result");
			m_missionCompleteBGMSystem.m_audioAllMissionsCompleted = loadAudioClip("all_missions_completed");
		} else if (part == 2) {
			m_audioSystem.m_audioChestTremble = loadAudioClip("chest_tremble");
			m_audioSystem.m_audioChestOpen = loadAudioClip("chest_open");
			m_audioSystem.m_audioChestGetItem = loadAudioClip("chest_get_item");
			m_audioMoneySystem.m_audioBuyWithCoins = loadAudioClip("buy_with_coins");
		} else if (part == 3) {
			// Part 3 fills only the environment sound channel.
			AudioGeneralSystem env = m_environmentSoundSystem;
			env.m_environment_effects_car_1 = loadAudioClip("environment_car_1");
			env.m_environment_effects_car_2 = loadAudioClip("environment_car_2");
			env.m_environment_effects_car_3 = loadAudioClip("environment_car_3");
			env.m_environment_effects_thunder_1 = loadAudioClip("environment_thunder_1");
			env.m_environment_effects_thunder_2 = loadAudioClip("environment_thunder_2");
			env.m_environment_effects_thunder_3 = loadAudioClip("environment_thunder_3");
			env.m_environment_effects_whale_1 = loadAudioClip("environment_whale_1");
			env.m_environment_effects_whale_2 = loadAudioClip("environment_whale_2");
			env.m_environment_effects_whale_3 = loadAudioClip("environment_whale_3");
			env.m_environment_effects_harbor_1 = loadAudioClip("environment_harbor_1");
			env.m_environment_effects_harbor_2 = loadAudioClip("environment_harbor_2");
			env.m_environment_effects_alarm_1 = loadAudioClip("environment_alarm_1");
			env.m_environment_effects_alarm_2 = loadAudioClip("environment_alarm_2");
			env.m_environment_effects_help_1 = loadAudioClip("environment_help_1");
			env.m_environment_effects_help_2 = loadAudioClip("environment_help_2");
			env.m_environment_effects_help_3 = loadAudioClip("environment_help_3");
			env.m_environment_effects_help_4 = loadAudioClip("environment_help_4");
			env.m_environment_effects_dog_1 = loadAudioClip("environment_dog_1");
			env.m_environment_effects_dog_2 = loadAudioClip("environment_dog_2");
			env.m_environment_effects_cat_1 = loadAudioClip("environment_cat_1");
			env.m_environment_effects_cat_2 = loadAudioClip("environment_cat_2");
			env.m_environment_effects_ambulance_1 = loadAudioClip("environment_ambulance_1");
			env.m_environment_effects_ambulance_2 = loadAudioClip("environment_ambulance_2");
			env.m_environment_effects_mayday_1 = loadAudioClip("environment_mayday_1");
			env.m_environment_effects_mayday_2 = loadAudioClip("environment_mayday_2");
			env.m_environment_effects_mayday_3 = loadAudioClip("environment_mayday_3");
			env.m_environment_effects_park_1 = loadAudioClip("environment_park_1");
			env.m_environment_effects_park_2 = loadAudioClip("environment_park_2");
			env.m_environment_effects_park_3 = loadAudioClip("environment_park_3");
			env.m_environment_effects_park_4 = loadAudioClip("environment_park_4");
			env.m_environment_effects_park_5 = loadAudioClip("environment_park_5");
			env.m_environment_effects_wave_1 = loadAudioClip("environment_wave_1");
			env.m_environment_effects_wave_2 = loadAudioClip("environment_wave_2");
			env.m_environment_effects_wave_3 = loadAudioClip("environment_wave_3");
			env.m_environment_effects_wave_4 = loadAudioClip("environment_wave_4");
		}
	}

	// the weather loops and the short tracks
	public static void loadBackgroundMusicFiles()
	{
		// The weather loops and short tracks load in one call, with no part split.
		m_weatherBGMSystem.m_weatherBGM_sunny = loadAudioClip("weather_sunny");
		m_weatherBGMSystem.m_weatherBGM_sunset = loadAudioClip("weather_sunset");
		m_weatherBGMSystem.m_weatherBGM_rain = loadAudioClip("weather_rain");
		m_weatherBGMSystem.m_weatherBGM_snow = loadAudioClip("weather_snow");

		m_bgmSystem.m_BGM_play_track1 = loadAudioClip("bgm_play_track_1");
		m_bgmSystem.m_BGM_play_track2 = loadAudioClip("bgm_play_track_2");
		m_bgmSystem.m_BGM_play_track3 = loadAudioClip("bgm_play_track_3");
		m_bgmSystem.m_BGM_play_track4 = loadAudioClip("bgm_play_track_4");
	}

	// the music's sound tracks, two a part
	public static void loadBackgroundMusicFiles(int part)
	{
		// Part p loads soundtrack_{2p} and soundtrack_{2p+1}; part 1, for example, loads 2 and 3.
		// Tracks are appended in call order, so calling parts 0, 1, 2 in order keeps list index
		// equal to file number.
		for (int i = part * 2; i < part * 2 + 2; i++) {
			m_musicBGMSystem.m_soundTracks.Add(Resources.Load<AudioClip>("Music/soundtrack_" + i));
		}
	}

	//------------------------------------------------------------------
	// local data (PlayerPrefs)
	public static void loadLocalData()
	{
		// All of this needs m_playerSystem, m_worldLevelSystem and m_mapEditorSystem created
		// first.
		m_playerSystem.m_money = PlayerPrefs.GetInt("money", 0);
		// A save that never stored moneyEarned takes the current money as earned. For example, a
		// saved money of 300 gives 300 earned.
		m_playerSystem.m_money_earned = PlayerPrefs.GetInt("moneyEarned", m_playerSystem.m_money);
		m_playerSystem.m_rescued = PlayerPrefs.GetInt("peopleRescued", 0);

		// a new player starts with the parts the tutorials build with: bodies 0 and 1 and the Wheel
		string items = PlayerPrefs.GetString("items", string.Empty);
		// An empty string, whether never saved or saved with no items, falls to the starter set
		// below.
		if (items.Length > 0) {
			string[] itemTypes = items.Split(',');
			for (int i = 0; i < itemTypes.Length; i++) {
				// Entries are the comma-separated type numbers from saveLocalData_ItemsOnly.
				// int.Parse throws on any entry that is not an integer.
				m_playerSystem.addItem(int.Parse(itemTypes[i]));
			}
		} else {
			m_playerSystem.addItem(DesignerSystem.OBJECT_BODY_0);
			m_playerSystem.addItem(DesignerSystem.OBJECT_BODY_1);
			m_playerSystem.addItem(DesignerSystem.OBJECT_WHEEL);
			// The starter items are saved at once, so the next load takes the branch above.
			saveLocalData_ItemsOnly();
		}
		m_playerSystem.loadIAPItems();

		// Worlds use keys such as world_2_unlocked, world_2_rewardClaimed and world_2_level_5.
		for (int w = 0; w < m_worldLevelSystem.m_worldLevels.Count; w++) {
			LevelSystem world = m_worldLevelSystem.m_worldLevels[w];
			// This flag is only ever raised here. A world unlocked by its defaults stays unlocked,
			// even when the save says 0.
			if (PlayerPrefs.GetInt("world_" + w + "_unlocked", 0) == 1) {
				m_worldLevelSystem.m_unlockedWorlds[w] = true;
			}
			// Unlike the unlock flag, reward and mission flags are overwritten, and a missing key
			// reads as false.
			world.m_bRewardClaimed = PlayerPrefs.GetInt("world_" + w + "_rewardClaimed", 0) == 1;
			// The loop is bounded by the current mission list, so saved levels beyond its length
			// are ignored.
			for (int l = 0; l < world.m_bMissionsCompleted.Count; l++) {
				world.m_bMissionsCompleted[l] = PlayerPrefs.GetInt("world_" + w + "_level_" + l, 0) == 1;
			}
		}

		// Map editor levels, like worlds, are only ever unlocked by the save, never locked.
		for (int i = 0; i < m_worldLevelSystem.m_mapEditorLevelsUnlocked.Count; i++) {
			if (PlayerPrefs.GetInt("mapEditorLevel_" + i, 0) == 1) {
				m_worldLevelSystem.m_mapEditorLevelsUnlocked[i] = true;
			}
		}

		// Custom maps must load after the world level and map editor systems exist, because
		// loading fills map editor world levels.
		loadLocalData_CustomMapLevels();

		// Index i of m_preload_primaryTypes pairs with m_bUnlockedItems[i]. The key uses the type
		// number, so reordering the list keeps saved unlocks with their items.
		List<int> mapItems = m_mapEditorSystem.m_itemSelectionSystem.m_preload_primaryTypes;
		for (int i = 0; i < mapItems.Count; i++) {
			// As with worlds, a saved 0 does not relock an item unlocked by default.
			if (PlayerPrefs.GetInt("mapItem_" + mapItems[i], 0) == 1) {
				m_mapEditorSystem.m_itemSelectionSystem.m_bUnlockedItems[i] = true;
			}
		}
	}

	public static void saveLocalData_CoinsOnly()
	{
		PlayerPrefs.SetInt("money", m_playerSystem.m_money);
		PlayerPrefs.SetInt("moneyEarned", m_playerSystem.m_money_earned);
	}

	public static void saveLocalData_PeopleRescued()
	{
		PlayerPrefs.SetInt("peopleRescued", m_playerSystem.m_rescued);
	}

	public static void saveLocalData_ItemsOnly()
	{
		// Each owned item is written by type, duplicates included. Items of types 3, 7 and 12 are
		// saved as "3,7,12".
		List<string> items = new List<string>();
		for (int i = 0; i < m_playerSystem.m_owned_items.Count; i++) {
			items.Add(m_playerSystem.m_owned_items[i].m_itemType.ToString());
		}
		PlayerPrefs.SetString("items", string.Join(",", items.ToArray()));
	}

	public static void saveLocalData_LevelDataOnly()
	{
		for (int w = 0; w < m_worldLevelSystem.m_worldLevels.Count; w++) {
			LevelSystem world = m_worldLevelSystem.m_worldLevels[w];
			// The keys match those read by loadLocalData, so each save round-trips through the
			// same names.
			PlayerPrefs.SetInt("world_" + w + "_unlocked", m_worldLevelSystem.m_unlockedWorlds[w] ? 1 : 0);
			PlayerPrefs.SetInt("world_" + w + "_rewardClaimed", world.m_bRewardClaimed ? 1 : 0);
			for (int l = 0; l < world.m_bMissionsCompleted.Count; l++) {
				PlayerPrefs.SetInt("world_" + w + "_level_" + l, world.m_bMissionsCompleted[l] ? 1 : 0);
			}
		}

		for (int i = 0; i < m_worldLevelSystem.m_mapEditorLevelsUnlocked.Count; i++) {
			// The unlock state of every map editor level is written, locked ones as 0.
			PlayerPrefs.SetInt("mapEditorLevel_" + i, m_worldLevelSystem.m_mapEditorLevelsUnlocked[i] ? 1 : 0);
		}
	}

	public static void saveLocalData_MapItemsOnly()
	{
		// The key uses the type number, matching loadLocalData's mapItem_<type> lookup.
		List<int> mapItems = m_mapEditorSystem.m_itemSelectionSystem.m_preload_primaryTypes;
		for (int i = 0; i < mapItems.Count; i++) {
			PlayerPrefs.SetInt("mapItem_" + mapItems[i], m_mapEditorSystem.m_itemSelectionSystem.m_bUnlockedItems[i] ? 1 : 0);
		}
	}

	// a level of the map editor: "width,height;type,x,y,z,qx,qy,qz,qw;..."
	public static void saveLocalData_CustomMapLevelOnly(MapDataInfo dataInfo, int worldIndex, int levelIndex)
	{
		// For example, a 20×10 map with one piece of type 10001 at (1.5, 2, 0) and no rotation is
		// saved as "20,10;10001,1.5,2,0,0,0,0,1".
		List<string> parts = new List<string>();
		parts.Add(dataInfo.m_mapWidth + "," + dataInfo.m_mapHeight);
		for (int i = 0; i < dataInfo.m_primaryType.Count; i++) {
			Vector3 p = dataInfo.m_position[i];
			Quaternion q = dataInfo.m_rotation[i];
			// floatText writes every coordinate with a dot decimal point. The commas therefore
			// always separate fields and never split a number.
			parts.Add(dataInfo.m_primaryType[i] + "," + floatText(p.x) + "," + floatText(p.y) + "," + floatText(p.z) + "," +
				floatText(q.x) + "," + floatText(q.y) + "," + floatText(q.z) + "," + floatText(q.w));
		}
		// Any world and level index can be saved, but loadLocalData_CustomMapLevels reads back
		// only world WORLD_MAP_EDITOR_LEVEL.
		PlayerPrefs.SetString("customMap_" + worldIndex + "_" + levelIndex, string.Join(";", parts.ToArray()));
	}

	static void loadLocalData_CustomMapLevels()
	{
		// Only the map editor world's levels are read, up to the length of its m_mapWidths.
		int world = (int)WORLD_TYPES.WORLD_MAP_EDITOR_LEVEL;
		LevelSystem levelSystem = m_worldLevelSystem.m_worldLevels[world];
		for (int l = 0; l < levelSystem.m_mapWidths.Count; l++) {
			string key = "customMap_" + world + "_" + l;
			// A level never saved is skipped and keeps whatever the level system already holds.
			if (!PlayerPrefs.HasKey(key)) {
				continue;
			}

			// The first ';' piece is the size, and each later piece is one object. A map with no
			// objects yields one piece and empty lists.
			string[] parts = PlayerPrefs.GetString(key).Split(';');
			// size[0] is the width and size[1] the height, in the order the save writes them.
			string[] size = parts[0].Split(',');
			List<int> types = new List<int>();
			List<Vector3> positions = new List<Vector3>();
			List<Quaternion> rotations = new List<Quaternion>();
			// Each object piece needs eight comma-separated values. Fewer would throw on indexing.
			for (int i = 1; i < parts.Length; i++) {
				string[] v = parts[i].Split(',');
				types.Add(int.Parse(v[0]));
				positions.Add(new Vector3(parseFloat(v[1]), parseFloat(v[2]), parseFloat(v[3])));
				rotations.Add(new Quaternion(parseFloat(v[4]), parseFloat(v[5]), parseFloat(v[6]), parseFloat(v[7])));
			}
			// The parsed lists pair by index: the type, position and rotation at i belong to one
			// object.
			m_mapEditorSystem.loadWorldLevelFromMapData(levelSystem, l, int.Parse(size[0]), int.Parse(size[1]), types, positions, rotations);
		}
	}

	// a creation: "width,height,trackingX,trackingY|gridX,gridY,type,direction;...|button,operation,gridX,gridY;..."
	public static void saveLocalData_CustomCreation(CustomCreationDataObject creationObject)
	{
		// For example, width 6, height 4, tracking (2,1) and one part at (0,0) of type 3 facing 1,
		// with no controllers, gives "6,4,2,1|0,0,3,1|". The trailing '|' leaves an empty
		// controller section.
		List<string> objects = new List<string>();
		for (int i = 0; i < creationObject.m_dataObjects.Count; i++) {
			PhysicsDataObject o = creationObject.m_dataObjects[i];
			objects.Add(o.m_gridX + "," + o.m_gridY + "," + o.m_primaryBodyType + "," + o.m_direction);
		}
		List<string> controllers = new List<string>();
		for (int i = 0; i < creationObject.m_controllerPairs.Count; i++) {
			ControllerSystem.ControllerPair pair = creationObject.m_controllerPairs[i];
			// Button names are written as they are. A name holding ',', ';' or '|' would break the
			// split on loading.
			controllers.Add(pair.m_btnName + "," + pair.m_operationID + "," + pair.m_gridX + "," + pair.m_gridY);
		}

		// The header holds four comma-separated values, and two '|' characters always follow.
		// Loading relies on parts[1] and parts[2] existing.
		string data = creationObject.m_mapWidth + "," + creationObject.m_mapHeight + "," +
			creationObject.m_trackingX + "," + creationObject.m_trackingY + "|" +
			string.Join(";", objects.ToArray()) + "|" + string.Join(";", controllers.ToArray());
		// The key uses the creation's own m_slotIndex, so the object must carry the right slot
		// before it is saved.
		PlayerPrefs.SetString("creation_" + creationObject.m_slotIndex, data);
	}

	public static CustomCreationDataObject loadLocalData_CustomCreation(int slotIndex)
	{
		CustomCreationDataObject creationObject = new CustomCreationDataObject();
		creationObject.m_slotIndex = slotIndex;
		creationObject.m_dataObjects = new List<PhysicsDataObject>();
		creationObject.m_controllerPairs = new List<ControllerSystem.ControllerPair>();

		string key = "creation_" + slotIndex;
		// A slot with no save returns empty lists and leaves the size and tracking fields at their
		// defaults.
		if (!PlayerPrefs.HasKey(key)) {
			return creationObject;
		}

		// A saved string always has exactly three '|'-separated parts.
		string[] parts = PlayerPrefs.GetString(key).Split('|');
		string[] header = parts[0].Split(',');
		creationObject.m_mapWidth = int.Parse(header[0]);
		creationObject.m_mapHeight = int.Parse(header[1]);
		creationObject.m_trackingX = int.Parse(header[2]);
		creationObject.m_trackingY = int.Parse(header[3]);

		// The length check matters because "".Split(';') yields one empty string, and
		// int.Parse("") throws.
		if (parts[1].Length > 0) {
			string[] objects = parts[1].Split(';');
			for (int i = 0; i < objects.Length; i++) {
				string[] v = objects[i].Split(',');
				creationObject.m_dataObjects.Add(new PhysicsDataObject(int.Parse(v[0]), int.Parse(v[1]), int.Parse(v[2]), int.Parse(v[3])));
			}
		}
		if (parts[2].Length > 0) {
			string[] controllers = parts[2].Split(';');
			for (int i = 0; i < controllers.Length; i++) {
				string[] v = controllers[i].Split(',');
				// The values are read back in the order saved: button name, operation id, gridX,
				// gridY. The second constructor argument is null.
				creationObject.m_controllerPairs.Add(new ControllerSystem.ControllerPair(v[0], null, int.Parse(v[1]), int.Parse(v[2]), int.Parse(v[3])));
			}
		}

		return creationObject;
	}

	public static void saveLocalData_CustomCreationSaveSlotsOnly()
	{
		// Flags are written per index as creationSlot_<i>, so keys follow list positions.
		List<bool> slots = CustomCreationDesignedSelectionSystem.m_bUnlockedSlots;
		for (int i = 0; i < slots.Count; i++) {
			PlayerPrefs.SetInt("creationSlot_" + i, slots[i] ? 1 : 0);
		}
	}

	static void loadLocalData_CustomCreationSaveSlots()
	{
		List<bool> slots = CustomCreationDesignedSelectionSystem.m_bUnlockedSlots;
		// As with worlds, the saved flags only unlock slots; a saved 0 leaves a default-unlocked
		// slot unlocked.
		for (int i = 0; i < slots.Count; i++) {
			if (PlayerPrefs.GetInt("creationSlot_" + i, 0) == 1) {
				slots[i] = true;
			}
		}
	}

	public static void saveLocalData_Achievements()
	{
		// Each list is saved under its prefix plus index, for example achievement_flyHeight_0.
		saveBoolList("achievement_flyHeight_", AchievementSystem.m_bUnlockedFlyHeight);
		saveBoolList("achievement_earned_", AchievementSystem.m_bUnlockedEarned);
		saveBoolList("achievement_rescued_", AchievementSystem.m_bUnlockedRescued);
	}

	public static void loadLocalData_Achievements()
	{
		loadBoolList("achievement_flyHeight_", AchievementSystem.m_bUnlockedFlyHeight);
		loadBoolList("achievement_earned_", AchievementSystem.m_bUnlockedEarned);
		loadBoolList("achievement_rescued_", AchievementSystem.m_bUnlockedRescued);
	}

	static void saveBoolList(string key, List<bool> list)
	{
		// Entries are stored by position, so reordering a list shifts which achievement a saved
		// flag belongs to.
		for (int i = 0; i < list.Count; i++) {
			PlayerPrefs.SetInt(key + i, list[i] ? 1 : 0);
		}
	}

	static void loadBoolList(string key, List<bool> list)
	{
		// Unlike the slot and world loaders, every entry is overwritten, and a missing key sets
		// false.
		for (int i = 0; i < list.Count; i++) {
			list[i] = PlayerPrefs.GetInt(key + i, 0) == 1;
		}
	}

	public static void saveLocalData_LanguagePreference()
	{
		// Start reads this key back when it creates the language system.
		PlayerPrefs.SetInt("language", m_languageSystem.m_currentLanguage);
	}

	// how many times the language was asked for at game init (from the second on, it is not asked again)
	public static int loadLocalData_GameInitLanguagePreference()
	{
		// The stored long is cast to int.
		return (int)PlayerPrefsX.GetLong("nLanguagePrompts");
	}

	public static void saveLocalData_LanguagePromptsNumber(int number)
	{
		PlayerPrefsX.SetLong("nLanguagePrompts", number);
	}

	public static void saveLocalData_WaterEffect()
	{
		// One save writes both effects, while loading is split across the two methods below.
		PlayerPrefs.SetInt("waterEffect", m_system_water_effect ? 1 : 0);
		PlayerPrefs.SetInt("shadowEffect", m_system_shadow_effect ? 1 : 0);
	}

	public static void loadLocalData_WaterEffect()
	{
		// A missing key reads as 1, so the effect is on until turned off and saved.
		m_system_water_effect = PlayerPrefs.GetInt("waterEffect", 1) == 1;
	}

	public static void loadLocalData_ShadowEffect()
	{
		m_system_shadow_effect = PlayerPrefs.GetInt("shadowEffect", 1) == 1;
	}

	static string floatText(float f)
	{
		// The "R" format round-trips the float exactly, and the invariant culture always uses '.'.
		// Under a culture with a comma decimal mark, 1.5 would otherwise print as "1,5" and split
		// into two fields.
		return f.ToString("R", CultureInfo.InvariantCulture);
	}

	static float parseFloat(string s)
	{
		// Parsing with the same invariant culture matches floatText, so values read back unchanged
		// whatever the device's culture.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}
}
