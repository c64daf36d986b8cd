/*
 * Entry, exec and exit handlers for the custom creation system's state machine; every shown
 * handler ignores its buffer and acts on GameEngine's shared systems. Load and save both rebuild
 * the item display list from scratch and differ in the action button they show. The prompt states
 * place a small GUI at the top centre of the secondary camera and hide the close button. Saving
 * writes the design to the chosen slot, counts a timer down over later exec calls, then moves to
 * save-completed, and its exit reloads that slot. Close hides the GUI and puts both this machine
 * and the designer's back to idle.
 */
using UnityEngine;

public class CustomCreationDesignStateMachine
{
    public static void state_idle_entry(Object buffer)
    {
    }

    public static void state_idle_exec(Object buffer)
    {
    }

    public static void state_idle_exit(Object buffer)
    {
    }

    public static void state_load_entry(Object buffer)
    {
        // The category goes back to 0 first, so the rebuilt list opens on the objects category.
        // The old display list is destroyed before the types and list are recreated, so no stale
        // entries remain.
        GameEngine.m_customCreationSystem.setCurrentSelectionCategory(0);//Objects Category
        GameEngine.m_customCreationSystem.destroyItemDisplayList();
        GameEngine.m_customCreationSystem.createCustomCreationTypes();
        GameEngine.m_customCreationSystem.createItemDisplayList();
        GameEngine.m_customCreationSystem.updateAllUnlockedItems();
        GameEngine.m_customCreationSystem.updateGUIDisplay();
        // Load shows the load button and the close button, then calls showGUI. Save, below, shows
        // the item frame and the save button instead and has no showGUI call.
        GameEngine.m_customCreationSystem.m_GUI.displayButtonLoad();
        GameEngine.m_customCreationSystem.m_GUI.showCloseButton();
        GameEngine.m_customCreationSystem.showGUI();
    }

    public static void state_load_exec(Object buffer)
    {
    }

    public static void state_load_exit(Object buffer)
    {
    }

    public static void state_save_entry(Object buffer)
    {
        GameEngine.m_customCreationSystem.setCurrentSelectionCategory(0);//Objects Category
        GameEngine.m_customCreationSystem.destroyItemDisplayList();
        GameEngine.m_customCreationSystem.createCustomCreationTypes();
        GameEngine.m_customCreationSystem.createItemDisplayList();
        GameEngine.m_customCreationSystem.updateAllUnlockedItems();
        GameEngine.m_customCreationSystem.updateGUIDisplay();
        GameEngine.m_customCreationSystem.m_GUI.showItemFrame();
        GameEngine.m_customCreationSystem.m_GUI.showCloseButton();
        GameEngine.m_customCreationSystem.m_GUI.displayButtonSave();
    }

    public static void state_save_exec( Object buffer )
    {
    }

    public static void state_save_exit( Object buffer )
    {
    }

    public static void state_save_prompt_entry( Object buffer )
    {
        // A new prompt object is created on each entry and drawn with the secondary camera, like
        // the other prompts.
        PromptSaveGUISystem promptSaveGUI = new PromptSaveGUISystem(GameEngine.m_CameraSecondary);
        promptSaveGUI.createGUIPrefab();
        promptSaveGUI.showGUI();
        // x is a 1.75 unit cell. The prompt sits at the horizontal centre, 3.5 units (two cells)
        // below the top of the native resolution, at depth -80, and toWorldPosition turns that
        // screen point into world space.
        float x = 1.75f;
        Vector3 position = new Vector3(PixelPerfectCamera.nativeHalfResolution.x, PixelPerfectCamera.nativeResolution.y - x * 2f, -80f);
        position = PixelPerfectCamera.toWorldPosition(position);
        promptSaveGUI.setPosition(position);
        // The close button is hidden while the prompt is shown.
        GameEngine.m_customCreationSystem.m_GUI.hideCloseButton();
    }

    public static void state_save_prompt_exec( Object buffer )
    {
    }

    public static void state_save_prompt_exit( Object buffer )
    {
    }

    public static void state_prompt_not_enough_space_entry( Object buffer )
    {
        // This state only hides the action and close buttons; its entry shows no prompt.
        GameEngine.m_customCreationSystem.m_GUI.hideActionButton();
        GameEngine.m_customCreationSystem.m_GUI.hideCloseButton();
    }

