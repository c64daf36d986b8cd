/*
 * Static entry, exec and exit handlers for each state of the controller-editing flow, all taking a
 * buffer argument that none of them reads. Control moves through them via changeState on
 * GameEngine.m_controllerSystem.m_stateMachine. The pre-select state hands straight over to part
 * selection, and a tap on a controllable tile there moves on to operation selection. The delete
 * handler also returns to operation selection. The handlers share state held on GameEngine's
 * systems: the selected grid cell, the transition timer and duration, the chosen operation ID and
 * the tutorial guide prompt.
 */
using UnityEngine;
using System;
using System.Collections.Generic;      // For generic List

public class ControllerStateMachine
{

    public ControllerStateMachine()
    {
    }

    public static void state_idle_entry(UnityEngine.Object buffer)
    {
    }

    public static void state_idle_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_idle_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_run_simulation_entry(UnityEngine.Object buffer)
    {
        // Entering simulation brings back the controller panel and its view and track buttons, and
        // closes the input panel opened during selection.
        GameEngine.m_controllerGUISystem.showControllerPanelGUI();
        GameEngine.m_controllerGUISystem.hideControllerInputPanelGUI();
        GameEngine.m_controllerGUISystem.showControllerViewButton();
        GameEngine.m_controllerGUISystem.showControllerTrackButton();
    }

