/*
 * Runs the game's top-level flow as static handlers, three per state: an entry handler that sets
 * up cameras, GUI and subsystems, an exec handler that mostly forwards to one subsystem's Update
 * or counts a timer, and an exit handler that undoes what entry changed. Handlers move between
 * states by calling GameEngine.m_stateMachine.changeState, and several also force the designer,
 * controller or tutorial machines to idle before a screen changes. Shared state lives on
 * GameEngine statics: m_transition_waiting_timer is reused by the level-completed,
 * camera-transition, reward and trailer states, each of which sets it on entry, while
 * Time.timeScale and m_bFixedUpdate are switched to pause and resume play. None of the handlers
 * reads its buffer argument.
 */
using UnityEngine;

public class GameStateMachine {
    /// <summary>
    /// Extra angle added to the trailer camera's orbit. Entry sets it to 0.01 and exec adds a short
    /// bell-shaped burst of speed to it, so the orbit spins faster for a moment around timer 300.
    /// </summary>
    public static float m_trailerOrbitAngleOffset;

	public GameStateMachine () {
	}

    /// <summary>
    /// Depth-only clearing makes the secondary camera keep whatever the main camera drew and only
    /// clear depth before drawing on top of it; idle, game init, preloading, run simulation and
    /// trailer entry all set it.
    /// </summary>
    public static void state_idle_entry(Object buffer) {
        GameEngine.m_CameraSecondary.clearFlags = CameraClearFlags.Depth;
	}

    public static void state_idle_exec(Object buffer) {
	}

    public static void state_idle_exit(Object buffer) {
	}

    public static void state_game_init_entry(Object buffer) {
        GameEngine.m_CameraSecondary.clearFlags = CameraClearFlags.Depth;

        // A stored preference below 2, including any negative value, keeps the game in this state
        // with the language picker shown; 2 or more loads the audio and moves straight on to
        // preloading.
        int language_pref = GameEngine.loadLocalData_GameInitLanguagePreference();
        if (language_pref < 2) {
            GameEngine.createGameInitLanguageGUISystem();
            // The picker starts with the currently active language highlighted.
            GameEngine.m_gameInitLanguageGUISystem.updateButtonDisplayActive(
                GameEngine.m_languageSystem.m_currentLanguage
            );

            // Audio is loaded on both branches; here the state stays put until something outside
            // this handler changes it.
            GameEngine.loadGameInitAudioFiles();
        } else {
            GameEngine.loadGameInitAudioFiles();

            GameEngine.m_stateMachine.changeState(
                GameEngine.m_statePreloading
            );
        }
	}

    public static void state_game_init_exec(Object buffer) {
    }

    public static void state_game_init_exit(Object buffer) {
    }

    public static void state_preloading_entry(Object buffer) {
        GameEngine.m_CameraSecondary.clearFlags = CameraClearFlags.Depth;

        // Preloading runs on its own state machine; restarting it at its init state lets each
        // entry begin the loading sequence again, and exec then drives it with Update.
        GameEngine.m_preloadingProgressSystem.m_stateMachine.changeState(
            GameEngine.m_preloadingProgressSystem.m_statePreloadInit
        );
	}

    public static void state_preloading_exec(Object buffer) {
        GameEngine.m_preloadingProgressSystem.Update();
    }

    public static void state_preloading_exit(Object buffer) {
        // Leaving preloading is where the money display first appears and the music switches from
        // whatever played during loading to soundtrack 5.
        GameEngine.m_moneyGUISystem.showGUI();

        GameEngine.m_musicBGMSystem.stopAudio();
        GameEngine.m_musicBGMSystem.playSoundTrack(5);
    }

    public static void state_pre_design_mode_entry(Object buffer) {
    }

    /// <summary>
    /// Pre states hand over from exec rather than entry, so the real design mode entry runs on the
    /// first exec call after this state is entered, not nested inside another entry.
    /// </summary>
    public static void state_pre_design_mode_exec(Object buffer) {
        GameEngine.m_stateMachine.changeState(
            GameEngine.m_stateDesignMode
        );
    }

    public static void state_pre_design_mode_exit(Object buffer) {
    }

    public static void state_design_mode_entry(Object buffer) {
		GameEngine.m_CameraMain.transform.position = GameEngine.m_defaultDesignCameraPosition;
        // Shifts the camera right by half the map width less one; for example a map width of 9
        // moves it 4 units right of the default design position.
        GameEngine.m_CameraMain.transform.position +=
			Vector3.right * ((float)GameEngine.m_designerSystem.m_mapWidth - 1f) * 0.5f * 1f;
		GameEngine.m_CameraMain.transform.rotation = Quaternion.identity;
		GameEngine.m_CameraMain.orthographicSize = PixelPerfectCamera.defaultCameraSize;
        // Screen mode 1 zooms in to 0.85 of the default size and 100 to 0.925; mode 10 and any
        // other value keep the default size set just above.
        if (GameEngine.m_system_screen_use_mode == 1) {
		    GameEngine.m_CameraMain.orthographicSize = PixelPerfectCamera.defaultCameraSize * 0.85f;
        } else if (GameEngine.m_system_screen_use_mode == 10) {
		    GameEngine.m_CameraMain.orthographicSize = PixelPerfectCamera.defaultCameraSize;
        } else if (GameEngine.m_system_screen_use_mode == 100) {
		    GameEngine.m_CameraMain.orthographicSize = PixelPerfectCamera.defaultCameraSize * 0.925f;
        }
		// Remembers the pose just set as the starting point for touch-driven camera dragging.
		GameEngine.m_firstTouchCameraPosition =
			GameEngine.m_CameraMain.transform.position;

		GameEngine.m_designerSystem.m_stateMachine.changeState(
			GameEngine.m_designerSystem.m_stateIdle
        );

        // With no tutorial running the full designer menu is shown; during a tutorial only the
        // root canvas is enabled and the recorder GUI stays hidden.
        if (GameEngine.m_tutorialSystem.m_stateMachine.m_currentState == 
                GameEngine.m_tutorialSystem.m_stateIdle
        ) {
            GameEngine.m_menuGUISystem.showMenuForDesignerState();
        } else {
            GameEngine.m_menuGUISystem.enableRootCanvas();
            GameEngine.m_menuGUISystem.hideRecorderGUI();
        }

		// World 1 shows only the simulation button in the map editor GUI.
		if (GameEngine.m_worldLevelSystem.m_currentWorld == 1) {
		    GameEngine.m_mapEditorSystem.m_GUI.showSimulationButtonOnly();
	    }

        // Design mode runs with game time frozen; run simulation and level selection set it back
        // to 1.
        Time.timeScale = 0f;
    }

    public static void state_design_mode_exec(Object buffer) {
        GameEngine.m_designerSystem.Update();
    }

