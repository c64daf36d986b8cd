/*
 * Runs tutorial steps 12 to 21 for the current world and level as sets of static entry, exec and
 * exit callbacks, each taking a buffer argument that none of them reads. Each entry looks up
 * instruction text by row, shows it, places a tile selection guide or a finger guide over a named
 * GUI object, registers the input event to wait for, stores the following step in m_nextState, and
 * then places and animates the narrator. Exec callbacks either do nothing, or count down a
 * transition timer before showing a guide and disable controller input panel buttons on every
 * call. Exit callbacks destroy the guides and re-enable the buttons that their exec disabled. All
 * state lives on the shared GameEngine subsystems, mainly m_tutorialSystem.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class TutorialStateMachine
{
    /*state_world_1_level_2_step_12 */
    public static void state_world_1_level_2_step_12_entry(UnityEngine.Object buffer)
    {
        // The empty value is never used; the language lookup below replaces it before the text is
        // shown.
        string l_storyText = string.Empty;

        // World and level are read from the live world-level system rather than fixed, so these
        // rows are looked up under whatever level is current when the step starts.
        int l_stage = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l_levelNumber = GameEngine.m_worldLevelSystem.m_currentLevel;
        // The row index is the step number minus one in every step here: step 12 reads row 11, and
        // step 21 reads row 20.
        int l_row = 11;
        l_storyText = GameEngine.m_languageSystem.getTutorialStoryText(l_stage, l_levelNumber, l_row);
        // The text is shown before any guide or wait is set up, so it is already visible when the
        // input wait begins.
        GameEngine.m_tutorialSystem.showInstructionWindow(l_storyText);

        //highlight PromptSelectionGuide Position
        int l_guide_tile_pos_x = 4;
        // The tile y is 1 here; step 19 uses tile (2, 2) for its guide.
        int l_guide_tile_pos_y = 1;
        // Multiplying by 1.0f maps one tile to one world unit, so tile (4, 1) becomes (4.0, 1.0).
        // The same integer x and y are also passed to the input wait, so the highlighted tile and
        // the accepted tile always match.
        Vector3 l_guide_location = new Vector3(l_guide_tile_pos_x * 1.0f, l_guide_tile_pos_y * 1.0f, 0.0f);
        // The z value is replaced with -15 after the tile mapping. The action guides below use
        // -100 and the narrator -110, which keeps the three at fixed, separate depths.
        l_guide_location = new Vector3(l_guide_location.x, l_guide_location.y, -15.0f);
        // The selection guide is placed first. The layer reset that follows reads
        // m_promptSelectionGuide.m_prefabGUI, so it must come after this call.
        GameEngine.m_tutorialSystem.showSelectionGuideAt(l_guide_location);
        // The selection animation timer is zeroed each time a selection guide is placed in these
        // steps (steps 12 and 19).
        GameEngine.m_tutorialSystem.m_animation_selection_timer = 0f;

        //reset Selection Guide layer to avoid interfering input event
        GameEngine.recursiveSetLayer(GameEngine.m_tutorialSystem.m_promptSelectionGuide.m_prefabGUI.transform, LayerMask.NameToLayer("Default"));

        //wait for user input
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_START_TILE, l_guide_tile_pos_x, l_guide_tile_pos_y, 0, 0, -1);

        //Proceed to the next state
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_2_step_13;

        //narrator move to top left
        float l_AI_Narrator_Width = 1.75f;
        // Width and height are both 1.75, so half a narrator is 0.875 units in each direction.
        float l_AI_Narrator_Height = 1.75f;
        // Half of this offset, 4.25, moves the narrator left of the horizontal middle, in addition
        // to half its own width.
        float l_extra_offset_horizontal = 8.5f;
        // Worked x: nativeHalfResolution.x - 4.25 - 0.875 = nativeHalfResolution.x - 5.125. Worked
        // y: nativeResolution.y - 0.875, which puts the narrator's centre half its height below
        // the top edge.
        Vector3 l_NarratorPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - l_extra_offset_horizontal * 0.5f - l_AI_Narrator_Width * 0.5f,
                                                 PixelPerfectCamera.nativeResolution.y - l_AI_Narrator_Height * 0.5f,
                                                 0.0f);

        // The position is built in native-resolution units and converted to world space here, so
        // later screen-space changes only affect this converted result.
        l_NarratorPosition = PixelPerfectCamera.toWorldPosition(l_NarratorPosition);
        // The depth is set after the conversion, so whatever z toWorldPosition returns is
        // overwritten with -110.
        l_NarratorPosition = new Vector3(l_NarratorPosition.x, l_NarratorPosition.y, -110.0f);
        GameEngine.m_narratorSystem.showNarratorAt(l_NarratorPosition);
        // The small dialog is hidden each time the narrator is placed, so only the instruction
        // window carries text in these steps.
        GameEngine.m_narratorSystem.hideDialogSmall();
        // The narrator block is the same in every step except for the five numbers passed to these
        // setters. Here the values are 3, 20, 360, 100 and 2.
        GameEngine.m_narratorSystem.setActionDuration(3);
        GameEngine.m_narratorSystem.setActionLoop(20);
        GameEngine.m_narratorSystem.setMoodDuration(360);
        GameEngine.m_narratorSystem.setMoodType(100);
        GameEngine.m_narratorSystem.setActionType(2);

        // All menu buttons are disabled first and then only these four are displayed. Without the
        // reset, buttons left enabled by earlier steps would stay usable.
        GameEngine.m_menuGUISystem.disableAllButtons();
        GameEngine.m_menuGUISystem.displayButton("Button_Object");
        GameEngine.m_menuGUISystem.displayButton("Button_Parts");
        GameEngine.m_menuGUISystem.displayButton("Button_Control");
        GameEngine.m_menuGUISystem.displayButton("Button_Chest");
    }
    /// <summary>
    /// There is no per-frame work: the step only ends through the input wait registered in entry,
    /// which leads to step 13.
    /// </summary>
    public static void state_world_1_level_2_step_12_exec(UnityEngine.Object buffer)
    {
        /*Do Nothing */
    }

   	/// <summary>
   	/// Both the selection and action guides are destroyed here, so no prompt from this step carries
   	/// over into step 13, which places its own action guide.
   	/// </summary>
   	public static void state_world_1_level_2_step_12_exit(UnityEngine.Object buffer)
    {
        // The selection guide placed on tile (4, 1) is removed here.
        GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
    }

    /*state_world_1_level_2_step_13 */
    public static void state_world_1_level_2_step_13_entry(UnityEngine.Object buffer)
    {
        // The duration 2 is copied into the timer, which the exec callback counts down once per
        // call. The guide therefore appears on the second exec call.
        GameEngine.m_tutorialSystem.m_transitionDuration = 2;
        GameEngine.m_tutorialSystem.m_transitionTimer = GameEngine.m_tutorialSystem.m_transitionDuration;
        string l_storyText = string.Empty;

        // Row 12 is read for step 13, in the same way as the other steps.
        int l_stage = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l_levelNumber = GameEngine.m_worldLevelSystem.m_currentLevel;
        int l_row = 12;
        l_storyText = GameEngine.m_languageSystem.getTutorialStoryText(l_stage, l_levelNumber, l_row);
        GameEngine.m_tutorialSystem.showInstructionWindow(l_storyText);

        // This wait passes 0, 0 instead of tile coordinates, because it waits for a button event
        // and not a tile pick.
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_START, 0, 0, 0, 0, -1);

        //Proceed to the next state
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_2_step_14;

        //narrator move to top left
        float l_AI_Narrator_Width = 1.75f;
        // The narrator block repeats step 12's placement. Only the animation numbers differ: here
        // 5, 15, 360, 100, 2.
        float l_AI_Narrator_Height = 1.75f;
        float l_extra_offset_horizontal = 8.5f;
        Vector3 l_NarratorPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - l_extra_offset_horizontal * 0.5f - l_AI_Narrator_Width * 0.5f,
                                                 PixelPerfectCamera.nativeResolution.y - l_AI_Narrator_Height * 0.5f,
                                                 0.0f);

        l_NarratorPosition = PixelPerfectCamera.toWorldPosition(l_NarratorPosition);
        l_NarratorPosition = new Vector3(l_NarratorPosition.x, l_NarratorPosition.y, -110.0f);
        GameEngine.m_narratorSystem.showNarratorAt(l_NarratorPosition);
        GameEngine.m_narratorSystem.hideDialogSmall();
        // Step 13 uses action duration 5 and loop 15, where step 12 used 3 and 20.
        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setActionLoop(15);
        GameEngine.m_narratorSystem.setMoodDuration(360);
        GameEngine.m_narratorSystem.setMoodType(100);
        GameEngine.m_narratorSystem.setActionType(2);
    }
    /// <summary>
    /// Counts frames down from m_transitionDuration and shows the BtnInputA guide once when the
    /// count reaches zero. It also disables three input panel buttons on every call.
    /// </summary>
    public static void state_world_1_level_2_step_13_exec(UnityEngine.Object buffer)
    {
        // The guard stops the count at zero. After the guide is shown, this branch is skipped, so
        // the guide is created only once per entry.
        if(GameEngine.m_tutorialSystem.m_transitionTimer > 0)
        {
            // With duration 2: the first call gives 2→1 and shows nothing, and the second call
            // gives 1→0 and shows the guide. A duration of 0 would skip the guide entirely, and 1
            // would show it on the first call.
            GameEngine.m_tutorialSystem.m_transitionTimer -= 1;
            // The <= check also catches a timer that was set negative elsewhere after the > 0 test
            // passed.
            if(GameEngine.m_tutorialSystem.m_transitionTimer <= 0)
            {
                // GameObject.Find returns null for a missing or inactive object, so the controller
                // GUI must be active by the second exec call. Otherwise .transform throws.
                Transform l_controllerGUIrootTransform = GameObject.Find("ControllerGUI").transform;
                // Each FindChild in the chain must find its child. A renamed panel or button makes
                // the chained call fail on a null reference.
                Vector3 l_buttonPosition = l_controllerGUIrootTransform.FindChild("ControllerInputPanel").FindChild("PrimaryPanel").
                                           FindChild("BtnInputA").position;
                // The button's world x and y are kept, and z is set to -100 so the finger guide
                // sits at the action-guide depth.
                l_buttonPosition = new Vector3(l_buttonPosition.x, l_buttonPosition.y, -100.0f);
                GameEngine.m_tutorialSystem.showActionGuideAt(l_buttonPosition);
                // The display, animation and direction are set after showActionGuideAt, in the
                // same order as every other action guide placement here.
                GameEngine.m_tutorialSystem.changeActionGuideDisplay(GUIActionGuide.GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY);
                GameEngine.m_tutorialSystem.setActionAnimationType(GUIActionGuide.GUI_ACTION_GUIDE_ANIMATION_CONTINUOUS_FLASH);
                // The finger is set to point toward the left at BtnInputA. Step 15 uses FROM_RIGHT
                // for BtnInputB.
                GameEngine.m_tutorialSystem.setActionGuideDirection(GUIActionGuide.GUI_ACTION_GUIDE_DIRECTION_TOWARD_LEFT);
                // The action animation timer is zeroed right after every action guide placement in
                // these steps.
                GameEngine.m_tutorialSystem.m_animation_action_timer = 0.0f;
            }
        }

        // These disables run on every exec call, not once. A button re-enabled by any other code
        // during the step is disabled again on the next call. BtnInputA stays enabled because it
        // is the button being guided.
        GameEngine.m_controllerGUISystem.disableInputPanelDeleteButton();
        GameEngine.m_controllerGUISystem.disableInputPanelCloseButton();
        GameEngine.m_controllerGUISystem.disableInputPanelOperationBButton();
    }
   	/// <summary>
   	/// Undoes this step's exec: removes the BtnInputA guide and re-enables the same three buttons
   	/// that exec kept disabled.
   	/// </summary>
   	public static void state_world_1_level_2_step_13_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
        // Without these enables, the input panel buttons would stay disabled in later steps,
        // because exec set them off on every call.
        GameEngine.m_controllerGUISystem.enableInputPanelDeleteButton();
        GameEngine.m_controllerGUISystem.enableInputPanelCloseButton();
        GameEngine.m_controllerGUISystem.enableInputPanelOperationBButton();
    }

    /*state_world_1_level_2_step_14 */
    public static void state_world_1_level_2_step_14_entry(UnityEngine.Object buffer)
    {
        // Step 14 reads row 13 and shows its guide straight away, without the countdown used by
        // step 13.
        string l_storyText = string.Empty;

        int l_stage = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l_levelNumber = GameEngine.m_worldLevelSystem.m_currentLevel;
        int l_row = 13;
        l_storyText = GameEngine.m_languageSystem.getTutorialStoryText(l_stage, l_levelNumber, l_row);
        GameEngine.m_tutorialSystem.showInstructionWindow(l_storyText);

        // This requires ControllerGUI to be active when step 14 starts, because Find and
        // .transform run during entry.
        Transform l_controllerGUIrootTransform = GameObject.Find("ControllerGUI").transform;
        // The guide targets ControllerBtn4 under ControllerPanel, not the input panel used by
        // steps 13 and 15.
        Vector3 l_buttonPosition = l_controllerGUIrootTransform.FindChild("ControllerPanel").FindChild("ControllerBtn4").position;
        l_buttonPosition = new Vector3(l_buttonPosition.x, l_buttonPosition.y, -100.0f);
        GameEngine.m_tutorialSystem.showActionGuideAt(l_buttonPosition);
        GameEngine.m_tutorialSystem.changeActionGuideDisplay(GUIActionGuide.GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY);
        GameEngine.m_tutorialSystem.setActionAnimationType(GUIActionGuide.GUI_ACTION_GUIDE_ANIMATION_CONTINUOUS_FLASH);
        GameEngine.m_tutorialSystem.setActionGuideDirection(GUIActionGuide.GUI_ACTION_GUIDE_DIRECTION_TOWARD_LEFT);
        // The action timer is zeroed after the guide is set up, as in the other action guide
        // placements.
        GameEngine.m_tutorialSystem.m_animation_action_timer = 0.0f;

        //wait for user input
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_CONTROLLER_PANEL_POWER, 0, 0, 0, 0, -1);

        //Proceed to the next state
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_2_step_15;

        //narrator move to top left
        float l_AI_Narrator_Width = 1.75f;
        // The narrator placement is the same as in step 12. Steps 14 and 16 share the values 5, 8,
        // 360, 200, 2.
        float l_AI_Narrator_Height = 1.75f;
        float l_extra_offset_horizontal = 8.5f;
        Vector3 l_NarratorPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - l_extra_offset_horizontal * 0.5f - l_AI_Narrator_Width * 0.5f,
                                                 PixelPerfectCamera.nativeResolution.y - l_AI_Narrator_Height * 0.5f,
                                                 0.0f);

        l_NarratorPosition = PixelPerfectCamera.toWorldPosition(l_NarratorPosition);
        l_NarratorPosition = new Vector3(l_NarratorPosition.x, l_NarratorPosition.y, -110.0f);
        GameEngine.m_narratorSystem.showNarratorAt(l_NarratorPosition);
        GameEngine.m_narratorSystem.hideDialogSmall();
        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setActionLoop(8);
        GameEngine.m_narratorSystem.setMoodDuration(360);
        // Mood type 200 is used here instead of the 100 used in steps 12, 13 and 15.
        GameEngine.m_narratorSystem.setMoodType(200);
        GameEngine.m_narratorSystem.setActionType(2);
    }
    /// <summary>
    /// All four input panel buttons are disabled on every call. Step 14 guides a button on
    /// ControllerPanel, so the input panel is kept fully out of use.
    /// </summary>
    public static void state_world_1_level_2_step_14_exec(UnityEngine.Object buffer)
    {
        GameEngine.m_controllerGUISystem.disableInputPanelDeleteButton();
        GameEngine.m_controllerGUISystem.disableInputPanelCloseButton();
        GameEngine.m_controllerGUISystem.disableInputPanelOperationAButton();
        GameEngine.m_controllerGUISystem.disableInputPanelOperationBButton();
    }
   	/// <summary>
   	/// Re-enables all four buttons that exec disabled and removes the ControllerBtn4 guide.
   	/// </summary>
   	public static void state_world_1_level_2_step_14_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
        GameEngine.m_controllerGUISystem.enableInputPanelDeleteButton();
        GameEngine.m_controllerGUISystem.enableInputPanelCloseButton();
        GameEngine.m_controllerGUISystem.enableInputPanelOperationAButton();
        GameEngine.m_controllerGUISystem.enableInputPanelOperationBButton();
    }

    /*state_world_1_level_2_step_15 */
    public static void state_world_1_level_2_step_15_entry(UnityEngine.Object buffer)
    {
        // The same two-call countdown as step 13. The BtnInputB guide appears on the second exec
        // call.
        GameEngine.m_tutorialSystem.m_transitionDuration = 2;
        GameEngine.m_tutorialSystem.m_transitionTimer = GameEngine.m_tutorialSystem.m_transitionDuration;
        string l_storyText = string.Empty;

        int l_stage = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l_levelNumber = GameEngine.m_worldLevelSystem.m_currentLevel;
        // Row 14 for step 15.
        int l_row = 14;
        l_storyText = GameEngine.m_languageSystem.getTutorialStoryText(l_stage, l_levelNumber, l_row);
        GameEngine.m_tutorialSystem.showInstructionWindow(l_storyText);

        // The event name INPUT_START_DEIVE is used as defined on TutorialSystem, with no tile
        // coordinates.
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_START_DEIVE, 0, 0, 0, 0, -1);

        //Proceed to the next state
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_2_step_16;

        //narrator move to top left
        float l_AI_Narrator_Width = 1.75f;
        // The narrator numbers here (5, 15, 360, 100, 2) match step 13.
        float l_AI_Narrator_Height = 1.75f;
        float l_extra_offset_horizontal = 8.5f;
        Vector3 l_NarratorPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - l_extra_offset_horizontal * 0.5f - l_AI_Narrator_Width * 0.5f,
                                                 PixelPerfectCamera.nativeResolution.y - l_AI_Narrator_Height * 0.5f,
                                                 0.0f);

        l_NarratorPosition = PixelPerfectCamera.toWorldPosition(l_NarratorPosition);
        l_NarratorPosition = new Vector3(l_NarratorPosition.x, l_NarratorPosition.y, -110.0f);
        GameEngine.m_narratorSystem.showNarratorAt(l_NarratorPosition);
        GameEngine.m_narratorSystem.hideDialogSmall();
        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setActionLoop(15);
        GameEngine.m_narratorSystem.setMoodDuration(360);
        GameEngine.m_narratorSystem.setMoodType(100);
        GameEngine.m_narratorSystem.setActionType(2);
    }
    /// <summary>
    /// Same countdown pattern as step 13, but it guides BtnInputB and leaves OperationB enabled
    /// while disabling Delete, Close and OperationA on every call.
    /// </summary>
    public static void state_world_1_level_2_step_15_exec(UnityEngine.Object buffer)
    {
        if(GameEngine.m_tutorialSystem.m_transitionTimer > 0)
        {
            GameEngine.m_tutorialSystem.m_transitionTimer -= 1;
            if(GameEngine.m_tutorialSystem.m_transitionTimer <= 0)
            {
                // ControllerGUI and the PrimaryPanel path must exist when the countdown ends.
                // Otherwise the chained lookup fails on a null reference.
                Transform l_controllerGUIrootTransform = GameObject.Find("ControllerGUI").transform;
                Vector3 l_buttonPosition = l_controllerGUIrootTransform.FindChild("ControllerInputPanel").FindChild("PrimaryPanel").
                                           FindChild("BtnInputB").position;
                l_buttonPosition = new Vector3(l_buttonPosition.x, l_buttonPosition.y, -100.0f);
                GameEngine.m_tutorialSystem.showActionGuideAt(l_buttonPosition);
                GameEngine.m_tutorialSystem.changeActionGuideDisplay(GUIActionGuide.GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY);
                GameEngine.m_tutorialSystem.setActionAnimationType(GUIActionGuide.GUI_ACTION_GUIDE_ANIMATION_CONTINUOUS_FLASH);
                // The finger here comes from the right. Step 13's guide for BtnInputA points
                // toward the left.
                GameEngine.m_tutorialSystem.setActionGuideDirection(GUIActionGuide.GUI_ACTION_GUIDE_DIRECTION_FROM_RIGHT);
                GameEngine.m_tutorialSystem.m_animation_action_timer = 0.0f;
            }
        }

        // Repeated on every call, so these three stay disabled for the whole step no matter what
        // else enables them.
        GameEngine.m_controllerGUISystem.disableInputPanelDeleteButton();
        GameEngine.m_controllerGUISystem.disableInputPanelCloseButton();
        GameEngine.m_controllerGUISystem.disableInputPanelOperationAButton();
    }
   	/// <summary>
   	/// Destroys the BtnInputB guide that exec creates when its countdown ends.
   	/// </summary>
   	public static void state_world_1_level_2_step_15_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
        GameEngine.m_controllerGUISystem.enableInputPanelDeleteButton();
        GameEngine.m_controllerGUISystem.enableInputPanelCloseButton();
        GameEngine.m_controllerGUISystem.enableInputPanelOperationBButton();
    }

    /*state_world_1_level_2_step_16 */
    public static void state_world_1_level_2_step_16_entry(UnityEngine.Object buffer)
    {
        // Step 16 reads row 15 and, like step 14, places its guide immediately in entry.
        string l_storyText = string.Empty;

        int l_stage = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l_levelNumber = GameEngine.m_worldLevelSystem.m_currentLevel;
        int l_row = 15;
        l_storyText = GameEngine.m_languageSystem.getTutorialStoryText(l_stage, l_levelNumber, l_row);
        GameEngine.m_tutorialSystem.showInstructionWindow(l_storyText);

        Transform l_controllerGUIrootTransform = GameObject.Find("ControllerGUI").transform;
        // ControllerBtn5 on ControllerPanel is the guided button for this step.
        Vector3 l_buttonPosition = l_controllerGUIrootTransform.FindChild("ControllerPanel").FindChild("ControllerBtn5").position;
        l_buttonPosition = new Vector3(l_buttonPosition.x, l_buttonPosition.y, -100.0f);
        GameEngine.m_tutorialSystem.showActionGuideAt(l_buttonPosition);
        GameEngine.m_tutorialSystem.changeActionGuideDisplay(GUIActionGuide.GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY);
        GameEngine.m_tutorialSystem.setActionAnimationType(GUIActionGuide.GUI_ACTION_GUIDE_ANIMATION_CONTINUOUS_FLASH);
        // The direction is FROM_RIGHT here, while step 14's ControllerBtn4 guide points toward the
        // left.
        GameEngine.m_tutorialSystem.setActionGuideDirection(GUIActionGuide.GUI_ACTION_GUIDE_DIRECTION_FROM_RIGHT);
        GameEngine.m_tutorialSystem.m_animation_action_timer = 0.0f;

        //wait for user input
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_CONTROLLER_PANEL_DELETE, 0, 0, 0, 0, -1);

        //Proceed to the next state
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_2_step_17;

        //narrator move to top left
        float l_AI_Narrator_Width = 1.75f;
        // The narrator values match step 14: 5, 8, 360, 200, 2.
        float l_AI_Narrator_Height = 1.75f;
        float l_extra_offset_horizontal = 8.5f;
        Vector3 l_NarratorPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - l_extra_offset_horizontal * 0.5f - l_AI_Narrator_Width * 0.5f,
                                                 PixelPerfectCamera.nativeResolution.y - l_AI_Narrator_Height * 0.5f,
                                                 0.0f);

        l_NarratorPosition = PixelPerfectCamera.toWorldPosition(l_NarratorPosition);
        l_NarratorPosition = new Vector3(l_NarratorPosition.x, l_NarratorPosition.y, -110.0f);
        GameEngine.m_narratorSystem.showNarratorAt(l_NarratorPosition);
        GameEngine.m_narratorSystem.hideDialogSmall();
        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setActionLoop(8);
        GameEngine.m_narratorSystem.setMoodDuration(360);
        GameEngine.m_narratorSystem.setMoodType(200);
        GameEngine.m_narratorSystem.setActionType(2);
    }
    /// <summary>
    /// As in step 14, all four input panel buttons are disabled on every call while the player is
    /// guided to ControllerPanel.
    /// </summary>
    public static void state_world_1_level_2_step_16_exec(UnityEngine.Object buffer)
    {
        GameEngine.m_controllerGUISystem.disableInputPanelDeleteButton();
        GameEngine.m_controllerGUISystem.disableInputPanelCloseButton();
        GameEngine.m_controllerGUISystem.disableInputPanelOperationAButton();
        GameEngine.m_controllerGUISystem.disableInputPanelOperationBButton();
    }
   	/// <summary>
   	/// Removes the ControllerBtn5 guide and restores the four buttons that exec disabled.
   	/// </summary>
   	public static void state_world_1_level_2_step_16_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
        GameEngine.m_controllerGUISystem.enableInputPanelDeleteButton();
        GameEngine.m_controllerGUISystem.enableInputPanelCloseButton();
        GameEngine.m_controllerGUISystem.enableInputPanelOperationAButton();
        GameEngine.m_controllerGUISystem.enableInputPanelOperationBButton();
    }

    /*state_world_1_level_2_step_17*/
    public static void state_world_1_level_2_step_17_entry(UnityEngine.Object buffer)
    {
        // Step 17 reads row 16 and points at the close button of the input panel's primary panel.
        string l_storyText = string.Empty;

        int l_stage = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l_levelNumber = GameEngine.m_worldLevelSystem.m_currentLevel;
        int l_row = 16;
        l_storyText = GameEngine.m_languageSystem.getTutorialStoryText(l_stage, l_levelNumber, l_row);
        GameEngine.m_tutorialSystem.showInstructionWindow(l_storyText);

        Transform l_controllerGUIrootTransform = GameObject.Find("ControllerGUI").transform;
        // The target is BtnCloseInputPrimaryPanel under ControllerInputPanel/PrimaryPanel. Every
        // name in the chain must exist.
        Vector3 l_buttonPosition = l_controllerGUIrootTransform.FindChild("ControllerInputPanel").FindChild("PrimaryPanel").
                                    FindChild("BtnCloseInputPrimaryPanel").position;
        l_buttonPosition = new Vector3(l_buttonPosition.x, l_buttonPosition.y, -100.0f);
        GameEngine.m_tutorialSystem.showActionGuideAt(l_buttonPosition);
        GameEngine.m_tutorialSystem.changeActionGuideDisplay(GUIActionGuide.GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY);
        GameEngine.m_tutorialSystem.setActionAnimationType(GUIActionGuide.GUI_ACTION_GUIDE_ANIMATION_CONTINUOUS_FLASH);
        // TOWARD_RIGHT is used only in this step among the ones here.
        GameEngine.m_tutorialSystem.setActionGuideDirection(GUIActionGuide.GUI_ACTION_GUIDE_DIRECTION_TOWARD_RIGHT);
        GameEngine.m_tutorialSystem.m_animation_action_timer = 0.0f;

        //wait for user input
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_CONTROLLER_PANEL_CLOSE, 0, 0, 0, 0, -1);

        //Proceed to the next state
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_2_step_18;

        //narrator move to top left
        float l_AI_Narrator_Width = 1.75f;
        // This step's narrator uses longer values: loop 32, mood duration 800 and mood type 600.
        float l_AI_Narrator_Height = 1.75f;
        float l_extra_offset_horizontal = 8.5f;
        Vector3 l_NarratorPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - l_extra_offset_horizontal * 0.5f - l_AI_Narrator_Width * 0.5f,
                                                 PixelPerfectCamera.nativeResolution.y - l_AI_Narrator_Height * 0.5f,
                                                 0.0f);

        l_NarratorPosition = PixelPerfectCamera.toWorldPosition(l_NarratorPosition);
        l_NarratorPosition = new Vector3(l_NarratorPosition.x, l_NarratorPosition.y, -110.0f);
        GameEngine.m_narratorSystem.showNarratorAt(l_NarratorPosition);
        GameEngine.m_narratorSystem.hideDialogSmall();
        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setActionLoop(32);
        GameEngine.m_narratorSystem.setMoodDuration(800);
        GameEngine.m_narratorSystem.setMoodType(600);
        GameEngine.m_narratorSystem.setActionType(2);
    }
    /// <summary>
    /// The Close button is left out of the disables, because step 17 waits for
    /// INPUT_CONTROLLER_PANEL_CLOSE.
    /// </summary>
    public static void state_world_1_level_2_step_17_exec(UnityEngine.Object buffer)
    {
        GameEngine.m_controllerGUISystem.disableInputPanelDeleteButton();
        GameEngine.m_controllerGUISystem.disableInputPanelOperationAButton();
        GameEngine.m_controllerGUISystem.disableInputPanelOperationBButton();
    }
   	/// <summary>
   	/// Re-enables the three buttons that exec disabled, then sets the designer and controller state
   	/// machines to their idle states.
   	/// </summary>
   	public static void state_world_1_level_2_step_17_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
        GameEngine.m_controllerGUISystem.enableInputPanelDeleteButton();
        GameEngine.m_controllerGUISystem.enableInputPanelOperationAButton();
        GameEngine.m_controllerGUISystem.enableInputPanelOperationBButton();
        // Both state machines are moved to idle with a null buffer. This happens in exit, so it
        // runs as the tutorial leaves step 17 for step 18.
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle,null);
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle,null);
    }

    /*state_world_1_level_2_step_18 */
    public static void state_world_1_level_2_step_18_entry(UnityEngine.Object buffer)
    {
        // Step 18 reads row 17 and moves the guide from the controller GUI to the menu GUI.
        string l_storyText = string.Empty;

        int l_stage = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l_levelNumber = GameEngine.m_worldLevelSystem.m_currentLevel;
        int l_row = 17;
        l_storyText = GameEngine.m_languageSystem.getTutorialStoryText(l_stage, l_levelNumber, l_row);
        GameEngine.m_tutorialSystem.showInstructionWindow(l_storyText);

        // GameObject.Find("MenuGUI") must find an active menu root. Otherwise .transform throws
        // before the guide is placed.
        Transform l_menuGUIrootTransform = GameObject.Find("MenuGUI").transform;
        // Button_Destroy is a direct child of the menu root, so there is only one FindChild level
        // here.
        Vector3 l_buttonPosition = l_menuGUIrootTransform.FindChild("Button_Destroy").position;
        l_buttonPosition = new Vector3(l_buttonPosition.x, l_buttonPosition.y, -100.0f);
        GameEngine.m_tutorialSystem.showActionGuideAt(l_buttonPosition);
        GameEngine.m_tutorialSystem.changeActionGuideDisplay(GUIActionGuide.GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY);
        GameEngine.m_tutorialSystem.setActionAnimationType(GUIActionGuide.GUI_ACTION_GUIDE_ANIMATION_CONTINUOUS_FLASH);
        // TOWARD_BOTTOM is used only for this menu button among these steps.
        GameEngine.m_tutorialSystem.setActionGuideDirection(GUIActionGuide.GUI_ACTION_GUIDE_DIRECTION_TOWARD_BOTTOM);
        GameEngine.m_tutorialSystem.m_animation_action_timer = 0.0f;

        //wait for user input
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_MENU_DESTROY, 0, 0, 0, 0, -1);

        //Proceed to the next state
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_2_step_19;

        // The menu is reset and the four base buttons are displayed again before Button_Destroy is
        // enabled.
        GameEngine.m_menuGUISystem.disableAllButtons();
        GameEngine.m_menuGUISystem.displayButton("Button_Object");
        GameEngine.m_menuGUISystem.displayButton("Button_Parts");
        GameEngine.m_menuGUISystem.displayButton("Button_Control");
        GameEngine.m_menuGUISystem.displayButton("Button_Chest");
        // Only Button_Destroy is enabled, matching the INPUT_MENU_DESTROY event this step waits
        // for.
        GameEngine.m_menuGUISystem.enableButton("Button_Destroy");

        //narrator move to top left
        float l_AI_Narrator_Width = 1.75f;
        // The narrator values here are 8, 8, 480, 200, 2.
        float l_AI_Narrator_Height = 1.75f;
        float l_extra_offset_horizontal = 8.5f;
        Vector3 l_NarratorPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - l_extra_offset_horizontal * 0.5f - l_AI_Narrator_Width * 0.5f,
                                                 PixelPerfectCamera.nativeResolution.y - l_AI_Narrator_Height * 0.5f,
                                                 0.0f);

        l_NarratorPosition = PixelPerfectCamera.toWorldPosition(l_NarratorPosition);
        l_NarratorPosition = new Vector3(l_NarratorPosition.x, l_NarratorPosition.y, -110.0f);
        GameEngine.m_narratorSystem.showNarratorAt(l_NarratorPosition);
        GameEngine.m_narratorSystem.hideDialogSmall();
        GameEngine.m_narratorSystem.setActionDuration(8);
        GameEngine.m_narratorSystem.setActionLoop(8);
        GameEngine.m_narratorSystem.setMoodDuration(480);
        GameEngine.m_narratorSystem.setMoodType(200);
        GameEngine.m_narratorSystem.setActionType(2);
    }
    /// <summary>
    /// No per-frame work. Progress depends only on the menu destroy event.
    /// </summary>
    public static void state_world_1_level_2_step_18_exec(UnityEngine.Object buffer)
    {
        /*Do Nothing */
    }
   	/// <summary>
   	/// Only the action guide is destroyed here, because this step placed no selection guide.
   	/// </summary>
   	public static void state_world_1_level_2_step_18_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
    }

    /*state_world_1_level_2_step_19 */
    public static void state_world_1_level_2_step_19_entry(UnityEngine.Object buffer)
    {
        // Step 19 reads row 18 and goes back to a tile selection guide, at tile (2, 2).
        string l_storyText = string.Empty;

        int l_stage = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l_levelNumber = GameEngine.m_worldLevelSystem.m_currentLevel;
        int l_row = 18;
        l_storyText = GameEngine.m_languageSystem.getTutorialStoryText(l_stage, l_levelNumber, l_row);
        GameEngine.m_tutorialSystem.showInstructionWindow(l_storyText);

        //highlight PromptSelectionGuide Position
        int l_guide_tile_pos_x = 2;
        // Tile (2, 2) maps to world (2.0, 2.0, -15) below, and the same pair is passed to the
        // INPUT_PART_CHIP wait.
        int l_guide_tile_pos_y = 2;
        Vector3 l_guide_location = new Vector3(l_guide_tile_pos_x * 1.0f, l_guide_tile_pos_y * 1.0f, 0.0f);
        l_guide_location = new Vector3(l_guide_location.x, l_guide_location.y, -15.0f);
        GameEngine.m_tutorialSystem.showSelectionGuideAt(l_guide_location);
        // The selection animation timer is zeroed after the guide is placed, as in step 12.
        GameEngine.m_tutorialSystem.m_animation_selection_timer = 0f;

        //reset Selection Guide layer to avoid interfering input event
        GameEngine.recursiveSetLayer(GameEngine.m_tutorialSystem.m_promptSelectionGuide.m_prefabGUI.transform, LayerMask.NameToLayer("Default"));

        //wait for user input
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_PART_CHIP, l_guide_tile_pos_x, l_guide_tile_pos_y, 0, 0, -1);

        //Proceed to the next state
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_2_step_20;

        //narrator move to top left
        float l_AI_Narrator_Width = 1.75f;
        // The narrator values here are 3, 15, 360, 100, 2.
        float l_AI_Narrator_Height = 1.75f;
        float l_extra_offset_horizontal = 8.5f;
        Vector3 l_NarratorPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - l_extra_offset_horizontal * 0.5f - l_AI_Narrator_Width * 0.5f,
                                                 PixelPerfectCamera.nativeResolution.y - l_AI_Narrator_Height * 0.5f,
                                                 0.0f);

        l_NarratorPosition = PixelPerfectCamera.toWorldPosition(l_NarratorPosition);
        l_NarratorPosition = new Vector3(l_NarratorPosition.x, l_NarratorPosition.y, -110.0f);
        GameEngine.m_narratorSystem.showNarratorAt(l_NarratorPosition);
        GameEngine.m_narratorSystem.hideDialogSmall();
        GameEngine.m_narratorSystem.setActionDuration(3);
        GameEngine.m_narratorSystem.setActionLoop(15);
        GameEngine.m_narratorSystem.setMoodDuration(360);
        GameEngine.m_narratorSystem.setMoodType(100);
        GameEngine.m_narratorSystem.setActionType(2);
    }
    public static void state_world_1_level_2_step_19_exec(UnityEngine.Object buffer)
    {
        /*Do Nothing */
    }

   	/// <summary>
   	/// Destroys both guides and puts the designer state machine back to idle. Unlike step 17, the
   	/// controller state machine is not changed.
   	/// </summary>
   	public static void state_world_1_level_2_step_19_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI();
        // This runs as the step ends, after the tile event, so the designer returns to idle before
        // step 20's menu save is guided.
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle,null);
    }

    /* state_world_1_level_2_step_20  */
    public static void state_world_1_level_2_step_20_entry(UnityEngine.Object buffer)
    {
        // Step 20 reads row 19 and guides the player to the custom design save button on the menu
        // GUI.
        string l_storyText = string.Empty;

        int l_stage = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l_levelNumber = GameEngine.m_worldLevelSystem.m_currentLevel;
        int l_row = 19;
        l_storyText = GameEngine.m_languageSystem.getTutorialStoryText(l_stage, l_levelNumber, l_row);
        GameEngine.m_tutorialSystem.showInstructionWindow(l_storyText);

        Transform l_menuGUIrootTransform = GameObject.Find("MenuGUI").transform;
        // Button_CustomDesignSave must be a direct child of the MenuGUI root for this lookup to
        // succeed.
        Vector3 l_buttonPosition = l_menuGUIrootTransform.FindChild("Button_CustomDesignSave").position;
        l_buttonPosition = new Vector3(l_buttonPosition.x, l_buttonPosition.y, -100.0f);
        GameEngine.m_tutorialSystem.showActionGuideAt(l_buttonPosition);
        GameEngine.m_tutorialSystem.changeActionGuideDisplay(GUIActionGuide.GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY);
        GameEngine.m_tutorialSystem.setActionAnimationType(GUIActionGuide.GUI_ACTION_GUIDE_ANIMATION_CONTINUOUS_FLASH);
        GameEngine.m_tutorialSystem.setActionGuideDirection(GUIActionGuide.GUI_ACTION_GUIDE_DIRECTION_FROM_RIGHT);
        GameEngine.m_tutorialSystem.m_animation_action_timer = 0.0f;

        //wait for user input
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_MENU_CUSTOM_DESIGN_SAVE, 0, 0, 0, 0, -1);

        //Proceed to the next state
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_2_step_21;

        // After the reset, five buttons are displayed, now including Button_Destroy, and only the
        // save button is enabled.
        GameEngine.m_menuGUISystem.disableAllButtons();
        GameEngine.m_menuGUISystem.displayButton("Button_Object");
        GameEngine.m_menuGUISystem.displayButton("Button_Parts");
        GameEngine.m_menuGUISystem.displayButton("Button_Control");
        GameEngine.m_menuGUISystem.displayButton("Button_Chest");
        GameEngine.m_menuGUISystem.displayButton("Button_Destroy");
        // Only Button_CustomDesignSave is enabled, matching the INPUT_MENU_CUSTOM_DESIGN_SAVE
        // wait.
        GameEngine.m_menuGUISystem.enableButton("Button_CustomDesignSave");

        //narrator move to top left
        float l_AI_Narrator_Width = 1.75f;
        float l_AI_Narrator_Height = 1.75f;
        float l_extra_offset_horizontal = 8.5f;
        Vector3 l_NarratorPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - l_extra_offset_horizontal * 0.5f - l_AI_Narrator_Width * 0.5f,
                                                 PixelPerfectCamera.nativeResolution.y - l_AI_Narrator_Height * 0.5f,
                                                 0.0f);

        l_NarratorPosition = PixelPerfectCamera.toWorldPosition(l_NarratorPosition);
        l_NarratorPosition = new Vector3(l_NarratorPosition.x, l_NarratorPosition.y, -110.0f);
        GameEngine.m_narratorSystem.showNarratorAt(l_NarratorPosition);
        GameEngine.m_narratorSystem.hideDialogSmall();
        GameEngine.m_narratorSystem.setActionDuration(4);
        // Step 20 uses the longest narrator values here: loop 120 and mood duration 1500, with
        // mood type 600.
        GameEngine.m_narratorSystem.setActionLoop(120);
        GameEngine.m_narratorSystem.setMoodDuration(1500);
        GameEngine.m_narratorSystem.setMoodType(600);
        GameEngine.m_narratorSystem.setActionType(2);
    }
    public static void state_world_1_level_2_step_20_exec(UnityEngine.Object buffer)
    {
        /* Do Nothing */
    }
   	public static void state_world_1_level_2_step_20_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
    }

    /*state_world_1_level_2_step_21  */
    public static void state_world_1_level_2_step_21_entry(UnityEngine.Object buffer)
    {
        // Step 21 reads row 20. It is the last step here and points to step 22.
        string l_storyText = string.Empty;

        int l_stage = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l_levelNumber = GameEngine.m_worldLevelSystem.m_currentLevel;
        int l_row = 20;
        l_storyText = GameEngine.m_languageSystem.getTutorialStoryText(l_stage, l_levelNumber, l_row);
        GameEngine.m_tutorialSystem.showInstructionWindow(l_storyText);
        // The skip prompt is hidden from this step on, and none of the steps here show it again.
        GameEngine.m_tutorialSystem.m_promptSkip.hideGUI();

        //wait for user input
        GameEngine.m_tutorialSystem.waitForInputEvent(TutorialSystem.INPUT_MENU_STAGE_INFO, 0, 0, 0, 0, -1);

        //Proceed to the next state
        GameEngine.m_tutorialSystem.m_stateMachine.m_nextState = GameEngine.m_tutorialSystem.m_stateWorld_1_Level_2_step_22;

        // No disableAllButtons call comes first, so the menu's enabled state from step 20 is
        // changed only by these display calls, which add Button_Save.
        GameEngine.m_menuGUISystem.displayButton("Button_Object");
        GameEngine.m_menuGUISystem.displayButton("Button_Parts");
        GameEngine.m_menuGUISystem.displayButton("Button_Control");
        GameEngine.m_menuGUISystem.displayButton("Button_Chest");
        GameEngine.m_menuGUISystem.displayButton("Button_Destroy");
        GameEngine.m_menuGUISystem.displayButton("Button_Save");

        //narrator move to top left
        float l_AI_Narrator_Width = 1.75f;
        float l_AI_Narrator_Height = 1.75f;
        float l_extra_offset_horizontal = 8.5f;
        Vector3 l_NarratorPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - l_extra_offset_horizontal * 0.5f - l_AI_Narrator_Width * 0.5f,
                                                 PixelPerfectCamera.nativeResolution.y - l_AI_Narrator_Height * 0.5f,
                                                 0.0f);

        // The narrator position is computed the same way as in every other step. Only mood type
        // 100 differs from step 20.
        l_NarratorPosition = PixelPerfectCamera.toWorldPosition(l_NarratorPosition);
        l_NarratorPosition = new Vector3(l_NarratorPosition.x, l_NarratorPosition.y, -110.0f);
        GameEngine.m_narratorSystem.showNarratorAt(l_NarratorPosition);
        GameEngine.m_narratorSystem.hideDialogSmall();
        GameEngine.m_narratorSystem.setActionDuration(4);
        GameEngine.m_narratorSystem.setActionLoop(120);
        GameEngine.m_narratorSystem.setMoodDuration(1500);
        GameEngine.m_narratorSystem.setMoodType(100);
        GameEngine.m_narratorSystem.setActionType(2);
    }
    public static void state_world_1_level_2_step_21_exec(UnityEngine.Object buffer)
    {
        /*Do Nothing */
    }
   	/// <summary>
   	/// Step 21's entry places no action guide, so this exit's destroy call acts on whatever action
   	/// guide, if any, is still held.
   	/// </summary>
   	public static void state_world_1_level_2_step_21_exit(UnityEngine.Object buffer)
    {
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();

    }
}
