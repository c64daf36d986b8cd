/*
 * Plays scripted demonstrations of designer parts as static entry/exec/exit handlers, which the
 * state machine held in GameEngine.m_demoSystem invokes. A demo entry resets the shared
 * m_transitionTimer, loads the level for m_demoItemType and shows the controller guide. Its exec
 * adds one to the timer per call and uses ranges of that count to fire controller events such as
 * "ControllerBtn0" and to change the guide prompt. Some demos find a designed part and the current
 * world's first object, steer the part with AIControllerCentralSystem, and push the timer ahead
 * when a move or grab succeeds. Demos leave through the pre-interaction state, which clears the
 * level and moves on to the interaction state that hands control back with the narrator showing.
 */
using UnityEngine;
using System;

/// <summary>
/// Keeps no fields of its own. Every handler is static and reads or writes state on GameEngine's
/// systems, so all data passed between entry and exec, above all m_transitionTimer, lives in
/// m_demoSystem.
/// </summary>
public class DemoStateMachine
{
	/// <summary>
	/// Entering idle removes the demo GUI. Idle exec and exit do nothing, so the machine stays idle
	/// until other code requests another state.
	/// </summary>
	public static void state_idle_entry(UnityEngine.Object buffer) {	
		GameEngine.m_demoSystem.destroyGUI();
	}
	public static void state_idle_exec(UnityEngine.Object buffer) {

	}
	public static void state_idle_exit(UnityEngine.Object buffer) {
	}


	//demo interaction
	public static void state_demo_pre_interaction_entry (UnityEngine.Object buffer)
	{
		// Destroys the parts built for the demo that just ended, then unloads its level. The
		// interaction entry that follows therefore starts with no designed objects and no loaded
		// level before runDemoForInteraction runs.
		GameEngine.m_designerSystem.DestroyAllDesignedObjects ();

		GameEngine.m_worldLevelSystem.unloadLevel(); 
	}

