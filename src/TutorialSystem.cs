using UnityEngine;
using UnityEngine.UI;

// The tutorial of the first levels of world 2 (the first world after the map editor island,
// named world_1 in the TutorialStateMachine's step functions): a state per step, the prompts
// the steps show, and the input the current step waits for.
public class TutorialSystem
{
    // input events: the numbers the button events and state machines report with triggerInputEvent
    public const int INPUT_NONE = 0;
    public const int INPUT_MENU_STAGE_INFO = 1000;          // CustomCreationDesignButtonEvents.OnClickQuit (save slots closed)
    public const int INPUT_PART_CHIP = 3200;                // DesignStateMachine: component removed at a grid
    public const int INPUT_CONTROLLER_PANEL_POWER = 5004;   // ControllerBtn4 (A)
    public const int INPUT_CONTROLLER_PANEL_DELETE = 5005;  // ControllerBtn5 (B)
    public const int INPUT_START_TILE = 5100;               // ControllerStateMachine: part selected at a grid
    public const int INPUT_START = 5200;                    // ControllerButtonInputEvent: operation A
    public const int INPUT_START_DEIVE = 5201;              // ControllerButtonInputEvent: operation B
    public const int INPUT_CONTROLLER_PANEL_CLOSE = 5300;   // ControllerButtonInputEvent: input panel closed
    public const int INPUT_MENU_DESTROY = TutorialInputEventType.BTN_DESTROY;
    public const int INPUT_MENU_CUSTOM_DESIGN_SAVE = TutorialInputEventType.BTN_TRACK_GRID;    // what MenuButtonEvent.OnClickCustomDesignSave reports

    // menu buttons (MenuButtonEvent)
    public static class TutorialInputEventType
    {
        public const int BTN_ITEM_BODY = 100;
        public const int BTN_ITEM_PARTS = 200;
        public const int BTN_CONTROLLER = 300;
        public const int BTN_RUN_SIMULATION = 400;
        public const int BTN_RETURN_TO_DESIGN = 500;
        public const int BTN_TRACK_GRID = 600;
        public const int BTN_TRASH = 700;
        public const int BTN_DESTROY = 800;
        public const int BTN_SETTING = 900;
        public const int BTN_CHEST = 1100;
        public const int BTN_SHOP = 1200;
        public const int BTN_UNDO = 1300;
        public const int BTN_DESIGN_LOAD = 1400;
    }

    // action guide animations
    public const int ACTION_ANIMATION_TAP = 1;      // the finger presses the target again and again
    public const int ACTION_ANIMATION_SLIDE = 3;    // the finger slides from m_action_begin_position to m_action_end_position

    public const float ACTION_GUIDE_DISTANCE = 0.5f;
    public const float SELECTION_ANIMATION_SPEED = 0.1f;
    public const float CONTROLLER_ANIMATION_SPEED = 0.1f;

    // ---------------
    public PromptTutorialActionGuideGUISystem m_promptActionGuide;
    public PromptTutorialControllerGuideGUISystem m_promptControllerGuide;
    public PromptTutorialInstructionGUISystem m_promptInstruction;
    public PromptTutorialResponseGUISystem m_promptResponse;
    public PromptTutorialSelectionGuideGUISystem m_promptSelectionGuide;
    public PromptTutorialSkipGUISystem m_promptSkip;

    public Vector3 m_prompt_action_position;
    public Vector3 m_prompt_selection_position;
    public Vector3 m_prompt_controller_position;

    public Vector3 m_action_begin_position;
    public Vector3 m_action_end_position;
    public int m_action_animation_type;
    public int m_action_direction;
    public int m_action_display;

    public float m_animation_action_timer;
    public float m_animation_action_speed;
    public float m_animation_selection_timer;
    public float m_animation_controller_timer;

    public int m_transitionTimer;
    public int m_transitionDuration;

    // the input the current step waits for
    public int m_input_type;
    public int m_input_grid_x;
    public int m_input_grid_y;
    public int m_input_physics_type;
    public int m_input_direction;
    public int m_input_object_type;     // -1: any

    // the level whose tutorial runs
    public int m_tutorialWorld;
    public int m_tutorialLevel;

    // ---------------
    public State m_stateIdle;

    public State m_stateWorld_1_Level_0_step_1;
    public State m_stateWorld_1_Level_0_step_2;
    public State m_stateWorld_1_Level_0_step_3;
    public State m_stateWorld_1_Level_0_step_4;
    public State m_stateWorld_1_Level_0_step_5;
    public State m_stateWorld_1_Level_0_step_6;
    public State m_stateWorld_1_Level_0_step_7;
    public State m_stateWorld_1_Level_0_step_8;

