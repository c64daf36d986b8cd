/*
 * Runs the chest lucky draw: it builds the list of shop item types, gives each a random weight,
 * and turns the weights into a cumulative distribution. On opening, during the tutorial it hands
 * out the tutorial's fixed item; otherwise it draws an item and charges 500 coins. A granted item
 * is saved, and the chest state machine moves to its tremble state. That machine's handlers come
 * from ChestLuckyDrawStateMachine, and Update drives it each frame while keeping m_bPrizeReady in
 * step with whether the player holds 500 coins. createItemDisplay and destroyChestSystem build and
 * tear down the shown item and chest objects on the instance held by GameEngine.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChestLuckyDrawSystem
{
    System.DateTime m_timer;
    System.DateTime m_timerNextAvailable;

    /// <summary>
    /// Set when obtainItem adds an item the player did not own yet; nothing in this class clears
    /// it.
    /// </summary>
    public bool m_bNewItemObtained;
    /// <summary>
    /// True when the last Update saw at least 500 coins, the same price openChest charges.
    /// </summary>
    public bool m_bPrizeReady;

    public float m_itemScaleFactor;
    public float m_itemScaleDegree;
    public float m_itemRotationFactor;
    public int m_animationTimer;
    public int m_animationDuration;

    public int m_selectedItemType;
    /// <summary>
    /// Item types that can be won, parts first and then bodies; its indices match those of
    /// m_itemProbabilityDistributionList.
    /// </summary>
    public List<int> m_itemList;
    public GameObject m_prefabChest;
    public GameObject m_prefabItem;
    /// <summary>
    /// After initiateRandomPrizeData, entry i holds the summed normalized weights of items 0 to i,
    /// so the last entry is about 1.
    /// </summary>
    public List<float> m_itemProbabilityDistributionList;

    public State m_stateIdle;
    public State m_stateMain;
    public State m_stateTrembleChest;
    public State m_stateOpeningChest;
    public State m_stateShowPrize;
    public State m_stateCloseChest;
    public StateMachine m_stateMachine;

    public ChestLuckyDrawSystem()
    {
        m_prefabChest = null;
        m_prefabItem = null;
        m_timerNextAvailable = System.DateTime.Now;
        m_bPrizeReady = false;

        m_animationTimer = 0;
        m_animationDuration = 0;
        m_itemScaleFactor = 0.0f;
        m_itemScaleDegree = 0.0f;
        m_itemRotationFactor = 0.0f;
        m_selectedItemType = 0;
        // The list must exist before createItemList fills it, and it must be filled before
        // initiateRandomPrizeData, which builds one weight per entry.
        m_itemList = new List<int>();
        createItemList();

        initiateRandomPrizeData();

        // Each state's entry, exec and exit handlers come from ChestLuckyDrawStateMachine.
        m_stateIdle = new State();
        m_stateIdle.m_lpfnEntry = ChestLuckyDrawStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec = ChestLuckyDrawStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = ChestLuckyDrawStateMachine.state_idle_exit;

        m_stateMain = new State();
        m_stateMain.m_lpfnEntry = ChestLuckyDrawStateMachine.state_main_entry;
        m_stateMain.m_lpfnExec = ChestLuckyDrawStateMachine.state_main_exec;
        m_stateMain.m_lpfnExit = ChestLuckyDrawStateMachine.state_main_exit;

        m_stateTrembleChest = new State();
        m_stateTrembleChest.m_lpfnEntry = ChestLuckyDrawStateMachine.state_tremble_chest_entry;
        m_stateTrembleChest.m_lpfnExec = ChestLuckyDrawStateMachine.state_tremble_chest_exec;
        m_stateTrembleChest.m_lpfnExit = ChestLuckyDrawStateMachine.state_tremble_chest_exit;

        m_stateOpeningChest = new State();
        m_stateOpeningChest.m_lpfnEntry = ChestLuckyDrawStateMachine.state_open_chest_entry;
        m_stateOpeningChest.m_lpfnExec = ChestLuckyDrawStateMachine.state_open_chest_exec;
        m_stateOpeningChest.m_lpfnExit = ChestLuckyDrawStateMachine.state_open_chest_exit;

        m_stateShowPrize = new State();
        m_stateShowPrize.m_lpfnEntry = ChestLuckyDrawStateMachine.state_show_prize_entry;
        m_stateShowPrize.m_lpfnExec = ChestLuckyDrawStateMachine.state_show_prize_exec;
        m_stateShowPrize.m_lpfnExit = ChestLuckyDrawStateMachine.state_show_prize_exit;

        m_stateCloseChest = new State();
        m_stateCloseChest.m_lpfnEntry = ChestLuckyDrawStateMachine.state_close_chest_entry;
        m_stateCloseChest.m_lpfnExec = ChestLuckyDrawStateMachine.state_close_chest_exec;
        m_stateCloseChest.m_lpfnExit = ChestLuckyDrawStateMachine.state_close_chest_exit;

        // The machine starts directly in the idle state, with no previous state, before entry is
        // called.
        m_stateMachine = new StateMachine();
        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(null);
    }

    public void createItemList()
    {
        m_itemList.AddRange(GameEngine.m_shopSystem.createItemPartObjects());
        m_itemList.AddRange(GameEngine.m_shopSystem.createItemBodyObjects());
    }

    public void openChest()
    {
        // During the tutorial, the tutorial system picks the prize for the current world and
        // level, and no coins are charged.
        if (!GameEngine.m_bSkipTutorial)
        {
            int world = GameEngine.m_worldLevelSystem.m_currentWorld;
            int level = GameEngine.m_worldLevelSystem.m_currentLevel;
            int tutorialItem = GameEngine.m_tutorialSystem.getTutorialChestItem(world, level);
            m_selectedItemType = tutorialItem;

            obtainItem(m_selectedItemType);

            // Unlike the paid path, this path leaves the close button as it is.
            GameEngine.m_chestLuckyDrawGUISystem.hideBuyWithCoinButton();
            GameEngine.m_chestLuckyDrawGUISystem.hideVideoToCoinButton();
        }
        else
        {
            // The drawn index points into m_itemList. m_selectedItemType is set even when the
            // player cannot pay.
            int prizeIndex = randomizePrize();
            m_selectedItemType = m_itemList[prizeIndex];

            int coin = 500;
            int playerCoin = GameEngine.m_playerSystem.m_money;
            // With fewer than 500 coins, no money is taken, no item is granted and the state
            // machine is not moved.
            if (playerCoin >= coin)
            {
                GameEngine.m_playerSystem.consumeMoney(coin);

                obtainItem(m_selectedItemType);

                GameEngine.m_chestLuckyDrawGUISystem.hideBuyWithCoinButton();
                GameEngine.m_chestLuckyDrawGUISystem.hideVideoToCoinButton();
                GameEngine.m_chestLuckyDrawGUISystem.hideCloseButton();
            }
        }
    }

    public void obtainItem(int primaryType)
    {
        // The item is added only if the player lacks it, so a duplicate draw still costs its coins
        // and moves to the tremble state but adds nothing. Coins and items are both saved before
        // the state change.
        bool bExist = GameEngine.m_playerSystem.checkItemExists(primaryType);
        if (!bExist)
        {
            GameEngine.m_playerSystem.addItem(primaryType);
            m_bNewItemObtained = true;
        }

        GameEngine.saveLocalData_CoinsOnly();
        GameEngine.saveLocalData_ItemsOnly();

        m_stateMachine.changeState(m_stateTrembleChest);
    }

    public void createItemDisplay()
    {
        GameObject objectPrefab = null;
        objectPrefab = GameEngine.getObjectPrefabByType(m_selectedItemType);

        // Instantiate makes a full copy of the item's game prefab, physics components included.
        GameObject dispObject = GameObject.Instantiate(objectPrefab) as GameObject;
        // The copy is moved to the UI layer, and the loop below repeats this for each child
        // subtree.
        dispObject.layer = LayerMask.NameToLayer("UI");

        //recursively set the sub parts in the layer too
        for (int i = 0; i < dispObject.transform.childCount; ++i)
        {
            GameEngine.recursiveSetLayer(dispObject.transform.GetChild(i), dispObject.layer);
        }

        //do some post processing to make it ready to be used for gui display
        GameObject.DestroyImmediate(dispObject.GetComponent<SpringJoint>());
        GameObject.DestroyImmediate(dispObject.GetComponent<Rigidbody>());
        GameObject.DestroyImmediate(dispObject.GetComponent<PhysicsObject>());

        // The copy is stored on the GameEngine's lucky draw instance, where destroyChestSystem
        // later destroys it.
        GameEngine.m_chestLuckyDrawSystem.m_prefabItem = dispObject;
    }

    public void destroyChestSystem()
    {
        // The state machine returns to idle before the chest and item objects are destroyed; each
        // object is destroyed only if present.
        GameEngine.m_chestLuckyDrawSystem.m_stateMachine.changeState(GameEngine.m_chestLuckyDrawSystem.m_stateIdle);

        if (GameEngine.m_chestLuckyDrawSystem.m_prefabChest != null)
        {
            GameObject.Destroy(GameEngine.m_chestLuckyDrawSystem.m_prefabChest);
        }

        if (GameEngine.m_chestLuckyDrawSystem.m_prefabItem != null)
        {
            GameObject.Destroy(GameEngine.m_chestLuckyDrawSystem.m_prefabItem);
        }
    }

    public void initiateRandomPrizeData()
    {
        // The list is reused when it exists, so repeated calls rebuild the weights from scratch.
        if (m_itemProbabilityDistributionList == null)
        {
            m_itemProbabilityDistributionList = new List<float>();
        }
        else
        {
            m_itemProbabilityDistributionList.Clear();
        }

        float prob = 0.0f;

        for (int i = 0; i < m_itemList.Count; i++)
        {
            int itemType = m_itemList[i];
            int itemPurchaseType = GameEngine.m_shopSystem.getItemPurchaseType(itemType);

            // A coin item weighs 40 divided by its price, jittered by two draws in [0, 0.01]; a
            // price of 200 gives 0.2 plus or minus at most 0.01. If the jitter brings the weight
            // to zero or below, the plain factor is used.
            if (itemPurchaseType == ShopSystem.PURCHASE_TYPE_COIN)
            {
                int coin = GameEngine.m_shopSystem.getProductCoinPrice(itemType);

                //the lower the cost the higher probability
                float factor = 40f / coin;

                prob = factor;

                prob += Random.Range(0f, 0.01f);
                prob -= Random.Range(0f, 0.01f);

                if (prob <= 0.0f)
                {
                    prob = factor;
                }
            }
            else if (itemPurchaseType == ShopSystem.PURCHASE_TYPE_REAL_MONEY)
            {
                // Real-money items get a small random weight between 0.01 and 0.03.
                prob = Random.Range(0.01f, 0.03f);
            }

            // These four item types override any weight set above with 0.001, which makes them
            // rare.
            if(itemType == DesignerSystem.OBJECT_KNIGHT_ARMOR ||
               itemType == DesignerSystem.OBJECT_KNIGHT_BOOT ||
               itemType == DesignerSystem.OBJECT_KNIGHT_GLOVE ||
               itemType == DesignerSystem.OBJECT_CHEST_OPENER)
            {
                prob = 0.001f;
            }


            m_itemProbabilityDistributionList.Add(prob);
        }

        //normalize
        float total = 0f;
        // Dividing by the total makes the weights sum to 1; for example, 0.2, 0.1 and 0.1 become
        // 0.5, 0.25 and 0.25.
        for (int i = 0; i < m_itemProbabilityDistributionList.Count; i++)
        {
            total += m_itemProbabilityDistributionList[i];
        }
        for (int i = 0; i < m_itemProbabilityDistributionList.Count; i++)
        {
            m_itemProbabilityDistributionList[i] /= total;
        }

        // The running sum turns the weights into a cumulative distribution: 0.5, 0.75 and 1.0 in
        // the example.
        float subtotal = 0f;
        for (int i = 0; i < m_itemProbabilityDistributionList.Count; i++)
        {
            m_itemProbabilityDistributionList[i] += subtotal;
            subtotal = m_itemProbabilityDistributionList[i];
        }
    }

    public int randomizePrize()
    {
        // The method returns the first index whose cumulative value is at least the draw, so 0.6
        // against 0.5, 0.75 and 1.0 gives index 1. If no entry reaches the draw, as when rounding
        // leaves the last entry just under 1, index 0 is returned.
        float prob = Random.Range(0f, 1f);

        int itemIndex = 0;

        for (int i = 0; i < m_itemProbabilityDistributionList.Count; i++)
        {
            if (prob <= m_itemProbabilityDistributionList[i])
            {
                itemIndex = i;

                break;
            }
        }

        return itemIndex;
    }

    public void Update()
    {
        // The flag is recomputed every frame from the current balance, before the active state's
        // exec handler runs.
        int playerCoin = GameEngine.m_playerSystem.m_money;
        if (playerCoin >= 500)
        {
            m_bPrizeReady = true;
        }
        else
        {
            m_bPrizeReady = false;
        }

        m_stateMachine.exec(null);
    }
}
