/*
 * Click handlers for the menu buttons; they own no state and drive the game by reading and
 * switching static systems on GameEngine. A typical handler moves the designer and controller
 * state machines into matching states, rebuilds or hides parts of the menu GUI, sends a tutorial
 * input event when the tutorial is not skipped, and plays a sound. The run and pause handlers form
 * a pair: running starts the simulation only from design mode, and pausing either asks whether to
 * abort an active GIF recording or calls ReturnToDesignFromSimulation, which rebuilds the design
 * from GameEngine.m_tempSavedCreationObject. The zoom handlers step a shared zoom counter between
 * zero and a maximum and derive the camera size from it.
 */
using UnityEngine;
using UnityEngine.UI;

// This class defines event of button onClick
// and bind each buttons with the event.
public class MenuButtonEvent : MonoBehaviour
{
    /// <summary>
    /// Has an empty body; the component keeps no fields, so every handler works only on GameEngine
    /// statics.
    /// </summary>
    public MenuButtonEvent()
    {

    }

    // MenuButton - ItemBody
    public void OnClickItemBody()
    {
        // Category 0 goes with the body objects here, and category 1 goes with the part objects in
        // OnClickItemParts. The old display list is destroyed before the new objects and list are
        // created, so only the chosen category is listed.
        GameEngine.m_itemSelectionSystem.setCurrentSelectionCategory(0);
        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();
        GameEngine.m_itemSelectionSystem.createItemBodyObjects();
        GameEngine.m_itemSelectionSystem.createItemDisplayList();
        GameEngine.m_itemSelectionSystem.updateItemNameDisplay();

        // Puts the designer into its pre-design state and returns the controller to idle before
        // the item frame is shown.
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_statePreDesignMode, null);
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle, null);

        if (!GameEngine.m_bSkipTutorial)
        {
            // The second argument is 0 in every triggerInputEvent call in this class.
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_ITEM_BODY, 0);
        }
        GameEngine.m_menuGUISystem.showItemDisplayFrame();
        // The highlight indices used in this class are 1 for body, 2 for parts, 3 for control, 4
        // for track and 5 for destroy. Chest, shop and run call resetButtonDisplayInactive
        // instead.
        GameEngine.m_menuGUISystem.updateButtonDisplayActive(1);
        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - ItemParts
    public void OnClickItemParts()
    {
        // Follows the same order as OnClickItemBody, with category 1 and the part objects.
        GameEngine.m_itemSelectionSystem.setCurrentSelectionCategory(1);
        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();
        GameEngine.m_itemSelectionSystem.createItemPartObjects();
        GameEngine.m_itemSelectionSystem.createItemDisplayList();
        GameEngine.m_itemSelectionSystem.updateItemNameDisplay();

        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_statePreDesignMode, null);
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle, null);

        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_ITEM_PARTS, 0);
        }
        GameEngine.m_menuGUISystem.showItemDisplayFrame();
        GameEngine.m_menuGUISystem.updateButtonDisplayActive(2);
        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - Control
    public void OnClickControl()
    {
        var cDesignerSystem = GameEngine.m_designerSystem;
        // The designer is set to idle and the item list is torn down before the controller enters
        // part selection. No item frame is shown for this mode.
        cDesignerSystem.m_stateMachine.changeState(cDesignerSystem.m_stateIdle, null);
        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

        var cControllerSystem = GameEngine.m_controllerSystem;
        cControllerSystem.m_stateMachine.changeState(cControllerSystem.m_stateSelectParts, null);
        GameEngine.m_menuGUISystem.updateButtonDisplayActive(3);

        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_CONTROLLER, 0);
        }
        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - Track/Cam
    public void OnClickTrack()
    {
        // Both designer and controller are sent to idle first, and only then does the designer
        // switch on into camera tracking, so any earlier designer state is left through idle.
        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

        var cDesignerSystem = GameEngine.m_designerSystem;
        cDesignerSystem.m_stateMachine.changeState(cDesignerSystem.m_stateIdle, null);

        var cControllerSystem = GameEngine.m_controllerSystem;
        cControllerSystem.m_stateMachine.changeState(cControllerSystem.m_stateIdle, null);

        cDesignerSystem.m_stateMachine.changeState(cDesignerSystem.m_stateCameraTracking, null);
        GameEngine.m_menuGUISystem.updateButtonDisplayActive(4);

        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_TRACK_GRID, 0);
        }

        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - Trash
    public void OnClickTrash()
    {
        // While the simulation runs, the design is left untouched, but the destroy sound at the
        // end still plays.
        if (GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateRunSimulation)
        {
            // A snapshot is taken only when there are designed objects, so clearing an empty
            // design adds nothing to the undo history.
            if (GameEngine.m_designerSystem.m_designedObjects.Count > 0)
            {
                // Captures the converted designed objects, map size, camera tracking grid, slot 0
                // and controller pairs, and hands them to the undo system before anything is
                // destroyed.
                var cCustomCreationDataObject = new CustomCreationDataObject();
                cCustomCreationDataObject.m_dataObjects = GameEngine.m_designerSystem.convertDesignedObjectsToPhysicsDataObjects(GameEngine.m_designerSystem.m_designedObjects);
                cCustomCreationDataObject.m_mapWidth = GameEngine.m_designerSystem.m_mapWidth;
                cCustomCreationDataObject.m_mapHeight = GameEngine.m_designerSystem.m_mapHeight;
                cCustomCreationDataObject.m_trackingX = GameEngine.m_cameraTrackingGridX;
                cCustomCreationDataObject.m_trackingY = GameEngine.m_cameraTrackingGridY;
                cCustomCreationDataObject.m_slotIndex = 0;
                cCustomCreationDataObject.m_controllerPairs = GameEngine.m_controllerSystem.m_controllerPairs;
                GameEngine.m_designerSystem.m_undoSystem.addCreationDataUponDestroyAll(cCustomCreationDataObject);
            }

            // Runs after the snapshot: objects are destroyed, the map is cleared, the grids are
            // shown again and then all controllers are removed.
            GameEngine.m_designerSystem.DestroyAllDesignedObjects();
            GameEngine.m_designerSystem.clearMap();
            GameEngine.m_designerSystem.showDesignGrids();
            GameEngine.m_controllerSystem.removeAllControllers();

            if (!GameEngine.m_bSkipTutorial)
            {
                GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_TRASH, 0);
            }

        }
        GameEngine.m_audioSystem.playDestroyAllDesignedComponents();
    }

    // MenuButton - Destroy
    public void OnClickDestroyComponent()
    {
        // Switching the controller and designer states is skipped during simulation, but hiding
        // the item frame and highlighting button 5 happen in every main state.
        if (GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateRunSimulation)
        {
            GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle, null);
            GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_statePreRemoveComponent, null);
        }
        GameEngine.m_menuGUISystem.hideItemDisplayFrame();
        GameEngine.m_menuGUISystem.updateButtonDisplayActive(5);

        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_DESTROY, 0);
        }

        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - Setting
    public void OnClickSetting()
    {
        // The current main state is stored in m_nextState before the switch to settings, so the
        // settings state is entered with that value already set.
        GameEngine.m_stateMachine.m_nextState = GameEngine.m_stateMachine.m_currentState;
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateSetting, null);

        // The replacement with the pre-design state happens only after changeState has returned,
        // so it changes the stored value for later reads, not for the entry into settings.
        if(GameEngine.m_stateMachine.m_nextState == GameEngine.m_stateDesignMode)
        {
            GameEngine.m_stateMachine.m_nextState = GameEngine.m_statePreDesignMode;
        }

        // Any running tutorial step is forced back to idle before the BTN_SETTING event is sent
        // below.
        if (GameEngine.m_tutorialSystem.m_stateMachine.m_currentState
            != GameEngine.m_tutorialSystem.m_stateIdle)
        {
            GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateIdle, null);
        }

        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_SETTING, 0);
        }
        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - ChestLuckyDraw
    public void OnClickChest()
    {
        // Switches the main state machine directly and clears every button highlight.
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateChestLuckyDraw, null);
        GameEngine.m_menuGUISystem.resetButtonDisplayInactive();

        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_CHEST, 0);
        }

        var cWorldLevelSystem = GameEngine.m_worldLevelSystem;
        // In world 1 the map editor GUI is hidden; shop, design load, design save and run do the
        // same check.
        if (cWorldLevelSystem.m_currentWorld == 1)
        {
            GameEngine.m_mapEditorSystem.hideGUI();
        }
        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - ShopForFeet
    public void OnClickShop()
    {
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateShopping, null);
        GameEngine.m_menuGUISystem.resetButtonDisplayInactive();

        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_SHOP, 0);
        }

        var cWorldLevelSystem = GameEngine.m_worldLevelSystem;
        if (cWorldLevelSystem.m_currentWorld == 1)
        {
            GameEngine.m_mapEditorSystem.hideGUI();
        }
        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - UndoSystemCommands
    public void OnClickUndo()
    {
        // Undo is handled as a designer state, and its sound comes from the audio system rather
        // than the click component.
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateUndo, null);

        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_UNDO, 0);
        }

        GameEngine.m_audioSystem.playUndo();
    }

    public void OnClickCustomDesignLoad()
    {
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateCustomCreationPreLoad, null);

        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_DESIGN_LOAD, 0);
        }

        var cWorldLevelSystem = GameEngine.m_worldLevelSystem;
        if (cWorldLevelSystem.m_currentWorld == 1)
        {
            GameEngine.m_mapEditorSystem.hideGUI();
        }
        this.GetComponent<AudioButtonClick>().play();
    }

    public void OnClickCustomDesignSave()
    {
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateCustomCreationPreSave, null);

        if (!GameEngine.m_bSkipTutorial)
        {
            // Unlike the other handlers, it passes TutorialSystem.INPUT_MENU_CUSTOM_DESIGN_SAVE
            // rather than a TutorialInputEventType member.
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.INPUT_MENU_CUSTOM_DESIGN_SAVE, 0);
        }

        var cWorldLevelSystem = GameEngine.m_worldLevelSystem;
        if (cWorldLevelSystem.m_currentWorld == 1)
        {
            GameEngine.m_mapEditorSystem.hideGUI();
        }
        // Only in developer builds, and after the pre-save state has been entered, it also calls
        // _generateCreationDataCode.
        if(GameEngine._DeveloperVersion)
        {
            CustomCreationDesignedSelectionSystem._generateCreationDataCode();
        }
        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - Playing
    public void OnClickRunSimulation()
    {
        var cDesignerSystem = GameEngine.m_designerSystem;

        // Outside design mode, a click only plays the sound.
        if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateDesignMode)
        {
            GameEngine.m_bCameraTracking = true;

            // The order matters: special components are activated, connections are established and
            // the simulation is started before the main state switches to simulation.
            cDesignerSystem.activateSpecialComponentsPrioriEstablishment();
            cDesignerSystem.establishComponentConnection();
            cDesignerSystem.runSimulation();

            GameEngine.m_stateMachine.changeState(GameEngine.m_stateRunSimulation, null);

            var cWorldLevelSystem = GameEngine.m_worldLevelSystem;
            // Worlds above 1 have their chests destroyed and, except for world 2 level 0,
            // generated again. For example, world 3 level 2 destroys and then calls
            // generateChests(3, 2), world 2 level 0 only destroys, and world 1 leaves chests
            // alone.
            if (cWorldLevelSystem.m_currentWorld > 1)
            {
                cWorldLevelSystem.destroyAllChests();
                if (!((cWorldLevelSystem.m_currentWorld == 2) &&
                    (cWorldLevelSystem.m_currentLevel == 0)))
                {
                    cWorldLevelSystem.generateChests(cWorldLevelSystem.m_currentWorld, cWorldLevelSystem.m_currentLevel);
                }
            }

            // The world level system follows the main state into simulation, and the designer is
            // deactivated.
            cWorldLevelSystem.m_stateMachine.changeState(cWorldLevelSystem.m_stateRunSimulation, null);
            cDesignerSystem.m_stateMachine.changeState(cDesignerSystem.m_stateDeactivate, null);

            // Swaps the design menu for the simulation layout: the play button is hidden, the
            // pause button is shown and all highlights are cleared.
            GameEngine.m_menuGUISystem.hideMenuGUIForSimulation();
            GameEngine.m_itemSelectionSystem.destroyItemDisplayList();
            GameEngine.m_menuGUISystem.hideSimPlayButton();
            GameEngine.m_menuGUISystem.showSimPauseButton();
            GameEngine.m_menuGUISystem.resetButtonDisplayInactive();

            if (GameEngine.m_worldLevelSystem.m_currentWorld == 1)
            {
                GameEngine.m_mapEditorSystem.hideGUI();
            }

            if (!GameEngine.m_bSkipTutorial)
            {
                GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_RUN_SIMULATION, 0);
            }

            // This is checked after the tutorial event has been sent, so it sees any step that
            // event started. The recorder button is hidden while a tutorial step is active and
            // shown when the tutorial is idle.
            if (GameEngine.m_tutorialSystem.m_stateMachine.m_currentState
                != GameEngine.m_tutorialSystem.m_stateIdle)
            {
                GameEngine.m_menuGUISystem.hideButtonRecorder();
            }
            else
            {
                GameEngine.m_menuGUISystem.showButtonRecorder();
            }
        }
        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - Exit Playing
    public void OnClickPauseSimulation()
    {
        // Has an effect only during simulation; otherwise it just plays the sound.
        if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateRunSimulation)
        {
            // If the recorder is recording, preprocessing or saving, the return to design is not
            // done here. Instead an abort prompt is shown, the recorder, pause and controller
            // controls are hidden, and the game is paused.
            if (GameEngine.m_recorder.isRecording() || GameEngine.m_recorder.isPreprocessing() || GameEngine.m_recorder.isSaving())
            {
                // A new prompt object is created on each such click and drawn with the secondary
                // camera.
                var cPromptGUI = new PromptAbortGIFRecordingGUISystem(GameEngine.m_CameraSecondary);
                cPromptGUI.createGUIPrefab();
                cPromptGUI.showGUI();
                cPromptGUI.updateText();
                GameEngine.m_menuGUISystem.hideRecorderFrameIconOnly();
                GameEngine.m_menuGUISystem.hideButtonRecorder();
                GameEngine.m_menuGUISystem.hideButtonGamePause();
                GameEngine.m_menuGUISystem.hideSimPauseButton();
                GameEngine.m_controllerGUISystem.hideControllerPanelGUI();

                // pause the game
                GameEngine.pauseGame(true);
            }
            else
            {
                // With no recording activity, it goes straight back to design.
                ReturnToDesignFromSimulation();
            }
            
        }
        this.GetComponent<AudioButtonClick>().play();
    }

    /// <summary>
    /// Static and uses no instance members, so it can be called without a MenuButtonEvent instance.
    /// It plays no click sound of its own.
    /// </summary>
    public static void ReturnToDesignFromSimulation()
    {
        // set game in resume state
        GameEngine.pauseGame(false);

        // cancel recording state
        GameEngine.m_recorder.CancelAll();

        // Resets the touch camera start to the default design position.
        GameEngine.m_firstTouchCameraPosition = GameEngine.m_defaultDesignCameraPosition;

        // The objects built for the simulation are destroyed here; the design is rebuilt from
        // GameEngine.m_tempSavedCreationObject further down.
        GameEngine.m_designerSystem.DestroyAllDesignedObjects();

        // destroy all chests
        GameEngine.m_worldLevelSystem.destroyAllChests();

        // change state
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateDesignMode, null);
        // The designer and controller go to idle, and the world level system goes into its
        // reload-level state.
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle, null);
        GameEngine.m_worldLevelSystem.m_stateMachine.changeState(GameEngine.m_worldLevelSystem.m_stateReloadLevel, null);
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle, null);

        GameEngine.m_designerSystem.showDesignGrids();
        // Grids are shown and the saved map is loaded before the display is refreshed.
        GameEngine.m_designerSystem.loadMapFromSavedData(GameEngine.m_tempSavedCreationObject, 0, 0);
        GameEngine.m_designerSystem.updateMapDisplay();

        // Runs after the map has been reloaded, so controllers are attached to the newly created
        // objects.
        GameEngine.m_controllerSystem.reattachControllerToAllObjects();

        // Restores the design menu and swaps the pause button back to play.
        GameEngine.m_menuGUISystem.showMenuForDesignerState();
        GameEngine.m_menuGUISystem.showSimPlayButton();
        GameEngine.m_menuGUISystem.hideSimPauseButton();

        // update map editor
        if (GameEngine.m_worldLevelSystem.m_currentWorld == 1)
        {
            // In world 1 the map editor shows only its simulation button.
            GameEngine.m_mapEditorSystem.m_GUI.showSimulationButtonOnly();
        }

        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.TutorialInputEventType.BTN_RETURN_TO_DESIGN, 0);
        }

        // The simulation-pause event with the current world and level is sent even when the
        // tutorial is skipped.
        GameEngine.m_tutorialSystem.triggerSimulationPauseEvent(GameEngine.m_worldLevelSystem.m_currentWorld,
            GameEngine.m_worldLevelSystem.m_currentLevel);
    }

    // MenuButton - Recorder
    public void OnClickRecorder()
    {
        // Paused or finished saving starts a new recording and returns early, so no click sound
        // plays. Recording cancels the recording, saving cancels the save, and any other recorder
        // state, such as preprocessing, only plays the sound.
        if (GameEngine.m_recorder.isPaused() || GameEngine.m_recorder.isSavedCompleted())
        {
            // start recording
            GameEngine.m_recorder.Record();
            GameEngine.m_menuGUISystem.showRecorderGUI();
            return;
        }
        else if (GameEngine.m_recorder.isRecording())
        {
            // end recording
            GameEngine.m_recorder.CancelRecord();
            GameEngine.m_menuGUISystem.hideRecorderGUI();
        }
        else if (GameEngine.m_recorder.isSaving())
        {
            GameEngine.m_recorder.CancelSave();
            GameEngine.m_menuGUISystem.hideRecorderGUI();
        }
        this.GetComponent<AudioButtonClick>().play();
    }

    // MenuButton - GamePause
    public void OnClickGamePause()
    {
        // Toggles the pause state based on GameEngine.m_bGamePause.
        if(!GameEngine.m_bGamePause)
        {
            GameEngine.pauseGame(true);
        }
        else
        {
            GameEngine.pauseGame(false);
        }
        this.GetComponent<AudioButtonClick>().play();
    }

    public void OnClickSpecialAds()
    {
        // Looks up the object named "GameEngine" and its MonetizationAds component on every click,
        // then asks it to show the "specialAds" placement.
        MonetizationAds cMonetizationAds = GameObject.Find("GameEngine").GetComponent<MonetizationAds>();
        cMonetizationAds.showAds("specialAds");
        this.GetComponent<AudioButtonClick>().play();
    }

    public void OnClickExit()
    {
        // The sound plays first, then the quit prompt is shown and the menus are hidden.
        this.GetComponent<AudioButtonClick>().play();
        GameEngine.m_promptQuitGUISystem.showGUI();

        GameEngine.m_menuGUISystem.hideAllMenuGUI();
        GameEngine.m_itemSelectionSystem.hideItemDisplayList();
        // In world 1 the map editor GUI, its item list and the tutorial action guide are hidden as
        // well.
        if(GameEngine.m_worldLevelSystem.m_currentWorld == 1)
        {
            var cMapEditorSystem = GameEngine.m_mapEditorSystem;
            cMapEditorSystem.m_GUI.hideGUI();
            cMapEditorSystem.m_itemSelectionSystem.hideItemDisplayList();

            GameEngine.m_tutorialSystem.m_promptActionGuide.hideGUI();
        }
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle, null);

        // Tutorial prompts are destroyed and the narrator is hidden only when the tutorial is not
        // skipped.
        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.m_promptInstruction.destroyGUI();
            GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
            GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI();
            GameEngine.m_tutorialSystem.m_promptControllerGuide.destroyGUI();
            GameEngine.m_narratorSystem.hideNarrator();
        }
    }

    // MenuButton - ZoonIn
    public void OnClickZoomIn()
    {
        // Zooming in lowers the step count and clamps it at 0. The size is the minimum plus count
        // times interval; for example, with a minimum of 5 and an interval of 2, count 3 becomes 2
        // and the size becomes 9.
        GameEngine.m_zoomedCameraCount--;
        if (GameEngine.m_zoomedCameraCount < 0)
        {
            GameEngine.m_zoomedCameraCount = 0;
        }
        float fInterpolatedSize = GameEngine.m_zoomedCameraMinSize + GameEngine.m_zoomedCameraCount * GameEngine.m_zoomedCameraZoomInterval;
        GameEngine.m_zoomedCameraSize = fInterpolatedSize;
        GameEngine.adjustCameraZoomedSize();
    }

    // MenuButton - ZoonOut
    public void OnClickZoomOut()
    {
        // Zooming out raises the step count and clamps it at m_zoomedCameraMaxCount, so the
        // largest size is the minimum plus the maximum count times the interval.
        GameEngine.m_zoomedCameraCount++;
        if (GameEngine.m_zoomedCameraCount >= GameEngine.m_zoomedCameraMaxCount)
        {
            GameEngine.m_zoomedCameraCount = GameEngine.m_zoomedCameraMaxCount;
        }
        float fInterpolatedSize = GameEngine.m_zoomedCameraMinSize + GameEngine.m_zoomedCameraCount * GameEngine.m_zoomedCameraZoomInterval;
        GameEngine.m_zoomedCameraSize = fInterpolatedSize;
        GameEngine.adjustCameraZoomedSize();
    }
}