    public State m_stateWorld_1_Level_1_step_10;
    public State m_stateWorld_1_Level_1_step_11;
    public State m_stateWorld_1_Level_1_step_12;
    public State m_stateWorld_1_Level_1_step_13;
    public State m_stateWorld_1_Level_1_step_14;
    public State m_stateWorld_1_Level_1_step_15;
    public State m_stateWorld_1_Level_1_step_16;
    public State m_stateWorld_1_Level_1_step_17;
    public State m_stateWorld_1_Level_1_step_18;
    public State m_stateWorld_1_Level_1_step_19;
    public State m_stateWorld_1_Level_1_step_20;

    public State m_stateWorld_1_Level_2_step_12;
    public State m_stateWorld_1_Level_2_step_13;
    public State m_stateWorld_1_Level_2_step_14;
    public State m_stateWorld_1_Level_2_step_15;
    public State m_stateWorld_1_Level_2_step_16;
    public State m_stateWorld_1_Level_2_step_17;
    public State m_stateWorld_1_Level_2_step_18;
    public State m_stateWorld_1_Level_2_step_19;
    public State m_stateWorld_1_Level_2_step_20;
    public State m_stateWorld_1_Level_2_step_21;
    public State m_stateWorld_1_Level_2_step_22;

    public StateMachine m_stateMachine;

    // ---------------
    public TutorialSystem()
    {
    }

