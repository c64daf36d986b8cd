/*
 * Runs the in-game demonstrations of individual items. Init builds one State for each demo item
 * kind, taking each state's entry, exec and exit delegates from DemoStateMachine, and starts the
 * machine in idle. Update then advances that machine once per call. loadDemo and
 * runDemoForInteraction follow a shared path: load the blueprint for m_demoItemType, connect its
 * parts, switch the designer into simulation, move the engine and world-level state machines into
 * their run-simulation states, and rearrange the GUI. Both read m_demoItemType, so it must be set
 * before either runs, and Init must run before anything else touches the states or the GUI.
 */
using UnityEngine;
using UnityEngine.UI;

public class DemoSystem
{
    /// <summary>
    /// Holds the blueprint currently shown; Init gives it an empty object and loadBluePrint
    /// replaces it with the one from BluePrintDatabaseSystem.
    /// </summary>
    public CustomCreationDataObject m_bluePrint;
    /// <summary>
    /// Init resets this and m_transitionDuration to 0.
    /// </summary>
    public int m_transitionTimer = 0;
    public int m_transitionDuration = 0;
    /// <summary>
    /// Every show, hide, create and destroy GUI method below forwards to this object, so these
    /// methods need Init to have run first.
    /// </summary>
    public DemoGUISystem m_GUI;
    /// <summary>
    /// An OBJECT_TYPE value. Init sets it to INVALID, which playDemo maps to idle and
    /// loadDemoMapLevel maps to world 0, level 0.
    /// </summary>
    public int m_demoItemType;
    /// <summary>
    /// Init resets this flag and the m_prev fields below to false, zero or a new empty blueprint.
    /// </summary>
    public bool m_bReturnToPreviousLevel = false;
    public CustomCreationDataObject m_prevBluePrint;
    public int m_prevWorld = 0;
    public int m_prevLevel = 0;
    /// <summary>
    /// One State per demo kind plus idle and the interaction states. playDemo never picks the _Sub,
    /// pre-interaction or interaction states itself.
    /// </summary>
    public State m_stateIdle;
    public State m_stateDemoPreInteraction;
    public State m_stateDemoInteraction;
    public State m_stateDemo_Wheel;
    public State m_stateDemo_SuperWheel;
    public State m_stateDemo_Thruster;
    public State m_stateDemo_AirPropeller;
    public State m_stateDemo_PistonManual;
    public State m_stateDemo_PistonSemiAuto;
    public State m_stateDemo_HingeManual;
    public State m_stateDemo_HingeSemiAuto;
    public State m_stateDemo_GripperManual;
    public State m_stateDemo_GripperManual_Sub;
    public State m_stateDemo_Plier;
    public State m_stateDemo_Plier_Sub;
    public State m_stateDemo_SuctionCupManual;
    public State m_stateDemo_SuctionCupManualSub;
    public State m_stateDemo_SuctionCupSemiAuto;
    public State m_stateDemo_SuctionCupSemiAutoSub;
    public State m_stateDemo_RopeParachute;
    public State m_stateDemo_RopeLifebuoy;
    public State m_stateDemo_RopeHook;
    public State m_stateDemo_HotBalloon;

    /// <summary>
    /// Starts in m_stateIdle and is advanced only through Update, with changes requested through
    /// changeState.
    /// </summary>
    public StateMachine m_stateMachine;

