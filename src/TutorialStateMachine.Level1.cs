/// <summary>
/// Tutorial state machine.
/// </summary>
using UnityEngine;

public partial class TutorialStateMachine
{
	/// <summary>
	/// Entry for step 10: it shows a selection guide on grid cell (3,1) and waits for the engine
	/// object type to be picked there from the toolbar, with step 11 as the next state. If the cell
	/// already holds an object with booster physics, it jumps to step 11 at once and skips the
	/// narrator setup below.
	/// </summary>
	public static void state_world_1_level_1_step_10_entry(Object buffer){
		string sMessage = string.Empty;
		// World and level are read from the world-level system each time this runs, not fixed
		// here, so the text lookup follows whatever level is current.
		int iWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		int iLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
		// Text steps trail state steps by two in this level. State step 10 reads text step 8, step
		// 11 reads 9, and so on up to step 19 reading 17. Keep that offset when inserting or
		// renumbering states.
		int iStep = 8;
		sMessage = GameEngine.m_languageSystem.getTutorialStoryText(iWorld,iLevel, iStep);
		GameEngine.m_tutorialSystem.showInstructionWindow(sMessage);

        // This is the target cell for the toolbar selection. The same pair is passed to
        // waitForInputEvent and getMapDataAt, and it is repeated in the exec handler, so all of
        // these must change together.
        int cellX = 3;
        int cellY = 1;

        // Cells map to world units one to one, so cell (3,1) gives (3, 1, 0). The next line then
        // swaps z for -15, the depth every selection guide in this level uses.
        Vector3 vPosition = new Vector3(cellX * 1f, cellY * 1f, 0f);
        vPosition = new Vector3(vPosition.x, vPosition.y, -15f);
        GameEngine.m_tutorialSystem.showSelectionGuideAt(vPosition);

        // Restarts the selection guide's animation timer from zero for this showing.
        GameEngine.m_tutorialSystem.m_animation_selection_timer = 0;

        // Applies the Default layer to the selection guide's whole transform hierarchy, not only
        // its root object. It reads m_promptSelectionGuide.m_prefabGUI, so it must come after
        // showSelectionGuideAt.
        GameEngine.recursiveSetLayer(GameEngine.m_tutorialSystem.m_promptSelectionGuide.m_prefabGUI.transform, LayerMask.NameToLayer("Default"));

		int iObjectType_Engine = (int)e_objectType.objectGUI_engine;
        // Registers the expected input: a toolbar selection of the engine object type at cell
        // (3,1).
        GameEngine.m_tutorialSystem.waitForInputEvent((int)e_tutorialInputEvent.objectToolBarSelect, cellX, cellY, iObjectType_Engine);
		// m_nextState is set before the booster check because the early exit passes this same
		// field to changeState.
		GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_1_step_11;

		// Reads the object type already placed at the target cell and maps it to its physics type.
		int objectType = GameEngine.m_designerSystem.getMapDataAt (cellX, cellY);
		int physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType (objectType);

		// A booster-physics object already in the cell counts as the step being done. Control
		// moves straight to step 11, and the narrator positioning and animation setup below never
		// run for this entry.
		if (physicsType == (int)e_physicsType.physicsTypeBooster) {
			GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateMachine.m_nextState);
			return;
		}

        // These sizes, in world units, only place the narrator: half the 8.5-wide message box plus
        // half the narrator's width is taken off the horizontal centre.
        float fNarratorWidth = 1.75f;
        float fNarratorHeight = 1.75f;
        float fMessageBoxWidth = 8.5f;