	public static void state_demo_pre_interaction_exec (UnityEngine.Object buffer)
	{
		// Switches on the first exec call after entry, so this state lasts one exec. Its teardown
		// always completes before interaction entry runs.
		GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoInteraction, null);
	}

	public static void state_demo_pre_interaction_exit (UnityEngine.Object buffer)
	{
	}

	public static void state_demo_interaction_entry (UnityEngine.Object buffer)
	{
		// Sets up the player's session and shows the controller panel. The steps below add the
		// reset button, remove the guide prompt and place the narrator.
		GameEngine.m_demoSystem.runDemoForInteraction();

		GameEngine.m_controllerGUISystem.showControllerPanelGUI();
		// Only this handler sets the GameEngine flag for allowing controller triggers. Demo states
		// fire triggers themselves through m_controllerSystem.triggerControlEvent.
		GameEngine.m_bAllowControllerTrigger = true;

		GameEngine.m_demoSystem.showGUIResetButton (); 
    	
    	// Removes the controller guide prompt that each demo entry opened with
    	// showControllerGuideAt. It would otherwise stay over the interactive session.
    	GameEngine.m_tutorialSystem.m_promptControllerGuide.destroyGUI();

    	//display narrator
    	float buttonSize = 1.75f;			
		float offsetIconY = 1.75f;
		
    	// Position is in native-resolution units measured from the bottom left. With the values
    	// above, x = 1.75 * 2.25 = 3.9375 and y = nativeResolution.y - 1.75 * 0.51 =
    	// nativeResolution.y - 0.8925, which is near the top edge. z is -5.
    	Vector3 bubblePosition = new Vector3 (buttonSize * 2.25f, PixelPerfectCamera.nativeResolution.y - (offsetIconY * 0.51f), -5f);	
		
		// Converts from native-resolution coordinates to world space, because showNarratorAt takes
		// a world position.
		bubblePosition = PixelPerfectCamera.toWorldPosition(bubblePosition);
	    GameEngine.m_narratorSystem.showNarratorAt(bubblePosition);
	    // Hides the big dialog so that only the small bubble set below is shown.
	    GameEngine.m_narratorSystem.hideDialogBig();

		// Fixed timing and type values for the narrator's action and mood. Their units and meaning
		// are defined by the narrator system.
		GameEngine.m_narratorSystem.setActionDuration(5);
		GameEngine.m_narratorSystem.setMoodDuration(90000);

		GameEngine.m_narratorSystem.setActionLoop(600);
		GameEngine.m_narratorSystem.setMoodType(600);
		GameEngine.m_narratorSystem.setActionType(2);

		// Takes the bubble text from m_languageSystem instead of a literal, then shows it in the
		// small dialog.
		string val = GameEngine.m_languageSystem.getTryDemoText();
		GameEngine.m_narratorSystem.showDialogSmall (val);
		GameEngine.m_demoSystem.hideGUIBackground();

	}

	/// <summary>
	/// Does nothing, so the machine stays in the interaction state until other code requests a
	/// change.
	/// </summary>
	public static void state_demo_interaction_exec (UnityEngine.Object buffer)
	{
	}

	public static void state_demo_interaction_exit (UnityEngine.Object buffer)
	{
	}

	//wheel
	public static void state_demo_wheel_entry (UnityEngine.Object buffer)
	{
		// Every demo entry sets the timer to zero, because its exec compares the timer against
		// fixed tick ranges that count from that start.
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		// Loads the level chosen by m_demoItemType. The pre-interaction state later unloads it.
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		// Sets the prompt's first picture. Exec changes it later as the scripted presses advance.
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
	}

	public static void state_demo_wheel_exec (UnityEngine.Object buffer)
	{
		// Counts exec calls since entry. The first call sees 1, so "< 100" covers calls 1 to 99.
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Timeline: ticks 1-99 wait; 100-249 fire ControllerBtn0 each tick; 250-349 pause; 350-499
		// fire ControllerBtn2 and switch the prompt; on tick 500 hand over to pre-interaction.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 250) {
			// The event fires on every tick of the range, not once, so the simulated button acts
			// as if held down.
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn0");
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 350) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 500) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);
		} else {
			// Reached on the 500th call. Pre-interaction then clears the level and parts of this
			// demo.
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
		}
	}

	public static void state_demo_wheel_exit (UnityEngine.Object buffer)
	{
	}

	//super wheel
	public static void state_demo_super_wheel_entry (UnityEngine.Object buffer)
	{
		// Same setup as the wheel demo: reset the timer and duration, load the level for
		// m_demoItemType, open the guide and set its first prompt.
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
	}

	public static void state_demo_super_wheel_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Same timeline as the wheel demo: wait to tick 99, ControllerBtn0 for 100-249, pause for
		// 250-349, ControllerBtn2 for 350-499, leave at 500.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 250) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn0");
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 350) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 500) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);
		} else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
		}
	}

	public static void state_demo_super_wheel_exit (UnityEngine.Object buffer)
	{
	}

	//thruster
	public static void state_demo_thruster_entry (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		// Starts with a different prompt from the wheel demos, matching the single button this
		// demo holds.
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
	}

	public static void state_demo_thruster_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Timeline: ticks 1-99 wait; 100-399 hold ControllerBtn4; tick 400 hands over to
		// pre-interaction.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 400) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");

		} else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
		}
	}

	public static void state_demo_thruster_exit (UnityEngine.Object buffer)
	{
	}

	//air propeller
	public static void state_demo_airpropeller_entry (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		// Sets the prompt to 0 at first. Exec switches between two prompt values while buttons are
		// held.
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(0);
	}

	public static void state_demo_airpropeller_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Timeline: ticks 1-99 wait; 100-399 hold ControllerBtn3 and ControllerBtn7 together;
		// 400-599 hold ControllerBtn1 and ControllerBtn5; tick 600 leaves.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 400) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn3");
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn7");

			int MAGIC_controller_blink_duration = 30;
			// Integer division cuts the timer into 30-tick blocks, and blinkPhase says whether the
			// block is even or odd. Timer 130 gives 130 / 30 = 4, even, so 5002 is shown. Timer
			// 160 gives 5, odd, so 5006 is shown. The prompt switches every 30 ticks.
			int blinkCount = GameEngine.m_demoSystem.m_transitionTimer / MAGIC_controller_blink_duration;
			int blinkPhase = blinkCount % 2;
			if (blinkPhase == 0)
			{
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5002);	
			}else
			{
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5006);	
			}
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 600) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn1");
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn5");

			int MAGIC_controller_blink_duration = 30;
			// Same 30-tick switching for the second pair of buttons. Timer 420 gives 420 / 30 =
			// 14, even, so 5003 is shown. Timer 450 gives 15, odd, so 5005 is shown.
			int blinkCount = GameEngine.m_demoSystem.m_transitionTimer / MAGIC_controller_blink_duration;
			int blinkPhase = blinkCount % 2;
			if (blinkPhase == 0)
			{
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5003);	
			}else
			{
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5005);	
			}
		} else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
		}
	}

	public static void state_demo_airpropeller_exit (UnityEngine.Object buffer)
	{
	}

	//gripper manual
	public static void state_demo_gripper_manual_entry (UnityEngine.Object buffer)	
	{
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		// Loads the demo level. Exec then looks for the part and the target in it on every call.
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(0);
	}

	public static void state_demo_gripper_manual_exec (UnityEngine.Object buffer)	
	{
		GameEngine.m_demoSystem.m_transitionTimer++;
		
		// Tuning values passed to MoveHorizontalToDestination. They are rebuilt on each call and
		// read only in this handler.
		int PRIMARYTYPE_GRIPPER_MANUAL = DesignerSystem.OBJECT_GRIPPER_MANUAL;
		float MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER = 30;
		float MAGIC_AIMOVEMENT_SPEED_VERTICAL_GRIPPER = 10;
		float MAGIC_AIMOVEMENT_ACCELLERATION_HORIZONTAL_GRIPPER = 2;
		float MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_GRIPPER = 30;
		float MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_GRIPPER = 8;
		
		GameObject partObject = null;
		
		GameObject targetObject = null;
		Vector3 targetPosition = Vector3.zero;
		bool bGrabbed = false;
     
		// Takes the first designed object whose m_primaryType matches. Later matches are ignored
		// because of the break.
		for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++) 
		{
			if (GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType == PRIMARYTYPE_GRIPPER_MANUAL) 
			{
				partObject = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
				break;
			}
		}
		 
		// With no matching part the demo cannot run, so it goes straight to pre-interaction. This
		// check repeats every tick, so a part removed partway through also ends the demo.
		if (partObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}

		int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		 
		// The target is always element 0 of the current world's m_currentObjects. An empty list
		// leaves targetObject null, and the demo ends below.
		if (GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects.Count > 0) 
		{
			targetObject = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects[0].gameObject; 
		}

		if (targetObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}

		// Read every tick, so the approach follows the target if it moves.
		targetPosition = targetObject.transform.position;
		
		// Timeline: ticks 1-99 show prompt 5001; 100-499 steer toward the target and try to grab;
		// on tick 500 hand over to the gripper sub state whether or not a grab happened.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) 
		{
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 500) 
		{
			float isNearCriteria = 7;
			// Changes the prompt by distance only. Within 7 units of the target the prompt is
			// 5004, and 5001 otherwise. This has no effect on movement.
			if(AIControllerCentralSystem.isNear(partObject, targetPosition, isNearCriteria)){
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
			}else{
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
			}

			// Steers the part using the two button names given. Only when this call returns true
			// is GrabObject tried, and only a true grab leaves early. Otherwise the same approach
			// repeats on the next tick.
			if(AIControllerCentralSystem.MoveHorizontalToDestination(partObject, targetPosition,
			                                                         MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_SPEED_VERTICAL_GRIPPER, 
			                                                         MAGIC_AIMOVEMENT_ACCELLERATION_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_GRIPPER,
			                                                         "ControllerBtn3",
			                                                         "ControllerBtn0"))
			{
				if(AIControllerCentralSystem.GrabObject(partObject, targetObject,
				                                        "ControllerBtn4"))
				{
					GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemo_GripperManual_Sub, null);
				}
			}
		}else{
			// Time limit for the approach. The sub state continues with the level and parts as
			// they are, because its entry does not reload the level.
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemo_GripperManual_Sub, null);
		}


	}

	public static void state_demo_gripper_manual_exit (UnityEngine.Object buffer)
	{
	}

	public static void state_demo_gripper_manual_sub_entry (UnityEngine.Object buffer)
	{

		// Resets the timer without loading a level. The parts and target from the gripper demo
		// stay in place for the scripted steps.
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
	}

	public static void state_demo_gripper_manual_sub_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;


		// Timeline: ticks 1-49 wait; 50-199 hold ControllerBtn2 with prompt 5000; 200-249 show
		// prompt 5005 only; 250-349 hold ControllerBtn2 and ControllerBtn5; tick 350 leaves.
		if (GameEngine.m_demoSystem.m_transitionTimer < 50) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 200) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 250) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5005);
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 350) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn5");
		}  else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_gripper_manual_sub_exit (UnityEngine.Object buffer)
	{

	}

	//plier manual
	public static void state_demo_plier_entry (UnityEngine.Object buffer)	
	{

		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
	}

	public static void state_demo_plier_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Same search and approach as the gripper demo, but it matches the plier type from
		// DesignerSystem and moves on to the plier sub state.
		int PRIMARYTYPE_PLIER_MANUAL = DesignerSystem.OBJECT_PLIER;
		float MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER = 30;
		float MAGIC_AIMOVEMENT_SPEED_VERTICAL_GRIPPER = 10;
		float MAGIC_AIMOVEMENT_ACCELLERATION_HORIZONTAL_GRIPPER = 2;
		float MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_GRIPPER = 30;
		float MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_GRIPPER = 8;
		
		GameObject partObject = null;
		
		GameObject targetObject = null;
		Vector3 targetPosition = Vector3.zero;
		bool bGrabbed = false;
		
		for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++) 
		{
			if (GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType == PRIMARYTYPE_PLIER_MANUAL) 
			{
				partObject = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
				break;
			}
		}
		
		// Ends the demo at once if no plier part exists, the same as when the target list is empty
		// below.
		if (partObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}

		int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		
		if (GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects.Count > 0) 
		{
			targetObject = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects[0].gameObject; 
		}

		if (targetObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}

		targetPosition = targetObject.transform.position;
		
		// Unlike the gripper demo, ticks 1-99 leave the prompt as entry set it. The approach runs
		// from 100 to 499, and tick 500 forces the sub state.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) 
		{
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 500) 
		{
			float isNearCriteria = 7;
			// Changes the prompt only: 5004 within 7 units of the target, 5001 otherwise.
			if(AIControllerCentralSystem.isNear(partObject, targetPosition, isNearCriteria)){
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
			}else{
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
			}


			// A grab is tried only after MoveHorizontalToDestination reports true, and the state
			// changes only if GrabObject also returns true.
			if(AIControllerCentralSystem.MoveHorizontalToDestination(partObject, targetPosition,
			                                                         MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_SPEED_VERTICAL_GRIPPER, 
			                                                         MAGIC_AIMOVEMENT_ACCELLERATION_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_GRIPPER,
			                                                         "ControllerBtn3",
			                                                         "ControllerBtn0"))
			{
				if(AIControllerCentralSystem.GrabObject(partObject, targetObject,
				                                        "ControllerBtn4"))
				{
					GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemo_Plier_Sub, null);
				}
			}

		}else{
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemo_Plier_Sub, null);
		}
	}

	public static void state_demo_plier_exit (UnityEngine.Object buffer)
	{
	}

	public static void state_demo_plier_sub_entry (UnityEngine.Object buffer)
	{

		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		// Fires ControllerBtn4 once on entry, and exec keeps firing it up to tick 199. The button
		// is therefore pressed on every tick from the handover until then.
		GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
	}

	public static void state_demo_plier_sub_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;


		// Timeline: ticks 1-29 hold ControllerBtn4 with prompt 5000; 30-199 hold ControllerBtn4
		// and ControllerBtn2; 200-299 set prompt 0; tick 300 leaves.
		if (GameEngine.m_demoSystem.m_transitionTimer < 30) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 200) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 300) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(0);
		} else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_plier_sub_exit (UnityEngine.Object buffer)
	{
	}

	//piston manual
	public static void state_demo_piston_manual_entry (UnityEngine.Object buffer)
	{

		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;

		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		// Starts with prompt 5002, which matches the first button exec holds.
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5002);
	}

	public static void state_demo_piston_manual_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Timeline in 120-tick steps after a 99-tick wait: 100-219 ControllerBtn3; 220-339
		// ControllerBtn4; 340-459 ControllerBtn5; 460-579 ControllerBtn1. Ticks 580-679 are idle,
		// and tick 680 leaves. The prompt changes with each button from the second step on.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 220) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn3");
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 340) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 460) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn5");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5005);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 580) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn1");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5003);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 680) {
		} else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_piston_manual_exit (UnityEngine.Object buffer)
	{
	}

	//piston semi auto
	public static void state_demo_piston_semi_auto_entry (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
	}

	public static void state_demo_piston_semi_auto_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Timeline: ticks 1-99 wait; 100-149 hold ControllerBtn4; 150-299 prompt 0; 300-349 hold
		// ControllerBtn4 with prompt 5004; 350-499 prompt 0; tick 500 leaves. The button is held
		// in two 50-tick bursts.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 150) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 300) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(0);
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 350) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 500) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(0);
		}else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_piston_semi_auto_exit (UnityEngine.Object buffer)
	{
	}

	//hinge manual
	public static void state_demo_hinge_manual_entry (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(0);
	}

	public static void state_demo_hinge_manual_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Timeline: after a 99-tick wait, six 100-tick steps hold ControllerBtn2, ControllerBtn0,
		// ControllerBtn2, ControllerBtn4, ControllerBtn0 and ControllerBtn4 in turn, each with its
		// own prompt. Ticks 700-799 are idle, and tick 800 leaves.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 200) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 300) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn0");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 400) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 500) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 600) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn0");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 700) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 800) {
		} else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_hinge_manual_exit (UnityEngine.Object buffer)
	{
	}

	//hinge semi auto
	public static void state_demo_hinge_semi_auto_entry (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(0);
	}

	public static void state_demo_hinge_semi_auto_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;
		
		// This demo steers the object whose type equals DesignerSystem.OBJECT_GRIPPER_MANUAL. The
		// search and early exits match the other part-steering demos.
		int PRIMARYTYPE_GRIPPER_MANUAL = DesignerSystem.OBJECT_GRIPPER_MANUAL;
		float MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER = 2;
		
		GameObject partObject = null;
		
		GameObject targetObject = null;
		Vector3 targetPosition = Vector3.zero;
		bool bGrabbed = false;
		
		for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++) 
		{
			if (GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType == PRIMARYTYPE_GRIPPER_MANUAL) 
			{
				partObject = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
				break;
			}
		}
		
		if (partObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}

		int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		
		if (GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects.Count > 0) 
		{
			targetObject = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects[0].gameObject; 
		}

		if (targetObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}

		targetPosition = targetObject.transform.position;

		// Timeline: ticks 1-99 wait; 100-999 approach and grab; 1000-1149 hold ControllerBtn1;
		// 1150-1299 push toward a point above the designer object at grid (6,1); 1300-1399 hold
		// ControllerBtn3 and ControllerBtn5; 1400-1499 prompt 5005; tick 1500 leaves. Two steps
		// skip ahead by setting the timer.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 1000) {
			// Prompt only: 5003 within 8 units of the target, 5001 otherwise.
			float isNearCriteria = 8;
			if(AIControllerCentralSystem.isNear(partObject, targetPosition, isNearCriteria)){
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5003);
			}else{
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
			}

			// Aims 2 units above and 2 units left of the target, since Vector3.up is (0,1,0) and
			// Vector3.left is (-1,0,0). A target at (10,0,0) gives (8,2,0).
			Vector3 dest = targetPosition + Vector3.up*2 + Vector3.left*2;
			// Passes four button names, but two are string.Empty. Only ControllerBtn2 and
			// ControllerBtn0 are given for steering toward dest, using speed 2 on both axes and 7
			// for the two following values.
			if(AIControllerCentralSystem.MoveToDestination(partObject,dest,
			                                               MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER,
			                                               MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER,
			                                               7, 
			                                               7,
			                                               "ControllerBtn2",
			                                               string.Empty,
			                                               "ControllerBtn0",
			                                               string.Empty)){

				// On arrival, ControllerBtn1 fires each tick while the part is checked against the
				// target itself, not the offset dest.
				GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn1");

				float isNearObjectCriteria = 1.5f;
				Vector3 displacement = targetPosition;

				// Tries the grab within 1.5 units of the target. The result of GrabObject is
				// ignored, and the timer jumps regardless.
				if(AIControllerCentralSystem.isNear(partObject, displacement, isNearObjectCriteria)){
					AIControllerCentralSystem.GrabObject(partObject, targetObject,
					                                     "ControllerBtn4");

					// Exec increments before it compares, so the next call sees 1001 and lands in
					// the ControllerBtn1 band. Any time left in the approach band is skipped.
					GameEngine.m_demoSystem.m_transitionTimer = 1000;
				}
			}

		}else if (GameEngine.m_demoSystem.m_transitionTimer < 1150) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn1");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 1300) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn3");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5002);

			// Looks up the designer object at grid cell (6,1). If there is none, this band only
			// holds ControllerBtn3 until tick 1300.
			GameObject targetDoor = GameEngine.m_designerSystem.getObjectByGrid(6,1);

			if(targetDoor!=null){
				// Aims 3 units above and 0.2 left of that object. An object at (12,1,0) gives
				// (11.8,4,0), and the part must come within 0.65 units of it.
				Vector3 target = targetDoor.transform.position + Vector3.up*3 + Vector3.left*0.2f;
				float isNearObjectCriteria = 0.65f;
			
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5002);
				if(AIControllerCentralSystem.isNear(partObject, target, isNearObjectCriteria)){
					GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn5");
					// Fires ControllerBtn5 once and sets the timer to 1400. The next call sees
					// 1401, skipping the 1300-1399 band and going straight to prompt 5005.
					GameEngine.m_demoSystem.m_transitionTimer = 1400;
				}
			}
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 1400) {
			// Reached only when tick 1300 arrives without the part getting within 0.65 units of
			// the point, or when no object sat at grid (6,1).
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn3");
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn5");
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 1500) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5005);
		}else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_hinge_semi_auto_exit (UnityEngine.Object buffer)
	{
	}

	//suction cup manual
	public static void state_demo_suction_cup_manual_entry (UnityEngine.Object buffer)	
	{

		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
	}
	
	public static void state_demo_suction_cup_manual_exec (UnityEngine.Object buffer)	
	{
		GameEngine.m_demoSystem.m_transitionTimer++;
		
		// Matches the manual suction cup type. Its tuning values differ from the gripper's: faster
		// movement and acceleration 9.
		int PRIMARYTYPE_MANUAL = DesignerSystem.OBJECT_SUCTION_CUP_MANUAL;
		float MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER = 40;
		float MAGIC_AIMOVEMENT_SPEED_VERTICAL_GRIPPER = 20;
		float MAGIC_AIMOVEMENT_ACCELLERATION_HORIZONTAL_GRIPPER = 9;
		float MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_GRIPPER = 30;
		float MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_GRIPPER = 8;
		
		GameObject partObject = null;
		
		GameObject targetObject = null;
		Vector3 targetPosition = Vector3.zero;
		bool bGrabbed = false;
		
		for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++) 
		{
			if (GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType == PRIMARYTYPE_MANUAL) 
			{
				partObject = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
				break;
			}
		}
		
		if (partObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
		
		int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		
		if (GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects.Count > 0) 
		{
			targetObject = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects[0].gameObject; 
		}
		
		if (targetObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
		
		targetPosition = targetObject.transform.position;
		
		// Timeline: ticks 1-99 wait; 100-199 hold ControllerBtn4; 200-599 show prompt 5001,
		// approach and try to grab; tick 600 forces the sub state.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) 
		{
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 200) 
		{
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 600) 
		{
			// There is no distance check here, so the prompt stays 5001 for the whole approach.
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);

			if(AIControllerCentralSystem.MoveHorizontalToDestination(partObject, targetPosition,
			                                                         MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_SPEED_VERTICAL_GRIPPER, 
			                                                         MAGIC_AIMOVEMENT_ACCELLERATION_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_GRIPPER,
			                                                         "ControllerBtn3",
			                                                         "ControllerBtn0"))
			{
				if(AIControllerCentralSystem.GrabObject(partObject, targetObject,
				                                        "ControllerBtn4"))
				{
					// Returns right after the change so nothing else runs for this state during
					// this call.
					GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemo_SuctionCupManualSub, null);
					return;
				}
			}

		}else{
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemo_SuctionCupManualSub, null);
			return;
		}
	}
	
	public static void state_demo_suction_cup_manual_exit (UnityEngine.Object buffer)
	{
	}

	public static void state_demo_suction_cup_manual_sub_entry (UnityEngine.Object buffer)
	{
		
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
	}
	
	public static void state_demo_suction_cup_manual_sub_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;
		
		
		// Timeline: ticks 1-49 wait; 50-199 hold ControllerBtn2 with prompt 5000; 200-249 prompt
		// 5005; 250-349 hold ControllerBtn5; 350-449 idle; tick 450 leaves.
		if (GameEngine.m_demoSystem.m_transitionTimer < 50) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 200) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);	
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 250) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5005);
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 350) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn5");
		}  else if (GameEngine.m_demoSystem.m_transitionTimer < 450) {
		}else{
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}
	
	public static void state_demo_suction_cup_manual_sub_exit (UnityEngine.Object buffer)
	{
		
	}

	//suction cup semi auto
	public static void state_demo_suction_cup_semi_auto_entry (UnityEngine.Object buffer)	
	{
		
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
	}
	
	public static void state_demo_suction_cup_semi_auto_exec (UnityEngine.Object buffer)	
	{
		GameEngine.m_demoSystem.m_transitionTimer++;
		
		// Matches the semi-auto suction cup type, with acceleration 16 and vertical maximum 5. The
		// approach below also passes ControllerBtn2 instead of ControllerBtn3 as its first button.
		int PRIMARYTYPE_SEMI_AUTO = DesignerSystem.OBJECT_SUCTION_CUP_SEMI_AUTO;
		float MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER = 40;
		float MAGIC_AIMOVEMENT_SPEED_VERTICAL_GRIPPER = 20;
		float MAGIC_AIMOVEMENT_ACCELLERATION_HORIZONTAL_GRIPPER = 16;
		float MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_GRIPPER = 30;
		float MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_GRIPPER = 5;
		
		GameObject partObject = null;
		
		GameObject targetObject = null;
		Vector3 targetPosition = Vector3.zero;
		bool bGrabbed = false;
		
		for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++) 
		{
			if (GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType == PRIMARYTYPE_SEMI_AUTO) 
			{
				partObject = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
				break;
			}
		}
		
		if (partObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
		
		int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		
		if (GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects.Count > 0) 
		{
			targetObject = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects[0].gameObject; 
		}
		
		if (targetObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
		
		targetPosition = targetObject.transform.position;
		
		// Timeline: ticks 1-99 wait; 100-499 approach, with prompt 5004 within 7 units of the
		// target and 5001 otherwise; tick 500 forces the sub state if no grab came first.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) 
		{
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 500) 
		{
			float isNearCriteria = 7;
			if(AIControllerCentralSystem.isNear(partObject, targetPosition, isNearCriteria)){
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);		
			}else{
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);
			}

			if(AIControllerCentralSystem.MoveHorizontalToDestination(partObject, targetPosition,
			                                                         MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_SPEED_VERTICAL_GRIPPER, 
			                                                         MAGIC_AIMOVEMENT_ACCELLERATION_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_GRIPPER,
			                                                         MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_GRIPPER,
			                                                         "ControllerBtn2",
			                                                         "ControllerBtn0"))
			{
				// Only a true grab after a true move leaves early for the semi-auto sub state.
				if(AIControllerCentralSystem.GrabObject(partObject, targetObject,
				                                        "ControllerBtn4"))
				{
					GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemo_SuctionCupSemiAutoSub, null);
				}
			}
			
		}else{
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemo_SuctionCupSemiAutoSub, null);
		}
	}
	
	public static void state_demo_suction_cup_semi_auto_exit (UnityEngine.Object buffer)
	{
	}

	//semi auto sub
	public static void state_demo_suction_cup_semi_auto_sub_entry (UnityEngine.Object buffer)
	{
		
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		// Fires ControllerBtn4 on entry. Exec fires it again before its range checks, so it is
		// pressed on every call, the final one included.
		GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
	}
	
	public static void state_demo_suction_cup_semi_auto_sub_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;
		GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");

		// Timeline: ticks 1-49 hold only ControllerBtn4. From 50 to 229, ControllerBtn2 is also
		// held while the prompt switches between 5000 and 5004 every 30 ticks. 230-349 set prompt
		// 0, and tick 350 leaves.
		if (GameEngine.m_demoSystem.m_transitionTimer < 50) {

		} else if (GameEngine.m_demoSystem.m_transitionTimer < 80) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 110) {

			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 140) {

			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 170) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 200) {

			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 230) {

			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 350) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(0);
		} else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_suction_cup_semi_auto_sub_exit (UnityEngine.Object buffer)
	{
		
	}

	//parachute
	public static void state_demo_rope_parachute_entry (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.m_transitionDuration = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5002);
	}

	public static void state_demo_rope_parachute_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Timeline: ticks 1-99 wait; 100-249 hold ControllerBtn3; 250-399 wait for the tracked
		// object to stop rising; 400-799 hold ControllerBtn4 until it drops below y 5; 800-899
		// idle; tick 900 leaves.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) {
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 250) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn3");
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 400) {
			// Uses the camera's tracking target and reads the Rigidbody on the root of its
			// hierarchy. If either is missing, the wait simply runs until tick 400.
			if(GameEngine.m_cameraTrackingTarget != null)
			{
				Rigidbody targetRigidBody = GameEngine.m_cameraTrackingTarget.transform.root.GetComponent<Rigidbody>();

				if(targetRigidBody!=null){
					// A vertical velocity of zero or below means the object is no longer going up.
					// Setting 400 makes the next call 401, which starts the ControllerBtn4 band
					// early.
					if(targetRigidBody.velocity.y <= 0){
						GameEngine.m_demoSystem.m_transitionTimer = 400; 	
					}
				}
			}
		}  else if (GameEngine.m_demoSystem.m_transitionTimer < 800) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
			// Ends the ControllerBtn4 band early when the tracked target is gone or its world y
			// drops below 5. Setting 800 makes the next call 801, in the idle band.
			if(GameEngine.m_cameraTrackingTarget == null)
			{
				GameEngine.m_demoSystem.m_transitionTimer = 800; 	
			}else if( GameEngine.m_cameraTrackingTarget.transform.position.y<5 ) {
					GameEngine.m_demoSystem.m_transitionTimer = 800; 	
			}
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 900) {

		}else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_rope_parachute_exit (UnityEngine.Object buffer)
	{

	}

	//lifebuoy
	public static void state_demo_rope_lifebuoy_entry (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		// This entry sets m_transitionDuration to 2, where most entries set 0.
		GameEngine.m_demoSystem.m_transitionDuration = 2;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5000);
	}

	public static void state_demo_rope_lifebuoy_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Matched by literal value against m_primaryType instead of a DesignerSystem constant. The
		// loop keeps the first match.
		int PRIMARYTYPE_ROPE_LIFEBUOY = 5750;
		float MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_LIFEBUOY = 0.5f;
		float MAGIC_AIMOVEMENT_SPEED_VERTICAL_LIFEBUOY = 0.5f;
		float MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_LIFEBUOY = 4.7f;
		float MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_LIFEBUOY = 4.7f;
		
		GameObject ropeObject = null;
		
		GameObject targetObject = null;
		Vector3 targetPosition = Vector3.zero;
		
		for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++) 
		{
			if (GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType == PRIMARYTYPE_ROPE_LIFEBUOY) 
			{
				ropeObject = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
				break;
			}
		}

		int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;

		if (GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects.Count > 0) 
		{
			targetObject = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects[0].gameObject; 
		}

		// Only a missing target ends this demo early. ropeObject is passed on as found.
		if (targetObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
		
		targetPosition = targetObject.transform.position;
		
		// Timeline: ticks 1-99 wait; 100-1999 move 3 units above the target; 2000-2099 hold there;
		// 2100-2999 try RopeGrabObject with horizontal jitter; 3000-3099 idle; 3100-3119
		// ControllerBtn5; 3120-3139 ControllerBtn2; 3140-3599 move 6 units right of the target;
		// tick 3600 leaves.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) 
		{
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 2000) 
		{
			// Steers to a point 3 units above the target. A target at (4,1,0) gives (4,4,0). All
			// four button names are supplied, so every direction can be pressed.
			targetPosition += Vector3.up * 3;
			if(AIControllerCentralSystem.MoveToDestination(ropeObject, targetPosition,
			                                               MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_LIFEBUOY,
			                                               MAGIC_AIMOVEMENT_SPEED_VERTICAL_LIFEBUOY, 
			                                               MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_LIFEBUOY,
			                                               MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_LIFEBUOY,
			                                               "ControllerBtn2",
			                                               "ControllerBtn3",
			                                               "ControllerBtn0",
			                                               "ControllerBtn1"))
			{
				// Arrival sets the timer to 2000, so the next call sees 2001 and starts the
				// 100-tick hold.
				GameEngine.m_demoSystem.m_transitionTimer = 2000;
			}
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 2100) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
			targetPosition += Vector3.up * 3;
			// Keeps steering to the same point while the prompt shows 5004, so the rope stays in
			// place before the grab tries start.
			AIControllerCentralSystem.MoveToDestination(ropeObject, targetPosition,
			                                            MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_LIFEBUOY,
			                                            MAGIC_AIMOVEMENT_SPEED_VERTICAL_LIFEBUOY, 
			                                            MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_LIFEBUOY,
			                                            MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_LIFEBUOY,
			                                            "ControllerBtn2",
			                                            "ControllerBtn3",
			                                            "ControllerBtn0",
			                                            "ControllerBtn1");
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 3000) {
			// Tries the grab every tick. Success sets 3000, and the next call sees 3001, the idle
			// band. Without success the band ends at 3000 by itself, and the same steps follow.
			if(AIControllerCentralSystem.RopeGrabObject(ropeObject, targetObject,
			                           "ControllerBtn4"))
			{
				GameEngine.m_demoSystem.m_transitionTimer = 3000;
			}else{
				// Random.Range with int arguments excludes its maximum, so each failed tick
				// offsets the aim by a whole number from -5 to 4 units to the side.
				targetPosition += Vector3.right*UnityEngine.Random.Range(-5,5);
				AIControllerCentralSystem.MoveToDestination(ropeObject, targetPosition,
				                                            MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_LIFEBUOY,
				                                            MAGIC_AIMOVEMENT_SPEED_VERTICAL_LIFEBUOY, 
				                                            MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_LIFEBUOY,
				                                            MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_LIFEBUOY,
				                                            "ControllerBtn2",
				                                            "ControllerBtn3",
				                                            "ControllerBtn0",
				                                            "ControllerBtn1");
			}
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 3100) {

		}else if (GameEngine.m_demoSystem.m_transitionTimer < 3120) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5005);
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn5");
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 3140) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn2");
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 3600) {
			// The target is read again every tick, so the aim 6 units to its right follows it if
			// it moves.
			targetPosition += Vector3.right*6;
			AIControllerCentralSystem.MoveToDestination(ropeObject, targetPosition,
			                                            MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_LIFEBUOY,
			                                            MAGIC_AIMOVEMENT_SPEED_VERTICAL_LIFEBUOY, 
			                                            MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_LIFEBUOY,
			                                            MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_LIFEBUOY,
			                                            "ControllerBtn2",
			                                            "ControllerBtn3",
			                                            "ControllerBtn0",
			                                            "ControllerBtn1");
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5002);
		}else {

		GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_rope_lifebuoy_exit (UnityEngine.Object buffer)
	{

	}

	//hook
	public static void state_demo_rope_hook_entry (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		// This entry does not set m_transitionDuration, which stays as it was.
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5002);
	}

	public static void state_demo_rope_hook_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Literal type value matched against m_primaryType. The first designed object with it is
		// used as the rope.
		int PRIMARYTYPE_ROPE_HOOK = 5710;
		float MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_HOOK = 1;
		float MAGIC_AIMOVEMENT_SPEED_VERTICAL_HOOK = 1;
		float MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_HOOK = 4;
		float MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_HOOK = 4;
		
		GameObject ropeObject = null;
		
		GameObject targetObject = null;
		Vector3 targetPosition = Vector3.zero;
		
		for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++) 
		{
			if (GameEngine.m_designerSystem.m_designedObjects[i].m_primaryType == PRIMARYTYPE_ROPE_HOOK) 
			{
				ropeObject = GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
				break;
			}
		}
		
		int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		
		if (GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects.Count > 0) 
		{
			targetObject = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects[0].gameObject; 
		}
		
		if (targetObject == null) {
			GameEngine.m_demoSystem.m_stateMachine.changeState (GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
		
		targetPosition = targetObject.transform.position;
		
		// Timeline: ticks 1-99 wait; 100-1999 move 5 units above the target with prompts
		// switching; 2000-2999 hover and try RopeGrabObject; 3000-3099 hover; 3100-3399 steer
		// toward a fixed high point with small random sideways offsets; tick 3400 leaves.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) 
		{
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 2000) 
		{
			targetPosition += Vector3.up * 5;
			// The fourth button is string.Empty, so only three of the four directions are pressed.
			// Arrival sets 2000, and the next call sees 2001 and starts the grab band.
			if(AIControllerCentralSystem.MoveToDestination(ropeObject, targetPosition,
			                                               MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_HOOK,
			                                               MAGIC_AIMOVEMENT_SPEED_VERTICAL_HOOK, 
			                                               MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_HOOK,
			                                               MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_HOOK,
			                                               "ControllerBtn2",
			                                               "ControllerBtn3",
			                                               "ControllerBtn0",
			                                               string.Empty))
			{
				GameEngine.m_demoSystem.m_transitionTimer = 2000;
			}

			int MAGIC_controller_blink_duration = 30;
			// The switch runs after the move, so it uses the timer as the move may have set it.
			// Arrival sets 2000, and 2000 / 30 = 66, even, so 5001 is shown. Timer 130 gives 4,
			// even, so 5001 is shown. Timer 160 gives 5, odd, so 5002 is shown.
			int blinkCount = GameEngine.m_demoSystem.m_transitionTimer / MAGIC_controller_blink_duration;
			int blinkPhase = blinkCount % 2;
			if (blinkPhase == 0)
			{
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5001);	
			}else
			{
				GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5002);	
			}
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 3000) {
			targetPosition += Vector3.up * 5;
			AIControllerCentralSystem.MoveToDestination(ropeObject, targetPosition,
			                                            MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_HOOK,
			                                            MAGIC_AIMOVEMENT_SPEED_VERTICAL_HOOK, 
			                                            MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_HOOK,
			                                            MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_HOOK,
			                                            "ControllerBtn2",
			                                            "ControllerBtn3",
			                                            "ControllerBtn0",
			                                            string.Empty);
			// Hover and grab are tried on the same tick. A successful grab sets 3000, so the next
			// call lands in the hover-only band.
			if(AIControllerCentralSystem.RopeGrabObject(ropeObject, targetObject,
			                                            "ControllerBtn4"))
			{
				GameEngine.m_demoSystem.m_transitionTimer = 3000;
			}
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 3100) {
			targetPosition += Vector3.up * 5;
			AIControllerCentralSystem.MoveToDestination(ropeObject, targetPosition,
			                                            MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_HOOK,
			                                            MAGIC_AIMOVEMENT_SPEED_VERTICAL_HOOK, 
			                                            MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_HOOK,
			                                            MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_HOOK,
			                                            "ControllerBtn2",
			                                            "ControllerBtn3",
			                                            "ControllerBtn0",
			                                            string.Empty);
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 3400) {
			// Random.Range with float arguments includes both ends, so the offset is anywhere from
			// -2 to 2 and changes every tick.
			float randomMovement = UnityEngine.Random.Range(-2f,2f);
			// This replaces targetPosition with a world point at height 10 near x 0, not an offset
			// from the target object. A random value of 1.5 gives (1.5,10,0).
			targetPosition = Vector3.up * 10 + Vector3.right*randomMovement;
			AIControllerCentralSystem.MoveToDestination(ropeObject, targetPosition,
			                                            MAGIC_AIMOVEMENT_SPEED_HORIZONTAL_HOOK,
			                                            MAGIC_AIMOVEMENT_SPEED_VERTICAL_HOOK, 
			                                            MAGIC_AIMOVEMENT_MAXSPEED_HORIZONTAL_HOOK,
			                                            MAGIC_AIMOVEMENT_MAXSPEED_VERTICAL_HOOK,
			                                            "ControllerBtn2",
			                                            "ControllerBtn3",
			                                            "ControllerBtn0",
			                                            string.Empty);
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5002);
		}else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_rope_hook_exit (UnityEngine.Object buffer)
	{

	}
	
	//balloon
	public static void state_demo_hot_balloon_entry (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer = 0;
		GameEngine.m_demoSystem.loadDemoMapLevel (GameEngine.m_demoSystem.m_demoItemType);
		GameEngine.m_tutorialSystem.showControllerGuideAt(DemoSystem._controllerPosition);
		GameEngine.m_tutorialSystem.m_animation_controller_timer = 0;
		GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
	}

	public static void state_demo_hot_balloon_exec (UnityEngine.Object buffer)
	{
		GameEngine.m_demoSystem.m_transitionTimer++;

		// Timeline: ticks 1-99 hold prompt 5004; 100-399 hold ControllerBtn4; 400-499 prompt 5005;
		// 500-699 hold ControllerBtn5; tick 700 leaves.
		if (GameEngine.m_demoSystem.m_transitionTimer < 100) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5004);
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 400) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn4");
		} else if (GameEngine.m_demoSystem.m_transitionTimer < 500) {
			GameEngine.m_tutorialSystem.m_promptControllerGuide.displayControllerButton(5005);
		}else if (GameEngine.m_demoSystem.m_transitionTimer < 700) {
			GameEngine.m_controllerSystem.triggerControlEvent ("ControllerBtn5");
		}else {
			GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateDemoPreInteraction, null);
			return;
		}
	}

	public static void state_demo_hot_balloon_exit (UnityEngine.Object buffer)
	{

	}
}
