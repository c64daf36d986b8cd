/*
 * Handles one controller button, identified by its game object's name. During the simulation, a
 * press fires the bound control. When the controller system is waiting for an input, a press
 * instead binds the button as a new controller pair inside one undo batch. While the pointer is
 * held, Update repeats the trigger every frame; binding resets the hold flags, so it fires once.
 * Each trigger that gets past the simulation checks also sends a tutorial event chosen by the
 * button's name. The view and track handlers toggle GameEngine flags for controller display and
 * camera tracking.
 */
using UnityEngine;

public class ControllerButtonEvent : MonoBehaviour
{
    public string m_btnName; 

    public bool m_bHold;
    public bool m_bHoldAndReleased;

    // Use this for initialization
    void Start()
    {
        // The name drives both the control dispatch and the tutorial event mapping, so renaming
        // the object changes behavior.
        m_btnName = this.gameObject.name;

        m_bHold = false;
        m_bHoldAndReleased = false;
    }

    public void OnPointerUpControllerEvent()
    {
        // Only a press that was being held counts as a release; Update clears the flag on its next
        // run.
        if (m_bHold)
        {
            m_bHoldAndReleased = true;
            m_bHold = false;
        }
    }

    public void OnPointerDownControllerEvent()
    {
        m_bHold = true;

        // When the game is paused, the press triggers straight away, in addition to the per-frame
        // trigger in Update.
        if(GameEngine.m_bGamePause){
            triggerButtonEvent();
        }
    }

    public void triggerButtonEvent()
    {
        DesignerSystem designerSystem = GameEngine.m_designerSystem;

        //For RunSimulation
        if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateRunSimulation)
        {
            // In the simulation, a pause or a disallowed trigger returns early, which also skips
            // the tutorial event below.
            if (GameEngine.m_bGamePause) return;
            if (!GameEngine.m_bAllowControllerTrigger) return;

            GameEngine.m_controllerSystem.triggerControlEvent(m_btnName);
        }
        //For Controller Mode
        else if (GameEngine.m_controllerSystem.m_stateMachine.m_currentState == GameEngine.m_controllerSystem.m_stateSelectInput)
        {
            //Add Undo Step Controller Pairs
            GameEngine.m_designerSystem.m_undoSystem.addBatchStep(UndoSystem.OPERATION_BATCH_BEGIN);

            GameEngine.m_controllerSystem.generateControllerInput(m_btnName);

            //Add Undo Step Controller System
            int undoType = UndoSystem.OPERATION_ADD_CONTROLLER;
            // The step records the last pair in the list, which relies on generateControllerInput
            // having just appended the new pair.
            int index = GameEngine.m_controllerSystem.m_controllerPairs.Count - 1;
            ControllerSystem.ControllerPair pair = GameEngine.m_controllerSystem.m_controllerPairs[index];
            GameEngine.m_designerSystem.m_undoSystem.addControllerStep(undoType, pair);

            //Add Undo Step Controller Pairs
            GameEngine.m_designerSystem.m_undoSystem.addBatchStep(UndoSystem.OPERATION_BATCH_END);

            // Switching to operation selection and clearing the hold flags stops Update from
            // binding the same button again on the next frame.
            GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateSelectOperation);

            resetButtonFlags();

            GameEngine.m_savingReminderSystem.notifyChanges();

            GameEngine.m_audioSystem.playButtonClick();
        }

        // Names other than ControllerBtn0 to ControllerBtn7 leave the id at 0, which is still sent
        // to the tutorial system.
        int tutorialTriggerId = 0;

        if(m_btnName == "ControllerBtn0"){
            tutorialTriggerId = 5001;
        } else if(m_btnName == "ControllerBtn1"){
            tutorialTriggerId = 5003;
        } else if(m_btnName == "ControllerBtn2"){
            tutorialTriggerId = 5000;
        } else if(m_btnName == "ControllerBtn3"){
            tutorialTriggerId = 5002;
        } else if(m_btnName == "ControllerBtn4"){
            tutorialTriggerId = TutorialSystem.INPUT_CONTROLLER_PANEL_POWER;
        } else if(m_btnName == "ControllerBtn5"){
            tutorialTriggerId = TutorialSystem.INPUT_CONTROLLER_PANEL_DELETE;
        } else if(m_btnName == "ControllerBtn6"){
            tutorialTriggerId = 5007;
        } else if(m_btnName == "ControllerBtn7"){
            tutorialTriggerId = 5006;
        }

        GameEngine.m_tutorialSystem.triggerInputEvent(tutorialTriggerId);
    }

    // Set Controller View : Switch on/off Controller GUI
    public void OnClickView()
    {
        //switch the flag for triggering movements or not
        if (!GameEngine.m_bControllerView)
        {
            // The tutorial hears which way the view was switched, but only while the tutorial is
            // not skipped.
            GameEngine.m_bControllerView = true;

            if(!GameEngine.m_bSkipTutorial)
                GameEngine.m_tutorialSystem.triggerInputEvent(5700);
        }
        else
        {
            GameEngine.m_bControllerView = false;

            if(!GameEngine.m_bSkipTutorial)
                GameEngine.m_tutorialSystem.triggerInputEvent(5800);
        }

        // All component controller displays are refreshed after the flag changes, so they match
        // the new view.
        GameEngine.m_controllerSystem.updateAllComponentControllerDisplay();

        GameEngine.m_audioSystem.playControllerNormal();
    }

    // Track Simulation : Switch on/off Camera Tracking Mode
    public void OnClickTrack()
    {
        // Tracking is toggled along with the track button's look, and the tutorial gets a separate
        // event for each direction unless skipped.
        if (!GameEngine.m_bCameraTracking)
        {
            // Track Mode OFF => Track Mode ON 
            GameEngine.m_bCameraTracking = true;
            GameEngine.m_controllerGUISystem.displayTrackButtonActive();

            if(!GameEngine.m_bSkipTutorial)
                GameEngine.m_tutorialSystem.triggerInputEvent(5500);
        }
        else
        {
            // Track Mode ON => Track Mode OFF 
            GameEngine.m_bCameraTracking = false;
            GameEngine.m_controllerGUISystem.displayTrackButtonInactive();

            if(!GameEngine.m_bSkipTutorial)
                GameEngine.m_tutorialSystem.triggerInputEvent(5600);
        }

        GameEngine.m_audioSystem.playCameraTracking();
    }

    public void resetButtonFlags()
    {
        m_bHold = false;
        m_bHoldAndReleased = false;
    }

    void Update()
    {
        // A release flag lasts for at most one Update of this component.
        if (m_bHoldAndReleased == true)
        {
            m_bHoldAndReleased = false;
        }

        //while the control button is held keep triggering
        if(m_bHold == true){
            // In the simulation, this fires the control on every frame of the hold. In
            // input-selection mode, the first call resets m_bHold, so binding happens once.
            triggerButtonEvent();
        }
    }
}