        // Worked example: x = nativeHalfResolution.x - 4.25 - 0.875 = nativeHalfResolution.x -
        // 5.125. y = nativeResolution.y - 0.875, which is half the narrator's height in from the
        // full height. Both stay in native camera coordinates until the next line converts them.
        Vector3 vNarratorPosition = new Vector3(
                    (PixelPerfectCamera.nativeHalfResolution.x - (fMessageBoxWidth * 0.5f) - (fNarratorWidth * 0.5f)),
                    (PixelPerfectCamera.nativeResolution.y - (fNarratorHeight * 0.5f)),
                    0f);
        // Converts native camera coordinates to a world position. The z the conversion yields is
        // then replaced by -110, the narrator depth in every state of this level.
        vNarratorPosition = PixelPerfectCamera.toWorldPosition(vNarratorPosition);
        vNarratorPosition = new Vector3(vNarratorPosition.x, vNarratorPosition.y, -110f);

       
        //character narration
		GameEngine.m_narratorSystem.showNarratorAt (vNarratorPosition);
		// Each entry handler here ends with this same sequence: hide the small dialog, then set
		// action duration, action loop, mood duration, mood type and action type. Only the
		// duration and mood values differ between steps.
		GameEngine.m_narratorSystem.hideDialogSmall ();
		GameEngine.m_narratorSystem.setActionDuration ((int)e_narratorAction.duration_short);
		GameEngine.m_narratorSystem.setActionLoop ((int)e_narratorAction.duration_insane);
		GameEngine.m_narratorSystem.setMoodDuration ((int)e_narratorMood.duration_long);
		GameEngine.m_narratorSystem.setMoodType ((int)e_narratorMood.type_happy);
		GameEngine.m_narratorSystem.setActionType ((int)e_narratorAction.type_drill);
    }

    /// <summary>
    /// Exec for step 10 rewrites the tutorial's selection prompt position on each call to the point
    /// the entry handler used, (3, 1, -15). It keeps its own copy of the cell pair.
    /// </summary>
    public static void state_world_1_level_1_step_10_exec(Object buffer){
		int cellX = 3;
		int cellY = 1;
		
		GameEngine.m_tutorialSystem.m_prompt_selection_position = new Vector3(
			cellX * 1f,
			cellY * 1f,
			0
			);
		
		// The second assignment keeps x and y from the first and only replaces z with -15,
		// matching the depth passed to showSelectionGuideAt at entry.
		GameEngine.m_tutorialSystem.m_prompt_selection_position = new Vector3(
			GameEngine.m_tutorialSystem.m_prompt_selection_position.x,
			GameEngine.m_tutorialSystem.m_prompt_selection_position.y,
			-15f
			); 
    }

    /// <summary>
    /// Exit for step 10 removes the selection guide and the item display list, then returns the
    /// designer state machine to its idle state.
    /// </summary>
    public static void state_world_1_level_1_step_10_exit(Object buffer){
		GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI ();
		GameEngine.m_itemSelectionSystem.destroyItemDisplayList ();
		GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle);
	}

	/// <summary>
	/// Entry for step 11: it points the action guide at the menu's Button_Control and waits for a
	/// menu button click, with step 12 next. This step's exit is empty, so the action guide shown
	/// here stays up until step 12's exit removes it.
	/// </summary>
	public static void state_world_1_level_1_step_11_entry(Object buffer){
		string sMessage = string.Empty;
		int iWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		int iLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
		int iStep = 9;
		sMessage = GameEngine.m_languageSystem.getTutorialStoryText(iWorld,iLevel, iStep);
		GameEngine.m_tutorialSystem.showInstructionWindow(sMessage);

		// GameObject.Find returns null when no active object named MenuGUI exists, and reading
		// .transform then throws. This state therefore needs the menu GUI to be active, and the
		// FindChild lookup below must also find its child.
		Transform transformButton_Control = GameObject.Find ("MenuGUI").transform;
		Vector3 vPosition = transformButton_Control.FindChild ("Button_Control").transform.position;

		// Only the button's x and y are kept. z is set to -100, the depth every action guide in
		// this level uses.
		vPosition = new Vector3(vPosition.x, vPosition.y, -100);

		GameEngine.m_tutorialSystem.showActionGuideAt(vPosition);
		// Sets the guide's appearance: doubled display, mouse animation, pointing right. The
		// animation timer is then reset so the animation starts from zero.
		GameEngine.m_tutorialSystem.changeActionGuideDisplay ((int)e_characterAnimationDisplay.x2);
		GameEngine.m_tutorialSystem.setActionAnimationType ((int)e_characterAnimationType.mouse);
		GameEngine.m_tutorialSystem.setActionGuideDirection ((int)e_direction.right);
		GameEngine.m_tutorialSystem.m_animation_action_timer = 0;

		// The cell and type arguments are zero because a menu button click has no grid cell or
		// object type to match.
		GameEngine.m_tutorialSystem.waitForInputEvent((int)e_tutorialInputEvent.menuButtonClick, 0, 0, 0);
		GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_1_step_12;
		
		// All menu buttons are disabled first. Object and Parts then only get displayButton, and
		// Control is the one button passed to enableButton in this step.
		GameEngine.m_menuGUISystem.disableAllButtons ();
		GameEngine.m_menuGUISystem.displayButton ("Button_Object");
		GameEngine.m_menuGUISystem.displayButton ("Button_Parts");
		GameEngine.m_menuGUISystem.enableButton ("Button_Control");

        float fNarratorWidth = 1.75f;
        float fNarratorHeight = 1.75f;
        float fMessageBoxWidth = 8.5f;

        Vector3 vNarratorPosition = new Vector3(
                    (PixelPerfectCamera.nativeHalfResolution.x - (fMessageBoxWidth * 0.5f) - (fNarratorWidth * 0.5f)),
                    (PixelPerfectCamera.nativeResolution.y - (fNarratorHeight * 0.5f)),
                    0f);
        // Same narrator placement as step 10: native x = half width - 5.125, native y = height -
        // 0.875.
        vNarratorPosition = PixelPerfectCamera.toWorldPosition(vNarratorPosition);
        vNarratorPosition = new Vector3(vNarratorPosition.x, vNarratorPosition.y, -110f);

        //character narration
        GameEngine.m_narratorSystem.showNarratorAt (vNarratorPosition);
		GameEngine.m_narratorSystem.hideDialogSmall ();
		// Differs from step 10 only in action duration (superlong instead of short); the other
		// narrator settings match.
		GameEngine.m_narratorSystem.setActionDuration ((int)e_narratorAction.duration_superlong);
		GameEngine.m_narratorSystem.setActionLoop ((int)e_narratorAction.duration_insane);
		GameEngine.m_narratorSystem.setMoodDuration ((int)e_narratorMood.duration_long);
		GameEngine.m_narratorSystem.setMoodType ((int)e_narratorMood.type_happy);
		GameEngine.m_narratorSystem.setActionType ((int)e_narratorAction.type_drill);
	}

	/// <summary>
	/// No per-call work; the step advances through the input registered in the entry handler.
	/// </summary>
	public static void state_world_1_level_1_step_11_exec(Object buffer){
	}
	
	public static void state_world_1_level_1_step_11_exit(Object buffer){
	}
	
	/// <summary>
	/// Entry for step 12: it shows the selection guide on cell (1,1) and waits for a control item
	/// to be selected there, with step 13 next.
	/// </summary>
	public static void state_world_1_level_1_step_12_entry(Object buffer){
		string sMessage = string.Empty;
		int iWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		int iLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
		int iStep = 10;
		sMessage = GameEngine.m_languageSystem.getTutorialStoryText(iWorld,iLevel, iStep);
		GameEngine.m_tutorialSystem.showInstructionWindow(sMessage);

        int cellX = 1;
        int cellY = 1;

        // Same cell-to-world mapping as step 10: (1,1) becomes (1, 1, 0), then z becomes -15.
        Vector3 vPosition = new Vector3(cellX * 1f, cellY * 1f, 0f);
        vPosition = new Vector3(vPosition.x, vPosition.y, -15f);
        GameEngine.m_tutorialSystem.showSelectionGuideAt(vPosition);

        GameEngine.m_tutorialSystem.m_animation_selection_timer = 0;

        GameEngine.recursiveSetLayer(GameEngine.m_tutorialSystem.m_promptSelectionGuide.m_prefabGUI.transform, LayerMask.NameToLayer("Default"));

		// Unlike step 10, this call passes only the two cell coordinates and no object type.
		GameEngine.m_tutorialSystem.waitForInputEvent((int)e_tutorialInputEvent.controlItemSelect, cellX, cellY);
		GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_1_step_13;
		
		// After disableAllButtons, the three menu buttons are only displayed. None of them is
		// passed to enableButton in this step.
		GameEngine.m_menuGUISystem.disableAllButtons ();
		GameEngine.m_menuGUISystem.displayButton ("Button_Object");
		GameEngine.m_menuGUISystem.displayButton ("Button_Parts");
		GameEngine.m_menuGUISystem.displayButton ("Button_Control");

        float fNarratorWidth = 1.75f;
        float fNarratorHeight = 1.75f;
        float fMessageBoxWidth = 8.5f;

        Vector3 vNarratorPosition = new Vector3(
                    (PixelPerfectCamera.nativeHalfResolution.x - (fMessageBoxWidth * 0.5f) - (fNarratorWidth * 0.5f)),
                    (PixelPerfectCamera.nativeResolution.y - (fNarratorHeight * 0.5f)),
                    0f);
        vNarratorPosition = PixelPerfectCamera.toWorldPosition(vNarratorPosition);
        vNarratorPosition = new Vector3(vNarratorPosition.x, vNarratorPosition.y, -110f);
       
        //character narration
		GameEngine.m_narratorSystem.showNarratorAt (vNarratorPosition);
		GameEngine.m_narratorSystem.hideDialogSmall ();
		// Medium action duration and loop with a normal mood, where steps 10 and 11 use a happy
		// mood and an insane loop.
		GameEngine.m_narratorSystem.setActionDuration ((int)e_narratorAction.duration_medium);
		GameEngine.m_narratorSystem.setActionLoop ((int)e_narratorAction.duration_medium);
		GameEngine.m_narratorSystem.setMoodDuration ((int)e_narratorMood.duration_long);
		GameEngine.m_narratorSystem.setMoodType ((int)e_narratorMood.type_normal);
		GameEngine.m_narratorSystem.setActionType ((int)e_narratorAction.type_drill);
	}
	
	/// <summary>
	/// Same per-call position rewrite as step 10's exec, here for cell (1,1). The pair must match
	/// the entry handler.
	/// </summary>
	public static void state_world_1_level_1_step_12_exec(Object buffer){
		int cellX = 1;
        int cellY = 1;
		
		GameEngine.m_tutorialSystem.m_prompt_selection_position = new Vector3(
						cellX * 1f,
						cellY * 1f,
						0
						);
		
		GameEngine.m_tutorialSystem.m_prompt_selection_position = new Vector3(
						GameEngine.m_tutorialSystem.m_prompt_selection_position.x,
						GameEngine.m_tutorialSystem.m_prompt_selection_position.y,
						-15f
						); 
	}
	
	/// <summary>
	/// Removes both guides: the selection guide from this step and the action guide left up by step
	/// 11.
	/// </summary>
	public static void state_world_1_level_1_step_12_exit(Object buffer){
		GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI ();
		GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI ();
	}
	
	/// <summary>
	/// Entry for step 13 waits for an A-input confirm, with step 14 next. It does not place the
	/// action guide itself; it arms a two-call countdown that the exec handler runs down.
	/// </summary>
	public static void state_world_1_level_1_step_13_entry(Object buffer){
		// The timer starts at the duration, 2. Exec decrements it and shows the guide when it
		// reaches zero.
		GameEngine.m_tutorialSystem.m_transitionDuration = 2;
		GameEngine.m_tutorialSystem.m_transitionTimer = GameEngine.m_tutorialSystem.m_transitionDuration;
			
		string sMessage = string.Empty;
		int iWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		int iLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
		int iStep = 11;
		sMessage = GameEngine.m_languageSystem.getTutorialStoryText(iWorld,iLevel, iStep);
		GameEngine.m_tutorialSystem.showInstructionWindow(sMessage);
 
		// Only the event type is passed; the confirm event is given no cell or object arguments.
		GameEngine.m_tutorialSystem.waitForInputEvent((int)e_tutorialInputEvent.controlInputAConfirm);
		GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_1_step_14;

		float fNarratorWidth = 1.75f;
		float fNarratorHeight = 1.75f;
		float fMessageBoxWidth = 8.5f;
		
		Vector3 vNarratorPosition = new Vector3(
			(PixelPerfectCamera.nativeHalfResolution.x - (fMessageBoxWidth * 0.5f) - (fNarratorWidth * 0.5f)),
			(PixelPerfectCamera.nativeResolution.y - (fNarratorHeight * 0.5f)),
			0f);
		vNarratorPosition = PixelPerfectCamera.toWorldPosition(vNarratorPosition);
		vNarratorPosition = new Vector3(vNarratorPosition.x, vNarratorPosition.y, -110f);
		
		
		//character narration
		GameEngine.m_narratorSystem.showNarratorAt (vNarratorPosition);
		GameEngine.m_narratorSystem.hideDialogSmall ();
		GameEngine.m_narratorSystem.setActionDuration ((int)e_narratorAction.duration_medium);
		GameEngine.m_narratorSystem.setActionLoop ((int)e_narratorAction.duration_superlong);
		GameEngine.m_narratorSystem.setMoodDuration ((int)e_narratorMood.duration_long);
		GameEngine.m_narratorSystem.setMoodType ((int)e_narratorMood.type_normal);
		GameEngine.m_narratorSystem.setActionType ((int)e_narratorAction.type_drill);
	}
	
	/// <summary>
	/// Countdown trace with duration 2: the first call takes the timer from 2 to 1 and shows
	/// nothing. The second call takes it from 1 to 0 and places the guide on BtnInputA. Later calls
	/// see 0 and skip the block, so the guide is placed once per entry.
	/// </summary>
	public static void state_world_1_level_1_step_13_exec(Object buffer){
		if (GameEngine.m_tutorialSystem.m_transitionTimer > 0) {
			GameEngine.m_tutorialSystem.m_transitionTimer--;
			if (GameEngine.m_tutorialSystem.m_transitionTimer <= 0) {
				// When the timer expires, every object on the path ControllerGUI /
				// ControllerInputPanel / PrimaryPanel / BtnInputA must exist. Otherwise a null
				// result in the Find or FindChild chain throws.
				Transform transformControllerGUI = GameObject.Find ("ControllerGUI").transform;
				Vector3 vPosition = transformControllerGUI.FindChild ("ControllerInputPanel").FindChild("PrimaryPanel").FindChild ("BtnInputA").transform.position;
				
				vPosition = new Vector3(vPosition.x, vPosition.y, -100);
				
				GameEngine.m_tutorialSystem.showActionGuideAt(vPosition);
				GameEngine.m_tutorialSystem.changeActionGuideDisplay ((int)e_characterAnimationDisplay.x2);
				GameEngine.m_tutorialSystem.setActionAnimationType ((int)e_characterAnimationType.mouse);
				// Points the guide down at the A input button.
				GameEngine.m_tutorialSystem.setActionGuideDirection ((int)e_direction.down);
				GameEngine.m_tutorialSystem.m_animation_action_timer = 0;
			}
			
		}

		// These disables are applied on every exec call, not once. Delete, close and operation B
		// are turned off, while operation A stays enabled because it is the input this step waits
		// for.
		GameEngine.m_controllerGUISystem.disableInputPanelDeleteButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelCloseButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelOperationBButton ();
	}
	
	/// <summary>
	/// Exit removes the action guide and re-enables the same three buttons that exec disables.
	/// </summary>
	public static void state_world_1_level_1_step_13_exit(Object buffer){
		GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI ();
		GameEngine.m_controllerGUISystem.enableInputPanelDeleteButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelCloseButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelOperationBButton ();
	}
	
	/// <summary>
	/// Entry for step 14: it points the action guide at ControllerPanel / ControllerBtn2 and waits
	/// for the freeplay control button, with step 15 next.
	/// </summary>
	public static void state_world_1_level_1_step_14_entry(Object buffer){
		string sMessage = string.Empty;
		int iWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		int iLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
		int iStep = 12;
		sMessage = GameEngine.m_languageSystem.getTutorialStoryText(iWorld,iLevel, iStep);
		GameEngine.m_tutorialSystem.showInstructionWindow(sMessage);
		
		Transform transformControllerGUI = GameObject.Find ("ControllerGUI").transform;
		// This lookup goes through ControllerPanel, not the ControllerInputPanel used in steps 13
		// and 15. A missing object on this path makes the chain throw.
		Vector3 vPosition = transformControllerGUI.FindChild ("ControllerPanel").FindChild("ControllerBtn2").transform.position;
		
		vPosition = new Vector3(vPosition.x, vPosition.y, -100);
		
		GameEngine.m_tutorialSystem.showActionGuideAt(vPosition);
		GameEngine.m_tutorialSystem.changeActionGuideDisplay ((int)e_characterAnimationDisplay.x2);
		GameEngine.m_tutorialSystem.setActionAnimationType ((int)e_characterAnimationType.mouse);
		GameEngine.m_tutorialSystem.setActionGuideDirection ((int)e_direction.right);
		GameEngine.m_tutorialSystem.m_animation_action_timer = 0;
		
		GameEngine.m_tutorialSystem.waitForInputEvent((int)e_tutorialInputEvent.controlButtonFreeplay);
		GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_1_step_15;

        float fNarratorWidth = 1.75f;
        float fNarratorHeight = 1.75f;
        float fMessageBoxWidth = 8.5f;

        Vector3 vNarratorPosition = new Vector3(
                    (PixelPerfectCamera.nativeHalfResolution.x - (fMessageBoxWidth * 0.5f) - (fNarratorWidth * 0.5f)),
                    (PixelPerfectCamera.nativeResolution.y - (fNarratorHeight * 0.5f)),
                    0f);
        vNarratorPosition = PixelPerfectCamera.toWorldPosition(vNarratorPosition);
        vNarratorPosition = new Vector3(vNarratorPosition.x, vNarratorPosition.y, -110f);

        //narrator action
        GameEngine.m_narratorSystem.showNarratorAt (vNarratorPosition);
		GameEngine.m_narratorSystem.hideDialogSmall ();
		GameEngine.m_narratorSystem.setActionDuration ((int)e_narratorAction.duration_medium);
		GameEngine.m_narratorSystem.setActionLoop ((int)e_narratorAction.duration_insane);
		GameEngine.m_narratorSystem.setMoodDuration ((int)e_narratorMood.duration_long);
		GameEngine.m_narratorSystem.setMoodType ((int)e_narratorMood.type_happy);
		GameEngine.m_narratorSystem.setActionType ((int)e_narratorAction.type_drill);
	}
	
	/// <summary>
	/// All four input panel buttons are disabled on every call, because this step's target,
	/// ControllerBtn2, sits under ControllerPanel rather than the input panel.
	/// </summary>
	public static void state_world_1_level_1_step_14_exec(Object buffer){
		GameEngine.m_controllerGUISystem.disableInputPanelDeleteButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelCloseButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelOperationAButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelOperationBButton ();
	}
	
	/// <summary>
	/// Mirrors exec: removes the guide and re-enables all four input panel buttons.
	/// </summary>
	public static void state_world_1_level_1_step_14_exit(Object buffer){
		GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI ();
		GameEngine.m_controllerGUISystem.enableInputPanelDeleteButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelCloseButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelOperationAButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelOperationBButton ();
	}
	
	/// <summary>
	/// Entry for step 15 waits for the B-input close event, with step 16 next. It calls no
	/// showInstructionWindow itself; the exec countdown shows both the text and the guide.
	/// </summary>
	public static void state_world_1_level_1_step_15_entry(Object buffer){
		GameEngine.m_tutorialSystem.m_transitionDuration = 2;
		// Same two-call countdown as step 13, starting from 2.
		GameEngine.m_tutorialSystem.m_transitionTimer = GameEngine.m_tutorialSystem.m_transitionDuration;
			
		GameEngine.m_tutorialSystem.waitForInputEvent((int)e_tutorialInputEvent.controlInputBClose);
		GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_1_step_16;

		float fNarratorWidth = 1.75f;
		float fNarratorHeight = 1.75f;
		float fMessageBoxWidth = 8.5f;
		
		Vector3 vNarratorPosition = new Vector3(
			(PixelPerfectCamera.nativeHalfResolution.x - (fMessageBoxWidth * 0.5f) - (fNarratorWidth * 0.5f)),
			(PixelPerfectCamera.nativeResolution.y - (fNarratorHeight * 0.5f)),
			0f);
		vNarratorPosition = PixelPerfectCamera.toWorldPosition(vNarratorPosition);
		vNarratorPosition = new Vector3(vNarratorPosition.x, vNarratorPosition.y, -110f);
		
		//narrator action
		GameEngine.m_narratorSystem.showNarratorAt (vNarratorPosition);
		GameEngine.m_narratorSystem.hideDialogSmall ();
		GameEngine.m_narratorSystem.setActionDuration ((int)e_narratorAction.duration_medium);
		GameEngine.m_narratorSystem.setActionLoop ((int)e_narratorAction.duration_insane);
		GameEngine.m_narratorSystem.setMoodDuration ((int)e_narratorMood.duration_long);
		GameEngine.m_narratorSystem.setMoodType ((int)e_narratorMood.type_normal);
		GameEngine.m_narratorSystem.setActionType ((int)e_narratorAction.type_drill);
	}
	
	/// <summary>
	/// With duration 2, the second exec call shows text step 13 and places the guide on BtnInputB.
	/// This follows the same trace as step 13.
	/// </summary>
	public static void state_world_1_level_1_step_15_exec(Object buffer){
		if (GameEngine.m_tutorialSystem.m_transitionTimer > 0) {
			GameEngine.m_tutorialSystem.m_transitionTimer--;
			if (GameEngine.m_tutorialSystem.m_transitionTimer <= 0) {
				string sMessage = string.Empty;
				int iWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
				int iLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
				int iStep = 13;
				sMessage = GameEngine.m_languageSystem.getTutorialStoryText(iWorld,iLevel, iStep);
				GameEngine.m_tutorialSystem.showInstructionWindow(sMessage);
				
				Transform transformControllerGUI = GameObject.Find ("ControllerGUI").transform;
				Vector3 vPosition = transformControllerGUI.FindChild ("ControllerInputPanel").FindChild("PrimaryPanel").FindChild ("BtnInputB").transform.position;
				
				vPosition = new Vector3(vPosition.x, vPosition.y, -100);
				
				GameEngine.m_tutorialSystem.showActionGuideAt(vPosition);
				GameEngine.m_tutorialSystem.changeActionGuideDisplay ((int)e_characterAnimationDisplay.x2);
				GameEngine.m_tutorialSystem.setActionAnimationType ((int)e_characterAnimationType.mouse);
				GameEngine.m_tutorialSystem.setActionGuideDirection ((int)e_direction.down);
				GameEngine.m_tutorialSystem.m_animation_action_timer = 0;
			}
		}

		// Delete, close and operation A are disabled on each call. Operation B is left enabled
		// because the awaited event is the B-input close.
		GameEngine.m_controllerGUISystem.disableInputPanelDeleteButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelCloseButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelOperationAButton ();
	}
	
	/// <summary>
	/// Removes the guide and re-enables the same three buttons that exec disables.
	/// </summary>
	public static void state_world_1_level_1_step_15_exit(Object buffer){
		GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI ();
		GameEngine.m_controllerGUISystem.enableInputPanelDeleteButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelCloseButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelOperationAButton ();
	}
	
	/// <summary>
	/// Entry for step 16: it points the guide at ControllerPanel / ControllerBtn0 and waits for the
	/// tutorial control button, with step 17 next.
	/// </summary>
	public static void state_world_1_level_1_step_16_entry(Object buffer){
		string sMessage = string.Empty;
		int iWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		int iLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
		int iStep = 14;
		sMessage = GameEngine.m_languageSystem.getTutorialStoryText(iWorld,iLevel, iStep);
		GameEngine.m_tutorialSystem.showInstructionWindow(sMessage);
		
		Transform transformControllerGUI = GameObject.Find ("ControllerGUI").transform;
		Vector3 vPosition = transformControllerGUI.FindChild ("ControllerPanel").FindChild("ControllerBtn0").transform.position;
		
		vPosition = new Vector3(vPosition.x, vPosition.y, -100);
		
		GameEngine.m_tutorialSystem.showActionGuideAt(vPosition);
		GameEngine.m_tutorialSystem.changeActionGuideDisplay ((int)e_characterAnimationDisplay.x2);
		GameEngine.m_tutorialSystem.setActionAnimationType ((int)e_characterAnimationType.mouse);
		GameEngine.m_tutorialSystem.setActionGuideDirection ((int)e_direction.right);
		GameEngine.m_tutorialSystem.m_animation_action_timer = 0;
		
		GameEngine.m_tutorialSystem.waitForInputEvent((int)e_tutorialInputEvent.controlButtonTutorial);
		GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_1_step_17;

        float fNarratorWidth = 1.75f;
        float fNarratorHeight = 1.75f;
        float fMessageBoxWidth = 8.5f;

        Vector3 vNarratorPosition = new Vector3(
                    (PixelPerfectCamera.nativeHalfResolution.x - (fMessageBoxWidth * 0.5f) - (fNarratorWidth * 0.5f)),
                    (PixelPerfectCamera.nativeResolution.y - (fNarratorHeight * 0.5f)),
                    0f);
        vNarratorPosition = PixelPerfectCamera.toWorldPosition(vNarratorPosition);
        vNarratorPosition = new Vector3(vNarratorPosition.x, vNarratorPosition.y, -110f);
		
		//narrator action
		GameEngine.m_narratorSystem.showNarratorAt (vNarratorPosition);
		GameEngine.m_narratorSystem.hideDialogSmall ();
		GameEngine.m_narratorSystem.setActionDuration ((int)e_narratorAction.duration_medium);
		GameEngine.m_narratorSystem.setActionLoop ((int)e_narratorAction.duration_insane);
		GameEngine.m_narratorSystem.setMoodDuration ((int)e_narratorMood.duration_long);
		GameEngine.m_narratorSystem.setMoodType ((int)e_narratorMood.type_happy);
		GameEngine.m_narratorSystem.setActionType ((int)e_narratorAction.type_drill);
	}
	
	/// <summary>
	/// All four input panel buttons are disabled on every call, as in step 14.
	/// </summary>
	public static void state_world_1_level_1_step_16_exec(Object buffer){
		GameEngine.m_controllerGUISystem.disableInputPanelDeleteButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelCloseButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelOperationAButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelOperationBButton ();
	}
	
	/// <summary>
	/// Undoes exec's four disables and removes the guide.
	/// </summary>
	public static void state_world_1_level_1_step_16_exit(Object buffer){
		GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI ();
		GameEngine.m_controllerGUISystem.enableInputPanelDeleteButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelCloseButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelOperationAButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelOperationBButton ();
	}
	
	/// <summary>
	/// Entry for step 17: the guide points up at the input panel's close button, and the state
	/// waits for the panel to close, with step 18 next.
	/// </summary>
	public static void state_world_1_level_1_step_17_entry(Object buffer){
		string sMessage = string.Empty;
		int iWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		int iLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
		int iStep = 15;
		sMessage = GameEngine.m_languageSystem.getTutorialStoryText(iWorld,iLevel, iStep);
		GameEngine.m_tutorialSystem.showInstructionWindow(sMessage);
		
		Transform transformControllerGUI = GameObject.Find ("ControllerGUI").transform;
		Vector3 vPosition = transformControllerGUI.FindChild ("ControllerInputPanel").FindChild("PrimaryPanel").FindChild ("BtnCloseInputPrimaryPanel").transform.position;
		
		vPosition = new Vector3(vPosition.x, vPosition.y, -100);
		
		GameEngine.m_tutorialSystem.showActionGuideAt(vPosition);
		GameEngine.m_tutorialSystem.changeActionGuideDisplay ((int)e_characterAnimationDisplay.x2);
		GameEngine.m_tutorialSystem.setActionAnimationType ((int)e_characterAnimationType.mouse);
		GameEngine.m_tutorialSystem.setActionGuideDirection ((int)e_direction.up);
		GameEngine.m_tutorialSystem.m_animation_action_timer = 0;
		
		GameEngine.m_tutorialSystem.waitForInputEvent((int)e_tutorialInputEvent.controlInputPanelClose);
		GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_1_step_18;

        float fNarratorWidth = 1.75f;
        float fNarratorHeight = 1.75f;
        float fMessageBoxWidth = 8.5f;

        Vector3 vNarratorPosition = new Vector3(
                    (PixelPerfectCamera.nativeHalfResolution.x - (fMessageBoxWidth * 0.5f) - (fNarratorWidth * 0.5f)),
                    (PixelPerfectCamera.nativeResolution.y - (fNarratorHeight * 0.5f)),
                    0f);
        vNarratorPosition = PixelPerfectCamera.toWorldPosition(vNarratorPosition);
        vNarratorPosition = new Vector3(vNarratorPosition.x, vNarratorPosition.y, -110f);
		
		//narrator action
		GameEngine.m_narratorSystem.showNarratorAt (vNarratorPosition);
		GameEngine.m_narratorSystem.hideDialogSmall ();
		GameEngine.m_narratorSystem.setActionDuration ((int)e_narratorAction.duration_medium);
		GameEngine.m_narratorSystem.setActionLoop ((int)e_narratorAction.duration_superlong);
		// Uses a perpetual mood duration with the thumbs-up mood. This is the only state in this
		// level that uses either value.
		GameEngine.m_narratorSystem.setMoodDuration ((int)e_narratorMood.duration_perpetual);
		GameEngine.m_narratorSystem.setMoodType ((int)e_narratorMood.type_thumbsup);
		GameEngine.m_narratorSystem.setActionType ((int)e_narratorAction.type_drill);
	}
	
	/// <summary>
	/// Close is left out of the disabled set because closing the panel is the awaited input.
	/// </summary>
	public static void state_world_1_level_1_step_17_exec(Object buffer){
		GameEngine.m_controllerGUISystem.disableInputPanelDeleteButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelOperationAButton ();
		GameEngine.m_controllerGUISystem.disableInputPanelOperationBButton ();
	}
	
	/// <summary>
	/// After delete, A and B are re-enabled, both the designer and controller state machines are
	/// sent to their idle states, so step 18 begins with both idle.
	/// </summary>
	public static void state_world_1_level_1_step_17_exit(Object buffer){
		GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI ();
		GameEngine.m_controllerGUISystem.enableInputPanelDeleteButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelOperationAButton ();
		GameEngine.m_controllerGUISystem.enableInputPanelOperationBButton (); 
		GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle);
		GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle);
	}
	
	/// <summary>
	/// Entry for step 18: it points the guide at the menu's Button_Simulation_Play and waits for
	/// the simulation play event, with step 19 next.
	/// </summary>
	public static void state_world_1_level_1_step_18_entry(Object buffer){
		string sMessage = string.Empty;
		int iWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		int iLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
		int iStep = 16;
		sMessage = GameEngine.m_languageSystem.getTutorialStoryText(iWorld,iLevel, iStep);
		GameEngine.m_tutorialSystem.showInstructionWindow(sMessage);
		
		Transform transformButton_Control = GameObject.Find ("MenuGUI").transform;
		Vector3 vPosition = transformButton_Control.FindChild ("Button_Simulation_Play").transform.position;
		
		vPosition = new Vector3(vPosition.x, vPosition.y, -100);
		
		GameEngine.m_tutorialSystem.showActionGuideAt(vPosition);
		GameEngine.m_tutorialSystem.changeActionGuideDisplay ((int)e_characterAnimationDisplay.x2);
		GameEngine.m_tutorialSystem.setActionAnimationType ((int)e_characterAnimationType.mouse);
		GameEngine.m_tutorialSystem.setActionGuideDirection ((int)e_direction.up);
		GameEngine.m_tutorialSystem.m_animation_action_timer = 0;
		
		GameEngine.m_tutorialSystem.waitForInputEvent((int)e_tutorialInputEvent.menuButtonSimulationPlay);
		GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_1_step_19;
		
		// Same button pattern as step 11: everything is disabled, the three tool buttons are
		// displayed, and Button_Simulation_Play is the only button passed to enableButton.
		GameEngine.m_menuGUISystem.disableAllButtons ();
		GameEngine.m_menuGUISystem.displayButton ("Button_Object");
		GameEngine.m_menuGUISystem.displayButton ("Button_Parts");
		GameEngine.m_menuGUISystem.displayButton ("Button_Control");
		GameEngine.m_menuGUISystem.enableButton ("Button_Simulation_Play");

        float fNarratorWidth = 1.75f;
        float fNarratorHeight = 1.75f;
        float fMessageBoxWidth = 8.5f;

        Vector3 vNarratorPosition = new Vector3(
                    (PixelPerfectCamera.nativeHalfResolution.x - (fMessageBoxWidth * 0.5f) - (fNarratorWidth * 0.5f)),
                    (PixelPerfectCamera.nativeResolution.y - (fNarratorHeight * 0.5f)),
                    0f);
        vNarratorPosition = PixelPerfectCamera.toWorldPosition(vNarratorPosition);
        vNarratorPosition = new Vector3(vNarratorPosition.x, vNarratorPosition.y, -110f);
		
		//narrator action
		GameEngine.m_narratorSystem.showNarratorAt (vNarratorPosition);
		GameEngine.m_narratorSystem.hideDialogSmall ();
		// Very short action duration with a perpetual action loop and a superlong mood duration.
		GameEngine.m_narratorSystem.setActionDuration ((int)e_narratorAction.duration_veryshort);
		GameEngine.m_narratorSystem.setActionLoop ((int)e_narratorAction.duration_perpetual);
		GameEngine.m_narratorSystem.setMoodDuration ((int)e_narratorMood.duration_superlong);
		GameEngine.m_narratorSystem.setMoodType ((int)e_narratorMood.type_happy);
		GameEngine.m_narratorSystem.setActionType ((int)e_narratorAction.type_drill);
	}
	
	/// <summary>
	/// Empty; the step advances only through the input registered at entry.
	/// </summary>
	public static void state_world_1_level_1_step_18_exec(Object buffer){
	}
	
	/// <summary>
	/// Clears all three tutorial prompts, including the instruction window, before step 19 shows
	/// its response window.
	/// </summary>
	public static void state_world_1_level_1_step_18_exit(Object buffer){
		GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI ();
		GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI ();
		GameEngine.m_tutorialSystem.m_promptInstruction.destroyGUI ();
	}
	
	/// <summary>
	/// Entry for step 19 shows a response window instead of an instruction window and registers no
	/// input wait. It sets step 20 as the next state, hides the simulation pause button and sets
	/// the engine-wide m_bControlEnabled flag to true.
	/// </summary>
	public static void state_world_1_level_1_step_19_entry(Object buffer){
		string sMessage = string.Empty;
		int iWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		int iLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
		int iStep = 17;
		sMessage = GameEngine.m_languageSystem.getTutorialStoryText(iWorld,iLevel, iStep);
		GameEngine.m_tutorialSystem.showResponseWindow(sMessage);
		
		GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_1_step_20;
		
		GameEngine.m_menuGUISystem.hideSimPauseButton ();
		GameEngine.m_bControlEnabled = true;
		
		float fNarratorWidth = 1.75f;
		float fNarratorHeight = 1.75f;
		
		// Narrator placement differs from the earlier steps. x is the horizontal centre, and y =
		// nativeHalfResolution.y + 1.75 * 2 = nativeHalfResolution.y + 3.5, which is 3.5 units off
		// the vertical centre in native coordinates.
		Vector3 vNarratorPosition = new Vector3(
			(PixelPerfectCamera.nativeHalfResolution.x),
			(PixelPerfectCamera.nativeHalfResolution.y + (fNarratorHeight * 2)),
			0f);
		vNarratorPosition = PixelPerfectCamera.toWorldPosition(vNarratorPosition);
		vNarratorPosition = new Vector3(vNarratorPosition.x, vNarratorPosition.y, -110f);
		
		//narrator action
		GameEngine.m_narratorSystem.showNarratorAt (vNarratorPosition);
		GameEngine.m_narratorSystem.hideDialogSmall ();
		// Same narrator values as step 18 except for a medium mood duration. Here the mood
		// duration is set before the action loop, unlike the other states.
		GameEngine.m_narratorSystem.setActionDuration ((int)e_narratorAction.duration_veryshort);
		GameEngine.m_narratorSystem.setMoodDuration ((int)e_narratorMood.duration_medium);
		GameEngine.m_narratorSystem.setActionLoop ((int)e_narratorAction.duration_perpetual);
		GameEngine.m_narratorSystem.setMoodType ((int)e_narratorMood.type_happy);
		GameEngine.m_narratorSystem.setActionType ((int)e_narratorAction.type_drill);
	}
	
	/// <summary>
	/// No per-call work.
	/// </summary>
	public static void state_world_1_level_1_step_19_exec(Object buffer){
	}
	
	/// <summary>
	/// No exit work.
	/// </summary>
	public static void state_world_1_level_1_step_19_exit(Object buffer){
	}
	
}