    /// <summary>
    /// A static position whose x is 3 units left of the native half-resolution width, with y 1.0
    /// and z -15.0. For example, a half-width of 10 gives (7, 1, -15). It is computed once when the
    /// class is first used.
    /// </summary>
    public static Vector3 _controllerPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x-3.0f, 1.0f, -15.0f);

    /// <summary>
    /// Rebuilds all per-demo state from scratch. It has to run before Update, playDemo or any GUI
    /// call, because those dereference the objects created here.
    /// </summary>
    public void Init()
    {
        m_transitionDuration = 0;
        m_transitionTimer = 0;
        // Creating empty blueprints here and at m_prevBluePrint keeps both fields non-null from
        // the start.
        m_bluePrint = new CustomCreationDataObject();
        m_GUI = new DemoGUISystem();
        m_demoItemType = OBJECT_TYPE.INVALID;
        m_bReturnToPreviousLevel = false;
        m_prevWorld = 0;
        m_prevLevel = 0;
        m_prevBluePrint = new CustomCreationDataObject();

        // Each block below follows the same pattern: a new State whose three delegates point at
        // the matching DemoStateMachine functions. Adding a demo kind needs a field, a block like
        // this and a branch in playDemo.
        m_stateIdle = new State();
        m_stateIdle.m_lpfnEntry = DemoStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec = DemoStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = DemoStateMachine.state_idle_exit;

        m_stateDemoInteraction = new State();
        m_stateDemoInteraction.m_lpfnEntry = DemoStateMachine.state_demo_interaction_entry;
        m_stateDemoInteraction.m_lpfnExec = DemoStateMachine.state_demo_interaction_exec;
        m_stateDemoInteraction.m_lpfnExit = DemoStateMachine.state_demo_interaction_exit;

        m_stateDemoPreInteraction = new State();
        m_stateDemoPreInteraction.m_lpfnEntry = DemoStateMachine.state_demo_pre_interaction_entry;
        m_stateDemoPreInteraction.m_lpfnExec = DemoStateMachine.state_demo_pre_interaction_exec;
        m_stateDemoPreInteraction.m_lpfnExit = DemoStateMachine.state_demo_pre_interaction_exit;
        
        m_stateDemo_Wheel = new State();
        m_stateDemo_Wheel.m_lpfnEntry = DemoStateMachine.state_demo_wheel_entry;
        m_stateDemo_Wheel.m_lpfnExec = DemoStateMachine.state_demo_wheel_exec;
        m_stateDemo_Wheel.m_lpfnExit = DemoStateMachine.state_demo_wheel_exit;
        
        m_stateDemo_SuperWheel = new State();
        m_stateDemo_SuperWheel.m_lpfnEntry = DemoStateMachine.state_demo_super_wheel_entry;
        m_stateDemo_SuperWheel.m_lpfnExec = DemoStateMachine.state_demo_super_wheel_exec;
        m_stateDemo_SuperWheel.m_lpfnExit = DemoStateMachine.state_demo_super_wheel_exit;
        
        m_stateDemo_Thruster = new State();
        m_stateDemo_Thruster.m_lpfnEntry = DemoStateMachine.state_demo_thruster_entry;
        m_stateDemo_Thruster.m_lpfnExec = DemoStateMachine.state_demo_thruster_exec;
        m_stateDemo_Thruster.m_lpfnExit = DemoStateMachine.state_demo_thruster_exit;
        
        m_stateDemo_AirPropeller = new State();
        m_stateDemo_AirPropeller.m_lpfnEntry = DemoStateMachine.state_demo_airpropeller_entry;
        m_stateDemo_AirPropeller.m_lpfnExec = DemoStateMachine.state_demo_airpropeller_exec;
        m_stateDemo_AirPropeller.m_lpfnExit = DemoStateMachine.state_demo_airpropeller_exit;
        
        m_stateDemo_PistonManual = new State();
        m_stateDemo_PistonManual.m_lpfnEntry = DemoStateMachine.state_demo_piston_manual_entry;
        m_stateDemo_PistonManual.m_lpfnExec = DemoStateMachine.state_demo_piston_manual_exec;
        m_stateDemo_PistonManual.m_lpfnExit = DemoStateMachine.state_demo_piston_manual_exit;

        m_stateDemo_PistonSemiAuto = new State();
        m_stateDemo_PistonSemiAuto.m_lpfnEntry = DemoStateMachine.state_demo_piston_semi_auto_entry;
        m_stateDemo_PistonSemiAuto.m_lpfnExec = DemoStateMachine.state_demo_piston_semi_auto_exec;
        m_stateDemo_PistonSemiAuto.m_lpfnExit = DemoStateMachine.state_demo_piston_semi_auto_exit;

        m_stateDemo_HingeManual = new State();
        m_stateDemo_HingeManual.m_lpfnEntry = DemoStateMachine.state_demo_hinge_manual_entry;
        m_stateDemo_HingeManual.m_lpfnExec = DemoStateMachine.state_demo_hinge_manual_exec;
        m_stateDemo_HingeManual.m_lpfnExit = DemoStateMachine.state_demo_hinge_manual_exit;
        
        m_stateDemo_HingeSemiAuto = new State();
        m_stateDemo_HingeSemiAuto.m_lpfnEntry = DemoStateMachine.state_demo_hinge_semi_auto_entry;
        m_stateDemo_HingeSemiAuto.m_lpfnExec = DemoStateMachine.state_demo_hinge_semi_auto_exec;
        m_stateDemo_HingeSemiAuto.m_lpfnExit = DemoStateMachine.state_demo_hinge_semi_auto_exit;

        m_stateDemo_SuctionCupManual = new State();
        m_stateDemo_SuctionCupManual.m_lpfnEntry = DemoStateMachine.state_demo_suction_cup_manual_entry;
        m_stateDemo_SuctionCupManual.m_lpfnExec = DemoStateMachine.state_demo_suction_cup_manual_exec;
        m_stateDemo_SuctionCupManual.m_lpfnExit = DemoStateMachine.state_demo_suction_cup_manual_exit;

        m_stateDemo_SuctionCupManualSub = new State();
        m_stateDemo_SuctionCupManualSub.m_lpfnEntry = DemoStateMachine.state_demo_suction_cup_manual_sub_entry;
        m_stateDemo_SuctionCupManualSub.m_lpfnExec = DemoStateMachine.state_demo_suction_cup_manual_sub_exec;
        m_stateDemo_SuctionCupManualSub.m_lpfnExit = DemoStateMachine.state_demo_suction_cup_manual_sub_exit;

        m_stateDemo_SuctionCupSemiAuto = new State();
        m_stateDemo_SuctionCupSemiAuto.m_lpfnEntry = DemoStateMachine.state_demo_suction_cup_semi_auto_entry;
        m_stateDemo_SuctionCupSemiAuto.m_lpfnExec = DemoStateMachine.state_demo_suction_cup_semi_auto_exec;
        m_stateDemo_SuctionCupSemiAuto.m_lpfnExit = DemoStateMachine.state_demo_suction_cup_semi_auto_exit;

        m_stateDemo_SuctionCupSemiAutoSub = new State();
        m_stateDemo_SuctionCupSemiAutoSub.m_lpfnEntry = DemoStateMachine.state_demo_suction_cup_semi_auto_sub_entry;
        m_stateDemo_SuctionCupSemiAutoSub.m_lpfnExec = DemoStateMachine.state_demo_suction_cup_semi_auto_sub_exec;
        m_stateDemo_SuctionCupSemiAutoSub.m_lpfnExit = DemoStateMachine.state_demo_suction_cup_semi_auto_sub_exit;
        
        m_stateDemo_GripperManual = new State();
        m_stateDemo_GripperManual.m_lpfnEntry = DemoStateMachine.state_demo_gripper_manual_entry;
        m_stateDemo_GripperManual.m_lpfnExec = DemoStateMachine.state_demo_gripper_manual_exec;
        m_stateDemo_GripperManual.m_lpfnExit = DemoStateMachine.state_demo_gripper_manual_exit;

        m_stateDemo_GripperManual_Sub = new State();
        m_stateDemo_GripperManual_Sub.m_lpfnEntry = DemoStateMachine.state_demo_gripper_manual_sub_entry;
        m_stateDemo_GripperManual_Sub.m_lpfnExec = DemoStateMachine.state_demo_gripper_manual_sub_exec;
        m_stateDemo_GripperManual_Sub.m_lpfnExit = DemoStateMachine.state_demo_gripper_manual_sub_exit;
        
        m_stateDemo_Plier = new State();
        m_stateDemo_Plier.m_lpfnEntry = DemoStateMachine.state_demo_plier_entry;
        m_stateDemo_Plier.m_lpfnExec = DemoStateMachine.state_demo_plier_exec;
        m_stateDemo_Plier.m_lpfnExit = DemoStateMachine.state_demo_plier_exit;

        m_stateDemo_Plier_Sub = new State();
        m_stateDemo_Plier_Sub.m_lpfnEntry = DemoStateMachine.state_demo_plier_sub_entry;
        m_stateDemo_Plier_Sub.m_lpfnExec = DemoStateMachine.state_demo_plier_sub_exec;
        m_stateDemo_Plier_Sub.m_lpfnExit = DemoStateMachine.state_demo_plier_sub_exit;
        
        m_stateDemo_RopeParachute = new State();
        m_stateDemo_RopeParachute.m_lpfnEntry = DemoStateMachine.state_demo_rope_parachute_entry;
        m_stateDemo_RopeParachute.m_lpfnExec = DemoStateMachine.state_demo_rope_parachute_exec;
        m_stateDemo_RopeParachute.m_lpfnExit = DemoStateMachine.state_demo_rope_parachute_exit;

        m_stateDemo_RopeLifebuoy = new State();
        m_stateDemo_RopeLifebuoy.m_lpfnEntry = DemoStateMachine.state_demo_rope_lifebuoy_entry;
        m_stateDemo_RopeLifebuoy.m_lpfnExec = DemoStateMachine.state_demo_rope_lifebuoy_exec;
        m_stateDemo_RopeLifebuoy.m_lpfnExit = DemoStateMachine.state_demo_rope_lifebuoy_exit;

        m_stateDemo_RopeHook = new State();
        m_stateDemo_RopeHook.m_lpfnEntry = DemoStateMachine.state_demo_rope_hook_entry;
        m_stateDemo_RopeHook.m_lpfnExec = DemoStateMachine.state_demo_rope_hook_exec;
        m_stateDemo_RopeHook.m_lpfnExit = DemoStateMachine.state_demo_rope_hook_exit;
        
        m_stateDemo_HotBalloon = new State();
        m_stateDemo_HotBalloon.m_lpfnEntry = DemoStateMachine.state_demo_hot_balloon_entry;
        m_stateDemo_HotBalloon.m_lpfnExec = DemoStateMachine.state_demo_hot_balloon_exec;
        m_stateDemo_HotBalloon.m_lpfnExit = DemoStateMachine.state_demo_hot_balloon_exit;

        // The current and previous pointers are both set to idle before entry(), so the machine
        // starts in idle and has no empty previous state.
        m_stateMachine = new StateMachine();
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.m_prevState = m_stateMachine.m_currentState;

        m_stateMachine.entry();
    }

    /// <summary>
    /// Gets the demo blueprint for itemType, with extraIndex choosing a variant and defaulting to
    /// 0. It then resets the designer map to 13 by 13 with its grids hidden and builds the creation
    /// from that blueprint. The map reset comes before the build so the creation is placed on a
    /// fresh map.
    /// </summary>
    public void loadBluePrint(int itemType, int extraIndex = 0)
    {
        m_bluePrint = BluePrintDatabaseSystem.getDemoBluePrint(itemType, extraIndex);
        GameEngine.m_designerSystem.clearMap();
        GameEngine.m_designerSystem.createMap(13, 13);
        GameEngine.m_designerSystem.hideDesignGrids();

        // build custom creation
        CustomCreationDesignedSelectionSystem.buildCustomCreationFromBluePrint(m_bluePrint);
    }

    /// <summary>
    /// Maps an item type to its demo state and requests the change. GRIPPER_MANUAL selects
    /// m_stateDemo_GripperManual and PLIER_AUTO selects m_stateDemo_Plier, not their _Sub variants.
    /// Any type without a branch, INVALID included, sends the machine back to idle.
    /// </summary>
    public void playDemo(int itemType)
    {
        if (itemType == OBJECT_TYPE.WHEEL)
        {
            m_stateMachine.changeState(m_stateDemo_Wheel);
        }
        else if (itemType == OBJECT_TYPE.SUPERWHEEL)
        {
            m_stateMachine.changeState(m_stateDemo_SuperWheel);
        }
        else if (itemType == OBJECT_TYPE.THRUSTER)
        {
            m_stateMachine.changeState(m_stateDemo_Thruster);
        }
        else if (itemType == OBJECT_TYPE.AIRPROPELLER)
        {
            m_stateMachine.changeState(m_stateDemo_AirPropeller);
        }
        else if (itemType == OBJECT_TYPE.HINGE_MANUAL)
        {
            m_stateMachine.changeState(m_stateDemo_HingeManual);
        }
        else if (itemType == OBJECT_TYPE.HINGE_SEMI_AUTO)
        {
            m_stateMachine.changeState(m_stateDemo_HingeSemiAuto);
        }
        else if (itemType == OBJECT_TYPE.PISTON_MANUAL)
        {
            m_stateMachine.changeState(m_stateDemo_PistonManual);
        }
        else if (itemType == OBJECT_TYPE.PISTON_SEMI_AUTO)
        {
            m_stateMachine.changeState(m_stateDemo_PistonSemiAuto);
        }
        else if (itemType == OBJECT_TYPE.GRIPPER_MANUAL)
        {
            m_stateMachine.changeState(m_stateDemo_GripperManual);
        }
        else if (itemType == OBJECT_TYPE.PLIER_AUTO)
        {
            m_stateMachine.changeState(m_stateDemo_Plier);
        }
        else if (itemType == OBJECT_TYPE.SUCTION_CUP_MANUAL)
        {
            m_stateMachine.changeState(m_stateDemo_SuctionCupManual);
        }
        else if (itemType == OBJECT_TYPE.SUCTION_CUP_SEMI_AUTO)
        {
            m_stateMachine.changeState(m_stateDemo_SuctionCupSemiAuto);
        }
        else if (itemType == OBJECT_TYPE.ROPE_PARACHUTE)
        {
            m_stateMachine.changeState(m_stateDemo_RopeParachute);
        }
        else if (itemType == OBJECT_TYPE.ROPE_LIFEBUOY)
        {
            m_stateMachine.changeState(m_stateDemo_RopeLifebuoy);
        }
        else if (itemType == OBJECT_TYPE.ROPE_HOOK)
        {
            m_stateMachine.changeState(m_stateDemo_RopeHook);
        }
        else if (itemType == OBJECT_TYPE.HOT_AIR_BALLOON)
        {
            m_stateMachine.changeState(m_stateDemo_HotBalloon);
        }
        else
        {
            m_stateMachine.changeState(m_stateIdle);
        }
    }

    /// <summary>
    /// The prefab is created before it is positioned, because setupGUIPosition works on what
    /// createGUIPrefab builds.
    /// </summary>
    public void createGUI()
    {
        m_GUI.createGUIPrefab();
        m_GUI.setupGUIPosition();
    }

    public void destroyGUI()
    {
        m_GUI.destroyGUI();
    }

    /// <summary>
    /// These paired hide and show methods are one-line forwards to DemoGUISystem. Their call order
    /// in loadDemo and runDemoForInteraction decides which demo controls are visible.
    /// </summary>
    public void hideGUIBackground()
    {
        m_GUI.hideBackground();
    }

    public void showGUIBackground()
    {
        m_GUI.showBackground();
    }

    public void hideGUICloseButton()
    {
        m_GUI.hideCloseButton();
    }

    public void showGUICloseButton()
    {
        m_GUI.showCloseButton();
    }

    public void hideGUIDemoButton()
    {
        m_GUI.hideDemoButton();
    }

    public void showGUIDemoButton()
    {
        m_GUI.showDemoButton();
    }

    public void hideGUIResetButton()
    {
        m_GUI.hideResetButton();
    }

    public void showGUIResetButton()
    {
        m_GUI.showResetButton();
    }

    /// <summary>
    /// Looks up the item's physics type and returns true only for hinge, piston, suction cup,
    /// gripper, wheel or empty plier. Every other physics type returns false.
    /// </summary>
    public bool checkDemoRequired(int itemType)
    {
        int physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(itemType);
        if (physicsType == PHYSICS_TYPE.HINGE
            || physicsType == PHYSICS_TYPE.PISTON
            || physicsType == PHYSICS_TYPE.SUCTION_CUP
            || physicsType == PHYSICS_TYPE.GRIPPER
            || physicsType == PHYSICS_TYPE.WHEEL
            || physicsType == PHYSICS_TYPE.EMPTY_PLIER)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Plays the current demo item as an interactive level. Unlike loadDemo, it first loads a
    /// sandbox map through loadDemoMapLevel and destroys all designed objects before loading the
    /// blueprint. It never calls playDemo, so the demo state machine is not moved to a per-item
    /// state. It also hides the background and enables the controller trigger. All item-specific
    /// calls go through GameEngine.m_demoSystem, not this instance.
    /// </summary>
    public void runDemoForInteraction()
    {
        // unload current interface
        GameEngine.m_worldLevelSystem.unloadLevel();

        // load sandbox map 
        GameEngine.m_demoSystem.loadDemoMapLevel(GameEngine.m_demoSystem.m_demoItemType);

        // destroy all designed objects
        GameEngine.m_designerSystem.DestroyAllDesignedObjects();

        // load blue print
        GameEngine.m_demoSystem.loadBluePrint(GameEngine.m_demoSystem.m_demoItemType);

        // connnect parts
        GameEngine.m_designerSystem.establishComponentConnection();

        // convert in to simulated level
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateDeactivate);

        // show as playable demo
        GameEngine.m_designerSystem.runSimulation();

        // Tracking is turned on with a null target, and the track button is shown as active to
        // match.
        GameEngine.m_cameraTrackingTarget = null;
        GameEngine.m_bCameraTracking = true;
        GameEngine.m_controllerGUISystem.displayTrackButtonActive();

        // now just play the level
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateRunSimulation);
        // Both the engine and the world-level system switch to their run-simulation states, so the
        // level keeps running after the menus and the item list are removed.
        GameEngine.m_worldLevelSystem.m_stateMachine.changeState(GameEngine.m_worldLevelSystem.m_stateRunSimulation);
        GameEngine.m_menuGUISystem.hideAllMenuGUI();
        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

        // hide demo button
        GameEngine.m_demoSystem.hideGUIDemoButton();
        // The background stays hidden here so the loaded sandbox map is visible. loadDemo shows it
        // instead.
        GameEngine.m_demoSystem.hideGUIBackground();
        GameEngine.m_demoSystem.showGUICloseButton();

        // hide default controller control gui
        GameEngine.m_controllerGUISystem.hideGUI();

        // show player controller panel gui
        GameEngine.m_controllerGUISystem.showControllerPanelGUI();

        // allow camera return to near controller by pressing the trigger button
        GameEngine.m_bAllowControllerTrigger = true;
    }

    /// <summary>
    /// Shows a non-interactive demo of m_demoItemType. It places the narrator with the item's demo
    /// text, unloads the current level, resets the chest lucky draw, loads the blueprint, starts
    /// the matching demo state, then runs the simulation with the demo background and close button
    /// shown.
    /// </summary>
    public void loadDemo()
    {
        float offsetX = 1.75f;
        float offsetY = 1.75f;
        // The narrator sits near the top-left corner in native pixels before conversion. x = 1.75
        // × 2.25 = 3.9375, and y = nativeResolution.y − 0.8925, so a native height of 10 gives y =
        // 9.1075. z is −12.
        Vector3 pos = new Vector3(offsetX * 2.25f, PixelPerfectCamera.nativeResolution.y - (offsetY * 0.51f), -12.0f);
        pos = PixelPerfectCamera.toWorldPosition(pos);
        GameEngine.m_narratorSystem.showNarratorAt(pos);
        GameEngine.m_narratorSystem.hideDialogBig();
        // The narrator's action, mood and loop durations are set before the mood and action types.
        // The mood duration of 90000 is far longer than the action duration of 5.
        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setMoodDuration(90000);
        GameEngine.m_narratorSystem.setActionLoop(600);
        GameEngine.m_narratorSystem.setMoodType(MOOD_TYPE.EXCITED_1);
        GameEngine.m_narratorSystem.setActionType(ACTION_TYPE.SPEAK);
        // The dialog text is looked up by item type, so it has to be read after m_demoItemType is
        // set.
        string text = GameEngine.m_languageSystem.getItemDemoText(GameEngine.m_demoSystem.m_demoItemType);
        GameEngine.m_narratorSystem.showDialogSmall(text);

        // Unlike runDemoForInteraction, no demo map level is loaded after unloading, so the
        // blueprint is built without a sandbox level.
        GameEngine.m_worldLevelSystem.unloadLevel();

        // reset chest lucky draw for all demo items
        GameEngine.m_chestLuckyDrawSystem.m_stateMachine.changeState(GameEngine.m_chestLuckyDrawSystem.m_stateIdle);

        // The world index is read after unloadLevel. Only world 1 has its map editor GUI hidden.
        int curWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
        if (curWorld == 1)
        {
            // hide map editor
            GameEngine.m_mapEditorSystem.hideGUI();
        }

        // load demo blueprint
        GameEngine.m_demoSystem.loadBluePrint(GameEngine.m_demoSystem.m_demoItemType);
        // playDemo runs after loadBluePrint, so the per-item demo state is entered once the
        // creation has been built.
        GameEngine.m_demoSystem.playDemo(GameEngine.m_demoSystem.m_demoItemType);

        // destroy all editor grids
        GameEngine.m_designerSystem.destroyDesignGrids();

        // connnect parts
        GameEngine.m_designerSystem.establishComponentConnection();

        // convert in to simulated level
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateDeactivate);

        // show as playable demo
        GameEngine.m_designerSystem.runSimulation();

        GameEngine.m_cameraTrackingTarget = null;
        GameEngine.m_bCameraTracking = true;
        GameEngine.m_controllerGUISystem.displayTrackButtonActive();

        // now just play the level
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateRunSimulation);
        GameEngine.m_worldLevelSystem.m_stateMachine.changeState(GameEngine.m_worldLevelSystem.m_stateRunSimulation);
        GameEngine.m_menuGUISystem.hideAllMenuGUI();
        GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

        // hide demo button
        GameEngine.m_demoSystem.hideGUIDemoButton();
        // Unlike runDemoForInteraction, the background is shown, so the demo appears over a
        // backdrop rather than a loaded level.
        GameEngine.m_demoSystem.showGUIBackground();
        GameEngine.m_demoSystem.showGUICloseButton();

        // hide default controller control gui
        GameEngine.m_controllerGUISystem.hideGUI();

        // show player controller panel gui
        GameEngine.m_controllerGUISystem.showControllerPanelGUI();

        // The controller trigger is disabled in this mode, while runDemoForInteraction enables it.
        GameEngine.m_bAllowControllerTrigger = false;
    }

    /// <summary>
    /// Picks a demo level by item type. The world is always 0, and the level defaults to 0 for any
    /// unlisted type. THRUSTER, both pistons, ROPE_HOOK and HOT_AIR_BALLOON use level 1, and
    /// ROPE_LIFEBUOY uses level 2. For example, a thruster loads world 0, level 1.
    /// </summary>
    public void loadDemoMapLevel(int itemType)
    {
        int targetWorld = 0;
        int targetLevel = 0;
        if (itemType == OBJECT_TYPE.WHEEL)
        {
            targetLevel = 0;
        }
        else if (itemType == OBJECT_TYPE.SUPERWHEEL)
        {
            targetLevel = 0;
        }
        else if (itemType == OBJECT_TYPE.THRUSTER)
        {
            targetLevel = 1;
        }
        else if (itemType == OBJECT_TYPE.AIRPROPELLER)
        {
            targetLevel = 0;
        }
        else if (itemType == OBJECT_TYPE.HINGE_MANUAL)
        {
            targetLevel = 0;
        }
        else if (itemType == OBJECT_TYPE.HINGE_SEMI_AUTO)
        {
            targetLevel = 0;
        }
        else if (itemType == OBJECT_TYPE.PISTON_MANUAL)
        {
            targetLevel = 1;
        }
        else if (itemType == OBJECT_TYPE.PISTON_SEMI_AUTO)
        {
            targetLevel = 1;
        }
        else if (itemType == OBJECT_TYPE.GRIPPER_MANUAL)
        {
            targetLevel = 0;
        }
        else if (itemType == OBJECT_TYPE.PLIER_AUTO)
        {
            targetLevel = 0;
        }
        else if (itemType == OBJECT_TYPE.SUCTION_CUP_MANUAL)
        {
            targetLevel = 0;
        }
        else if (itemType == OBJECT_TYPE.SUCTION_CUP_SEMI_AUTO)
        {
            targetLevel = 0;
        }
        else if (itemType == OBJECT_TYPE.ROPE_PARACHUTE)
        {
            targetLevel = 0;
        }
        else if (itemType == OBJECT_TYPE.ROPE_LIFEBUOY)
        {
            targetLevel = 2;
        }
        else if (itemType == OBJECT_TYPE.ROPE_HOOK)
        {
            targetLevel = 1;
        }
        else if (itemType == OBJECT_TYPE.HOT_AIR_BALLOON)
        {
            targetLevel = 1;
        }

        // World and level are set before loadLevel so the level load uses the new values.
        GameEngine.m_worldLevelSystem.setWorld(targetWorld);
        GameEngine.m_worldLevelSystem.setLevel(targetLevel);
        GameEngine.m_worldLevelSystem.loadLevel();
    }

    /// <summary>
    /// Each call runs the current demo state's exec once, so demo behaviour advances only as often
    /// as this is called.
    /// </summary>
    public void Update()
    {
        m_stateMachine.exec();
    }
}
