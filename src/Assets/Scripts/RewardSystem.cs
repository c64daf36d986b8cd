/*
 * Builds and drives a reward screen. Init creates the GUI helper and a selection carousel, placed
 * from pixel heights converted to world space. It also sets up four states (idle, reward, claim
 * reward, demo), whose entry, exec and exit callbacks come from RewardStateMachine, and then
 * enters the idle state. randomizeGifts fills the selection's item list with three to five
 * distinct primary types drawn from the chest lucky-draw prize table, and showGUI creates the GUI
 * prefab and the item displays. Init must run before the other methods because it creates the
 * objects they use. Update advances the selection, refreshes the item name while rewarding, and
 * then runs the state machine.
 */
using System;
using UnityEngine;

public class RewardSystem
{
    //------------------------------------------

    //-- Reward Transition event
    public int m_transitionTimer;
    public int m_transitionDuration;

    /// <summary>
    /// Init sets these scale and rotation values to zero.
    /// </summary>
    public float m_itemScaleDegree;
    public float m_itemScaleFactor;
    public float m_itemRotationFactor;

    //------------------------------------------
    public RewardGUISystem  m_GUI;
    //------------------------------------------
    public GameObject       m_claimedItemObject;
    //------------------------------------------

    public RewardSelectionSystem     m_selectionSystem;

    //-- Reward Flow
    public State            m_stateIdle;
    public State            m_stateReward;
    public State            m_stateClaimReward;
    public State            m_stateDemo;
    //------------------------------------------
    public StateMachine     m_stateMachine;

    //-----------------------------------------------------
    public RewardSystem()
    {
    }

    //-----------------------------------------------------
    public void Init()
    {
        m_transitionTimer = 0;
        m_transitionDuration = 0;

        m_claimedItemObject = null;

        m_itemScaleDegree = 0.0f;
        m_itemScaleFactor = 0.0f;
        m_itemRotationFactor = 0.0f;

        m_GUI = new RewardGUISystem();

        m_selectionSystem = new RewardSelectionSystem();

        // Layout constants passed straight to the selection system's Init; of these, only
        // y_distance_between_items is also used here, to place the two reference heights.
        int index_bgn                   = 10;
        int number_items                = 1;

        float system_radius             = 3.0f;
        float y_distance_between_items  = 1.75f;
        float local_scale_factor        = 1.0f;
        float z_dist_from_origin        = 2.5f;
        float scale_point_sphere_radius = -2.0f;
        float scroll_distance           = 0.88f;

        float y_scale_pos               = 0.0f;
        float y_target_pos              = 0.0f;

        Vector3 display_position = GameEngine.m_defaultItemDisplayPosition;

        // Two points on the vertical centre line of the native half resolution, each offset by
        // twice the item spacing (3.5 with 1.75): one below the half height and one above.
        Vector2 pixel_a = new Vector2(0, PixelPerfectCamera.nativeHalfResolution.y - y_distance_between_items * 2.0f);
        Vector2 pixel_b = new Vector2(0, PixelPerfectCamera.nativeHalfResolution.y + y_distance_between_items * 2.0f);

        y_scale_pos     = PixelPerfectCamera.toWorldPosition(pixel_a).y;
        y_target_pos    = PixelPerfectCamera.toWorldPosition(pixel_b).y;

        // The display height is the midpoint of the two world heights raised by a quarter of the
        // item spacing; for example, if they map to -1 and 1, y = 0 + 0.4375 = 0.4375.
        float y = (y_scale_pos + y_target_pos) * 0.5f + y_distance_between_items * 0.25f;

        display_position = new Vector3(display_position.x, y, display_position.z);

        // The target lies 4 units along Vector3.back, that is, towards negative z from the display
        // position.
        Vector3 target_pos = display_position + Vector3.back * 4.0f;

        m_selectionSystem.Init(index_bgn, number_items,
                               system_radius, y_distance_between_items,
                               display_position, GameEngine.m_defaultItemDisplayOrientation,
                               target_pos, local_scale_factor,
                               z_dist_from_origin, scale_point_sphere_radius,
                               y_scale_pos, y_target_pos,
                               scroll_distance);

        // Reuses the shop system's preload tables; randomizeGifts looks up primary types in
        // m_preload_primaryTypes, so they must be set before it is called.
        m_selectionSystem.m_preload_primaryTypes = GameEngine.m_shopSystem.m_preload_primaryTypes;
        m_selectionSystem.m_preload_prefabs      = GameEngine.m_shopSystem.m_preload_prefabs;

        //-- Reward Flow
        m_stateIdle                 = new State();
        m_stateIdle.m_lpfnEntry     = RewardStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec      = RewardStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit      = RewardStateMachine.state_idle_exit;

        m_stateReward               = new State();
        m_stateReward.m_lpfnEntry   = RewardStateMachine.state_reward_entry;
        m_stateReward.m_lpfnExec    = RewardStateMachine.state_reward_exec;
        m_stateReward.m_lpfnExit    = RewardStateMachine.state_reward_exit;

        m_stateClaimReward          = new State();
        m_stateClaimReward.m_lpfnEntry = RewardStateMachine.state_claim_reward_entry;
        m_stateClaimReward.m_lpfnExec  = RewardStateMachine.state_claim_reward_exec;
        m_stateClaimReward.m_lpfnExit  = RewardStateMachine.state_claim_reward_exit;

        m_stateDemo                 = new State();
        m_stateDemo.m_lpfnEntry     = RewardStateMachine.state_demo_entry;
        m_stateDemo.m_lpfnExec      = RewardStateMachine.state_demo_exec;
        m_stateDemo.m_lpfnExit      = RewardStateMachine.state_demo_exit;

        // entry is called with idle already current and with no previous state.
        m_stateMachine = new StateMachine();
        m_stateMachine.m_prevState  = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(null); //--- start reward flow
    }

