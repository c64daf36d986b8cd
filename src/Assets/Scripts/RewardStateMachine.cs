/*
 * Entry, exec and exit callbacks for four reward states (idle, reward, claim reward and demo), all
 * working through static GameEngine systems; the buffer argument is never read. Reward entry shows
 * the narrator and randomized gifts. The claim button then moves to claim reward, whose entry
 * grants and saves the chosen item. Its exec animates the item for 250 ticks, then switches to
 * demo or back to idle with pre-level selection. Demo entry starts a simulation of the claimed
 * item.
 */
using UnityEngine;

public class RewardStateMachine
{
    public RewardStateMachine()
    {

    }

    //RewardStateIdle
    public static void state_idle_entry(UnityEngine.Object buffer)
    {
    }

    public static void state_idle_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_idle_exit(UnityEngine.Object buffer)
    {
    }

    //RewardStateReward
    public static void state_reward_entry(UnityEngine.Object buffer)
    {
        float width = 1.75f;
        float height = 1.75f;

        //prepare narrator position
        Vector3 narratorPosition = new Vector3(width * 2.25f, PixelPerfectCamera.nativeResolution.y - height * 1.05f, -5.0f);
        narratorPosition = PixelPerfectCamera.toWorldPosition(narratorPosition);
        GameEngine.m_narratorSystem.showNarratorAt(narratorPosition);

        //clear unused dialog
        GameEngine.m_narratorSystem.hideDialogBig();

        //set action
        GameEngine.m_narratorSystem.setActionDuration(4);
        GameEngine.m_narratorSystem.setMoodDuration(90000);
        GameEngine.m_narratorSystem.setActionLoop(5 * 1000);
        GameEngine.m_narratorSystem.setMoodType(500);
        GameEngine.m_narratorSystem.setActionType(2);

        //show dialog
        string dialog = GameEngine.m_languageSystem.getPickRewardText();
        GameEngine.m_narratorSystem.showDialogSmall(dialog);

        //create all gift items
        GameEngine.m_levelSelectionGUISystem.hideGUI();
        // Gifts are randomized before showGUI and the label update, because updateItemTextDisplay
        // reads m_itemList at the current selection.
        GameEngine.m_rewardSystem.randomizeGifts();
        GameEngine.m_rewardSystem.showGUI();

        GameEngine.m_rewardSystem.m_selectionSystem.updateItemTextDisplay();
    }

    public static void state_reward_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_reward_exit(UnityEngine.Object buffer)
    {
    }