    public static void state_design_mode_exit(Object buffer) {
    }

    public static void state_demo_entry(Object buffer) {
    }

    /// <summary>
    /// Demo mode steps both the tutorial and the designer on every exec call, tutorial first.
    /// </summary>
    public static void state_demo_exec(Object buffer) {
        GameEngine.m_tutorialSystem.Update();
        GameEngine.m_designerSystem.Update();
    }

    public static void state_demo_exit(Object buffer) {
    }

    /// <summary>
    /// Opening the shop resets its category to 0 and rebuilds the shop items and their display list
    /// before the GUI is refreshed.
    /// </summary>
    public static void state_shopping_entry(Object buffer) {
	    GameEngine.m_shopGUISystem.showGUI();

		GameEngine.m_shopSystem.setCurrentSelectionCategory(0);

        GameEngine.m_shopSystem.createItemAllObjects();
	    GameEngine.m_shopSystem.createItemDisplayList();
        GameEngine.m_shopSystem.updateGUIDisplay();

        // Snapshots the current design as a blueprint along with world and level, and flags a
        // return, so the demo system can put the player back where they were after shopping.
        GameEngine.m_demoSystem.m_prevBluePrint =
            CustomCreationDesignedSelectionSystem.createBluePrintFromDesignedObjects();
        GameEngine.m_demoSystem.m_prevLevel =
            GameEngine.m_worldLevelSystem.m_currentLevel;
        GameEngine.m_demoSystem.m_prevWorld =
            GameEngine.m_worldLevelSystem.m_currentWorld;
        GameEngine.m_demoSystem.m_bReturnToPreviousLevel = true;

        GameEngine.m_moneyGUISystem.appearFront();

		// Turns off GameEngine's fixed-update flag for as long as the shop is open; exit turns it
		// back on.
		GameEngine.m_bFixedUpdate = false;

		GameEngine.m_menuGUISystem.hideAllMenuGUI();

        // The designer's item list is destroyed here and the shop builds its own, so only one list
        // is on screen.
        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

		// Designer and controller are forced idle so no placement or control input runs behind the
		// shop.
		GameEngine.m_designerSystem.m_stateMachine.changeState(
			GameEngine.m_designerSystem.m_stateIdle
		);
		GameEngine.m_controllerSystem.m_stateMachine.changeState(
			GameEngine.m_controllerSystem.m_stateIdle
		);
    }

    public static void state_shopping_exec(Object buffer) {
        GameEngine.m_shopSystem.Update();
    }

    public static void state_shopping_exit(Object buffer) {
	    GameEngine.m_shopGUISystem.hideGUI();

        GameEngine.m_shopSystem.destroyItemDisplayList();

        // Entry moves the money GUI to the front and exit sends it back; settings and the chest
        // lucky draw use the same pairing in the same or reverse order.
        GameEngine.m_moneyGUISystem.appearBack();

		GameEngine.m_bFixedUpdate = true;

		GameEngine.m_menuGUISystem.showMenuForDesignerState();

		// Returns the designer to the state kept in its m_prevState after entry forced it idle;
		// prompt quit and chest lucky draw exit do the same.
		GameEngine.m_designerSystem.m_stateMachine.changeState(
            GameEngine.m_designerSystem.m_stateMachine.m_prevState
		);
    }

    public static void state_waiting_for_recording_entry(Object buffer) {
	    GameEngine.m_menuGUISystem.hideRecorderGUI();
	    
        // Entry stops the recording and asks for it to be saved, then shows a progress window
        // while that finishes.
        GameEngine.m_recorder.stopAndSave();
        GameEngine.m_recorder.showWaitForRecordingGUI();
    }

    public static void state_waiting_for_recording_exec(Object buffer) {
        // Once the recorder is paused or has finished saving the wait window is hidden; otherwise
        // the progress display is updated each call. This handler changes no state itself.
        if (GameEngine.m_recorder.isPaused() || 
            GameEngine.m_recorder.isSavedCompleted()
        ) {
            GameEngine.m_recorder.hideWaitForRecordingGUI();
        } else {
            GameEngine.m_recorder.updateWaitForRecordingProgress();
        }
    }

    public static void state_waiting_for_recording_exit(Object buffer) {
    }

    public static void state_show_achievements_entry(Object buffer) {
        // The level selection GUI is hidden before the achievement GUI opens over it, and the
        // achievement display is refreshed every time the state is entered.
        GameEngine.m_levelSelectionGUISystem.hideGUI();

        AchievementSystem.m_GUI.showGUI();

        AchievementSystem.m_GUI.UpdateAchievementDisplay();
    }

    public static void state_show_achievements_exec(Object buffer) {
    }

    public static void state_show_achievements_exit(Object buffer) {
    }

    public static void state_pre_level_selection_entry(Object buffer) {
    }

    public static void state_pre_level_selection_exec(Object buffer) {
        GameEngine.m_stateMachine.changeState(
            GameEngine.m_stateLevelSelection
        );
    }

    public static void state_pre_level_selection_exit(Object buffer) {
    }

    public static void state_level_selection_entry(Object buffer) {
		// Puts the main camera at the world-map pose: fixed angles, position and orthographic size
		// taken from GameEngine defaults.
		GameEngine.m_CameraMain.transform.eulerAngles =
			GameEngine.m_defaultCameraWorldViewAngles;
		GameEngine.m_CameraMain.transform.position =
			GameEngine.m_defaultCameraWorldViewPosition;
		GameEngine.m_CameraMain.orthographicSize = GameEngine.m_defaultCameraWorldViewSize;
        GameEngine.m_firstTouchCameraPosition =
            GameEngine.m_CameraMain.transform.position;

        // Tears the last level down in full: designed objects, map, saved designs, controllers,
        // grids, the editor GUI and the undo history are all cleared before the world level system
        // shows level selection.
        GameEngine.m_designerSystem.DestroyAllDesignedObjects();
        GameEngine.m_designerSystem.clearMap();
        GameEngine.clearSavedDesignedObjects();

        GameEngine.m_controllerSystem.removeAllControllers();

        GameEngine.m_designerSystem.destroyDesignGrids();

        GameEngine.m_mapEditorSystem.m_GUI.destroyGUI();

        GameEngine.m_designerSystem.m_undoSystem.clearAll();

        GameEngine.m_worldLevelSystem.m_stateMachine.changeState(
            GameEngine.m_worldLevelSystem.m_stateLevelSelection
        );

        // Unfreezes game time, which design mode and level instructions leave at 0.
        Time.timeScale = 1f;
    }

    public static void state_level_selection_exec(Object buffer) {
        GameEngine.m_levelSelectionGUISystem.Update();
    }