    public static void state_prompt_not_enough_space_exec( Object buffer )
    {
    }

    public static void state_prompt_not_enough_space_exit( Object buffer )
    {
    }

    public static void state_prompt_no_object_to_save_entry( Object buffer )
    {
        // Placed like the save prompt: centred, 3.5 units below the top, at depth -80.
        PromptNoObjectToSaveGUISystem obj = new PromptNoObjectToSaveGUISystem(GameEngine.m_CameraSecondary);
        obj.createGUIPrefab();
        obj.showGUI();
        float x = 1.75f;
        Vector3 position = new Vector3(PixelPerfectCamera.nativeHalfResolution.x, PixelPerfectCamera.nativeResolution.y - x * 2f, -80f);
        position = PixelPerfectCamera.toWorldPosition(position);
        obj.setPosition(position);
        GameEngine.m_customCreationSystem.m_GUI.hideCloseButton();
    }

    public static void state_prompt_no_object_to_save_exec( Object buffer )
    {
    }

    public static void state_prompt_no_object_to_save_exit( Object buffer )
    {
    }

    public static void state_save_confirmed_entry( Object buffer )
    {
        // A single call writes the designed objects converted to physics data, the map size, the
        // camera tracking grid, the selected slot and the controller pairs. This happens before
        // any GUI change.
        GameEngine.saveLocalData_CustomCreation(
            new CustomCreationDataObject()
            {
                m_dataObjects = GameEngine.m_designerSystem.convertDesignedObjectsToPhysicsDataObjects(GameEngine.m_designerSystem.m_designedObjects),
                m_mapWidth = GameEngine.m_designerSystem.m_mapWidth,
                m_mapHeight = GameEngine.m_designerSystem.m_mapHeight,
                m_trackingX = GameEngine.m_cameraTrackingGridX,
                m_trackingY = GameEngine.m_cameraTrackingGridY,
                m_slotIndex = GameEngine.m_customCreationSystem.m_currentSelection,
                m_controllerPairs = GameEngine.m_controllerSystem.m_controllerPairs
            }
        );
        // The saving reminder's change record is cleared right after the write.
        GameEngine.m_savingReminderSystem.clearChanges();
        GameEngine.m_customCreationSystem.m_GUI.hideActionButton();
        // The timer starts at m_duration and exec counts it down once per call. The progress
        // prompt is kept in m_promptSavingProgressGUI so that exec can update its text and exit
        // can destroy it.
        GameEngine.m_customCreationSystem.m_timer = GameEngine.m_customCreationSystem.m_duration;
        PromptSavingProgressGUISystem promptSavingProgressGUI = new PromptSavingProgressGUISystem(GameEngine.m_CameraSecondary);
        promptSavingProgressGUI.createGUIPrefab();
        promptSavingProgressGUI.showGUI();
        float x = 1.75f;
        Vector3 position = new Vector3(PixelPerfectCamera.nativeHalfResolution.x, PixelPerfectCamera.nativeResolution.y - x * 2f, -80f);
        position = PixelPerfectCamera.toWorldPosition(position);
        promptSavingProgressGUI.setPosition(position);
        GameEngine.m_customCreationSystem.m_promptSavingProgressGUI = promptSavingProgressGUI;
        GameEngine.m_customCreationSystem.m_GUI.hideCloseButton();
    }