    // ---------------
    public void Init()
    {
        m_promptActionGuide = new PromptTutorialActionGuideGUISystem(GameEngine.m_CameraSecondary);
        m_promptControllerGuide = new PromptTutorialControllerGuideGUISystem(GameEngine.m_CameraSecondary);
        m_promptInstruction = new PromptTutorialInstructionGUISystem(GameEngine.m_CameraSecondary);
        m_promptResponse = new PromptTutorialResponseGUISystem(GameEngine.m_CameraSecondary);
        m_promptSelectionGuide = new PromptTutorialSelectionGuideGUISystem(GameEngine.m_CameraMain);
        m_promptSkip = new PromptTutorialSkipGUISystem(GameEngine.m_CameraSecondary);

        m_prompt_action_position = Vector3.zero;
        m_prompt_selection_position = Vector3.zero;
        m_prompt_controller_position = Vector3.zero;

        m_action_begin_position = Vector3.zero;
        m_action_end_position = Vector3.zero;
        m_action_animation_type = ACTION_ANIMATION_TAP;
        m_action_direction = DesignerSystem.DIRECTION_UP;
        m_action_display = 0;

        m_animation_action_timer = 0.0f;
        m_animation_action_speed = 0.25f;
        m_animation_selection_timer = 0.0f;
        m_animation_controller_timer = 0.0f;

        m_transitionTimer = 0;
        m_transitionDuration = 0;

        m_tutorialWorld = -1;
        m_tutorialLevel = -1;

        //-------------------State---------------------
        m_stateIdle = new State();
        m_stateIdle.m_lpfnEntry = TutorialStateMachine.state_idle_after_skip_entry;
        m_stateIdle.m_lpfnExec = TutorialStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = TutorialStateMachine.state_idle_exit;

        // world 2, level 0
        m_stateWorld_1_Level_0_step_1 = new State();
        m_stateWorld_1_Level_0_step_1.m_lpfnEntry = TutorialStateMachine.state_world_1_level_0_step_1_entry;
        m_stateWorld_1_Level_0_step_1.m_lpfnExec = TutorialStateMachine.state_world_1_level_0_step_1_exec;
        m_stateWorld_1_Level_0_step_1.m_lpfnExit = TutorialStateMachine.state_world_1_level_0_step_1_exit;

        m_stateWorld_1_Level_0_step_2 = new State();
        m_stateWorld_1_Level_0_step_2.m_lpfnEntry = TutorialStateMachine.state_world_1_level_0_step_2_entry;
        m_stateWorld_1_Level_0_step_2.m_lpfnExec = TutorialStateMachine.state_world_1_level_0_step_2_exec;
        m_stateWorld_1_Level_0_step_2.m_lpfnExit = TutorialStateMachine.state_world_1_level_0_step_2_exit;

        m_stateWorld_1_Level_0_step_3 = new State();
        m_stateWorld_1_Level_0_step_3.m_lpfnEntry = TutorialStateMachine.state_world_1_level_0_step_3_entry;
        m_stateWorld_1_Level_0_step_3.m_lpfnExec = TutorialStateMachine.state_world_1_level_0_step_3_exec;
        m_stateWorld_1_Level_0_step_3.m_lpfnExit = TutorialStateMachine.state_world_1_level_0_step_3_exit;

        m_stateWorld_1_Level_0_step_4 = new State();
        m_stateWorld_1_Level_0_step_4.m_lpfnEntry = TutorialStateMachine.state_world_1_level_0_step_4_entry;
        m_stateWorld_1_Level_0_step_4.m_lpfnExec = TutorialStateMachine.state_world_1_level_0_step_4_exec;
        m_stateWorld_1_Level_0_step_4.m_lpfnExit = TutorialStateMachine.state_world_1_level_0_step_4_exit;

        m_stateWorld_1_Level_0_step_5 = new State();
        m_stateWorld_1_Level_0_step_5.m_lpfnEntry = TutorialStateMachine.state_world_1_level_0_step_5_entry;
        m_stateWorld_1_Level_0_step_5.m_lpfnExec = TutorialStateMachine.state_world_1_level_0_step_5_exec;
        m_stateWorld_1_Level_0_step_5.m_lpfnExit = TutorialStateMachine.state_world_1_level_0_step_5_exit;

        m_stateWorld_1_Level_0_step_6 = new State();
        m_stateWorld_1_Level_0_step_6.m_lpfnEntry = TutorialStateMachine.state_world_1_level_0_step_6_entry;
        m_stateWorld_1_Level_0_step_6.m_lpfnExec = TutorialStateMachine.state_world_1_level_0_step_6_exec;
        m_stateWorld_1_Level_0_step_6.m_lpfnExit = TutorialStateMachine.state_world_1_level_0_step_6_exit;

        m_stateWorld_1_Level_0_step_7 = new State();
        m_stateWorld_1_Level_0_step_7.m_lpfnEntry = TutorialStateMachine.state_world_1_level_0_step_7_entry;
        m_stateWorld_1_Level_0_step_7.m_lpfnExec = TutorialStateMachine.state_world_1_level_0_step_7_exec;
        m_stateWorld_1_Level_0_step_7.m_lpfnExit = TutorialStateMachine.state_world_1_level_0_step_7_exit;

        m_stateWorld_1_Level_0_step_8 = new State();
        m_stateWorld_1_Level_0_step_8.m_lpfnEntry = TutorialStateMachine.state_world_1_level_0_step_8_entry;
        m_stateWorld_1_Level_0_step_8.m_lpfnExec = TutorialStateMachine.state_world_1_level_0_step_8_exec;
        m_stateWorld_1_Level_0_step_8.m_lpfnExit = TutorialStateMachine.state_world_1_level_0_step_8_exit;

        // world 2, level 1
        m_stateWorld_1_Level_1_step_10 = new State();
        m_stateWorld_1_Level_1_step_10.m_lpfnEntry = TutorialStateMachine.state_world_1_level_1_step_10_entry;
        m_stateWorld_1_Level_1_step_10.m_lpfnExec = TutorialStateMachine.state_world_1_level_1_step_10_exec;
        m_stateWorld_1_Level_1_step_10.m_lpfnExit = TutorialStateMachine.state_world_1_level_1_step_10_exit;

        m_stateWorld_1_Level_1_step_11 = new State();
        m_stateWorld_1_Level_1_step_11.m_lpfnEntry = TutorialStateMachine.state_world_1_level_1_step_11_entry;
        m_stateWorld_1_Level_1_step_11.m_lpfnExec = TutorialStateMachine.state_world_1_level_1_step_11_exec;
        m_stateWorld_1_Level_1_step_11.m_lpfnExit = TutorialStateMachine.state_world_1_level_1_step_11_exit;

        m_stateWorld_1_Level_1_step_12 = new State();
        m_stateWorld_1_Level_1_step_12.m_lpfnEntry = TutorialStateMachine.state_world_1_level_1_step_12_entry;
        m_stateWorld_1_Level_1_step_12.m_lpfnExec = TutorialStateMachine.state_world_1_level_1_step_12_exec;
        m_stateWorld_1_Level_1_step_12.m_lpfnExit = TutorialStateMachine.state_world_1_level_1_step_12_exit;

        m_stateWorld_1_Level_1_step_13 = new State();
        m_stateWorld_1_Level_1_step_13.m_lpfnEntry = TutorialStateMachine.state_world_1_level_1_step_13_entry;
        m_stateWorld_1_Level_1_step_13.m_lpfnExec = TutorialStateMachine.state_world_1_level_1_step_13_exec;
        m_stateWorld_1_Level_1_step_13.m_lpfnExit = TutorialStateMachine.state_world_1_level_1_step_13_exit;

        m_stateWorld_1_Level_1_step_14 = new State();
        m_stateWorld_1_Level_1_step_14.m_lpfnEntry = TutorialStateMachine.state_world_1_level_1_step_14_entry;
        m_stateWorld_1_Level_1_step_14.m_lpfnExec = TutorialStateMachine.state_world_1_level_1_step_14_exec;
        m_stateWorld_1_Level_1_step_14.m_lpfnExit = TutorialStateMachine.state_world_1_level_1_step_14_exit;

        m_stateWorld_1_Level_1_step_15 = new State();
        m_stateWorld_1_Level_1_step_15.m_lpfnEntry = TutorialStateMachine.state_world_1_level_1_step_15_entry;
        m_stateWorld_1_Level_1_step_15.m_lpfnExec = TutorialStateMachine.state_world_1_level_1_step_15_exec;
        m_stateWorld_1_Level_1_step_15.m_lpfnExit = TutorialStateMachine.state_world_1_level_1_step_15_exit;

        m_stateWorld_1_Level_1_step_16 = new State();
        m_stateWorld_1_Level_1_step_16.m_lpfnEntry = TutorialStateMachine.state_world_1_level_1_step_16_entry;
        m_stateWorld_1_Level_1_step_16.m_lpfnExec = TutorialStateMachine.state_world_1_level_1_step_16_exec;
        m_stateWorld_1_Level_1_step_16.m_lpfnExit = TutorialStateMachine.state_world_1_level_1_step_16_exit;

        m_stateWorld_1_Level_1_step_17 = new State();
        m_stateWorld_1_Level_1_step_17.m_lpfnEntry = TutorialStateMachine.state_world_1_level_1_step_17_entry;
        m_stateWorld_1_Level_1_step_17.m_lpfnExec = TutorialStateMachine.state_world_1_level_1_step_17_exec;
        m_stateWorld_1_Level_1_step_17.m_lpfnExit = TutorialStateMachine.state_world_1_level_1_step_17_exit;

        m_stateWorld_1_Level_1_step_18 = new State();
        m_stateWorld_1_Level_1_step_18.m_lpfnEntry = TutorialStateMachine.state_world_1_level_1_step_18_entry;
        m_stateWorld_1_Level_1_step_18.m_lpfnExec = TutorialStateMachine.state_world_1_level_1_step_18_exec;
        m_stateWorld_1_Level_1_step_18.m_lpfnExit = TutorialStateMachine.state_world_1_level_1_step_18_exit;

        m_stateWorld_1_Level_1_step_19 = new State();
        m_stateWorld_1_Level_1_step_19.m_lpfnEntry = TutorialStateMachine.state_world_1_level_1_step_19_entry;
        m_stateWorld_1_Level_1_step_19.m_lpfnExec = TutorialStateMachine.state_world_1_level_1_step_19_exec;
        m_stateWorld_1_Level_1_step_19.m_lpfnExit = TutorialStateMachine.state_world_1_level_1_step_19_exit;

        // the tutorial of level 1 ends after step 19
        m_stateWorld_1_Level_1_step_20 = m_stateIdle;

        // world 2, level 2
        m_stateWorld_1_Level_2_step_12 = new State();
        m_stateWorld_1_Level_2_step_12.m_lpfnEntry = TutorialStateMachine.state_world_1_level_2_step_12_entry;
        m_stateWorld_1_Level_2_step_12.m_lpfnExec = TutorialStateMachine.state_world_1_level_2_step_12_exec;
        m_stateWorld_1_Level_2_step_12.m_lpfnExit = TutorialStateMachine.state_world_1_level_2_step_12_exit;

        m_stateWorld_1_Level_2_step_13 = new State();
        m_stateWorld_1_Level_2_step_13.m_lpfnEntry = TutorialStateMachine.state_world_1_level_2_step_13_entry;
        m_stateWorld_1_Level_2_step_13.m_lpfnExec = TutorialStateMachine.state_world_1_level_2_step_13_exec;
        m_stateWorld_1_Level_2_step_13.m_lpfnExit = TutorialStateMachine.state_world_1_level_2_step_13_exit;

        m_stateWorld_1_Level_2_step_14 = new State();
        m_stateWorld_1_Level_2_step_14.m_lpfnEntry = TutorialStateMachine.state_world_1_level_2_step_14_entry;
        m_stateWorld_1_Level_2_step_14.m_lpfnExec = TutorialStateMachine.state_world_1_level_2_step_14_exec;
        m_stateWorld_1_Level_2_step_14.m_lpfnExit = TutorialStateMachine.state_world_1_level_2_step_14_exit;

        m_stateWorld_1_Level_2_step_15 = new State();
        m_stateWorld_1_Level_2_step_15.m_lpfnEntry = TutorialStateMachine.state_world_1_level_2_step_15_entry;
        m_stateWorld_1_Level_2_step_15.m_lpfnExec = TutorialStateMachine.state_world_1_level_2_step_15_exec;
        m_stateWorld_1_Level_2_step_15.m_lpfnExit = TutorialStateMachine.state_world_1_level_2_step_15_exit;

        m_stateWorld_1_Level_2_step_16 = new State();
        m_stateWorld_1_Level_2_step_16.m_lpfnEntry = TutorialStateMachine.state_world_1_level_2_step_16_entry;
        m_stateWorld_1_Level_2_step_16.m_lpfnExec = TutorialStateMachine.state_world_1_level_2_step_16_exec;
        m_stateWorld_1_Level_2_step_16.m_lpfnExit = TutorialStateMachine.state_world_1_level_2_step_16_exit;

        m_stateWorld_1_Level_2_step_17 = new State();
        m_stateWorld_1_Level_2_step_17.m_lpfnEntry = TutorialStateMachine.state_world_1_level_2_step_17_entry;
        m_stateWorld_1_Level_2_step_17.m_lpfnExec = TutorialStateMachine.state_world_1_level_2_step_17_exec;
        m_stateWorld_1_Level_2_step_17.m_lpfnExit = TutorialStateMachine.state_world_1_level_2_step_17_exit;

        m_stateWorld_1_Level_2_step_18 = new State();
        m_stateWorld_1_Level_2_step_18.m_lpfnEntry = TutorialStateMachine.state_world_1_level_2_step_18_entry;
        m_stateWorld_1_Level_2_step_18.m_lpfnExec = TutorialStateMachine.state_world_1_level_2_step_18_exec;
        m_stateWorld_1_Level_2_step_18.m_lpfnExit = TutorialStateMachine.state_world_1_level_2_step_18_exit;

        m_stateWorld_1_Level_2_step_19 = new State();
        m_stateWorld_1_Level_2_step_19.m_lpfnEntry = TutorialStateMachine.state_world_1_level_2_step_19_entry;
        m_stateWorld_1_Level_2_step_19.m_lpfnExec = TutorialStateMachine.state_world_1_level_2_step_19_exec;
        m_stateWorld_1_Level_2_step_19.m_lpfnExit = TutorialStateMachine.state_world_1_level_2_step_19_exit;

        m_stateWorld_1_Level_2_step_20 = new State();
        m_stateWorld_1_Level_2_step_20.m_lpfnEntry = TutorialStateMachine.state_world_1_level_2_step_20_entry;
        m_stateWorld_1_Level_2_step_20.m_lpfnExec = TutorialStateMachine.state_world_1_level_2_step_20_exec;
        m_stateWorld_1_Level_2_step_20.m_lpfnExit = TutorialStateMachine.state_world_1_level_2_step_20_exit;

        m_stateWorld_1_Level_2_step_21 = new State();
        m_stateWorld_1_Level_2_step_21.m_lpfnEntry = TutorialStateMachine.state_world_1_level_2_step_21_entry;
        m_stateWorld_1_Level_2_step_21.m_lpfnExec = TutorialStateMachine.state_world_1_level_2_step_21_exec;
        m_stateWorld_1_Level_2_step_21.m_lpfnExit = TutorialStateMachine.state_world_1_level_2_step_21_exit;

        // the tutorial of level 2 ends after step 21
        m_stateWorld_1_Level_2_step_22 = m_stateIdle;

        //------------------StateMachine-----------------------
        m_stateMachine = new StateMachine();
        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(null);
    }

