/*
 * Handles clicks in the custom creation dialog, acting on the custom creation system's current
 * state. In the load state the action button snapshots the current design for undo and builds the
 * selected blueprint. In the save state it picks the next save step. Quit closes the dialog and
 * returns the designer and game to their next state, and a third handler starts a purchase.
 */
using UnityEngine;

public class CustomCreationDesignButtonEvents : MonoBehaviour {

    public void OnClickAction()
    {
        if(GameEngine.m_customCreationSystem.m_stateMachine.m_currentState == GameEngine.m_customCreationSystem.m_stateLoad)
        {
            // When space runs short, a prompt is shown 40 units toward the camera, the state moves
            // to the prompt, and the method returns before the design is touched.
            if (!GameEngine.m_customCreationSystem.checkCreationSpaceEnough())
            {
                PromptNotEnoughSpaceGUISystem notEnoughSpaceGUISystem = new PromptNotEnoughSpaceGUISystem(GameEngine.m_CameraSecondary);

                notEnoughSpaceGUISystem.createGUIPrefab();
                notEnoughSpaceGUISystem.showGUI();
                notEnoughSpaceGUISystem.setPosition(Vector3.back * 40.0f);
                GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_statePromptNotEnoughSpace);
                GameEngine.m_audioSystem.playNotEnoughSpace();

                return;
            } 

            // The current parts, map size, tracking cell and bindings go to the undo system before
            // the blueprint replaces the design, so the load can be undone.
            CustomCreationDataObject data = new CustomCreationDataObject();
            //current parts

            data.m_dataObjects = GameEngine.m_designerSystem.convertDesignedObjectsToPhysicsDataObjects(GameEngine.m_designerSystem.m_designedObjects);
            data.m_mapWidth = GameEngine.m_designerSystem.m_mapWidth;
            data.m_mapHeight = GameEngine.m_designerSystem.m_mapHeight;
            data.m_trackingX = GameEngine.m_cameraTrackingGridX;
            data.m_trackingY = GameEngine.m_cameraTrackingGridY;
            data.m_slotIndex = 0;
            data.m_controllerPairs = GameEngine.m_controllerSystem.m_controllerPairs;

            GameEngine.m_designerSystem.m_undoSystem.addCreationDataUponDestroyAll(data);

            // Builds from the entry at the current selection index in the creation list.
            CustomCreationDesignedSelectionSystem.buildCustomCreationFromBluePrint(
                GameEngine.m_customCreationSystem.m_creationObjects[GameEngine.m_customCreationSystem.m_currentSelection]
                );

            GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateClose);
            // Destroy removes the whole dialog hierarchy; Unity finishes destruction at the end of
            // the frame, so the lines below still run.
            Destroy(transform.root.gameObject);

            GameEngine.m_savingReminderSystem.clearChanges();
            GameEngine.m_audioSystem.playLoadCompleted();

            
        }
        else if(GameEngine.m_customCreationSystem.m_stateMachine.m_currentState == GameEngine.m_customCreationSystem.m_stateSave)
        {
            int selectionIndex = GameEngine.m_customCreationSystem.m_currentSelection;
            // An empty design leads to the nothing-to-save prompt, and a selected slot that
            // already holds parts leads to the overwrite prompt. Otherwise the save goes straight
            // to confirmation.
            if(GameEngine.m_designerSystem.m_designedObjects.Count == 0)
            {
                GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_statePromptNoObjectToSave);
            }
            else if(GameEngine.m_customCreationSystem.m_creationObjects[selectionIndex].m_dataObjects.Count > 0)
            {
                GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateSavePrompt);
            }
            else
            {
                GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateSaveConfirmed);
            }
        }

        
    }

    public void OnClickQuit()
    {
        // Closes the dialog, clears pending-change tracking, feeds the tutorial unless it is
        // skipped, and puts the designer back in idle before the dialog object is destroyed.
        GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateClose);
        GameEngine.m_savingReminderSystem.clearChanges();
        if (!GameEngine.m_bSkipTutorial)
        {
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.INPUT_MENU_STAGE_INFO);
        }
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle);
        Destroy(transform.root.gameObject);
        GameEngine.m_audioSystem.playButtonClick();

        // From the saving reminder state the game returns to the reward state if it came from
        // there, otherwise to the level result, and stops. Outside that state, level 1 shows only
        // the simulation button.
        if(GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateSavingReminder)
        {
            if(GameEngine.m_stateMachine.m_prevState == GameEngine.m_stateReward)
            {
                GameEngine.m_stateMachine.changeState(GameEngine.m_stateReward);
            }
            else
            {
                GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelCompletedShowResult);
            }
            return;
        }else
            if (GameEngine.m_worldLevelSystem.m_currentLevel == 1)
            {
                GameEngine.m_mapEditorSystem.m_GUI.showSimulationButtonOnly();
            }
    }

    public void OnClickBuyWithRealMoney()
    {
        GameEngine.m_customCreationSystem.buyProductWithRealMoney();
        GameEngine.m_audioSystem.playButtonClick();
    }
}