    public static void state_level_selection_exit(Object buffer) {
	    // Leaving level selection swaps the selection music for weather sounds matching the
	    // current weather.
	    GameEngine.m_bgmSystem.stopAudio();
	    GameEngine.m_weatherBGMSystem.playWeatherBGM(GameEngine.m_environmentSystem.m_current_weather);
    }

    public static void state_level_instruction_entry(Object buffer) {
        // Time is frozen while the mission instructions are shown.
        Time.timeScale = 0f;

        // The designer goes idle before its objects and grids are destroyed, so it is not acting
        // on objects that are being removed.
        GameEngine.m_designerSystem.m_stateMachine.changeState(
            GameEngine.m_designerSystem.m_stateIdle
        );
        GameEngine.m_designerSystem.DestroyAllDesignedObjects();
        GameEngine.m_designerSystem.destroyDesignGrids();
        // Grids for the new level are loaded and then hidden at once; exit refreshes the map
        // display when the instructions close.
        GameEngine.m_worldLevelSystem.loadLevelDesignGrids();
        GameEngine.m_designerSystem.hideDesignGrids();

        GameEngine.m_menuGUISystem.hideAllMenuGUI();
        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();
        GameEngine.m_menuGUISystem.resetButtonDisplayInactive();
		
		GameEngine.m_controllerSystem.m_stateMachine.changeState(
			GameEngine.m_controllerSystem.m_stateIdle
		);
		GameEngine.m_CameraMain.transform.eulerAngles =
			GameEngine.m_defaultCameraWorldViewAngles;
		GameEngine.m_CameraMain.transform.position =
			GameEngine.m_defaultCameraWorldViewPosition;
		GameEngine.m_CameraMain.orthographicSize = GameEngine.m_defaultCameraWorldViewSize;
        GameEngine.m_firstTouchCameraPosition =
            GameEngine.m_CameraMain.transform.position;

        GameEngine.m_missionInstructionGUISystem.showGUI();
        // Mission name and description come from the current world and level and are set as text
        // after the instruction GUI is shown.
        string mission_name = GameEngine.m_worldLevelSystem.getMissionName();
        string mission_description = GameEngine.m_worldLevelSystem.getMissionDescription();
        GameEngine.m_missionInstructionGUISystem.setMissionNameText(mission_name);
        GameEngine.m_missionInstructionGUISystem.setDescriptionText(mission_description);

	    // Music fades in while the instructions are on screen.
	    GameEngine.m_musicBGMSystem.setFadeInEffect();
    }

    public static void state_level_instruction_exec(Object buffer) {
    }

    public static void state_level_instruction_exit(Object buffer) {
        GameEngine.m_missionInstructionGUISystem.hideGUI();

        GameEngine.m_designerSystem.updateMapDisplay();
    }

    public static void state_level_completed_entry(Object buffer) {
        GameEngine.m_menuGUISystem.hideAllMenuGUI();

        GameEngine.m_controllerGUISystem.hideGUI();

        // If the recorder is still recording, saving or preprocessing, the game waits for it first
        // and returns early, so no unlocks, save or narrator run on this entry.
        if (GameEngine.m_recorder.isRecording() || GameEngine.m_recorder.isSaving() || GameEngine.m_recorder.isPreprocessing()) {
            GameEngine.m_stateMachine.changeState(
                GameEngine.m_stateWaitingForRecording
            );
            return;
        }

        
        int cur_world = GameEngine.m_worldLevelSystem.m_currentWorld;
        int cur_level = GameEngine.m_worldLevelSystem.m_currentLevel;

        // Unlocks items for the completed world and level, then records the level as completed and
        // writes level data to local storage before anything else can fail.
        GameEngine.m_unlockItemRewardSystem.claimUnlockedItems();
        GameEngine.m_mapEditorSystem.unlockItem(cur_world, cur_level);

        // Restarts the counter that exec raises once per call up to m_transition_waiting_duration.
        GameEngine.m_transition_waiting_timer = 0;
        GameEngine.m_missionCompleteBGMSystem.playLevelCompleted();

        //level completed here
        GameEngine.m_worldLevelSystem.updateLevelCompleted();
        GameEngine.saveLocalData_LevelDataOnly();

        GameEngine.m_tutorialSystem.m_stateMachine.changeState(
	        GameEngine.m_tutorialSystem.m_stateIdle
        );

        // Narrator box is 8.5 wide and 1.75 high. Its x is half the native width minus 4.25 minus
        // 0.875, so half width minus 5.125; its y is the native height minus 0.875 in mode 10,
        // 1.09375 in mode 100 and 1.3125 in mode 1. Any other mode leaves the position at zero.
        float gui_region_side_length = 1.75f;
        float narrator_height = gui_region_side_length * 1f;
        float narrator_width = 8.5f;

        Vector3 narratorPosition = Vector3.zero;
        if (GameEngine.m_system_screen_use_mode == 10) {
            narratorPosition = new Vector3(
                PixelPerfectCamera.nativeHalfResolution.x - narrator_width * 0.5f - gui_region_side_length * 0.5f,
                PixelPerfectCamera.nativeResolution.y - narrator_height * 0.5f,
                0f
            );
        } else if (GameEngine.m_system_screen_use_mode == 100) {
            narratorPosition = new Vector3(
                PixelPerfectCamera.nativeHalfResolution.x - narrator_width * 0.5f - gui_region_side_length * 0.5f,
                PixelPerfectCamera.nativeResolution.y - narrator_height * 0.625f,
                0f
            );
        } else if (GameEngine.m_system_screen_use_mode == 1) {
            narratorPosition = new Vector3(
                PixelPerfectCamera.nativeHalfResolution.x - narrator_width * 0.5f - gui_region_side_length * 0.5f,
                PixelPerfectCamera.nativeResolution.y - narrator_height * 0.75f,
                0f
            );
        }

        // Converts the native-resolution point to world space, then forces z to -110 so the
        // narrator is placed in front of the level.
        narratorPosition = PixelPerfectCamera.toWorldPosition(narratorPosition);
        narratorPosition = new Vector3(
            narratorPosition.x,
            narratorPosition.y,
            -110f
        );
        GameEngine.m_narratorSystem.showNarratorAt(
            narratorPosition
        );

        int curw = GameEngine.m_worldLevelSystem.m_currentWorld;
        int curl = GameEngine.m_worldLevelSystem.m_currentLevel;

        // The dialog text is chosen by world and level; the action and mood settings that follow
        // are passed as given and action type is set last.
        string message = GameEngine.m_languageSystem.getMissionCompletedText(curw, curl);
        GameEngine.m_narratorSystem.showDialogSmall(
            message
        );
        GameEngine.m_narratorSystem.setActionDuration(4);
        GameEngine.m_narratorSystem.setActionLoop(80);
        GameEngine.m_narratorSystem.setMoodDuration(1500);
        GameEngine.m_narratorSystem.setMoodType(200);

        GameEngine.m_narratorSystem.setActionType(2);
	}