    // ---------------
    // Start the tutorial of a level, if it has one, the first time the level is played: not once its
    // mission is completed or its tutorial skipped.
    public void startTutorialAt(int world, int level)
    {
        State firstStep = null;

        if (world == 2 && !GameEngine.m_worldLevelSystem.m_worldLevels[world].m_bMissionsCompleted[level] && !isTutorialSkipped(world, level))
        {
            if (level == 0)
            {
                firstStep = m_stateWorld_1_Level_0_step_1;
            }
            else if (level == 1)
            {
                firstStep = m_stateWorld_1_Level_1_step_10;
            }
            else if (level == 2)
            {
                firstStep = m_stateWorld_1_Level_2_step_12;
            }
        }

        if (firstStep == null)
        {
            m_tutorialWorld = -1;
            m_tutorialLevel = -1;

            if (m_stateMachine.m_currentState != m_stateIdle)
            {
                m_stateMachine.changeState(m_stateIdle, null);
            }
            return;
        }

        m_tutorialWorld = world;
        m_tutorialLevel = level;

        GameEngine.m_bSkipTutorial = false;
        showSkipPrompt();

        m_stateMachine.changeState(firstStep, null);
    }

    // ---------------
    // A skipped tutorial is kept skipped after a restart.
    public static string getTutorialSkippedKey(int world, int level)
    {
        return "tutorial_" + world + "_" + level + "_skipped";
    }