    //RewardStateClaimReward
    public static void state_claim_reward_entry(UnityEngine.Object buffer)
    {
        float width = 1.75f;
        float height = 1.75f;

        //prepare narrator position
        Vector3 narratorPosition = new Vector3(width * 2.25f, PixelPerfectCamera.nativeResolution.y - height * 0.65f, -5.0f);
        narratorPosition = PixelPerfectCamera.toWorldPosition(narratorPosition);
        GameEngine.m_narratorSystem.showNarratorAt(narratorPosition);

        //clear unused dialog
        GameEngine.m_narratorSystem.hideDialogBig();

        //set action
        GameEngine.m_narratorSystem.setActionDuration(4);
        GameEngine.m_narratorSystem.setMoodDuration(90000);
        GameEngine.m_narratorSystem.setActionLoop(5 * 1000);
        GameEngine.m_narratorSystem.setMoodType(600);
        GameEngine.m_narratorSystem.setActionType(2);

        //show dialog
        string dialog = GameEngine.m_languageSystem.getRewardPickedText();
        GameEngine.m_narratorSystem.showDialogSmall(dialog);

        //show claimed reward
        int currentHighlight = GameEngine.m_rewardSystem.m_selectionSystem.m_currentSelection;
        int itemType = GameEngine.m_rewardSystem.m_selectionSystem.m_itemList[currentHighlight];
        
        // Stored on the demo system; claim reward exec and demo entry later read it to decide on
        // and run the demo.
        GameEngine.m_demoSystem.m_demoItemType = itemType;
        GameEngine.m_playerSystem.addItem(itemType);
        GameEngine.m_worldLevelSystem.claimReward();
        
        // Level and item data are saved right after the item is added and the reward claimed.
        GameEngine.saveLocalData_LevelDataOnly();
        GameEngine.saveLocalData_ItemsOnly();

        GameEngine.m_rewardSystem.m_claimedItemObject = (GameObject)Object.Instantiate(GameEngine.getObjectPrefabByType(itemType));
        // The PhysicsObject and Rigidbody are removed at once, so the displayed copy does not
        // simulate.
        Object.DestroyImmediate(GameEngine.m_rewardSystem.m_claimedItemObject.GetComponent<PhysicsObject>());
        Object.DestroyImmediate(GameEngine.m_rewardSystem.m_claimedItemObject.GetComponent<Rigidbody>());
        
        int layer = LayerMask.NameToLayer("UI");
        GameEngine.recursiveSetLayer(GameEngine.m_rewardSystem.m_claimedItemObject.transform.root, layer);

        GameEngine.m_rewardSystem.m_selectionSystem.destroyItemDisplayList();
        GameEngine.m_rewardSystem.m_GUI.hideClaimButton();

        GameEngine.m_rewardSystem.m_claimedItemObject.transform.position = GameEngine.m_rewardSystem.m_selectionSystem.m_highlightDisplayPosition;
        GameEngine.m_rewardSystem.m_claimedItemObject.transform.Rotate(new Vector3(-20.0f, 45.0f, -20.0f));
        // Animation state for exec: a scale amplitude of 2, with the scale angle and rotation
        // angle both starting at 0 degrees.
        GameEngine.m_rewardSystem.m_itemScaleFactor = 2.0f;
        GameEngine.m_rewardSystem.m_itemScaleDegree = 0;
        GameEngine.m_rewardSystem.m_itemRotationFactor = 0;

        Vector3 effectPosition = GameEngine.m_rewardSystem.m_claimedItemObject.transform.position;
        GameEngine.m_particleSystem.spawnChestOpen(effectPosition);


        // The timer drops by one per exec call, so the state changes on the 250th call.
        GameEngine.m_rewardSystem.m_transitionDuration = 250;
        GameEngine.m_rewardSystem.m_transitionTimer = GameEngine.m_rewardSystem.m_transitionDuration;

    }

    public static void state_claim_reward_exec(UnityEngine.Object buffer)
    {
        // Once the timer reaches 0, exec does nothing, animation included.
        if (GameEngine.m_rewardSystem.m_transitionTimer > 0)
        {
            GameEngine.m_rewardSystem.m_transitionTimer--;

            // On the last tick the item is demonstrated if needed; otherwise the reward flow goes
            // idle and the game moves to pre-level selection. The rest of this tick's animation
            // still runs after the change request.
            if (GameEngine.m_rewardSystem.m_transitionTimer <= 0)
            {
                if (GameEngine.m_demoSystem.checkDemoRequired(GameEngine.m_demoSystem.m_demoItemType))
                {
                    GameEngine.m_rewardSystem.m_stateMachine.changeState(GameEngine.m_rewardSystem.m_stateDemo, null);
                }
                else
                {
                    GameEngine.m_rewardSystem.m_stateMachine.changeState(GameEngine.m_rewardSystem.m_stateIdle, null);
                    GameEngine.m_stateMachine.changeState(GameEngine.m_statePreLevelSelection, null);
                }
            }

            GameEngine.m_rewardSystem.m_itemScaleDegree += 15.0f;

            // Cosine is periodic, so the stored angle acts as 15 more degrees per tick modulo 360:
            // tick 1 stores -345 (same as 15), tick 2 stores -690 (same as 30).
            if (GameEngine.m_rewardSystem.m_itemScaleDegree < 360.0f)
            {
                GameEngine.m_rewardSystem.m_itemScaleDegree -= 360.0f;
            }

            float scaleFactor = GameEngine.m_rewardSystem.m_itemScaleFactor;
            // On tick 1, cos is about 0.966, so scaleFactor = 2 × (0.5 - 0.966) ≈ -0.93, which
            // gives a scale of about 1.07.
            scaleFactor *= (0.5f - Mathf.Cos(GameEngine.m_rewardSystem.m_itemScaleDegree * Mathf.PI / 180.0f));
            // The amplitude decays geometrically: after 100 ticks it is 2 × 0.975^100 ≈ 0.16, so
            // the pulse settles toward scale 2.
            GameEngine.m_rewardSystem.m_itemScaleFactor *= 0.975f;

            // Spin speed rises from 3.5 degrees per tick to 9.5 at a factor of 90 and falls back
            // to 3.5 at 180, where the factor is clamped. The factor grows 6 per tick up to 90 (15
            // ticks), then 1 per tick (90 more ticks).
            float rotationSpeed = 3.5f + 6.0f * (Mathf.Sin(GameEngine.m_rewardSystem.m_itemRotationFactor * Mathf.PI / 180.0f));
            if (GameEngine.m_rewardSystem.m_itemRotationFactor < 90.0f)
            {
                GameEngine.m_rewardSystem.m_itemRotationFactor += 6.0f;
            }
            else
            {
                GameEngine.m_rewardSystem.m_itemRotationFactor += 1.0f;
            }

            if (GameEngine.m_rewardSystem.m_itemRotationFactor > 180.0f)
            {
                GameEngine.m_rewardSystem.m_itemRotationFactor = 180.0f;
            }

            // The displayed scale is 2 plus the pulse, uniform on all axes.
            GameEngine.m_rewardSystem.m_claimedItemObject.transform.localScale = Vector3.one * (2.0f + scaleFactor);
            GameEngine.m_rewardSystem.m_claimedItemObject.transform.Rotate(Vector3.up * rotationSpeed);
        }
    }