    public static void state_level_completed_exec(Object buffer) {
        // Counts up once per call. On the call where the count first reaches the duration, the
        // game either goes to the reward state or asks for a screenshot; every later call waits
        // for that capture.
        if (GameEngine.m_transition_waiting_timer <
            GameEngine.m_transition_waiting_duration)
        {
            GameEngine.m_transition_waiting_timer++;
            if (GameEngine.m_transition_waiting_timer >=
                GameEngine.m_transition_waiting_duration)
            {
                int cur_world = GameEngine.m_worldLevelSystem.m_currentWorld;

                // Completing the last open level of a world whose reward is unclaimed goes to the
                // reward state instead of the result screen. The demo system is told not to return
                // to the previous level, and the level, chests and controllers are removed first.
                if (GameEngine.m_worldLevelSystem.m_worldLevels[cur_world].
                    checkAllLevelsCompleted() == true &&
                    !GameEngine.m_worldLevelSystem.m_worldLevels[cur_world].m_bRewardClaimed
                )
                {
                    GameEngine.m_demoSystem.m_prevWorld =
                        GameEngine.m_worldLevelSystem.m_currentWorld;
                    GameEngine.m_demoSystem.m_prevLevel =
                        GameEngine.m_worldLevelSystem.m_currentLevel;
                    GameEngine.m_demoSystem.m_bReturnToPreviousLevel = false;

                    GameEngine.m_designerSystem.DestroyAllDesignedObjects();
                    GameEngine.m_designerSystem.clearMap();
                    GameEngine.m_worldLevelSystem.destroyAllChests();
                    GameEngine.m_worldLevelSystem.unloadLevel();

                    GameEngine.m_controllerSystem.removeAllControllers();

                    GameEngine.m_controllerSystem.m_stateMachine.changeState(
                        GameEngine.m_controllerSystem.m_stateIdle
                    );

                    GameEngine.m_stateMachine.changeState(
                        GameEngine.m_stateReward
                    );
                    // Returns so nothing else runs in this handler after the state change.
                    return;
                }else {
                    // The screenshot is requested once, on the call where the timer reaches the
                    // duration; the result screen later shows it.
                    GameEngine.m_screenshot_renderer.captureScreenShot();
                }
            }
        } else {
            // After the timer has run out, each call checks whether the capture is finished and
            // fades the music out, including on the call that moves to the result screen.
            if (GameEngine.m_screenshot_renderer.m_bCompletedScreenCaptured == true) {
                GameEngine.m_stateMachine.changeState(
                    GameEngine.m_stateLevelCompletedShowResult
                );
            }

            GameEngine.m_musicBGMSystem.setFadeOutEffect();
        }
    }

    public static void state_level_completed_exit(Object buffer) {
        // Resets the shared timer so the next state that reads it begins from 0.
        GameEngine.m_transition_waiting_timer = 0;
    }

    public static void state_level_completed_show_result_entry(Object buffer) {
        // Unsaved changes send the player to the saving reminder instead of the results, except in
        // world 2 levels 0 to 3, where the changes are cleared and the results open directly.
        if (GameEngine.m_savingReminderSystem.checkChangesSavingRequired()) {
            int cur_world = GameEngine.m_worldLevelSystem.m_currentWorld;
            int cur_level = GameEngine.m_worldLevelSystem.m_currentLevel;

            if (cur_world == 2 && cur_level >= 0 && cur_level <= 3) {
                GameEngine.m_savingReminderSystem.clearChanges();
            } else {
                GameEngine.m_stateMachine.changeState(
                    GameEngine.m_stateSavingReminder
                );
                return;
            }
        }

		GameEngine.m_missionCompleteGUISystem.showGUI();
        GameEngine.m_missionCompleteGUISystem.initiateAnimation();

        // Achievement text is set to an empty string.
        string praise_text = string.Empty;
        GameEngine.m_missionCompleteGUISystem.setAchievementText(praise_text);

		// Shows the screenshot taken while the level-completed state was active.
		GameEngine.m_missionCompleteGUISystem.setScreenShot(GameEngine.m_screenshot_renderer.m_texture);

        // Same narrator placement as in level completed: half the native width minus 5.125 for x,
        // the native height minus 0.875, 1.09375 or 1.3125 for y by screen mode, then z -110 in
        // world space.
        float gui_region_side_length = 1.75f;
        float narrator_height = gui_region_side_length * 1f;
        float narrator_width = 8.5f;

        Vector3 narratorPosition = Vector3.zero;
        if (GameEngine.m_system_screen_use_mode == 10) {
            narratorPosition = new Vector3(
                PixelPerfectCamera.nativeHalfResolution.x - narrator_width * 0.5f - gui_region_side_length * 0.5f,
                PixelPerfectCamera.nativeResolution.y - narrator_height * 0.5f,
                0f
            );
        } else if (GameEngine.m_system_screen_use_mode == 100) {
            narratorPosition = new Vector3(
                PixelPerfectCamera.nativeHalfResolution.x - narrator_width * 0.5f - gui_region_side_length * 0.5f,
                PixelPerfectCamera.nativeResolution.y - narrator_height * 0.625f,
                0f
            );
        } else if (GameEngine.m_system_screen_use_mode == 1) {
            narratorPosition = new Vector3(
                PixelPerfectCamera.nativeHalfResolution.x - narrator_width * 0.5f - gui_region_side_length * 0.5f,
                PixelPerfectCamera.nativeResolution.y - narrator_height * 0.75f,
                0f
            );
        }

        narratorPosition = PixelPerfectCamera.toWorldPosition(narratorPosition);
        narratorPosition = new Vector3(
            narratorPosition.x,
            narratorPosition.y,
            -110f
        );
        GameEngine.m_narratorSystem.showNarratorAt(
            narratorPosition
        );

        // A random praise line is shown this time, with longer action and mood settings than on
        // the level-completed screen.
        string message = GameEngine.m_languageSystem.getRandomPraiseText();
        GameEngine.m_narratorSystem.showDialogSmall(
            message
        );
        GameEngine.m_narratorSystem.setActionDuration(4);
        GameEngine.m_narratorSystem.setActionLoop(150);
        GameEngine.m_narratorSystem.setMoodDuration(2500);
        GameEngine.m_narratorSystem.setMoodType(500);
        GameEngine.m_narratorSystem.setActionType(6);

		GameEngine.m_missionCompleteBGMSystem.playLevelCompletedShowResult();
    }

    public static void state_level_completed_show_result_exec(Object buffer) {
        GameEngine.m_missionCompleteGUISystem.execAnimation();
    }

    public static void state_level_completed_show_result_exit(Object buffer) {
		// Leaving the results destroys the narrator GUI and fades the music back in.
		GameEngine.m_narratorSystem.m_gui.destroyGUI();
        GameEngine.m_musicBGMSystem.setFadeInEffect();
    }