    public bool isTutorialSkipped(int world, int level)
    {
        return PlayerPrefs.GetInt(getTutorialSkippedKey(world, level), 0) == 1;
    }

    public void saveTutorialSkipped(int world, int level)
    {
        PlayerPrefs.SetInt(getTutorialSkippedKey(world, level), 1);
    }

    // ---------------
    // The input that lets the current step go on to m_stateMachine.m_nextState.
    public void waitForInputEvent(int inputType, int gridX = 0, int gridY = 0, int physicsType = 0, int direction = 0, int objectType = -1)
    {
        m_input_type = inputType;
        m_input_grid_x = gridX;
        m_input_grid_y = gridY;
        m_input_physics_type = physicsType;
        m_input_direction = direction;
        m_input_object_type = objectType;
    }

    // ---------------
    // An input happened: when it is the one the current step waits for, go on to the next step.
    public bool triggerInputEvent(int inputType, int gridX = 0, int gridY = 0, int physicsType = 0, int direction = 0, int objectType = -1)
    {
        if (m_input_type == INPUT_NONE)
        {
            return false;
        }

        if (inputType != m_input_type ||
            gridX != m_input_grid_x ||
            gridY != m_input_grid_y ||
            physicsType != m_input_physics_type ||
            direction != m_input_direction)
        {
            return false;
        }

        if (m_input_object_type != -1 && objectType != m_input_object_type)
        {
            return false;
        }

        m_input_type = INPUT_NONE;
        m_stateMachine.changeState(m_stateMachine.m_nextState, null);
        return true;
    }