    //-----------------------------------------------------
    public void randomizeGifts()
    {
        //- randomize primary_types

        int g = UnityEngine.Random.Range(0, 3) + 3;

        // With int arguments, Range excludes the upper bound, so g is 3, 4 or 5; the list is
        // cleared first so that no earlier gifts remain.
        m_selectionSystem.m_itemList.Clear();

        for (int i = 0; i < g; i++)
        {
            // Keeps redrawing until a primary type not yet in the list turns up, so the list never
            // holds duplicates; the prize table must therefore yield at least g distinct primary
            // types.
            while (true)
            {
                int prize = GameEngine.m_chestLuckyDrawSystem.randomizePrize();
                int primary_type = m_selectionSystem.m_preload_primaryTypes[prize];

                if (!m_selectionSystem.m_itemList.Contains(primary_type))
                {
                    m_selectionSystem.m_itemList.Add(primary_type);
                    break;
                }
            }
        }
    }

    //-----------------------------------------------------
    public void showGUI()
    {
        //- Create GUI Prefab
        m_GUI.createGUIPrefab();
        // The position is set up after the prefab exists and before it is shown.
        m_GUI.setupGUIPosition();
        m_GUI.showGUI();

        m_selectionSystem.createItemDisplayList();
    }

    //-----------------------------------------------------
    public void Update()
    {
        bool bItemSelected = m_selectionSystem.Update();

        if (bItemSelected)
        {
            // The name label is refreshed only in the reward state and only when the GUI prefab
            // exists; m_currentSelection indexes m_itemList, so it must lie inside the list.
            if ((m_stateMachine.m_currentState == m_stateReward) && (m_GUI.m_prefabGUI != null))
            {
                //-- current prize name
                int primary_type = m_selectionSystem.m_itemList[m_selectionSystem.m_currentSelection];
                string itemName = GameEngine.m_designerSystem.getObjectNameByType(primary_type);
                m_GUI.setItemDisplayName(itemName);
            }
        }

        // The state machine runs after the selection update in every call, so its callbacks see
        // this frame's selection.
        m_stateMachine.exec(null);
    }
}