    public static void state_level_begin_camera_transition_entry(Object buffer) {
        // Starts a countdown from 350 that exec lowers once per call.
        GameEngine.m_transition_waiting_timer = 350;

        int cur_world = GameEngine.m_worldLevelSystem.m_currentWorld;
        int cur_level = GameEngine.m_worldLevelSystem.m_currentLevel;
    }

    public static void state_level_begin_camera_transition_exec(Object buffer) {
        // A touch while the timer is 70 or more jumps it to 69, skipping the drift stage; counting
        // that call, it then reaches zero on the 69th call.
        if (TouchInput.isTouchDown() && GameEngine.m_transition_waiting_timer >= 70) {
            GameEngine.m_transition_waiting_timer = 69;
        }

        // When the countdown hits zero, design input is enabled, the tutorial starts for the
        // current world and level, and the game goes to pre design mode. The easing below still
        // runs once more in that same call.
        if (GameEngine.m_transition_waiting_timer > 0) {
            GameEngine.m_transition_waiting_timer--;

            if (GameEngine.m_transition_waiting_timer <= 0) {
                int cur_world = GameEngine.m_worldLevelSystem.m_currentWorld;
                int cur_level = GameEngine.m_worldLevelSystem.m_currentLevel;

                GameEngine.m_bAllowDesignPlaceNewObject = true;
                GameEngine.m_bAllowDesignRotateObject = true;
                GameEngine.m_bAllowControllerTrigger = true;

                GameEngine.m_tutorialSystem.startTutorialAt(
                     cur_world,
                     cur_level
                );

                GameEngine.m_stateMachine.changeState(
                    GameEngine.m_statePreDesignMode
                );
            }
        }

        // Above 70 the camera drifts 0.205 units right and rotates a little on every call;
        // starting at 350 that is 279 calls, from 349 down to 71 after each decrement.
        if (GameEngine.m_transition_waiting_timer > 70) {
            Vector3 camFront = GameEngine.m_CameraMain.transform.rotation * Vector3.right;
            GameEngine.m_CameraMain.transform.position +=
				Vector3.right * (0.50f * 0.41f);

			GameEngine.m_CameraMain.transform.Rotate(
				0f, -1.25f * 0.078f, 0.045f
			);

        }else {
            int cur_world = GameEngine.m_worldLevelSystem.m_currentWorld;
            int cur_level = GameEngine.m_worldLevelSystem.m_currentLevel;

            // Target is the design-mode pose: default design position moved right by half of
            // mapWidth minus 1, as in design mode entry.
            Vector3 defaultDesignCameraPosition = GameEngine.m_defaultDesignCameraPosition;
            defaultDesignCameraPosition +=
                Vector3.right *
                    ((float)GameEngine.m_designerSystem.m_mapWidth - 1f) * 0.5f * 1f;
            Vector3 diffPosition = Vector3.zero;
            // Each call covers 9.5 percent of the remaining distance, so after the 70 easing calls
            // about 0.1 percent of the gap is left.
            diffPosition = Vector3.Lerp(GameEngine.m_CameraMain.transform.position,
                                        defaultDesignCameraPosition,
                                        0.50f * 0.19f);
            GameEngine.m_CameraMain.transform.position = diffPosition;

            // Target zoom uses the same screen-mode factors as design mode: 0.85 for mode 1, 0.925
            // for mode 100, default otherwise.
            float cameraViewOrthoSize = PixelPerfectCamera.defaultCameraSize;
            if (GameEngine.m_system_screen_use_mode == 1) {
                cameraViewOrthoSize *= 0.85f;
            } else if (GameEngine.m_system_screen_use_mode == 10) {
                cameraViewOrthoSize = PixelPerfectCamera.defaultCameraSize;
            } else if (GameEngine.m_system_screen_use_mode == 100) {
                cameraViewOrthoSize *= 0.925f;
            }
            float diff = 0f;
            // Size and rotation ease by 8.5 percent per call; after 70 calls about 0.2 percent of
            // the gap remains.
            diff = Mathf.Lerp(GameEngine.m_CameraMain.orthographicSize,
                              cameraViewOrthoSize,
                              0.50f * 0.17f);
            GameEngine.m_CameraMain.orthographicSize = diff;

            Quaternion diffAngle = Quaternion.identity;
            diffAngle = Quaternion.Lerp(GameEngine.m_CameraMain.transform.rotation,
                                        Quaternion.identity,
                                        0.50f * 0.17f);
            GameEngine.m_CameraMain.transform.rotation = diffAngle;
        }
    }

    public static void state_level_begin_camera_transition_exit(Object buffer) {
    }

    public static void state_show_unlocked_map_item_entry(Object buffer) {
		// Unloads the current level and idles the world level system before the unlock reward
		// runs.
		GameEngine.m_worldLevelSystem.unloadLevel();
		GameEngine.m_worldLevelSystem.m_stateMachine.changeState(
			GameEngine.m_worldLevelSystem.m_stateIdle
		);

        // Coming from level selection, the selection GUI is shown with both world arrows hidden
        // and the world title visible.
        if (GameEngine.m_stateMachine.m_prevState == 
				GameEngine.m_stateLevelSelection
		) {
            GameEngine.m_levelSelectionGUISystem.showGUI();
            GameEngine.m_levelSelectionGUISystem.hideNextWorldButton();
            GameEngine.m_levelSelectionGUISystem.hidePrevWorldButton();
            GameEngine.m_levelSelectionGUISystem.showWorldTitle();
        }

        GameEngine.m_unlockItemRewardSystem.m_stateMachine.changeState(
            GameEngine.m_unlockItemRewardSystem.m_stateReward
        );
    }

    public static void state_show_unlocked_map_item_exec(Object buffer) {
        GameEngine.m_unlockItemRewardSystem.Update();
    }

    public static void state_show_unlocked_map_item_exit(Object buffer) {
    }