    // ---------------
    // Back from the setting or the quit prompt: show the prompts and the narrator of the current step again.
    public void triggerSettingReturnEvent(int world, int level)
    {
        if (m_stateMachine.m_currentState == m_stateIdle)
        {
            return;
        }

        if (world != m_tutorialWorld || level != m_tutorialLevel)
        {
            return;
        }

        m_stateMachine.changeState(m_stateMachine.m_currentState, null);
    }

    // ---------------
    // Back to design from the simulation: a step that runs in the simulation goes back to the step
    // that asks to run it.
    public void triggerSimulationPauseEvent(int world, int level)
    {
        if (world != m_tutorialWorld || level != m_tutorialLevel)
        {
            return;
        }

        State currentState = m_stateMachine.m_currentState;

        if (currentState == m_stateWorld_1_Level_0_step_4 ||
            currentState == m_stateWorld_1_Level_0_step_5 ||
            currentState == m_stateWorld_1_Level_0_step_6 ||
            currentState == m_stateWorld_1_Level_0_step_7)
        {
            m_stateMachine.changeState(m_stateWorld_1_Level_0_step_3, null);
        }
        else if (currentState == m_stateWorld_1_Level_1_step_19)
        {
            m_stateMachine.changeState(m_stateWorld_1_Level_1_step_18, null);
        }
    }

    // ---------------
    // The item the lucky draw gives during the tutorial.
    public int getTutorialChestItem(int world, int level)
    {
        if (world == 2 && level == 2)
        {
            return DesignerSystem.OBJECT_GRIPPER_MANUAL;
        }
        return DesignerSystem.OBJECT_NONE;
    }

    // ----------------------
    public void showInstructionWindow(string text)
    {
        m_promptInstruction.destroyGUI();
        m_promptInstruction.createGUIPrefab();
        m_promptInstruction.showGUI();

        setPromptText(m_promptInstruction, text);
    }

    // ----------------------
    // The response window's button (PromptTutorialButtonEvents) goes on to m_stateMachine.m_nextState.
    public void showResponseWindow(string text)
    {
        m_promptResponse.destroyGUI();
        m_promptResponse.createGUIPrefab();
        m_promptResponse.showGUI();

        setPromptText(m_promptResponse, text);
    }