    public static void state_claim_reward_exit(UnityEngine.Object buffer)
    {
        // Runs whichever state follows, removing the display list, the reward GUI, the narrator
        // and the claimed copy.
        GameEngine.m_rewardSystem.m_selectionSystem.destroyItemDisplayList();
        GameEngine.m_rewardSystem.m_GUI.destroyGUI();

        //close narrator
        GameEngine.m_narratorSystem.hideNarrator();
        Object.Destroy(GameEngine.m_rewardSystem.m_claimedItemObject);
    }

    //RewardStateDemo
    public static void state_demo_entry(UnityEngine.Object buffer)
    {
        float width = 1.75f;
        float height = 1.75f;

        //prepare narrator position
        Vector3 narratorPosition = new Vector3(width * 2.25f, PixelPerfectCamera.nativeResolution.y - height * 0.51f, -12.0f);
        narratorPosition = PixelPerfectCamera.toWorldPosition(narratorPosition);
        GameEngine.m_narratorSystem.showNarratorAt(narratorPosition);

        //clear unused dialog
        GameEngine.m_narratorSystem.hideDialogBig();

        //set action
        GameEngine.m_narratorSystem.setActionDuration(5);
        GameEngine.m_narratorSystem.setMoodDuration(90000);
        GameEngine.m_narratorSystem.setActionLoop(600);
        GameEngine.m_narratorSystem.setMoodType(200);
        GameEngine.m_narratorSystem.setActionType(2);

        //show dialog
        string dialog = GameEngine.m_languageSystem.getItemDemoText(GameEngine.m_demoSystem.m_demoItemType);
        GameEngine.m_narratorSystem.showDialogSmall(dialog);

        //load preset demo blueprint
        GameEngine.m_demoSystem.loadBluePrint(GameEngine.m_demoSystem.m_demoItemType, 0);
        GameEngine.m_demoSystem.playDemo(GameEngine.m_demoSystem.m_demoItemType);

        GameEngine.m_demoSystem.createGUI();
        GameEngine.m_demoSystem.hideGUIDemoButton();
        GameEngine.m_demoSystem.hideGUIResetButton();

        // Component connections are established before runSimulation, and then the game and
        // world-level state machines both switch to their run-simulation states.
        GameEngine.m_designerSystem.establishComponentConnection();
        GameEngine.m_designerSystem.runSimulation();

        GameEngine.m_stateMachine.changeState(GameEngine.m_stateRunSimulation, null);
        GameEngine.m_worldLevelSystem.m_stateMachine.changeState(GameEngine.m_worldLevelSystem.m_stateRunSimulation, null);

        GameEngine.m_controllerGUISystem.hideGUI();
        GameEngine.m_controllerGUISystem.showControllerPanelGUI();

        // Controller triggering is turned off for the demo run.
        GameEngine.m_bAllowControllerTrigger = false;
    }

    public static void state_demo_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_demo_exit(UnityEngine.Object buffer)
    {
    }
}