    public static void state_reward_entry(Object buffer) {
        // Unsaved changes go to the saving reminder first; the return means none of the reward
        // set-up runs on this entry.
        if (GameEngine.m_savingReminderSystem.checkChangesSavingRequired()) {
            GameEngine.m_stateMachine.changeState(
                GameEngine.m_stateSavingReminder
            );
            return;
        }

        float gui_region_side_length = 1.75f;
        // This narrator sits at the screen's native centre, raised by 1.75, with z -1 before
        // conversion to world space, and shows the big dialog instead of the small one.
        Vector3 narratorPosition = new Vector3(
            PixelPerfectCamera.nativeHalfResolution.x,
            PixelPerfectCamera.nativeHalfResolution.y 
                + gui_region_side_length * 1f,
            -1f
        );
        narratorPosition = PixelPerfectCamera.toWorldPosition(narratorPosition);
	    GameEngine.m_narratorSystem.showNarratorAt(
		    narratorPosition
	    );

        GameEngine.m_narratorSystem.hideDialogSmall();
        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setMoodDuration(9000);
        GameEngine.m_narratorSystem.setActionLoop(500);
        GameEngine.m_narratorSystem.setMoodType(600);

        GameEngine.m_narratorSystem.setActionType(2);

        string message = GameEngine.m_languageSystem.getCompletedAllMissionsText();
        GameEngine.m_narratorSystem.showDialogBig(
            message
        );

		
		// The level is unloaded and the world level system idled, as in the unlocked-item state.
		GameEngine.m_worldLevelSystem.unloadLevel();
		GameEngine.m_worldLevelSystem.m_stateMachine.changeState(
			GameEngine.m_worldLevelSystem.m_stateIdle
		);

        if (GameEngine.m_stateMachine.m_prevState == 
				GameEngine.m_stateLevelSelection
		) {
            GameEngine.m_levelSelectionGUISystem.showGUI();
            GameEngine.m_levelSelectionGUISystem.hideNextWorldButton();
            GameEngine.m_levelSelectionGUISystem.hidePrevWorldButton();
            GameEngine.m_levelSelectionGUISystem.showWorldTitle();
        }

		int cur_world = GameEngine.m_worldLevelSystem.m_currentWorld;
		int num_of_worlds = GameEngine.m_worldLevelSystem.m_worldLevels.Count;
		// Unlocks the next world unless this is the last one; with 4 worlds, completing world 2
		// unlocks world 3 and completing world 3 unlocks none.
		if (cur_world < num_of_worlds - 1) {
			GameEngine.m_worldLevelSystem.m_unlockedWorlds[cur_world + 1] = true;
		}

        // Sets a 120-call countdown; also stores 120 as the shared duration that the
        // level-completed exec compares against.
        GameEngine.m_transition_waiting_duration = 120;
        GameEngine.m_transition_waiting_timer = 
            GameEngine.m_transition_waiting_duration;
        GameEngine.m_missionCompleteBGMSystem.playAllMissionsCompleted();
	}

    public static void state_reward_exec(Object buffer) {
        // When the countdown reaches zero the reward system is started once; later calls do
        // nothing because the timer stays at 0.
        if (GameEngine.m_transition_waiting_timer > 0) {
            GameEngine.m_transition_waiting_timer--;
            if (GameEngine.m_transition_waiting_timer <= 0) {
				GameEngine.m_rewardSystem.m_stateMachine.changeState(
					GameEngine.m_rewardSystem.m_stateReward
				);
            }
        }
    }

    public static void state_reward_exit(Object buffer) {
    }

    public static void state_saving_reminder_entry(Object buffer) {
        GameEngine.m_savingReminderSystem.showReminderWindow();
    }

    public static void state_saving_reminder_exec(Object buffer) {
        // The designer keeps updating while the reminder window is open.
        GameEngine.m_designerSystem.Update();
    }

    public static void state_saving_reminder_exit(Object buffer) {
    }

    /// <summary>
    /// Settings hide the menus and editor GUI, remove the item list, and force designer and
    /// controller idle so nothing reacts to input beneath the settings screen.
    /// </summary>
    public static void state_setting_entry(Object buffer) {
        GameEngine.m_settingGUISystem.showGUI();
        GameEngine.m_menuGUISystem.hideAllMenuGUI();
        GameEngine.m_mapEditorSystem.hideGUI();
        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();
        GameEngine.m_designerSystem.m_stateMachine.changeState(
            GameEngine.m_designerSystem.m_stateIdle
        );
        GameEngine.m_controllerSystem.m_stateMachine.changeState(
            GameEngine.m_controllerSystem.m_stateIdle
        );
        GameEngine.m_moneyGUISystem.appearBack();
    }

    public static void state_setting_exec(Object buffer) {
        GameEngine.m_settingGUISystem.Update();
    }

    public static void state_setting_exit(Object buffer) {
        GameEngine.m_settingGUISystem.hideGUI();
        GameEngine.m_moneyGUISystem.appearFront();
    }

    public static void state_run_simulation_entry(Object buffer) {
        // Simulation runs in real time; the controller system moves into its run-simulation state
        // and the design grids are hidden.
        Time.timeScale = 1f;
        GameEngine.m_controllerSystem.m_stateMachine.changeState(
            GameEngine.m_controllerSystem.m_stateRunSimulation
        );
        GameEngine.m_designerSystem.hideDesignGrids();

        GameEngine.m_CameraSecondary.clearFlags = CameraClearFlags.Depth;

		// Simulation view uses a fixed tilt of 20 and -20 degrees from the default simulation
		// position, with zoom left to adjustCameraZoomedSize.
		GameEngine.m_CameraMain.transform.eulerAngles =
			new Vector3(20f, -20f, 0f);
		GameEngine.m_CameraMain.transform.position =
			GameEngine.m_defaultSimulationCameraPosition;
        GameEngine.adjustCameraZoomedSize();
		GameEngine.m_firstTouchCameraPosition =
			GameEngine.m_CameraMain.transform.position;

		// With no tracking target yet, the object at the stored grid cell is chosen, falling back
		// to the first designed object; with no designed objects the target stays null.
		if (GameEngine.m_cameraTrackingTarget == null) {
            if (GameEngine.m_designerSystem.m_designedObjects.Count > 0) {
                PhysicsObject foundObject =
                    GameEngine.m_designerSystem.findComponentAt(
                        GameEngine.m_cameraTrackingGridX,
                        GameEngine.m_cameraTrackingGridY
                    );

                if (foundObject != null) {
                    GameEngine.m_cameraTrackingTarget = foundObject.gameObject;
                    GameEngine.m_controllerGUISystem.displayTrackButtonActive();
                } else {
                    GameEngine.m_cameraTrackingTarget =
                        GameEngine.m_designerSystem.m_designedObjects[0].gameObject;
                    GameEngine.m_controllerGUISystem.displayTrackButtonActive();
                }
            }
		} else {
            GameEngine.m_controllerGUISystem.displayTrackButtonActive();
		}


		// Turning tracking off overrides the active button state set above, so the button always
		// shows inactive in that case.
		if (GameEngine.m_bCameraTracking == false) {
            GameEngine.m_controllerGUISystem.displayTrackButtonInactive();
		}

        GameEngine.m_controllerSystem.updateAllComponentControllerDisplay();

		int cur_world = GameEngine.m_worldLevelSystem.m_currentWorld;
		// World 0 gets no status GUI, but highlights are reset in every world.
		if (cur_world > 0) {
            GameEngine.m_statusGUISystem.createGUIPrefab();
            GameEngine.m_statusGUISystem.setupGUIPosition();
            GameEngine.m_statusGUISystem.showGUI();
		}

        GameEngine.m_statusGUISystem.resetAllHighlights();

		// In trailer mode the simulation set-up still runs, then control passes to the trailer
		// demo state at once.
		if (GameEngine._TrailerDemo) {
            GameEngine.m_stateMachine.changeState(
                GameEngine.m_stateGameTrailerDemo
            );
		}
    }