    // ----------------------
    public void showSkipPrompt()
    {
        m_promptSkip.destroyGUI();
        m_promptSkip.createGUIPrefab();
        m_promptSkip.showGUI();
    }

    // ----------------------
    public void setPromptText(PromptGUISystem prompt, string text)
    {
        Text textComponent = prompt.m_prefabGUI.GetComponentInChildren<Text>();
        if (textComponent == null) return;

        GameEngine.m_languageSystem.setLanguageFont(textComponent);
        textComponent.text = text;
    }

    // ----------------------
    public void showActionGuideAt(Vector3 position)
    {
        m_promptActionGuide.destroyGUI();
        m_promptActionGuide.createGUIPrefab();
        m_promptActionGuide.showGUI();

        m_prompt_action_position = position;
        m_promptActionGuide.setPosition(position);
    }

    // ----------------------
    public void showSelectionGuideAt(Vector3 position)
    {
        m_promptSelectionGuide.destroyGUI();
        m_promptSelectionGuide.createGUIPrefab();
        m_promptSelectionGuide.showGUI();

        m_prompt_selection_position = position;
        m_promptSelectionGuide.setPosition(position);
    }

    // ----------------------
    public void showControllerGuideAt(Vector3 position)
    {
        m_promptControllerGuide.destroyGUI();
        m_promptControllerGuide.createGUIPrefab();
        m_promptControllerGuide.showGUI();

        m_prompt_controller_position = position;
        m_promptControllerGuide.setPosition(position);
    }

    // ----------------------
    public void setActionAnimationType(int animationType)
    {
        m_action_animation_type = animationType;
    }

    // ----------------------
    // The direction the finger points to: DesignerSystem.DIRECTION_UP, _RIGHT, _DOWN, _LEFT (a quarter turn each).
    public void setActionGuideDirection(int direction)
    {
        m_action_direction = direction;
    }

    // ----------------------
    public void changeActionGuideDisplay(int display)
    {
        m_action_display = display;
    }

    // ---------------
    public void Update()
    {
        m_stateMachine.exec(null);

        //action guide
        if (m_promptActionGuide.m_prefabGUI != null)
        {
            m_animation_action_timer += m_animation_action_speed;

            Quaternion rotation = Quaternion.Euler(0.0f, 0.0f, -90.0f * m_action_direction);
            Vector3 position = m_prompt_action_position;

            if (m_action_animation_type == ACTION_ANIMATION_SLIDE)
            {
                float progress = Mathf.Repeat(m_animation_action_timer, Mathf.PI * 2.0f) / (Mathf.PI * 2.0f);
                position = Vector3.Lerp(m_action_begin_position, m_action_end_position, progress);
            }
            else
            {
                Vector3 pointing = rotation * Vector3.up;
                float distance = ACTION_GUIDE_DISTANCE * (1.0f + Mathf.Abs(Mathf.Sin(m_animation_action_timer)));
                position = m_prompt_action_position - pointing * distance;
            }

            m_promptActionGuide.m_prefabGUI.transform.position = position;
            m_promptActionGuide.m_prefabGUI.transform.rotation = rotation;
        }

        //selection guide
        if (m_promptSelectionGuide.m_prefabGUI != null)
        {
            m_animation_selection_timer += SELECTION_ANIMATION_SPEED;

            float scale = 1.0f + 0.1f * Mathf.Abs(Mathf.Sin(m_animation_selection_timer));
            m_promptSelectionGuide.m_prefabGUI.transform.position = m_prompt_selection_position;
            m_promptSelectionGuide.m_prefabGUI.transform.localScale = Vector3.one * scale;
        }

        //controller guide
        if (m_promptControllerGuide.m_prefabGUI != null)
        {
            m_animation_controller_timer += CONTROLLER_ANIMATION_SPEED;

            float offset = 0.2f * Mathf.Sin(m_animation_controller_timer);
            m_promptControllerGuide.m_prefabGUI.transform.position = m_prompt_controller_position + Vector3.up * offset;
        }
    }
}

// The tutorial ends. PromptTutorialSkipButtonEvents sets GameEngine.m_bSkipTutorial before it ends a
// running step: then the level's tutorial is saved as skipped.
public partial class TutorialStateMachine
{
    public static void state_idle_after_skip_entry(UnityEngine.Object buffer)
    {
        TutorialSystem tutorialSystem = GameEngine.m_tutorialSystem;

        if (GameEngine.m_bSkipTutorial && tutorialSystem.m_stateMachine.m_prevState != null && tutorialSystem.m_stateMachine.m_prevState != tutorialSystem.m_stateIdle)
        {
            tutorialSystem.saveTutorialSkipped(tutorialSystem.m_tutorialWorld, tutorialSystem.m_tutorialLevel);
        }

        state_idle_entry(buffer);
    }
}