    public static void state_save_confirmed_exec( Object buffer )
    {
        // The decrement stops at 0, the branches below set -1 and then change state, so the state
        // lasts duration+1 exec calls. With duration 10, calls 1 to 10 bring the timer to 0, call
        // 10 also sets it to -1, and call 11 changes state.
        if (GameEngine.m_customCreationSystem.m_timer > 0)
        {
            GameEngine.m_customCreationSystem.m_timer--;
        }
        //0 ... duration-1, -1

        int beat = GameEngine.m_customCreationSystem.m_timer % 5;
        // beat is the timer mod 5, so the text refreshes when the timer reaches a multiple of 5.
        // With duration 12 that happens at 10, 5 and 0. At -1 the C# remainder is -1, so the last
        // call does not refresh.
        if (beat == 0) {
            string savingDataText = GameEngine.m_languageSystem.getSavingDataText();
            savingDataText = savingDataText + " ";
            // The integer Random.Range excludes its upper bound, so 1 to 3 dots follow the space.
            int ndots = UnityEngine.Random.Range(1,4);
            for (int i = 0; i < ndots; i++)
            {
                savingDataText = savingDataText + ".";
            }
            // The label is found through the prefab child named "Text".
            GameEngine.m_customCreationSystem.m_promptSavingProgressGUI.m_prefabGUI.transform.FindChild("Text").GetComponent<UnityEngine.UI.Text>().text = savingDataText;
        }

        if (GameEngine.m_customCreationSystem.m_timer == 0)
        {
            // Once the countdown reaches 0, the designed objects are disabled, except while the
            // main machine is in the saving reminder state.
            if (GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateSavingReminder) {
                GameEngine.m_designerSystem.setActiveEnabledAllDesignedObjects(false);
            }
            GameEngine.m_customCreationSystem.m_timer = -1;
        }
        else if (GameEngine.m_customCreationSystem.m_timer == -1)
        {
            // This branch runs one exec call after the 0 branch set the timer to -1.
            GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateSaveCompleted, null);
        }
    }

    public static void state_save_confirmed_exit( Object buffer )
    {
        // The prompt is destroyed and the field nulled. The saved slot's list is then replaced
        // with what loadLocalData_CustomCreation returns, so the display reflects the file just
        // written.
        GameEngine.m_customCreationSystem.m_promptSavingProgressGUI.destroyGUI();
        GameEngine.m_customCreationSystem.m_promptSavingProgressGUI = null;
        int currentIndex = GameEngine.m_customCreationSystem.m_currentSelection;
        GameEngine.m_customCreationSystem.m_creationObjects[currentIndex].Clear();
        GameEngine.m_customCreationSystem.m_creationObjects[currentIndex] = GameEngine.loadLocalData_CustomCreation(currentIndex);

        // Prefabs are cleared and preloaded again before the types and display list are rebuilt
        // from the reloaded slot.
        GameEngine.m_customCreationSystem.destroyItemDisplayList();
        GameEngine.m_customCreationSystem.clearPreloadedPrefabs();
        GameEngine.m_customCreationSystem.preloadPrefabs();
        GameEngine.m_customCreationSystem.createCustomCreationTypes();
        GameEngine.m_customCreationSystem.createItemDisplayList();
        GameEngine.m_customCreationSystem.m_GUI.showItemFrame();
    }

    public static void state_save_completed_entry( Object buffer )
    {
        // Same top-centre placement as the other prompts, followed by the save-completed sound.
        PromptFileSavedGUISystem promptFileSavedGUI = new PromptFileSavedGUISystem(GameEngine.m_CameraSecondary);
        promptFileSavedGUI.createGUIPrefab();
        promptFileSavedGUI.showGUI();
        float x = 1.75f;
        Vector3 position = new Vector3(PixelPerfectCamera.nativeHalfResolution.x, PixelPerfectCamera.nativeResolution.y - x * 2f, -80f);
        position = PixelPerfectCamera.toWorldPosition(position);
        promptFileSavedGUI.setPosition(position);
        GameEngine.m_customCreationSystem.m_GUI.hideCloseButton();

        GameEngine.m_audioSystem.playSaveCompleted();
    }

    public static void state_save_completed_exec( Object buffer )
    {
    }

    public static void state_save_completed_exit( Object buffer )
    {
        // Re-enables the designed objects that were disabled during the save countdown.
        GameEngine.m_designerSystem.setActiveEnabledAllDesignedObjects(true);
    }

    public static void state_close_entry( Object buffer )
    {
        // During the saving reminder, the designer menu is not shown again.
        if (GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateSavingReminder) {
            GameEngine.m_menuGUISystem.showMenuForDesignerState();
        }

        GameEngine.m_customCreationSystem.destroyItemDisplayList();
        GameEngine.m_customCreationSystem.hideGUI();
        // Close's own entry puts this machine back to idle at once, so close never stays the
        // current state after entry.
        GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateIdle, null);
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle,null);
        // In world 1 the map editor shows only its simulation button after closing.
        if (GameEngine.m_worldLevelSystem.m_currentWorld == 1) {
            GameEngine.m_mapEditorSystem.m_GUI.showSimulationButtonOnly();
        }
    }

    public static void state_close_exec(Object buffer)
    {
    }

    public static void state_close_exit(Object buffer)
    {
    }
}