    public static void state_run_simulation_exec(Object buffer) {
        GameEngine.m_controllerSystem.Update();

        // The tutorial is only stepped while the demo system is out of its idle state.
        if (GameEngine.m_demoSystem.m_stateMachine.m_currentState !=
            GameEngine.m_demoSystem.m_stateIdle
        ) {
            GameEngine.m_tutorialSystem.Update();
        }

        GameEngine.updateStatusDisplayHeight();
		
		// Radar and chest radar update only while their tracking flags are set.
		if (GameEngine.m_bRadarTracking) {
		    GameEngine.m_radarSystem.Update();
	    }

		if (GameEngine.m_bChestTracking) {
		    GameEngine.m_chestRadarSystem.Update();
	    }
    }

    public static void state_run_simulation_exit(Object buffer) {
		// Leaving simulation clears objects marked for removal after the run, destroys the status
		// GUI and hides both radar GUIs.
		GameEngine.clearDestroyObjectsAfterSimulation();
        GameEngine.m_statusGUISystem.destroyGUI();
        GameEngine.m_statusGUISystem.resetAllHighlights();
		GameEngine.m_radarSystem.m_radarGUISystem.hideGUI();
		GameEngine.m_chestRadarSystem.m_chestRadarGUISystem.hideGUI();
    }

    public static void state_prompt_quit_entry(Object buffer) {
        // Pausing for the quit prompt freezes time and fixed update; exit always sets time scale
        // back to 1, whatever it was before entry.
        Time.timeScale = 0f;
        GameEngine.m_bFixedUpdate = false;
        GameEngine.m_promptQuitGUISystem.showGUI();
        GameEngine.m_menuGUISystem.hideAllMenuGUI();
        GameEngine.m_designerSystem.m_stateMachine.changeState(
            GameEngine.m_designerSystem.m_stateIdle
        );
    }

    public static void state_prompt_quit_exec(Object buffer) {
    }

    public static void state_prompt_quit_exit(Object buffer) {
        Time.timeScale = 1f;
        GameEngine.m_bFixedUpdate = true;
        GameEngine.m_promptQuitGUISystem.hideGUI();
        GameEngine.m_menuGUISystem.showMenuForDesignerState();
        GameEngine.m_designerSystem.m_stateMachine.changeState(
            GameEngine.m_designerSystem.m_stateMachine.m_prevState
        );
    }

    public static void state_chest_lucky_draw_entry(Object buffer) {
        GameEngine.m_chestLuckyDrawGUISystem.showGUI();

        // The lucky draw has its own state machine, started at its main state, and both it and its
        // GUI are updated on each exec call.
        GameEngine.m_chestLuckyDrawSystem.m_stateMachine.changeState(
            GameEngine.m_chestLuckyDrawSystem.m_stateMain
        );

        GameEngine.m_moneyGUISystem.appearFront();
        // As in the shop, fixed update is off while the draw is open, the item list is removed and
        // designer and controller go idle.
        GameEngine.m_bFixedUpdate = false;
        GameEngine.m_menuGUISystem.hideAllMenuGUI();
        GameEngine.m_designerSystem.m_stateMachine.changeState(
            GameEngine.m_designerSystem.m_stateIdle
        );

        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

        GameEngine.m_controllerSystem.m_stateMachine.changeState(
            GameEngine.m_controllerSystem.m_stateIdle
        );
    }

    public static void state_chest_lucky_draw_exec(Object buffer) {
        GameEngine.m_chestLuckyDrawSystem.Update();
        GameEngine.m_chestLuckyDrawGUISystem.Update();
    }

    public static void state_chest_lucky_draw_exit(Object buffer) {
        GameEngine.m_chestLuckyDrawGUISystem.hideGUI();

        GameEngine.m_moneyGUISystem.appearBack();

        GameEngine.m_bFixedUpdate = true;
        GameEngine.m_designerSystem.m_stateMachine.changeState(
            GameEngine.m_designerSystem.m_stateMachine.m_prevState
        );
    }

    public static void state_pre_map_editor_entry(Object buffer) {
		// Editor camera: design position shifted right by half of mapWidth minus 1, no rotation,
		// and a fixed size of 10 with no screen-mode factor.
		GameEngine.m_CameraMain.transform.position = GameEngine.m_defaultDesignCameraPosition;
        GameEngine.m_CameraMain.transform.position +=
			Vector3.right * ((float)GameEngine.m_designerSystem.m_mapWidth - 1f) * 0.5f * 1f;
		GameEngine.m_CameraMain.transform.rotation = Quaternion.identity;
        GameEngine.m_CameraMain.orthographicSize = 10;
		GameEngine.m_firstTouchCameraPosition =
			GameEngine.m_CameraMain.transform.position;

        // Rebuilds the editor GUI from scratch: the old one is destroyed before resources are
        // loaded, positioned and the item frame hidden.
        GameEngine.m_mapEditorSystem.m_GUI.destroyGUI();

        GameEngine.m_mapEditorSystem.m_GUI.loadResources();
        GameEngine.m_mapEditorSystem.m_GUI.setupGUIPosition();
        GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();
        GameEngine.m_mapEditorSystem.createDesignGrids();
        
		int curw = GameEngine.m_worldLevelSystem.m_currentWorld;
		int curl = GameEngine.m_worldLevelSystem.m_currentLevel;

        // Map data is read from the current world's level before unloadLevel runs.
        LevelSystem level = GameEngine.m_worldLevelSystem.m_worldLevels[curw];

        GameEngine.m_mapEditorSystem.loadMapDataFromWorldLevel(level, curl);

        GameEngine.m_worldLevelSystem.unloadLevel();

        GameEngine.m_mapEditorSystem.m_GUI.hideButtonBuy();
		
		// The editor always uses sunny weather and unlocks items automatically, with all design
		// inputs enabled.
		GameEngine.m_environmentSystem.changeWeather(EnvironmentSystem.ENVIRONMENT_SUNNY);
		
        GameEngine.m_mapEditorSystem.autoUnlockItems();

        GameEngine.m_bAllowDesignPlaceNewObject = true;
        GameEngine.m_bAllowDesignRotateObject = true;
        GameEngine.m_bAllowControllerTrigger = true;
    }

    public static void state_pre_map_editor_exec(Object buffer) {
        GameEngine.m_stateMachine.changeState(
            GameEngine.m_stateMapEditor
        );
    }