// Step 8 of level 0 lasts until the level is completed (GameStateMachine then sets the tutorial idle).
public partial class TutorialStateMachine
{
    public static void state_world_1_level_0_step_8_exec(UnityEngine.Object buffer)
    {

    }

    public static void state_world_1_level_0_step_8_exit(UnityEngine.Object buffer)
    {

    }
}

//--------------------------------------------------
// Names the tutorial steps use for the narrator's, the designer's and the game's numbers.

// level 0 (TutorialStateMachine.Level0.cs)
public static class NARRATOR_ACTION
{
    public const int DANCE = NarratorSystem.ACTION_TYPE_TALK;
}

public static class NARRATOR_MOOD
{
    public const int POSITIVE = NarratorSystem.MOOD_HAPPY;
    public const int CONFUSING = NarratorSystem.MOOD_SCARED;
}

public static class START_POSSESS_TYPES
{
    public const int PLAYER_KITTY_1 = DesignerSystem.OBJECT_GRIPPER_MANUAL;
}

public static class PHYSICS_OBJECT
{
    public const int ANIMATING = DesignerSystem.PHYSICS_TYPE_BIO;
}

// level 1 (TutorialStateMachine.Level1.cs)
public enum e_narratorAction
{
    type_drill = NarratorSystem.ACTION_TYPE_TALK,

    duration_veryshort = 3,
    duration_short = 4,
    duration_medium = 5,
    duration_superlong = 15,
    duration_insane = 32,
    duration_perpetual = 120,
}

public enum e_narratorMood
{
    type_normal = NarratorSystem.MOOD_NORMAL,
    type_thumbsup = NarratorSystem.MOOD_CLAP_HAND,
    type_happy = NarratorSystem.MOOD_HAPPY,

    duration_medium = 300,
    duration_long = 360,
    duration_superlong = 800,
    duration_perpetual = 1500,
}

public enum e_direction
{
    up = DesignerSystem.DIRECTION_UP,
    right = DesignerSystem.DIRECTION_RIGHT,
    down = DesignerSystem.DIRECTION_DOWN,
}

public enum e_tutorialInputEvent
{
    menuButtonClick = TutorialSystem.TutorialInputEventType.BTN_CONTROLLER,
    menuButtonSimulationPlay = TutorialSystem.TutorialInputEventType.BTN_RUN_SIMULATION,
    objectToolBarSelect = 3000,         // DesignStateMachine: component placed at a grid
    controlButtonFreeplay = 5000,       // ControllerBtn2 (left)
    controlButtonTutorial = 5001,       // ControllerBtn0 (right)
    controlItemSelect = TutorialSystem.INPUT_START_TILE,
    controlInputAConfirm = TutorialSystem.INPUT_START,
    controlInputBClose = TutorialSystem.INPUT_START_DEIVE,
    controlInputPanelClose = TutorialSystem.INPUT_CONTROLLER_PANEL_CLOSE,
}

// the place-component event reports the physics type of the placed part
public enum e_objectType
{
    objectGUI_engine = DesignerSystem.PHYSICS_TYPE_WHEEL,
}

public enum e_physicsType
{
    physicsTypeBooster = DesignerSystem.PHYSICS_TYPE_WHEEL,
}

public enum e_characterAnimationType
{
    mouse = TutorialSystem.ACTION_ANIMATION_TAP,
}

public enum e_characterAnimationDisplay
{
    x2 = 1,
}

// level 2 (TutorialStateMachine.Level2.cs)
public static class GUIActionGuide
{
    public const int GUI_ACTION_GUIDE_DISPLAY_FINGER_ONLY = 1;
    public const int GUI_ACTION_GUIDE_ANIMATION_CONTINUOUS_FLASH = TutorialSystem.ACTION_ANIMATION_TAP;
    public const int GUI_ACTION_GUIDE_DIRECTION_TOWARD_RIGHT = DesignerSystem.DIRECTION_RIGHT;
    public const int GUI_ACTION_GUIDE_DIRECTION_TOWARD_BOTTOM = DesignerSystem.DIRECTION_DOWN;
    public const int GUI_ACTION_GUIDE_DIRECTION_TOWARD_LEFT = DesignerSystem.DIRECTION_LEFT;
    public const int GUI_ACTION_GUIDE_DIRECTION_FROM_RIGHT = DesignerSystem.DIRECTION_LEFT;
}