    public static void state_run_simulation_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_run_simulation_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_controllerGUISystem.hideGUI();
    }

    public static void state_pre_selectParts_entry(UnityEngine.Object buffer)
    {

    }

    public static void state_pre_selectParts_exec(UnityEngine.Object buffer)
    {
        // Hands over to part selection on the first exec tick, so selectParts_entry runs its setup
        // through a normal state change.
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateSelectParts, null);
    }

    public static void state_pre_selectParts_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_selectParts_entry(UnityEngine.Object buffer)
    {
        // Sets 90 timer ticks for the wait before the selection guide appears, counted by
        // selectParts_exec.
        GameEngine.m_controllerSystem.m_transitionDuration = 90;
        GameEngine.m_controllerSystem.m_transitionTimer = 0;

        // The guide prefab is created here and hidden until the wait passes; selectParts_exit
        // destroys it.
        GameEngine.m_tutorialSystem.m_promptSelectionGuide.createGUIPrefab();
        GameEngine.m_tutorialSystem.m_promptSelectionGuide.hideGUI();
        GameEngine.m_tutorialSystem.m_animation_selection_timer = 0;

        GameEngine.recursiveSetLayer(GameEngine.m_tutorialSystem.m_promptSelectionGuide.m_prefabGUI.transform, UnityEngine.LayerMask.NameToLayer("Default"));
    }

    public static void state_selectParts_exec(UnityEngine.Object buffer)
    {
        Ray ray;  // A ray from the camera through the touch position
        RaycastHit hit;
        // Computed on every tick but not used by the handler's logic.
        ray = GameEngine.m_CameraMain.ScreenPointToRay(TouchInput.m_cursor);

        if (TouchInput.isTouchedAndReleased() || TouchInput.isHoldAndReleased())
        {
            Vector3 camPos = GameEngine.m_CameraMain.transform.position;
            Vector2 gridPos = PixelPerfectCamera.cursorToWorldPosition(GameEngine.m_CameraMain.orthographicSize, TouchInput.m_cursor);
            // Offsets the world position by half a cell, then by the camera position, so
            // truncation picks the cell under the cursor. Example: a cursor at world (2.3, -0.2)
            // with the camera at (10, 5) gives (12.8, 5.3), which becomes cell (12, 5).
            gridPos += new Vector2(0.5f, 0.5f);
            gridPos += new Vector2(camPos.x, camPos.y);

            // The int cast truncates toward zero, so a coordinate of -0.7 becomes cell 0, not -1.
            int gridX = (int)(gridPos.x / 1f);
            int gridY = (int)(gridPos.y / 1f);

            // The cell is stored even when the tile is not controllable;
            // state_selectOperation_entry reads it back later.
            GameEngine.m_designerSystem.m_selectedGridX = gridX;
            GameEngine.m_designerSystem.m_selectedGridY = gridY;

            int curType = GameEngine.m_designerSystem.getMapDataAt(gridX, gridY);
            if (GameEngine.m_controllerSystem.checkControllableByType(curType))
            {
                // Reset the timer.
                GameEngine.m_controllerSystem.m_transitionTimer = 0;

                // Record this input in the tutorial system.
                bool bTriggerControllerSelection = GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.INPUT_START_TILE, gridX, gridY, 0, 0, -1);

                // While the tutorial is active, the tap only counts if the tutorial accepted it;
                // otherwise the state stays in selectParts.
                if (!GameEngine.m_bSkipTutorial && !bTriggerControllerSelection)
                {
                    return;
                }

                GameEngine.m_audioSystem.playButtonClick();
                // Stores the number of input channels for the chosen type before the state change,
                // so the next state has it.
                GameEngine.m_controllerSystem.m_controllerSelectedNumOfChannels = GameEngine.m_designerSystem.getNumOfInputChannels(curType);
                GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateSelectOperation, null);

                // Update the guide system count
                if (GameEngine.m_bSkipTutorial)
                {
                    // With the tutorial skipped, each successful selection lowers the guide
                    // counter. At zero the counter is held there, the prompt is hidden, and the
                    // guide block below stops running.
                    GameEngine.m_system_controller_guide_end_in_turns--;
                    if (GameEngine.m_system_controller_guide_end_in_turns <= 0)
                    {
                        GameEngine.m_system_controller_guide_end_in_turns = 0;
                        GameEngine.m_tutorialSystem.m_promptSelectionGuide.hideGUI();
                    }
                }

                return;
            }
        }

        // Reached on every tick with no successful selection, including a release on a tile that
        // is not controllable.
        if (GameEngine.m_system_controller_guide_end_in_turns > 0 && GameEngine.m_bSkipTutorial)
        {

            // The prompt appears only after more than m_transitionDuration ticks without a
            // selection; a successful selection resets the wait.
            if (GameEngine.m_controllerSystem.m_transitionTimer > GameEngine.m_controllerSystem.m_transitionDuration)
            {
                GameEngine.m_tutorialSystem.m_promptSelectionGuide.showGUI();
                GameEngine.m_tutorialSystem.Update();
            }
            else
            {
                GameObject buf = null;
                int covertedControllable = -1;
                // Finds the first designed object whose primary type is controllable, so the
                // prompt points at it.
                for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++)
                {
                    covertedControllable = GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType;
                    if (GameEngine.m_controllerSystem.checkControllableByType(covertedControllable))
                    {
                        buf = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
                        break;
                    }
                }
                if (buf == null)
                { 
                    // Reset the timer.
                    GameEngine.m_controllerSystem.m_transitionTimer = 0;
                }
                else
                {
                    int gridX = buf.GetComponent<PhysicsObject>().m_gridX;
                    int gridY = buf.GetComponent<PhysicsObject>().m_gridY;

                    Vector3 promptPos = new Vector3((gridX) * 1f, (gridY) * 1f, 0);
                    // The z value is set to -15 while x and y stay on the object's cell.
                    promptPos = new Vector3(promptPos.x, promptPos.y, -15);
                    GameEngine.m_tutorialSystem.m_prompt_selection_position = promptPos;

                }
            }

            // The timer keeps counting while the prompt is shown.
            GameEngine.m_controllerSystem.m_transitionTimer++;
        }

    }

    public static void state_selectParts_exit(UnityEngine.Object buffer)
    {
        // Frees the guide prefab created in state_selectParts_entry.
        GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI();
    }

    public static void state_selectOperation_entry(UnityEngine.Object buffer)
    {
        GameEngine.m_controllerGUISystem.showControllerInputPanelPrimaryGUI();
        GameEngine.m_controllerGUISystem.hideControllerInputPanelSubGUI();
        GameEngine.m_controllerGUISystem.hideControllerPanelGUI();

        // Update the input panel GUI
        int gridX = GameEngine.m_designerSystem.m_selectedGridX;
        int gridY = GameEngine.m_designerSystem.m_selectedGridY;
        // Uses the cell stored by selectParts_exec, so the panel shows the component the user
        // tapped.
        PhysicsObject physObj = GameEngine.m_designerSystem.findComponentAt(gridX, gridY);
        GameEngine.m_controllerSystem.updateControllerInputPanelDisplay(physObj);

        GameEngine.m_menuGUISystem.hideAllMenuGUI();
    }

    public static void state_selectOperation_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_selectOperation_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_selectInput_entry(UnityEngine.Object buffer)
    {
        GameEngine.m_controllerGUISystem.showControllerInputPanelPrimaryGUI();
        GameEngine.m_controllerGUISystem.showControllerInputPanelSubGUI();
        GameEngine.m_controllerGUISystem.showControllerPanelGUI();
        GameEngine.m_controllerGUISystem.hideControllerViewButton();
        GameEngine.m_controllerGUISystem.hideControllerTrackButton();

        // The chosen operation's button is shown active and the other inactive. Any other ID
        // leaves both buttons as they were.
        if (GameEngine.m_controllerSystem.m_controllerSelectedOperationID == (int)ControllerSystem.OperationID.OP_1)
        {
            GameEngine.m_controllerGUISystem.displayOperationAButtonActive();
            GameEngine.m_controllerGUISystem.displayOperationBButtonInactive(false);
        }
        else if (GameEngine.m_controllerSystem.m_controllerSelectedOperationID == (int)ControllerSystem.OperationID.OP_2)
        {
            GameEngine.m_controllerGUISystem.displayOperationBButtonActive();
            GameEngine.m_controllerGUISystem.displayOperationAButtonInactive(false);
        }
    }

    public static void state_selectInput_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_selectInput_exit(UnityEngine.Object buffer)
    {
    }

    /***************************Deleting Controller State********************************/

    public static void state_deleteInput_entry(UnityEngine.Object buffer)
    {
        int operationID = GameEngine.m_controllerSystem.m_controllerSelectedOperationID;
        int gridX = GameEngine.m_designerSystem.m_selectedGridX;
        int gridY = GameEngine.m_designerSystem.m_selectedGridY;
        PhysicsObject physObj = GameEngine.m_designerSystem.findComponentAt(gridX, gridY);

        // Delete it 
        int type = UndoSystem.OPERATION_REMOVE_CONTROLLER;
        int numOfConnections = GameEngine.m_controllerSystem.m_controllerPairs.Count - 1;

        // Copy the controller pair and leave a record in the system.
        ControllerSystem.ControllerPair undoPair = GameEngine.m_controllerSystem.getControllerPairAt(gridX, gridY, operationID);
        GameEngine.m_designerSystem.m_undoSystem.addControllerStep(type, undoPair);

        GameEngine.m_controllerSystem.removeControllerIfOperationExists(physObj, operationID);
        // Returns to operation selection once the controller is removed; this state does its work
        // on entry alone.
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateSelectOperation, null);

        // Update the physicsobject color.
        GameEngine.m_controllerSystem.updateComponentControllerDisplay(physObj, true);
    }

    public static void state_deleteInput_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_deleteInput_exit(UnityEngine.Object buffer)
    {
    }
}