    public static void state_pre_map_editor_exit(Object buffer) {
    }

    public static void state_map_editor_entry(Object buffer) {
		// Repeats the camera set-up from pre map editor entry, then clears designed objects, map,
		// controllers and undo history for a fresh editing session.
		GameEngine.m_CameraMain.transform.position = GameEngine.m_defaultDesignCameraPosition;
        GameEngine.m_CameraMain.transform.position +=
			Vector3.right * ((float)GameEngine.m_designerSystem.m_mapWidth - 1f) * 0.5f * 1f;
		GameEngine.m_CameraMain.transform.rotation = Quaternion.identity;
        GameEngine.m_CameraMain.orthographicSize = 10;
		GameEngine.m_firstTouchCameraPosition =
			GameEngine.m_CameraMain.transform.position;
        
        GameEngine.m_designerSystem.DestroyAllDesignedObjects();
        GameEngine.m_designerSystem.clearMap();

        GameEngine.m_designerSystem.m_stateMachine.changeState(
            GameEngine.m_designerSystem.m_stateIdle
        );

        GameEngine.m_controllerSystem.removeAllControllers();

        GameEngine.m_controllerSystem.m_stateMachine.changeState(
            GameEngine.m_controllerSystem.m_stateIdle
        );

        GameEngine.m_designerSystem.m_undoSystem.clearAll();

        GameEngine.m_menuGUISystem.hideAllMenuGUI();
        GameEngine.m_levelSelectionGUISystem.hideGUI();
        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

        GameEngine.m_mapEditorSystem.showGUI();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.showItemDisplayList();

        // The item frame is shown only if the editor's display list has at least one item.
        if (GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_displayList.Count > 0) {
            GameEngine.m_mapEditorSystem.m_GUI.showItemFrame();
        } else {
            GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();
        }

        GameEngine.m_menuGUISystem.resetButtonDisplayInactive();
    }

    public static void state_map_editor_exec(Object buffer) {
        GameEngine.m_mapEditorSystem.Update();
    }

    public static void state_map_editor_exit(Object buffer) {
    }

    public static void state_language_entry(Object buffer) {
        // The language GUI is created on each entry and destroyed on exit, so entries and exits
        // must alternate to avoid duplicate GUIs.
        GameEngine.m_languageSystem.m_GUI.createGUIPrefab();
        GameEngine.m_languageSystem.m_GUI.showGUI();
        int activeType = GameEngine.m_languageSystem.getLanguageGUIActiveType();
        GameEngine.m_languageSystem.m_GUI.updateButtonDisplayActive(activeType);
        GameEngine.m_moneyGUISystem.appearBack();
    }

    public static void state_language_exec(Object buffer) {
    }

    public static void state_language_exit(Object buffer) {
        GameEngine.m_languageSystem.m_GUI.destroyGUI();
    }

    public static void state_game_trailer_demo_entry(Object buffer) {
        // Initial zoom is 12.5 and is used on the first exec call; after that each call applies
        // the zoom worked out on the call before.
        GameEngine.m_game_trailer_camera_zoom = 12.5f;
        GameEngine.m_game_trailer_camera_velocity =
            Vector3.right * 0.15f + Vector3.up * 0f;

        GameEngine.m_CameraSecondary.clearFlags = CameraClearFlags.Depth;

		GameEngine.m_CameraMain.transform.eulerAngles =
			new Vector3(20f, -20f, 0f);
		// Starts the camera 24.2 up and 65 right of the simulation position; exec overwrites the
		// position and aims the camera on its first call.
		GameEngine.m_CameraMain.transform.position =
			GameEngine.m_defaultSimulationCameraPosition
            + Vector3.up * 24.2f + Vector3.right * 65f;
		GameEngine.m_firstTouchCameraPosition =
			GameEngine.m_CameraMain.transform.position;

        // Timer counts up from 0 here, driving orbit angle, speed burst and zoom.
        GameEngine.m_transition_waiting_timer = 0;

        m_trailerOrbitAngleOffset = 0.01f;
    }

    public static void state_game_trailer_demo_exec(Object buffer) {
        // Menu, controller and money GUIs are hidden again on every call.
        GameEngine.m_menuGUISystem.hideAllMenuGUI();
        GameEngine.m_controllerGUISystem.hideGUI();
        GameEngine.m_moneyGUISystem.hideGUI();

       // Speed burst peaks at 0.315 when the timer is 300, falls to about 0.09 at 310 and 0.002 at
       // 320; summed over the whole burst it adds about 5 radians to the offset.
       float timeFromPeak = GameEngine.m_transition_waiting_timer - 300f;
       float speedup = 0.315f * Mathf.Exp(-timeFromPeak*timeFromPeak * 0.0125f);
       m_trailerOrbitAngleOffset += speedup;

       // Angle grows 0.0042 per call plus the offset, all scaled by 1.05; the camera circles at
       // radius 20 in the horizontal plane, starting on the side opposite to +x because of the
       // 3.125 shift.
       float orbitAngle = GameEngine.m_transition_waiting_timer * 0.0042f + m_trailerOrbitAngleOffset;
       orbitAngle *= 1.05f;
        float orbitX = 20f *
            Mathf.Cos(orbitAngle + 3.125f);
        float orbitZ = 20f *
            Mathf.Sin(orbitAngle + 3.125f);
        GameEngine.m_game_trailer_camera_velocity = 
            new Vector3(orbitX, 0f, orbitZ);

        int cur_world = GameEngine.m_worldLevelSystem.m_currentWorld;

        // Orbit centre is the first object of the current world's level; an empty object list
        // throws here.
        Vector3 destination = GameEngine.m_worldLevelSystem.
            m_worldLevels[cur_world].m_currentObjects[0].transform.position;

        Vector3 final_position = 
            GameEngine.m_game_trailer_camera_velocity
            + destination;
        GameEngine.m_CameraMain.transform.position
            = final_position;

        GameEngine.m_CameraMain.orthographicSize =
            GameEngine.m_game_trailer_camera_zoom;

        // Zoom for the next call swings between 12.55 and 15.55 around 14.05 as the timer
        // advances.
        GameEngine.m_game_trailer_camera_zoom =
            14.05f
            - 1.5f *
                Mathf.Sin(GameEngine.m_transition_waiting_timer * 0.0025f);

        GameEngine.m_transition_waiting_timer++;

        int cur_world2 = GameEngine.m_worldLevelSystem.m_currentWorld;
        Vector3 final_position2
            = GameEngine.m_worldLevelSystem.
                    m_worldLevels[cur_world2].m_currentObjects[0].transform.position;

        // Points the camera at the same object so it faces the orbit centre after each move.
        GameEngine.m_CameraMain.transform.LookAt(final_position2);
    }

    public static void state_game_trailer_demo_exit(Object buffer) {
    }
}
