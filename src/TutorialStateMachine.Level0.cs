/*
 * Runs a scripted tutorial for world 1 level 0 as entry, exec and exit callbacks of a state
 * machine whose state objects live on GameEngine.m_tutorialSystem. Steps 1 to 4 show story text by
 * index, place the narrator and set m_nextState, and step 3 waits for the run-simulation button.
 * Steps 5 to 7 then play the level by firing controller events on each exec tick: step 5 steers
 * the kitty to the first current object, step 6 grabs it, and step 7 carries it to the first
 * rescue point and releases it. Step 7 loops back to step 5 while more than one object remains.
 * m_transitionTimer, counted in exec calls, paces these steps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class TutorialStateMachine
{
    /// <summary>
    /// Puts the tutorial into its resting state. It clears the hide-undo flag, enables control,
    /// tears down all five tutorial prompts and the narrator GUI, and registers a wait for no input
    /// in the same argument form that step 3 uses for its button wait.
    /// </summary>
    public static void state_idle_entry(UnityEngine.Object buffer)
    {
        GameEngine.m_bTutorialHideUndoButton = false;
        GameEngine.m_bSkipTutorial = true;
        GameEngine.m_bControlEnabled = true;

        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptInstruction.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptResponse.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptSkip.destroyGUI();

        // INPUT_NONE replaces any wait that an earlier step left registered, such as step 3's
        // run-button wait.
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_NONE, 0, 0, 0, 0, -1);

        GameEngine.m_narratorSystem.m_gui.destroyGUI();
    }
    /// <summary>
    /// Nothing here changes state, so idle stays current until some other caller switches the
    /// machine.
    /// </summary>
    public static void state_idle_exec(UnityEngine.Object buffer)
    {

    }

    public static void state_idle_exit(UnityEngine.Object buffer)
    {

    }


    /// <summary>
    /// First step: shows story text 0 in the response window and names step 2 as the next state.
    /// This method only sets m_nextState; it does not change state itself.
    /// </summary>
    public static void state_world_1_level_0_step_1_entry(UnityEngine.Object buffer)
    {
        string temp_Text = string.Empty;
        int temp_World = GameEngine.m_worldLevelSystem.m_currentWorld;
        int temp_Level = GameEngine.m_worldLevelSystem.m_currentLevel;
        int temp_StoryNumber = 0;
        // The story index rises by one for each text shown: 0 here, 1 to 3 in steps 2 to 4, 4 on
        // leaving step 4, 5 in step 7 and 6 in step 8.
        temp_Text = GameEngine.m_languageSystem.getTutorialStoryText(temp_World, temp_Level, temp_StoryNumber);

        GameEngine.m_tutorialSystem.showResponseWindow(temp_Text);
        // Only the target is stored here; whatever closes the response window decides when the
        // change happens.
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_2;

        //-----------------------------
        // Disable all menu buttons.
        GameEngine.m_menuGUISystem.disableAllButtons();

		// Both the flag and the button are changed; idle entry clears the flag again.
		GameEngine.m_bTutorialHideUndoButton = true;
        GameEngine.m_menuGUISystem.hideUndoButton();
        
        //-----------------------------
        // set narrator's emotion.

        float singlePixelToWorldScaleX = 1.75f;
        float singlePixelToWorldScaleY = 1.75f;

        // The narrator is placed at the screen centre in native coordinates, raised by 1.75 * 2 =
        // 3.5 units, then converted to world space. Its z is overwritten with -110, so the z that
        // toWorldPosition returns is thrown away.
        Vector3 narratorPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x, 
                                          (PixelPerfectCamera.nativeHalfResolution.y + singlePixelToWorldScaleY * 2.0f),
                                           0);
        narratorPos = PixelPerfectCamera.toWorldPosition(narratorPos);
        narratorPos = new Vector3(narratorPos.x, narratorPos.y, -110.0f);

        GameEngine.m_narratorSystem.showNarratorAt(narratorPos);
        GameEngine.m_narratorSystem.hideDialogSmall();

        // The mood lasts 5 * 60 = 300 and the action 8 with 12 loops; the top-position steps use 6
        // * 60 = 360 instead.
        GameEngine.m_narratorSystem.setActionDuration(8);
        GameEngine.m_narratorSystem.setMoodDuration(5 * 60);

        GameEngine.m_narratorSystem.setActionLoop(12);
        GameEngine.m_narratorSystem.setMoodType(NARRATOR_MOOD.POSITIVE);
        GameEngine.m_narratorSystem.setActionType(NARRATOR_ACTION.DANCE);
    }
    public static void state_world_1_level_0_step_1_exec(UnityEngine.Object buffer)
    {

    }

    public static void state_world_1_level_0_step_1_exit(UnityEngine.Object buffer)
    {

    }


    /// <summary>
    /// Second step: shows story 1, queues step 3 and then builds the tutorial layout on the map.
    /// </summary>
    public static void state_world_1_level_0_step_2_entry(UnityEngine.Object buffer)
    {
        string temp_Text = string.Empty;
        int temp_World = GameEngine.m_worldLevelSystem.m_currentWorld;
        int temp_Level = GameEngine.m_worldLevelSystem.m_currentLevel;
        int temp_StoryNumber = 1;
        temp_Text = GameEngine.m_languageSystem.getTutorialStoryText(temp_World, temp_Level, temp_StoryNumber);

        GameEngine.m_tutorialSystem.showResponseWindow(temp_Text);
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_3;



		//-----------------------------
        // Disable all menu buttons.
        GameEngine.m_menuGUISystem.disableAllButtons();

        GameEngine.m_bTutorialHideUndoButton = true;
        GameEngine.m_menuGUISystem.hideUndoButton();

        //-----------------------------
        // set narrator's emotion.

        float singlePixelToWorldScaleX = 1.75f;
        float singlePixelToWorldScaleY = 1.75f;

        Vector3 narratorPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x,
                                          (PixelPerfectCamera.nativeHalfResolution.y + singlePixelToWorldScaleY * 2.0f),
                                           0);
        narratorPos = PixelPerfectCamera.toWorldPosition(narratorPos);
        narratorPos = new Vector3(narratorPos.x, narratorPos.y, -110.0f);

        GameEngine.m_narratorSystem.showNarratorAt(narratorPos);
        GameEngine.m_narratorSystem.hideDialogSmall();

        GameEngine.m_narratorSystem.setActionDuration(8);
        GameEngine.m_narratorSystem.setMoodDuration(5 * 60);

        GameEngine.m_narratorSystem.setActionLoop(12);
        GameEngine.m_narratorSystem.setMoodType(NARRATOR_MOOD.POSITIVE);
        GameEngine.m_narratorSystem.setActionType(NARRATOR_ACTION.DANCE);

		//-----------------------------
        // set up level based on tutorial
        int world = 1;
        int level = 0;
        int tutorial = 0;

        CustomCreationDataObject tutorialData = BluePrintDatabaseSystem.getTutorialBluePrint(world, level, tutorial);
        CustomCreationDesignedSelectionSystem.buildCustomCreationFromBluePrint(tutorialData);

        // The map is refreshed only after the blueprint has been built, so the refresh sees the
        // built objects.
        GameEngine.m_designerSystem.updateMapDisplay();
	}
    public static void state_world_1_level_0_step_2_exec(UnityEngine.Object buffer)
    {

    }

    public static void state_world_1_level_0_step_2_exit(UnityEngine.Object buffer)
    {
    }



    /// <summary>
    /// Third step: shows story 2 as an instruction, points a tapping finger at
    /// Button_Simulation_Play and registers a wait for BTN_RUN_SIMULATION, with step 4 as the next
    /// state.
    /// </summary>
    public static void state_world_1_level_0_step_3_entry(UnityEngine.Object buffer)
    {
        string temp_Text = string.Empty;
        int temp_World = GameEngine.m_worldLevelSystem.m_currentWorld;
        int temp_Level = GameEngine.m_worldLevelSystem.m_currentLevel;
        int temp_StoryNumber = 2;
        temp_Text = GameEngine.m_languageSystem.getTutorialStoryText(temp_World, temp_Level, temp_StoryNumber);

        GameEngine.m_tutorialSystem.showInstructionWindow(temp_Text);
        // Any action or selection guide left from earlier is destroyed before the new action guide
        // is shown.
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI();

        // GameObject.Find returns null when no active object is named MenuGUI, and FindChild
        // returns null for a missing child; either case throws NullReferenceException on the
        // following member access.
        Transform menuGUITransform = GameObject.Find("MenuGUI").transform;

        Vector3 guidePos = menuGUITransform.FindChild("Button_Simulation_Play").transform.position;
        // The guide keeps the button's x and y, but its z is set to -100, the depth that every
        // action guide in this file uses.
        guidePos = new Vector3(guidePos.x, guidePos.y, -100.0f);
        GameEngine.m_tutorialSystem.showActionGuideAt(guidePos);
        GameEngine.m_tutorialSystem.changeActionGuideDisplay(GUIActionGuide.GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY);
        GameEngine.m_tutorialSystem.setActionAnimationType(TutorialSystem.ACTION_ANIMATION_TAP);
        GameEngine.m_tutorialSystem.setActionGuideDirection(GUIActionGuide.GUI_ACTION_GUIDE_DIRECTION_TOWARD_RIGHT);
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.TutorialInputEventType.BTN_RUN_SIMULATION, 0, 0, 0, 0, -1);

        // m_nextState is set after the wait is registered; the wait itself does not name a state.
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_4;


		//-----------------------------
        // Disable all menu buttons.
        GameEngine.m_menuGUISystem.disableAllButtons();
		// Enabling must follow disableAllButtons; in the reverse order the blanket disable would
		// switch these three off again. Only play, settings and exit stay usable.
		GameEngine.m_menuGUISystem.enableButton("Button_Simulation_Play");
		GameEngine.m_menuGUISystem.enableButton("Button_Setting");
		GameEngine.m_menuGUISystem.enableButton("Button_Exit");
        
        //-----------------------------
        // set narrator's emotion.

		float singlePixelToWorldScaleX = 1.75f;
        float singlePixelToWorldScaleY = 1.75f;
        float buttonSize = 8.5f;

		// Top position: x = half width - 8.5 * 0.5 - 1.75 * 0.5 = half width - 5.125, and y = full
		// height - 0.875, just below the top edge. Step 4 exit, step 7 and step 8 reuse this spot.
		Vector3 narratorPos = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - buttonSize * 0.5f - singlePixelToWorldScaleX * 0.5f), 
                                          (PixelPerfectCamera.nativeResolution.y - singlePixelToWorldScaleY * 0.5f),
                                           0);
		narratorPos = PixelPerfectCamera.toWorldPosition(narratorPos);
        narratorPos = new Vector3(narratorPos.x, narratorPos.y, -110.0f);

        GameEngine.m_narratorSystem.showNarratorAt(narratorPos);
        GameEngine.m_narratorSystem.hideDialogSmall();

        GameEngine.m_narratorSystem.setActionDuration(6);
        GameEngine.m_narratorSystem.setActionLoop(12);
        GameEngine.m_narratorSystem.setMoodDuration(6 * 60);

        GameEngine.m_narratorSystem.setMoodType(NARRATOR_MOOD.CONFUSING);
        GameEngine.m_narratorSystem.setActionType(NARRATOR_ACTION.DANCE);
    }
    public static void state_world_1_level_0_step_3_exec(UnityEngine.Object buffer)
    {

    }

    /// <summary>
    /// Removes the tap guide and the instruction window shown on entry; the selection guide was
    /// already destroyed during entry.
    /// </summary>
    public static void state_world_1_level_0_step_3_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptInstruction.destroyGUI();
    }


    /// <summary>
    /// Fourth step: shows story 3 in the response window, queues step 5 and hides the sim pause
    /// button, which step 5 entry shows again.
    /// </summary>
    public static void state_world_1_level_0_step_4_entry(UnityEngine.Object buffer)
    {
        string temp_Text = string.Empty;
        int temp_World = GameEngine.m_worldLevelSystem.m_currentWorld;
        int temp_Level = GameEngine.m_worldLevelSystem.m_currentLevel;
        int temp_StoryNumber = 3;
        temp_Text = GameEngine.m_languageSystem.getTutorialStoryText(temp_World, temp_Level, temp_StoryNumber);

        GameEngine.m_tutorialSystem.showResponseWindow(temp_Text);
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_5;

        GameEngine.m_menuGUISystem.hideSimPauseButton();

        //-----------------------------
        // set narrator's emotion.

        float singlePixelToWorldScaleX = 1.75f;
        float singlePixelToWorldScaleY = 1.75f;

        Vector3 narratorPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x,
                                          (PixelPerfectCamera.nativeHalfResolution.y + singlePixelToWorldScaleY * 2.0f),
                                           0);
        narratorPos = PixelPerfectCamera.toWorldPosition(narratorPos);
        narratorPos = new Vector3(narratorPos.x, narratorPos.y, -110.0f);

        GameEngine.m_narratorSystem.showNarratorAt(narratorPos);
        GameEngine.m_narratorSystem.hideDialogSmall();

        GameEngine.m_narratorSystem.setActionDuration(4);
        GameEngine.m_narratorSystem.setMoodDuration(5 * 60);

        // 4 * 8 = 32 loops of a 4-long action, against 12 loops of 8 in steps 1 and 2.
        GameEngine.m_narratorSystem.setActionLoop(4 * 8);
        GameEngine.m_narratorSystem.setMoodType(NARRATOR_MOOD.CONFUSING);
        GameEngine.m_narratorSystem.setActionType(NARRATOR_ACTION.DANCE);

        // Cleared here and set again only in step 8 entry, so the flag is false throughout the
        // automated steps 5 to 7.
        GameEngine.m_bAllowControllerTrigger = false;
    }
    public static void state_world_1_level_0_step_4_exec(UnityEngine.Object buffer)
    {

    }

    public static void state_world_1_level_0_step_4_exit(UnityEngine.Object buffer)
    {
        // The response window goes first, and story 4 then moves into the narrator's small dialog
        // at the top position. Step 5 entry does not hide that dialog, so the text stays while
        // step 5 runs.
        GameEngine.m_tutorialSystem.m_promptResponse.destroyGUI();

        string temp_Text = string.Empty;
        int temp_World = GameEngine.m_worldLevelSystem.m_currentWorld;
        int temp_Level = GameEngine.m_worldLevelSystem.m_currentLevel;
        int temp_StoryNumber = 4;
        temp_Text = GameEngine.m_languageSystem.getTutorialStoryText(temp_World, temp_Level, temp_StoryNumber);

        float singlePixelToWorldScaleX = 1.75f;
        float singlePixelToWorldScaleY = 1.75f;
        float buttonSize = 8.5f;

        Vector3 narratorPos = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - buttonSize * 0.5f - singlePixelToWorldScaleX * 0.5f),
                                          (PixelPerfectCamera.nativeResolution.y - singlePixelToWorldScaleY * 0.5f),
                                           0);
        narratorPos = PixelPerfectCamera.toWorldPosition(narratorPos);
        narratorPos = new Vector3(narratorPos.x, narratorPos.y, -110.0f);

        GameEngine.m_narratorSystem.showNarratorAt(narratorPos);
        GameEngine.m_narratorSystem.showDialogSmall(temp_Text);

        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setActionLoop(8);
        GameEngine.m_narratorSystem.setMoodDuration(6 * 60);

        GameEngine.m_narratorSystem.setMoodType(NARRATOR_MOOD.CONFUSING);
        GameEngine.m_narratorSystem.setActionType(NARRATOR_ACTION.DANCE);
    }




    /// <summary>
    /// Fifth step: shows no text, queues step 6, restores the pause button and sets a one-tick
    /// timer so that the first exec call does the guide setup once.
    /// </summary>
    public static void state_world_1_level_0_step_5_entry(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_6;

        GameEngine.m_menuGUISystem.showSimPauseButton();

        // With a timer of 1, the first exec call decrements it to 0 and runs the setup block;
        // later ticks skip that block. Steps 6 and 7 return here through this entry, which resets
        // the timer, so the setup runs again on each return.
        GameEngine.m_tutorialSystem.m_transitionDuration = 1;
        GameEngine.m_tutorialSystem.m_transitionTimer = GameEngine.m_tutorialSystem.m_transitionDuration;
    }
    /// <summary>
    /// On each tick, steers the kitty toward the first object in the current world's
    /// m_currentObjects by firing controller events. Once the squared distance is 2 or less, it
    /// changes to m_nextState, which is step 6.
    /// </summary>
    public static void state_world_1_level_0_step_5_exec(UnityEngine.Object buffer)
    {
        if (GameEngine.m_tutorialSystem.m_transitionTimer > 0)
        {
            GameEngine.m_tutorialSystem.m_transitionTimer--;

            if (GameEngine.m_tutorialSystem.m_transitionTimer <= 0)
            {
                //---------------------------------
                // Deactivate this action guide and selection guide.
                Vector3 outsidePos = Vector3.left * 10000;
                outsidePos = new Vector3(outsidePos.x, outsidePos.y, -100.0f);
                GameEngine.m_tutorialSystem.showActionGuideAt(outsidePos);
                GameEngine.m_tutorialSystem.changeActionGuideDisplay(GUIActionGuide.GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY);
                GameEngine.m_tutorialSystem.setActionAnimationType(TutorialSystem.ACTION_ANIMATION_TAP);
                GameEngine.m_tutorialSystem.setActionGuideDirection(4);
                GameEngine.m_tutorialSystem.m_animation_action_timer = 0;

                outsidePos = Vector3.left * 10000;
                outsidePos = new Vector3(outsidePos.x, outsidePos.y, -15.0f);
                GameEngine.m_tutorialSystem.showSelectionGuideAt(outsidePos);
                GameEngine.m_tutorialSystem.m_animation_selection_timer = 0;

                //---------------------------------
                // Set controller directional buttons.

                Transform controllerGUITransform = GameObject.Find("ControllerGUI").transform;

                Vector3 guidePos = controllerGUITransform.FindChild("ControllerPanel").FindChild("ControllerBtn0").transform.position;
                guidePos = new Vector3(guidePos.x, guidePos.y, -100.0f);

                // Stores ControllerBtn0's position, at z -100, as the prompt position for both
                // guides.
                GameEngine.m_tutorialSystem.m_prompt_action_position = guidePos;
                GameEngine.m_tutorialSystem.m_prompt_selection_position = guidePos;
            }
        }

        // The steering below runs on every tick, including the tick that did the guide setup.
        GameObject kitty = null;
        GameObject containerObject = null;

        Vector3 distance = Vector3.zero;
        Vector3 velocity = Vector3.zero;

        // The kitty is the first designed object of type PLAYER_KITTY_1. If there is none, or no
        // current object exists, the tick does nothing and the state keeps waiting.
        for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++)
        {
            if (GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType == START_POSSESS_TYPES.PLAYER_KITTY_1)
            {
                kitty = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
                break;
            }
        }

        if (kitty == null)
        {
            return;
        }

        int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
        // m_worldLevels is indexed directly by m_currentWorld, so the world number must be a valid
        // index into that collection.
        List<PhysicsObject> containerObjects = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects;
        if (containerObjects.Count > 0)
        {
            containerObject = containerObjects[0].gameObject;
        }

        if (containerObject == null)
        {
            return;
        }

        distance = containerObject.transform.position - kitty.transform.position;
        // The velocity is read from the Rigidbody on the kitty's root transform, not on the kitty
        // object itself.
        velocity = kitty.transform.root.GetComponent<Rigidbody>().velocity;

        // Speed rule on squared distance d and squared speed v. Far (d > 40): 0 if v > 15, else 1.
        // Middle (15 < d <= 40): -1 if v > 15, 0 if v > 7, else 1. Near (d <= 15): -1 if v > 7,
        // else 1. For example, d = 20 and v = 10 give 0, so no event fires on that tick.
        float horizontalAccelerate = 0;

        if (distance.sqrMagnitude > 40)
        {
            if (velocity.sqrMagnitude > 15)
            {
                horizontalAccelerate = 0;
            }
            else if (velocity.sqrMagnitude > 7)
            {
                horizontalAccelerate = 1;
            }
            else
            {
                horizontalAccelerate = 1;
            }
        }
        else if (distance.sqrMagnitude > 15)
        {
            if (velocity.sqrMagnitude > 15)
            {
                horizontalAccelerate = -1;
            }
            else if (velocity.sqrMagnitude > 7)
            {
                horizontalAccelerate = 0;
            }
            else
            {
                horizontalAccelerate = 1;
            }
        }
        else
        {
            if (velocity.sqrMagnitude > 15)
            {
                horizontalAccelerate = -1;
            }
            else if (velocity.sqrMagnitude > 7)
            {
                horizontalAccelerate = -1;
            }
            else
            {
                horizontalAccelerate = 1;
            }
        }

        // A squared distance of 2 or less, about 1.41 units, counts as arrived.
        if (distance.sqrMagnitude > 2f)
        {
            string guideControl = string.Empty;

            // The side test is distance.x > 1, so a target up to 1 unit toward +x is treated like
            // one on the -x side. A value of +1 picks the button matching the target's side (Btn0
            // for +x, Btn2 otherwise), and -1 picks the other one.
            if (distance.x > 1)
            {
                if (horizontalAccelerate > 0)
                {
                    guideControl = "ControllerBtn0";
                }
                else if (horizontalAccelerate < 0)
                {
                    guideControl = "ControllerBtn2";
                }
            }
            else
            {
                if (horizontalAccelerate > 0)
                {
                    guideControl = "ControllerBtn2";
                }
                else if (horizontalAccelerate < 0)
                {
                    guideControl = "ControllerBtn0";
                }
            }
            // A value of 0 leaves guideControl empty, and no event fires.
            if (horizontalAccelerate != 0)
            {
                GameEngine.m_controllerSystem.triggerControlEvent(guideControl);
            }
        }
        else
        {
            // Arrival changes to m_nextState, which this state's entry set to step 6.
            GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateMachine.m_nextState, null);
            return;
        }
    }

    public static void state_world_1_level_0_step_5_exit(UnityEngine.Object buffer)
    {

    }



    /// <summary>
    /// Sixth step: after a 60-tick delay, presses ControllerBtn4 until the kitty's grabber connects
    /// to the first current object. Both guides are shown on that button.
    /// </summary>
    public static void state_world_1_level_0_step_6_entry(UnityEngine.Object buffer)
    {
        // The delay lasts 60 exec calls before any grab check runs.
        GameEngine.m_tutorialSystem.m_transitionDuration = 60;
        GameEngine.m_tutorialSystem.m_transitionTimer = GameEngine.m_tutorialSystem.m_transitionDuration;

        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_7;

        //---------------------------------
        // Set guide for action
        //
        Transform controllerGUITransform = GameObject.Find("ControllerGUI").transform;

        Vector3 guidePos = controllerGUITransform.FindChild("ControllerPanel").FindChild("ControllerBtn4").transform.position;
        guidePos = new Vector3(guidePos.x, guidePos.y, -100.0f);
        GameEngine.m_tutorialSystem.showActionGuideAt(guidePos);
        GameEngine.m_tutorialSystem.changeActionGuideDisplay(GUIActionGuide.GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY);
        GameEngine.m_tutorialSystem.setActionAnimationType(TutorialSystem.ACTION_ANIMATION_TAP);
        GameEngine.m_tutorialSystem.setActionGuideDirection(4);
        GameEngine.m_tutorialSystem.m_animation_action_timer = 0;

        //---------------------------------
        // Set guide for selection
        //
        Transform controllerGUITransform2 = GameObject.Find("ControllerGUI").transform;

        Vector3 guidePos2 = controllerGUITransform2.FindChild("ControllerPanel").FindChild("ControllerBtn4").transform.position;
        guidePos2 = new Vector3(guidePos2.x, guidePos2.y, -15.0f);

        GameEngine.m_tutorialSystem.showSelectionGuideAt(guidePos2);
        GameEngine.m_tutorialSystem.m_animation_selection_timer = 0;
    }
    /// <summary>
    /// After the countdown, each tick reads the grabber link and the gripper state. Connected with
    /// the activate animation done leads to step 7. Connected but not in the activate state goes
    /// back to step 5. Not connected with activate done fires Btn5 and goes back to step 5.
    /// Otherwise Btn4 fires.
    /// </summary>
    public static void state_world_1_level_0_step_6_exec(UnityEngine.Object buffer)
    {
        if (GameEngine.m_tutorialSystem.m_transitionTimer > 0)
        {
            GameEngine.m_tutorialSystem.m_transitionTimer--;
        }
        else
        {
            GameObject kitty = null;
            GameObject containerObject = null;

            Vector3 distance = Vector3.zero;

            for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++)
            {
                if (GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType == START_POSSESS_TYPES.PLAYER_KITTY_1)
                {
                    kitty = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
                    break;
                }
            }

            int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
            // The object checked is always index 0 of m_currentObjects, the same one that step 5
            // steered toward.
            List<PhysicsObject> containerObjects = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects;
            if (containerObjects.Count > 0)
            {
                containerObject = containerObjects[0].gameObject;
            }

            if (containerObject == null)
            {
                return;
            }

            // The question is whether the grabber connects to this particular object, not to any
            // object.
            bool iContactObject = kitty.GetComponent<PhysicsGrabberManual>().m_grabber.checkGrabberConnected(containerObject);
            
            if (iContactObject == true)
            {
                PhysicsGripperManual kittyGripper = kitty.GetComponent<PhysicsGripperManual>();
                if (kittyGripper.m_stateMachine.m_currentState == kittyGripper.m_stateActivate)
                {
                    // normalizedTime on animator layer 0 has whole plays in its integer part, so a
                    // value of 1 or more means the current clip has played through at least once.
                    float currentNormalizedTime = kittyGripper.m_animator.GetCurrentAnimatorStateInfo(0).normalizedTime;

                    if (currentNormalizedTime >= 1.0f)
                    {
                        GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateMachine.m_nextState, null);
                        return;
                    }
                }
                else
                {
                    GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_5, null);
                }
            }
            else
            {
                PhysicsGripperManual kittyGripper = kitty.GetComponent<PhysicsGripperManual>();
                if (kittyGripper.m_stateMachine.m_currentState == kittyGripper.m_stateActivate)
                {
                    float currentNormalizedTime = kittyGripper.m_animator.GetCurrentAnimatorStateInfo(0).normalizedTime;

                    if (currentNormalizedTime >= 1.0f)
                    {
                        // On a missed grab, Btn5 fires before the return to step 5, which then
                        // approaches the object again.
                        GameEngine.m_controllerSystem.triggerControlEvent("ControllerBtn5");
                        GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_5, null);
                        return;
                    }
                }
                else
                {
                    // Btn4 fires on every tick while the gripper is outside its activate state.
                    GameEngine.m_controllerSystem.triggerControlEvent("ControllerBtn4");
                    return;
                }
            }
        }
    }
	
    public static void state_world_1_level_0_step_6_exit(UnityEngine.Object buffer)
    {
    }

    /// <summary>
    /// Seventh step: shows story 5 in the small dialog, queues step 8, zeroes the guide animation
    /// timers and sets a 10-tick hold at the rescue point.
    /// </summary>
    public static void state_world_1_level_0_step_7_entry(UnityEngine.Object buffer)
    {
        string temp_Text = string.Empty;
        int temp_World = GameEngine.m_worldLevelSystem.m_currentWorld;
        int temp_Level = GameEngine.m_worldLevelSystem.m_currentLevel;
        int temp_StoryNumber = 5;
        temp_Text = GameEngine.m_languageSystem.getTutorialStoryText(temp_World, temp_Level, temp_StoryNumber);

        float singlePixelToWorldScaleX = 1.75f;
        float singlePixelToWorldScaleY = 1.75f;
        float buttonSize = 8.5f;

        Vector3 narratorPos = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - buttonSize * 0.5f - singlePixelToWorldScaleX * 0.5f),
                                          (PixelPerfectCamera.nativeResolution.y - singlePixelToWorldScaleY * 0.5f),
                                           0);
        narratorPos = PixelPerfectCamera.toWorldPosition(narratorPos);
        narratorPos = new Vector3(narratorPos.x, narratorPos.y, -110.0f);

        GameEngine.m_narratorSystem.showNarratorAt(narratorPos);
        GameEngine.m_narratorSystem.showDialogSmall(temp_Text);

        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setActionLoop(8);
        GameEngine.m_narratorSystem.setMoodDuration(6 * 60);

        GameEngine.m_narratorSystem.setMoodType(NARRATOR_MOOD.CONFUSING);
        GameEngine.m_narratorSystem.setActionType(NARRATOR_ACTION.DANCE);

        // Step 8 is the exit once objects run out; returns to steps 5 and 6 name those states
        // directly instead of using m_nextState.
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_8;
        GameEngine.m_tutorialSystem.m_animation_action_timer = 0;
        GameEngine.m_tutorialSystem.m_animation_selection_timer = 0;

        GameEngine.m_tutorialSystem.m_transitionDuration = 10;
        GameEngine.m_tutorialSystem.m_transitionTimer = GameEngine.m_tutorialSystem.m_transitionDuration;
    }

    /// <summary>
    /// On each tick, carries the grabbed object toward the first rescue point. Once one object or
    /// none is left, it fires Btn5 and moves to step 8.
    /// </summary>
    public static void state_world_1_level_0_step_7_exec(UnityEngine.Object buffer)
    {
        int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
        int containerObjectCount = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects.Count;

        // The count check comes first, so a finished level leaves this step even when no kitty or
        // rescue point can be found.
        if (containerObjectCount <= 1)
        {
            GameEngine.m_controllerSystem.triggerControlEvent("ControllerBtn5");
            GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateMachine.m_nextState, null);
            return;
        }

        GameObject kitty = null;
        GameObject rescueObject = null;

        Vector3 distance = Vector3.zero;

        for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++)
        {
            if (GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType == START_POSSESS_TYPES.PLAYER_KITTY_1)
            {
                kitty = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
                break;
            }
        }

        if (kitty == null)
        {
            return;
        }

        // The target is index 0 of m_currentRescuePointObjects; if that list is empty the tick
        // does nothing.
        List<PhysicsObject> rescueObjects = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentRescuePointObjects;
        if (rescueObjects.Count > 0)
        {
            rescueObject = rescueObjects[0].gameObject;
        }

        if (rescueObject == null)
        {
            return;
        }

        // Unlike step 5 there is no speed rule: the button toward the target fires on every tick
        // until the squared distance is 2 or less.
        distance = rescueObject.transform.position - kitty.transform.position;

        if (distance.sqrMagnitude > 2f)
        {
            string guideControl = string.Empty;

            // This uses the same side rule as step 5: Btn0 when the rescue point lies more than 1
            // unit toward +x, Btn2 otherwise.
            if (distance.x > 1)
            {
                guideControl = "ControllerBtn0";
            }
            else
            {
                guideControl = "ControllerBtn2";
            }

            GameEngine.m_controllerSystem.triggerControlEvent(guideControl);

            Transform controllerGUITransform = GameObject.Find("ControllerGUI").transform;

            // Both prompt positions follow the button that was just fired, at z -100.
            Vector3 guidePos = controllerGUITransform.FindChild("ControllerPanel").FindChild(guideControl).transform.position;
            guidePos = new Vector3(guidePos.x, guidePos.y, -100.0f);

            GameEngine.m_tutorialSystem.m_prompt_action_position = guidePos;
            GameEngine.m_tutorialSystem.m_prompt_selection_position = guidePos;
        }
        else
        {
            // In range, the timer counts down from 10. On the tenth in-range tick it reaches 0,
            // and the branch below runs on that same tick. The timer is not reset when the kitty
            // drifts out of range, so in-range ticks add up.
            if (GameEngine.m_tutorialSystem.m_transitionTimer > 0)
            {
                GameEngine.m_tutorialSystem.m_transitionTimer--;
            }

            if (GameEngine.m_tutorialSystem.m_transitionTimer == 0)
            {
                // With more than one object still listed, Btn5 fires and the cycle restarts at
                // step 5 for the next object.
                if (containerObjectCount > 1)
                {
                    GameEngine.m_controllerSystem.triggerControlEvent("ControllerBtn5");
                    GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_5, null);
                    return;
                }

                List<GameObject> beingGrabbedObject = kitty.GetComponent<PhysicsGrabberManual>().m_grabber.m_grabbingObjects;
                GameObject objectBeingGrabbed = null;

                if (beingGrabbedObject.Count == 0)
                {
                    GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_6, null);
                    return;
                }

                int physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(beingGrabbedObject[0].GetComponent<PhysicsObject>().m_primaryType);
                if (physicsType == PHYSICS_OBJECT.ANIMATING)
                {
                    objectBeingGrabbed = beingGrabbedObject[0].gameObject;
                }

                if (objectBeingGrabbed == null)
                {
                    GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateWorld_1_Level_0_step_6, null);
                    return;
                }
            }

            // Btn4 keeps firing on each in-range tick until the timer runs out.
            GameEngine.m_controllerSystem.triggerControlEvent("ControllerBtn4");
        }
    }

    /// <summary>
    /// Leaving this step removes both guides that step 6 placed on the controller button.
    /// </summary>
    public static void state_world_1_level_0_step_7_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI();

    }



    /// <summary>
    /// Final step: shows story 6 in the small dialog, queues idle and turns controller triggering
    /// back on.
    /// </summary>
    public static void state_world_1_level_0_step_8_entry(UnityEngine.Object buffer)
    {
        string temp_Text = string.Empty;
        int temp_World = GameEngine.m_worldLevelSystem.m_currentWorld;
        int temp_Level = GameEngine.m_worldLevelSystem.m_currentLevel;
        int temp_StoryNumber = 6;
        temp_Text = GameEngine.m_languageSystem.getTutorialStoryText(temp_World, temp_Level, temp_StoryNumber);

        float singlePixelToWorldScaleX = 1.75f;
        float singlePixelToWorldScaleY = 1.75f;
        float buttonSize = 8.5f;

        Vector3 narratorPos = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - buttonSize * 0.5f - singlePixelToWorldScaleX * 0.5f),
                                          (PixelPerfectCamera.nativeResolution.y - singlePixelToWorldScaleY * 0.5f),
                                           0);
        narratorPos = PixelPerfectCamera.toWorldPosition(narratorPos);
        narratorPos = new Vector3(narratorPos.x, narratorPos.y, -110.0f);

        GameEngine.m_narratorSystem.showNarratorAt(narratorPos);
        GameEngine.m_narratorSystem.showDialogSmall(temp_Text);

        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setActionLoop(8);
        GameEngine.m_narratorSystem.setMoodDuration(6 * 60);

        GameEngine.m_narratorSystem.setMoodType(NARRATOR_MOOD.CONFUSING);
        GameEngine.m_narratorSystem.setActionType(NARRATOR_ACTION.DANCE);

        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateIdle;

        // This restores the flag that step 4 entry cleared.
        GameEngine.m_bAllowControllerTrigger = true;

        GameEngine.m_tutorialSystem.m_transitionDuration = 60;
        // The timer is -1, which fails both the > 0 and == 0 tests used by the exec methods above,
        // while m_transitionDuration holds 60.
        GameEngine.m_tutorialSystem.m_transitionTimer = -1;
    }
}
