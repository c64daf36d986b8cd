/*
 * Runs the slideable save/load picker for custom-creation blueprints. The five slot item types
 * (70000 to 70004) are preloaded as display prefabs whose cover material shows whether each slot
 * is unlocked. An owned CustomCreationDesignGUISystem shows either the action button or a priced
 * buy button for the selected slot. The unlock flags live in a static list indexed by slot, which
 * must keep the same order as m_preload_primaryTypes and m_preload_prefabs. A nine-state machine
 * built in Init is executed every Update, and the base slide logic runs only in the load and save
 * states.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomCreationDesignedSelectionSystem : SlideableSelectionSystem
{
    public CustomCreationDesignGUISystem m_GUI;
    /// <summary>
    /// checkCreationSpaceEnough indexes this list with m_currentSelection, so it must hold an entry
    /// at that index before that check is called.
    /// </summary>
    public List<CustomCreationDataObject> m_creationObjects;

    public int m_nCustomCreationSlots;

    public PromptSavingProgressGUISystem m_promptSavingProgressGUI;

    /// <summary>
    /// Init starts this at m_duration (90); neither field is changed anywhere else in this class.
    /// </summary>
    public int m_timer;
    public int m_duration;

    public static Material m_material_locked;
    public static Material m_material_unlocked;
    /// <summary>
    /// This is static, so every instance shares one list. Init replaces it with five fresh flags,
    /// which discards earlier unlocks until unlockSlot or restorePurchasedItems sets them again.
    /// </summary>
    public static List<bool> m_bUnlockedSlots;

    public State m_stateIdle;
    public State m_stateLoad;
    public State m_stateSave;
    public State m_stateSavePrompt;
    public State m_stateSaveConfirmed;
    public State m_stateSaveCompleted;

    public State m_statePromptNotEnoughSpace;
    public State m_statePromptNoObjectToSave;
    public State m_stateClose;

    public StateMachine m_stateMachine;

    public override void Init(  int nMaxItemDisplay,
                                int nItemCategory,
                                float itemWidth,
                                float itemHeight,
                                Vector3 displayPosition,
                                Vector3 displayOrientation,
                                Vector3 highlightPosition,
                                float displayScale,
                                float highlightScale,
                                float highlightRotationSpeed,
                                float cursorSensorMinY,
                                float cursorSensorMaxY,
                                float swipeDecayFactor)
    {
        // The materials are loaded before base.Init so they are in place for any cover assignment
        // that follows.
        loadResources();

        base.Init(nMaxItemDisplay,
            nItemCategory,
            itemWidth,
            itemHeight,
            displayPosition,
            displayOrientation,
            highlightPosition,
            displayScale,
            highlightScale,
            highlightRotationSpeed,
            cursorSensorMinY,
            cursorSensorMaxY,
            swipeDecayFactor);

        m_GUI = new CustomCreationDesignGUISystem();
        m_GUI.loadResources();

        m_duration = 90;
        m_timer = m_duration;

        m_promptSavingProgressGUI = null;

        m_bUnlockedSlots = new List<bool>();
        // There are five flags, one per slot type from 70000 to 70004. Slots 0 to 2 start
        // unlocked; slots 3 and 4 start locked.
        int initSlotCount = 3;
        for (int i = 0; i < 5; i++)
        {
            if (i < initSlotCount)
                m_bUnlockedSlots.Add(true);
            else
                m_bUnlockedSlots.Add(false);
        }

        // Each state holds entry, exec and exit callbacks taken from
        // CustomCreationDesignStateMachine, and all nine states are built the same way.
        m_stateIdle = new State();
        m_stateIdle.m_lpfnEntry = CustomCreationDesignStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec = CustomCreationDesignStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = CustomCreationDesignStateMachine.state_idle_exit;

        m_stateLoad = new State();
        m_stateLoad.m_lpfnEntry = CustomCreationDesignStateMachine.state_load_entry;
        m_stateLoad.m_lpfnExec = CustomCreationDesignStateMachine.state_load_exec;
        m_stateLoad.m_lpfnExit = CustomCreationDesignStateMachine.state_load_exit;

        m_stateSave = new State();
        m_stateSave.m_lpfnEntry = CustomCreationDesignStateMachine.state_save_entry;
        m_stateSave.m_lpfnExec = CustomCreationDesignStateMachine.state_save_exec;
        m_stateSave.m_lpfnExit = CustomCreationDesignStateMachine.state_save_exit;

        m_stateSavePrompt = new State();
        m_stateSavePrompt.m_lpfnEntry = CustomCreationDesignStateMachine.state_save_prompt_entry;
        m_stateSavePrompt.m_lpfnExec = CustomCreationDesignStateMachine.state_save_prompt_exec;
        m_stateSavePrompt.m_lpfnExit = CustomCreationDesignStateMachine.state_save_prompt_exit;

        m_stateSaveConfirmed = new State();
        m_stateSaveConfirmed.m_lpfnEntry = CustomCreationDesignStateMachine.state_save_confirmed_entry;
        m_stateSaveConfirmed.m_lpfnExec = CustomCreationDesignStateMachine.state_save_confirmed_exec;
        m_stateSaveConfirmed.m_lpfnExit = CustomCreationDesignStateMachine.state_save_confirmed_exit;

        m_stateSaveCompleted = new State();
        m_stateSaveCompleted.m_lpfnEntry = CustomCreationDesignStateMachine.state_save_completed_entry;
        m_stateSaveCompleted.m_lpfnExec = CustomCreationDesignStateMachine.state_save_completed_exec;
        m_stateSaveCompleted.m_lpfnExit = CustomCreationDesignStateMachine.state_save_completed_exit;

        m_statePromptNotEnoughSpace = new State();
        m_statePromptNotEnoughSpace.m_lpfnEntry = CustomCreationDesignStateMachine.state_prompt_not_enough_space_entry;
        m_statePromptNotEnoughSpace.m_lpfnExec = CustomCreationDesignStateMachine.state_prompt_not_enough_space_exec;
        m_statePromptNotEnoughSpace.m_lpfnExit = CustomCreationDesignStateMachine.state_prompt_not_enough_space_exit;

        m_statePromptNoObjectToSave = new State();
        m_statePromptNoObjectToSave.m_lpfnEntry = CustomCreationDesignStateMachine.state_prompt_no_object_to_save_entry;
        m_statePromptNoObjectToSave.m_lpfnExec = CustomCreationDesignStateMachine.state_prompt_no_object_to_save_exec;
        m_statePromptNoObjectToSave.m_lpfnExit = CustomCreationDesignStateMachine.state_prompt_no_object_to_save_exit;

        m_stateClose = new State();
        m_stateClose.m_lpfnEntry = CustomCreationDesignStateMachine.state_close_entry;
        m_stateClose.m_lpfnExec = CustomCreationDesignStateMachine.state_close_exec;
        m_stateClose.m_lpfnExit = CustomCreationDesignStateMachine.state_close_exit;

        m_stateMachine = new StateMachine();
        // The machine starts in idle with the previous state equal to the current one. entry(null)
        // is called once here, before Update begins calling exec(null) each frame.
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.m_prevState = m_stateMachine.m_currentState;
        m_stateMachine.entry(null);
    }

    public override void loadPreloadObjectTypes()
    {        
        // m_itemList is used as scratch: the five types are appended, copied in order into
        // m_preload_primaryTypes, then cleared, so the preload order follows 70000 to 70004.
        createCustomCreationTypes();

        for (int i = 0; i < m_itemList.Count; ++i)
        {
            m_preload_primaryTypes.Add(m_itemList[i]);
        }

        m_itemList.Clear();
    }

    public void loadResources()
    {
        m_material_locked = Resources.Load<Material>("Materials/BlueprintLockedMaterial");
        m_material_unlocked = Resources.Load<Material>("Materials/BlueprintCoverMaterial2");
    }

    public override void preloadPrefabs()
    {
        base.preloadPrefabs();

        // The loop runs over the flag count (five), so m_preload_prefabs must hold at least that
        // many prefabs, in slot order.
        for (int i = 0; i < m_bUnlockedSlots.Count; ++i)
        {
            // Each prefab is activated for the lookup because GetComponentInChildren without
            // includeInactive skips inactive objects. It is deactivated at the end regardless of
            // its earlier state.
            m_preload_prefabs[i].SetActive(true);
            // Every prefab needs a Visual child. A missing Blueprint_cover_2 or renderer is
            // skipped and leaves the material as authored.
            Transform tfCustomCreationCover = m_preload_prefabs[i].transform.FindChild("Visual").FindChild("Blueprint_cover_2");
            if (tfCustomCreationCover != null)
            {
                MeshRenderer mr = tfCustomCreationCover.GetComponentInChildren<MeshRenderer>();
                if (mr != null)
                {
                    if (m_bUnlockedSlots[i] == true)
                        mr.material = m_material_unlocked;
                    else
                        mr.material = m_material_locked;
                }
            }
            m_preload_prefabs[i].SetActive(false);
        }
    }

    public void createCustomCreationTypes()
    {
        m_itemList.Add(70000);
        m_itemList.Add(70001);
        m_itemList.Add(70002);
        m_itemList.Add(70003);
        m_itemList.Add(70004);
    }

    public static void buildCustomCreationFromBluePrint(CustomCreationDataObject creationObject)
    {
        // The current design, its grid and all controllers are cleared before the blueprint is
        // loaded.
        GameEngine.m_designerSystem.clearMap();
        GameEngine.m_designerSystem.DestroyAllDesignedObjects();
        GameEngine.m_designerSystem.showDesignGrids();
        GameEngine.m_controllerSystem.removeAllControllers();

        int shiftX = 0, shiftY = 0;

        int minX = getOccupiedMinGridX(creationObject);
        int maxX = getOccupiedMaxGridX(creationObject);
        int minY = getOccupiedMinGridY(creationObject);
        int maxY = getOccupiedMaxGridY(creationObject);

        // Overflow past the right or top edge is corrected by shifting left or down, so the
        // highest cell lands on the last column or row. For example, map width 10 with maxX 12
        // gives shiftX = 10 - 12 - 1 = -3, which moves column 12 to 9.
        if (maxX >= GameEngine.m_designerSystem.m_mapWidth)
        {
            shiftX = GameEngine.m_designerSystem.m_mapWidth - maxX - 1;
        }

        if (maxY >= GameEngine.m_designerSystem.m_mapHeight)
        {
            shiftY = GameEngine.m_designerSystem.m_mapHeight - maxY - 1;
        }

        GameEngine.m_designerSystem.loadMapFromSavedData(creationObject, shiftX, shiftY);

        for (int i = 0; i < creationObject.m_controllerPairs.Count; ++i)
        {
            ControllerSystem.ControllerPair pair = new ControllerSystem.ControllerPair();
            pair.m_btnName = creationObject.m_controllerPairs[i].m_btnName;
            // Controllers get the same shift as the map, so each one still points at the cell of
            // the part it was bound to.
            pair.m_gridX = creationObject.m_controllerPairs[i].m_gridX + shiftX;
            pair.m_gridY = creationObject.m_controllerPairs[i].m_gridY + shiftY;
            pair.m_operationID = creationObject.m_controllerPairs[i].m_operationID;
            GameEngine.m_controllerSystem.m_controllerPairs.Add(pair);
        }

        // Reattachment runs last, once both the objects and every controller pair are in place.
        GameEngine.m_controllerSystem.reattachControllerToAllObjects();
    }

    public static CustomCreationDataObject createBluePrintFromDesignedObjects()
    {
        CustomCreationDataObject creationObject = new CustomCreationDataObject();
        creationObject.m_dataObjects = GameEngine.m_designerSystem.convertDesignedObjectsToPhysicsDataObjects(GameEngine.m_designerSystem.m_designedObjects);
        creationObject.m_mapWidth = GameEngine.m_designerSystem.m_mapWidth;
        creationObject.m_mapHeight = GameEngine.m_designerSystem.m_mapHeight;
        creationObject.m_trackingX = GameEngine.m_cameraTrackingGridX;
        creationObject.m_trackingY = GameEngine.m_cameraTrackingGridY;
        // The slot index is set to 0 here; this method does not read the current selection.
        creationObject.m_slotIndex = 0;

        creationObject.m_controllerPairs = new List<ControllerSystem.ControllerPair>();
        for (int i = 0; i < GameEngine.m_controllerSystem.m_controllerPairs.Count; ++i )
        {
            // Pairs are rebuilt field by field into new objects, so the blueprint holds its own
            // list rather than the controller system's.
            ControllerSystem.ControllerPair pair = new ControllerSystem.ControllerPair();
            pair.m_btnName = GameEngine.m_controllerSystem.m_controllerPairs[i].m_btnName;
            pair.m_gridX = GameEngine.m_controllerSystem.m_controllerPairs[i].m_gridX;
            pair.m_gridY = GameEngine.m_controllerSystem.m_controllerPairs[i].m_gridY;
            pair.m_operationID = GameEngine.m_controllerSystem.m_controllerPairs[i].m_operationID;
            creationObject.m_controllerPairs.Add(pair);
        }

        return creationObject;
    }

    public bool checkCreationSpaceEnough()
    {
        // The limits come from the current world and level, not from the designer map size that
        // buildCustomCreationFromBluePrint checks against.
        int w = GameEngine.m_worldLevelSystem.m_currentWorld;
        int l = GameEngine.m_worldLevelSystem.m_currentLevel;
        int mapWidth = GameEngine.m_worldLevelSystem.m_worldLevels[w].m_mapWidths[l];
        int mapHeight = GameEngine.m_worldLevelSystem.m_worldLevels[w].m_mapHeights[l];

        int occupiedMinGridX = getOccupiedMinGridX(m_creationObjects[m_currentSelection]);
        int occupiedMaxGridX = getOccupiedMaxGridX(m_creationObjects[m_currentSelection]);
        int occupiedMinGridY = getOccupiedMinGridY(m_creationObjects[m_currentSelection]);
        int occupiedMaxGridY = getOccupiedMaxGridY(m_creationObjects[m_currentSelection]);

        // Each value is max minus min, and the check fails when that span reaches the level size.
        // For example, parts in columns 2 to 9 give 7, which passes for width 8 and fails for
        // width 7. An empty blueprint gives 0 and 0.
        int occupiedGridCountX = occupiedMaxGridX - occupiedMinGridX;
        int occupiedGridCountY = occupiedMaxGridY - occupiedMinGridY;

        if (occupiedGridCountX >= mapWidth || occupiedGridCountY >= mapHeight)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// The four getOccupied* methods make the same linear pass over m_dataObjects. Each returns 0
    /// for an empty list, so an empty blueprint reads as occupying cell 0.
    /// </summary>
    public static int getOccupiedMinGridX(CustomCreationDataObject creationObject)
    {
        if (creationObject.m_dataObjects.Count == 0)
            return 0;

        int minGridX = creationObject.m_dataObjects[0].m_gridX;

        for (int i = 1; i < creationObject.m_dataObjects.Count; ++i)
        {
            if (minGridX > creationObject.m_dataObjects[i].m_gridX)
                minGridX = creationObject.m_dataObjects[i].m_gridX;
        }

        return minGridX;
    }

    public static int getOccupiedMaxGridX(CustomCreationDataObject creationObject)
    {
        if (creationObject.m_dataObjects.Count == 0)
           return 0;

        int maxGridX = creationObject.m_dataObjects[0].m_gridX;

        for (int i = 1; i < creationObject.m_dataObjects.Count; ++i)
        {
            if (maxGridX < creationObject.m_dataObjects[i].m_gridX)
                maxGridX = creationObject.m_dataObjects[i].m_gridX;
        }

        return maxGridX;
    }

    public static int getOccupiedMinGridY(CustomCreationDataObject creationObject)
    {
        if (creationObject.m_dataObjects.Count == 0)
            return 0;

        int minGridY = creationObject.m_dataObjects[0].m_gridY;

        for (int i = 1; i < creationObject.m_dataObjects.Count; ++i)
        {
            if (minGridY > creationObject.m_dataObjects[i].m_gridY)
                minGridY = creationObject.m_dataObjects[i].m_gridY;
        }

        return minGridY;
    }

    public static int getOccupiedMaxGridY(CustomCreationDataObject creationObject)
    {
        if (creationObject.m_dataObjects.Count == 0)
            return 0;

        int maxGridY = creationObject.m_dataObjects[0].m_gridY;

        for (int i = 1; i < creationObject.m_dataObjects.Count; ++i)
        {
            if (maxGridY < creationObject.m_dataObjects[i].m_gridY)
                maxGridY = creationObject.m_dataObjects[i].m_gridY;
        }

        return maxGridY;
    }

    /// <summary>
    /// This is a fixed mapping of the five slot item types to slot indices 0 to 4; any other type
    /// gives -1.
    /// </summary>
    public int getSlotIndexByItemType(int itemType)
    {
        if (itemType == 70000)
            return 0;
        else if (itemType == 70001)
            return 1;
        else if (itemType == 70002)
            return 2;
        else if (itemType == 70003)
            return 3;
        else if (itemType == 70004)
            return 4;

        return -1;
    }

    public void unlockSlot(int slotIndex)
    {
        // Out-of-range indices are ignored.
        if (slotIndex >= 0 && slotIndex < m_bUnlockedSlots.Count)
        {
            m_bUnlockedSlots[slotIndex] = true;

            // Unlike preloadPrefabs, this does not activate the prefab. If the prefab is inactive,
            // the renderer lookup finds nothing and the cover keeps its old material.
            // restorePurchasedItems repaints every cover afterwards through
            // updateAllUnlockedItems.
            Transform tfCustomCreationCover = m_preload_prefabs[slotIndex].transform.FindChild("Visual").FindChild("Blueprint_cover_2");
            if (tfCustomCreationCover != null)
            {
                MeshRenderer mr = tfCustomCreationCover.GetComponentInChildren<MeshRenderer>();
                if (mr != null)
                {
                    mr.material = m_material_unlocked;
                }
            }
        }
    }

    public void showGUI()
    {
        m_GUI.showGUI();
    }

    public void hideGUI()
    {
        m_GUI.hideGUI();
    }

    public static void _generateCreationDataCode()
    { 
    }

    /// <summary>
    /// The type's position in m_preload_primaryTypes is used to read the flag at the same index,
    /// which relies on both lists sharing slot order. A type not in the list counts as locked.
    /// </summary>
    public bool checkSlotUnlocked(int itemType)
    {        
        for (int i = 0; i < m_preload_primaryTypes.Count; ++i)
        {
            if (m_preload_primaryTypes[i] == itemType)
            {
                return m_bUnlockedSlots[i];
            }
        }

        return false;
    }

    public void updateGUIDisplay()
    {
        if (m_itemList.Count <= m_currentSelection || m_currentSelection < 0)
            return;

        int itemType = m_itemList[m_currentSelection];
        bool bUnlockedSlot = checkSlotUnlocked(itemType);
        
        // Unlocked slots show the action button. Locked slots swap it for the buy button, labelled
        // with the store's price and currency string.
        if (bUnlockedSlot == true)
        {            
            m_GUI.hideButtonBuy();
            m_GUI.showActionButton();
        }
        else
        {
            m_GUI.showButtonBuy();

            string priceText = GameEngine.m_storeIAP.getProductPriceAndCurrencyByItemType(itemType);
            m_GUI.setCoinPriceText(priceText);
            m_GUI.hideActionButton();
        }
    }

    public void buyProductWithRealMoney()
    {
        // m_currentSelection indexes both m_itemList and the unlock flags, so the item list is
        // taken to be in slot order here.
        int itemType = m_itemList[m_currentSelection];
        GameEngine.m_storeIAP.buyUnlockedProduct(itemType);

        // The slot is unlocked only if the store reports the item as purchased right after the buy
        // call. Otherwise no flag changes and only a log line is written.
        if (GameEngine.m_storeIAP.checkItemPurchased(itemType) == true)
        {
            Debug.Log("Item Purchased Successfully!");
            m_bUnlockedSlots[m_currentSelection] = true;
            GameEngine.saveLocalData_CustomCreationSaveSlotsOnly();
        }
        else
        {
            Debug.Log("Item Failed to Purchased!");
        }

        // The picker is moved to the same item and the GUI is refreshed whether or not the
        // purchase went through.
        directMoveToSelectionItem(itemType);
        updateGUIDisplay();
    }

    public virtual void updateAllUnlockedItems()
    {
        for (int i = 0; i < m_bUnlockedSlots.Count; ++i )
        {
            int itemType = m_preload_primaryTypes[i];
            bool bWasActive = true;
            // The method remembers whether the prefab was inactive so it can switch it back off
            // afterwards, while prefabs that were visible stay visible.
            if (m_preload_prefabs[i].transform.gameObject.activeSelf == false)
            {
                m_preload_prefabs[i].transform.gameObject.SetActive(true);
                bWasActive = false;
            }

            Transform tfCustomCreationCover = m_preload_prefabs[i].transform.FindChild("Visual").FindChild("Blueprint_cover_2");
            if (tfCustomCreationCover != null)
            {
                MeshRenderer mr = tfCustomCreationCover.GetComponentInChildren<MeshRenderer>();
                if (mr != null)
                {
                    if (m_bUnlockedSlots[i] == true)
                        mr.material = m_material_unlocked;
                    else
                        mr.material = m_material_locked;
                }
            }
            if (bWasActive == false)
            {
                m_preload_prefabs[i].transform.gameObject.SetActive(false);
            }
        }
    }

    public void restorePurchasedItems()
    {    
        List<int> itemTypeList = m_preload_primaryTypes;
        bool bModified = false;
        for (int i = 0; i < itemTypeList.Count; ++i )
        {
            // Only items that the store reports as purchased and that are still locked get
            // unlocked, so a repeat call changes nothing and does not save again.
            if (GameEngine.m_storeIAP.checkItemPurchased(itemTypeList[i]) && checkSlotUnlocked(itemTypeList[i]) == false)
            {
                unlockSlot(i);
                bModified = true;
            }
        }

        // The save happens at most once, after the loop, and only if some slot changed.
        if (bModified == true)
            GameEngine.saveLocalData_CustomCreationSaveSlotsOnly();

        updateAllUnlockedItems();
        updateGUIDisplay();
    }

    public override bool Update()
    {
        bool bUpdateSpriteRenderer = false;

        // The base slide logic runs only in the load and save states. In every other state the
        // picker does not move and the GUI is not refreshed from here.
        if (m_stateMachine.m_currentState == m_stateLoad || m_stateMachine.m_currentState == m_stateSave)
            bUpdateSpriteRenderer = base.Update();

        if (bUpdateSpriteRenderer)
        {
            updateGUIDisplay();
        }

        // The GUI pulse and the state machine run every frame, whatever the current state.
        m_GUI.Update();
                     
        m_stateMachine.exec(null);
        
        // Returns whatever base.Update returned, or false outside the load and save states.
        return bUpdateSpriteRenderer;
    }
}
