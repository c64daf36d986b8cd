/*
 * Builds and maintains the map editor's item carousel on top of SlideableSelectionSystem.
 * loadPreloadObjectTypes fills m_itemList with fixed item ids, copies them into
 * m_preload_primaryTypes with a matching m_bUnlockedItems flag per index, then empties m_itemList.
 * preloadPrefabs turns a range of those types into display-only objects on the UI layer, with
 * physics parts removed and the locked material; unlockItem, updateAllUnlockedItems and
 * restorePurchasedItems later swap materials by the same index. updateGUIDisplay shows the
 * selected item's name plus its buy button and price, and purchases go through
 * GameEngine.m_storeIAP with a local save. Init must run before loadPreloadObjectTypes because it
 * creates the flag list, and loadResources must run before preloadPrefabs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class MapEditorSelectionSystem : SlideableSelectionSystem
{
    /// <summary>
    /// Parallel to m_preload_primaryTypes: flag i tells whether type i is unlocked, and both lists
    /// grow together in loadPreloadObjectTypes.
    /// </summary>
    public List<bool> m_bUnlockedItems;

    // materials
    public static Material m_material_locked;
    /// <summary>
    /// These materials are static, so every instance shares them, and they stay null until
    /// loadResources runs.
    /// </summary>
    public static Material m_material_unlocked_terrain;
    public static Material m_material_unlocked_human1; // our starter
    public static Material m_material_unlocked_human2; // jump
    public static Material m_material_unlocked_human3; // speed
    public static Material m_material_unlocked_human4; // sticky
    public static Material m_material_unlocked_human5; // float
    public static Material m_material_unlocked_human6; // gum
    public static Material m_material_unlocked_human7; // poison

    public MapEditorSelectionSystem()
        : base()
    {
    }

    /// <summary>
    /// Must run before preloadPrefabs, unlockItem or updateAllUnlockedItems, which assign these
    /// materials to renderers.
    /// </summary>
    public void loadResources()
    {
        // read materials
        m_material_locked = Resources.Load<Material>("Materials/MapEditorLockedItem");
        m_material_unlocked_terrain = Resources.Load<Material>("Materials/TerrainTexture");
        m_material_unlocked_human1 = Resources.Load<Material>("Materials/HumanTexture1");
        m_material_unlocked_human2 = Resources.Load<Material>("Materials/HumanTexture2");
        m_material_unlocked_human3 = Resources.Load<Material>("Materials/HumanTexture3");
        m_material_unlocked_human4 = Resources.Load<Material>("Materials/HumanTexture4");
        m_material_unlocked_human5 = Resources.Load<Material>("Materials/HumanTexture5");
        m_material_unlocked_human6 = Resources.Load<Material>("Materials/HumanTexture6");
        m_material_unlocked_human7 = Resources.Load<Material>("Materials/HumanTexture7");
    }

    /// <summary>
    /// Passes every layout and swipe setting straight to the base class.
    /// </summary>
    public override void Init(int nMaxItemDisplay, int nItemCategory,
                              float itemWidth, float itemHeight,
                              Vector3 displayPosition, Vector3 displayOrientation, Vector3 highlightPosition,
                              float displayScale, float highlightScale, float highlightRotationSpeed,
                              float cursorSensorMinY, float cursorSensorMaxY,
                              float swipeDecayFactor)
    {
        base.Init(nMaxItemDisplay, nItemCategory,
                  itemWidth, itemHeight, 
                  displayPosition, displayOrientation, highlightPosition, 
                  displayScale, highlightScale, highlightRotationSpeed,
                  cursorSensorMinY, cursorSensorMaxY, 
                  swipeDecayFactor);

        // A new empty list replaces any earlier one, so calling Init again drops all unlock flags
        // until loadPreloadObjectTypes refills them.
        m_bUnlockedItems = new List<bool>();
    }

    /// <summary>
    /// The four create calls fix the index order used everywhere else: 88 terrain ids, 7 people, 1
    /// rescue point and 7 platforms, 103 entries in all. Terrain takes indices 0 to 87, people 88
    /// to 94, the rescue point 95 and platforms 96 to 102.
    /// </summary>
    public override void loadPreloadObjectTypes()
    {
        // terrain class
        createItemTerrainObjects();

        // human class
        createItemPeopleObjects();
        
        // rescue points
        createItemRescuePoints();
        
        // platform class
        createItemPlatformObjects();
        
        // do preload primary type from item list
        for (int i=0; i < m_itemList.Count; i++)
        {
            // Types and flags are appended, not replaced, so a second call would add another copy
            // of every entry.
            m_preload_primaryTypes.Add(m_itemList[i]);

            // Only items whose physics type is rescue start unlocked; every other type starts
            // locked.
            int theSecondaryType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(m_itemList[i]);

            // initialize unlocked item info
            if (theSecondaryType == GameEngine.PHYSICS_TYPE_RESCUE)
                m_bUnlockedItems.Add(true);
            else
                m_bUnlockedItems.Add(false);
        }
        // m_itemList is left empty here; updateGUIDisplay and the design and place states all
        // check its count before indexing it.
        m_itemList.Clear();
    }

    /// <summary>
    /// Adds ids 10000 to 10087 in ascending order, 88 terrain items.
    /// </summary>
    public void createItemTerrainObjects()
    {
        // Terrain
        m_itemList.Add(10000); // Terrain
        m_itemList.Add(10001); // Terrain
        m_itemList.Add(10002); // Terrain
        m_itemList.Add(10003); // Terrain
        m_itemList.Add(10004); // Terrain
        m_itemList.Add(10005); // Terrain
        m_itemList.Add(10006); // Terrain
        m_itemList.Add(10007); // Terrain
        m_itemList.Add(10008); // Terrain
        m_itemList.Add(10009); // Terrain
        m_itemList.Add(10010); // Terrain
        m_itemList.Add(10011); // Terrain
        m_itemList.Add(10012); // Terrain
        m_itemList.Add(10013); // Terrain
        m_itemList.Add(10014); // Terrain
        m_itemList.Add(10015); // Terrain
        m_itemList.Add(10016); // Terrain
        m_itemList.Add(10017); // Terrain
        m_itemList.Add(10018); // Terrain
        m_itemList.Add(10019); // Terrain
        m_itemList.Add(10020); // Terrain
        m_itemList.Add(10021); // Terrain
        m_itemList.Add(10022); // Terrain
        m_itemList.Add(10023); // Terrain
        m_itemList.Add(10024); // Terrain
        m_itemList.Add(10025); // Terrain
        m_itemList.Add(10026); // Terrain
        m_itemList.Add(10027); // Terrain
        m_itemList.Add(10028); // Terrain
        m_itemList.Add(10029); // Terrain
        m_itemList.Add(10030); // Terrain
        m_itemList.Add(10031); // Terrain
        m_itemList.Add(10032); // Terrain
        m_itemList.Add(10033); // Terrain
        m_itemList.Add(10034); // Terrain
        m_itemList.Add(10035); // Terrain
        m_itemList.Add(10036); // Terrain
        m_itemList.Add(10037); // Terrain
        m_itemList.Add(10038); // Terrain
        m_itemList.Add(10039); // Terrain
        m_itemList.Add(10040); // Terrain
        m_itemList.Add(10041); // Terrain
        m_itemList.Add(10042); // Terrain
        m_itemList.Add(10043); // Terrain
        m_itemList.Add(10044); // Terrain
        m_itemList.Add(10045); // Terrain
        m_itemList.Add(10046); // Terrain
        m_itemList.Add(10047); // Terrain
        m_itemList.Add(10048); // Terrain
        m_itemList.Add(10049); // Terrain
        m_itemList.Add(10050); // Terrain
        m_itemList.Add(10051); // Terrain
        m_itemList.Add(10052); // Terrain
        m_itemList.Add(10053); // Terrain
        m_itemList.Add(10054); // Terrain
        m_itemList.Add(10055); // Terrain
        m_itemList.Add(10056); // Terrain
        m_itemList.Add(10057); // Terrain
        m_itemList.Add(10058); // Terrain
        m_itemList.Add(10059); // Terrain
        m_itemList.Add(10060); // Terrain
        m_itemList.Add(10061); // Terrain
        m_itemList.Add(10062); // Terrain
        m_itemList.Add(10063); // Terrain
        m_itemList.Add(10064); // Terrain
        m_itemList.Add(10065); // Terrain
        m_itemList.Add(10066); // Terrain
        m_itemList.Add(10067); // Terrain
        m_itemList.Add(10068); // Terrain
        m_itemList.Add(10069); // Terrain
        m_itemList.Add(10070); // Terrain
        m_itemList.Add(10071); // Terrain
        m_itemList.Add(10072); // Terrain
        m_itemList.Add(10073); // Terrain
        m_itemList.Add(10074); // Terrain
        m_itemList.Add(10075); // Terrain
        m_itemList.Add(10076); // Terrain
        m_itemList.Add(10077); // Terrain
        m_itemList.Add(10078); // Terrain
        m_itemList.Add(10079); // Terrain
        m_itemList.Add(10080); // Terrain
        m_itemList.Add(10081); // Terrain
        m_itemList.Add(10082); // Terrain
        m_itemList.Add(10083); // Terrain
        m_itemList.Add(10084); // Terrain
        m_itemList.Add(10085); // Terrain
        m_itemList.Add(10086); // Terrain
        m_itemList.Add(10087); // Terrain
    }

    /// <summary>
    /// Adds the seven ids 8000 to 8006 in order.
    /// </summary>
    public void createItemPeopleObjects()
    {
        m_itemList.Add(8000); // Ball B
        m_itemList.Add(8001); // Ball C
        m_itemList.Add(8002); // Ball D
        m_itemList.Add(8003); // Ball E
        m_itemList.Add(8004); // Ball F
        m_itemList.Add(8005); // Ball G
        m_itemList.Add(8006); // Ball H
    }

    /// <summary>
    /// Adds the single rescue point id.
    /// </summary>
    public void createItemRescuePoints()
    {
        m_itemList.Add(20000); // RED  (Desert)
    }

    /// <summary>
    /// Platform ids are added in the order shown, not in numeric order (9102 comes before 9100),
    /// and that order sets their indices and display positions.
    /// </summary>
    public void createItemPlatformObjects()
    {
        m_itemList.Add(9000); // floor_wide
        m_itemList.Add(9001); // floor_narrow

        m_itemList.Add(9102); // platform_iron
        m_itemList.Add(9100); // platform_wood
        m_itemList.Add(9101); // platform_jelly
        m_itemList.Add(9103); // platform_bob
        m_itemList.Add(9104); // platform_noob
    }

    /// <summary>
    /// Unlocks every index whose preload type equals itemType, so an unknown type changes nothing;
    /// the prefab at each matching index must already exist. Only terrain and bio items get a new
    /// material; other types just have their flag set and active state applied. The prefab ends
    /// active or inactive according to bSetActive, whatever its state before, so the default of
    /// false hides it.
    /// </summary>
    public void unlockItem(int itemType, bool bSetActive=false)
    {
        for (int i=0; i < m_preload_primaryTypes.Count; i++)
        {
            if (itemType == m_preload_primaryTypes[i])
            {
                // unlock this item
                m_bUnlockedItems[i] = true;

                // get item's type
                int theSecondaryType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(itemType);

                // HACK: set item for rendering, and no need to unhide after material replaced
                m_preload_prefabs[i].SetActive(true);

                // refresh material
                if (theSecondaryType == GameEngine.PHYSICS_TYPE_TERRAIN)
                {
                    // Terrain visuals are the first MeshRenderer found under the Visual child.
                    MeshRenderer sphericalMeshRenderer = m_preload_prefabs[i].transform.FindChild("Visual").GetComponentInChildren<MeshRenderer>();
                    sphericalMeshRenderer.material = m_material_unlocked_terrain;
                }
                else if (theSecondaryType == GameEngine.PHYSICS_TYPE_BIO)
                {
                    // Bio visuals are the first SkinnedMeshRenderer found under Visual's first
                    // child.
                    SkinnedMeshRenderer skinnedMeshRenderer = m_preload_prefabs[i].transform.FindChild("Visual").GetChild(0).GetComponentInChildren<SkinnedMeshRenderer>();
                    // Human types 0 to 6 map in order to materials human1 to human7; any other bio
                    // type keeps its current material.
                    if (itemType == DesignerSystem.OBJECT_HUMAN_0) // regular
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human1;
                    }
                    else if (itemType == DesignerSystem.OBJECT_HUMAN_1) // jump extender
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human2;
                    }
                    else if (itemType == DesignerSystem.OBJECT_HUMAN_2) // speed
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human3;
                    }
                    else if (itemType == DesignerSystem.OBJECT_HUMAN_3) // sticky
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human4;
                    }
                    else if (itemType == DesignerSystem.OBJECT_HUMAN_4) // ghost
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human5;
                    }
                    else if (itemType == DesignerSystem.OBJECT_HUMAN_5) // bubble gum
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human6;
                    }
                    else if (itemType == DesignerSystem.OBJECT_HUMAN_6) // poison
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human7;
                    }
                }

                // assign active or de-active
                m_preload_prefabs[i].SetActive(bSetActive);
            }
        }
    }

    /// <summary>
    /// Creates prefabs for indices bgnIndex up to, but not including, endIndex, so endIndex must
    /// not exceed the preload type count. Prefabs are appended, so their index matches the type
    /// index only when ranges are loaded in order from 0 with no gaps. Each prefab is placed at x =
    /// index × m_itemWidth; index 3 with a width of 1.5 lands at x 4.5.
    /// </summary>
    public virtual void preloadPrefabs(int bgnIndex, int endIndex)
    {
        // create prefabs from preload primary types
        for (int i=bgnIndex; i < endIndex; i++)
        {
            int thePrimaryType = m_preload_primaryTypes[i];
            GameObject prefabGO = GameEngine.createPhysicsObjectsAt(thePrimaryType,
                                                                    0, 0,
                                                                    Vector3.zero,
                                                                    0, false, true);
            // set layer for GUI rendering
            prefabGO.layer = LayerMask.NameToLayer("UI");
            // The root's layer is set directly, and the loop hands each child to recursiveSetLayer
            // so the whole hierarchy ends up on the UI layer.
            for (int j = 0; j < prefabGO.transform.childCount; j++)
            {
                GameEngine.recursiveSetLayer(prefabGO.transform.GetChild(j), prefabGO.layer);
            }           

            // change transform
            prefabGO.transform.position = new Vector3(i * m_itemWidth, m_itemDisplayPosition.y, m_itemDisplayPosition.z);
            // Rotate applies the display orientation as Euler angles on top of the rotation that
            // createPhysicsObjectsAt gave the object.
            prefabGO.transform.Rotate(m_itemDisplayOrientation);
            prefabGO.transform.localScale = m_normalScale;

            // get item's type
            int theSecondaryType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(m_preload_primaryTypes[i]);

            // refresh material
            if (theSecondaryType == GameEngine.PHYSICS_TYPE_TERRAIN)
            {
                // Every new terrain or bio prefab starts with the locked material whatever its
                // flag says; unlockItem or updateAllUnlockedItems sets the unlocked one later.
                MeshRenderer sphericalMeshRenderer = prefabGO.transform.FindChild("Visual").GetComponentInChildren<MeshRenderer>();
                sphericalMeshRenderer.material = m_material_locked;
            }
            else if (theSecondaryType == GameEngine.PHYSICS_TYPE_BIO)
            {
                SkinnedMeshRenderer skinnedMeshRenderer = prefabGO.transform.FindChild("Visual").GetChild(0).GetComponentInChildren<SkinnedMeshRenderer>();
                skinnedMeshRenderer.material = m_material_locked;
            }

            // DestroyImmediate removes these components now, rather than at the end of the frame,
            // so they are gone before the removal loops below run.
            GameObject.DestroyImmediate(prefabGO.GetComponent<SpringJoint>());
            GameObject.DestroyImmediate(prefabGO.GetComponent<PhysicsObject>());

            // insert to preload object prefab list
            m_preload_prefabs.Add(prefabGO);
        }

        // These loops cover every prefab in the list, including those from earlier calls, and the
        // last loop leaves all of them inactive.
        for (int i = 0; i < m_preload_prefabs.Count; i++)
            m_preload_prefabs[i].transform.removeAllConstantForces();

        for (int i = 0; i < m_preload_prefabs.Count; i++)
            m_preload_prefabs[i].transform.removeAllConfigurableJoints();

        for (int i = 0; i < m_preload_prefabs.Count; i++)
            m_preload_prefabs[i].transform.removeAllCollidersRigidBody();

        // release object
        for (int i = 0; i < m_preload_prefabs.Count; i++)
            m_preload_prefabs[i].SetActive(false);
    }

    // check if item unlocked?
    public bool checkItemUnlocked(int itemType)
    {
        // A linear search that returns the flag at the first matching index; a type not in the
        // list counts as locked.
        for (int i=0; i<m_preload_primaryTypes.Count; i++)
        {
            if (m_preload_primaryTypes[i] == itemType)
            {
                return m_bUnlockedItems[i];
            }
        }
        return false;
    }

    /// <summary>
    /// Loops over the flag count and uses the same index into m_preload_primaryTypes and
    /// m_preload_prefabs, so a prefab must exist for every flag. Only terrain and bio items get a
    /// material.
    /// </summary>
    public void updateAllUnlockedItems()
    {
        for (int i = 0; i < m_bUnlockedItems.Count; i++)
        {
            int thePrimaryType = m_preload_primaryTypes[i];
            int theSecondaryType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(thePrimaryType);

            // An inactive prefab is activated for the swap and deactivated again at the end, so
            // each prefab keeps the active state it had.
            bool bWasSetActiveOriginally = true;
            if (m_preload_prefabs[i].transform.gameObject.activeSelf == false)
            {
                // HACK: set item for rendering, and no need to unhide after material replaced
                m_preload_prefabs[i].transform.gameObject.SetActive(true);

                bWasSetActiveOriginally = false;
            }

            // refresh material
            if (m_bUnlockedItems[i] == false)
            {
                if (theSecondaryType == GameEngine.PHYSICS_TYPE_TERRAIN)
                {
                    MeshRenderer sphericalMeshRenderer = m_preload_prefabs[i].transform.FindChild("Visual").GetComponentInChildren<MeshRenderer>();
                    sphericalMeshRenderer.material = m_material_locked;
                }
                else if (theSecondaryType == GameEngine.PHYSICS_TYPE_BIO)
                {
                    SkinnedMeshRenderer skinnedMeshRenderer = m_preload_prefabs[i].transform.FindChild("Visual").GetChild(0).GetComponentInChildren<SkinnedMeshRenderer>();
                    skinnedMeshRenderer.material = m_material_locked;
                }
            }
            else
            {
                if (theSecondaryType == GameEngine.PHYSICS_TYPE_TERRAIN)
                {
                    MeshRenderer sphericalMeshRenderer = m_preload_prefabs[i].transform.FindChild("Visual").GetComponentInChildren<MeshRenderer>();
                    sphericalMeshRenderer.material = m_material_unlocked_terrain;
                }
                else if (theSecondaryType == GameEngine.PHYSICS_TYPE_BIO)
                {
                    SkinnedMeshRenderer skinnedMeshRenderer = m_preload_prefabs[i].transform.FindChild("Visual").GetChild(0).GetComponentInChildren<SkinnedMeshRenderer>();
                    // Uses the same human-type-to-material mapping as unlockItem.
                    if (thePrimaryType == DesignerSystem.OBJECT_HUMAN_0) // regular
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human1;
                    }
                    else if (thePrimaryType == DesignerSystem.OBJECT_HUMAN_1) // jump extender
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human2;
                    }
                    else if (thePrimaryType == DesignerSystem.OBJECT_HUMAN_2) // speed
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human3;
                    }
                    else if (thePrimaryType == DesignerSystem.OBJECT_HUMAN_3) // sticky
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human4;
                    }
                    else if (thePrimaryType == DesignerSystem.OBJECT_HUMAN_4) // ghost
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human5;
                    }
                    else if (thePrimaryType == DesignerSystem.OBJECT_HUMAN_5) // bubble gum
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human6;
                    }
                    else if (thePrimaryType == DesignerSystem.OBJECT_HUMAN_6) // poison
                    {
                        skinnedMeshRenderer.material = m_material_unlocked_human7;
                    }
                }
            }

            // Restores the inactive state only for prefabs that this loop activated.
            if (bWasSetActiveOriginally == false)
            {
                m_preload_prefabs[i].transform.gameObject.SetActive(false);
            }
        }
    }

    public void updateGUIDisplay()
    {
        // Returns for a negative or past-the-end selection, which includes an empty list.
        // Otherwise it shows the item's name; a locked item also gets the buy button and the
        // store's price string, and an unlocked item has the button hidden.
        if ((m_itemList.Count <= m_currentSelection) || (m_currentSelection < 0))
            return;

        // get item ID from list
        int itemType = m_itemList[m_currentSelection];

        // get item name
        string itemName = GameEngine.m_languageSystem.getObjectNameByType(itemType);

        // update display item name
        GameEngine.m_mapEditorSystem.m_GUI.setItemDisplayName(itemName);

        // is this item unlocked?
        bool bUnlocked = checkItemUnlocked(itemType);

        if (bUnlocked == true)
        {
            // hide GUI button for purchase
            GameEngine.m_mapEditorSystem.m_GUI.hideButtonBuy();
        }
        else 
        {
            // show GUI button for purchase
            GameEngine.m_mapEditorSystem.m_GUI.showButtonBuy();
            
            // get item type and get price and currency string from server IAP
            string itemPrice = GameEngine.m_storeIAP.getProductPriceAndCurrencyByItemType(itemType);

            // set item price and currency
            GameEngine.m_mapEditorSystem.m_GUI.setCoinPriceText(itemPrice);
        }
    }

    /// <summary>
    /// Reads m_itemList at m_currentSelection without the bounds check that updateGUIDisplay does,
    /// so the selection must be valid. The purchase result is read as soon as buyUnlockedProduct
    /// returns, and only a purchase reported as done triggers the local save. Either way, the
    /// carousel then moves to the item and the GUI is refreshed.
    /// </summary>
    public void buyProductWithRealMoney()
    {
        // get item type
        int itemType = m_itemList[m_currentSelection];

        // purchase item with IAP
        GameEngine.m_storeIAP.buyUnlockedProduct(itemType);

        // read IAP purchasing result
        if (GameEngine.m_storeIAP.checkItemPurchased(itemType))
        {
            // Saves only the map item part of local data.
            Debug.Log("Item Purchased Successfully!");
            GameEngine.saveLocalData_MapItemsOnly();
        }
        else
        {
            Debug.Log("Item Failed to Purchased!");
        }

        // move to already purchased item
        directMoveToSelectionItem(itemType);

        // update item display GUI
        updateGUIDisplay();
    }

    /// <summary>
    /// Walks every preload type and unlocks, kept hidden, each one the store reports as purchased
    /// but still locked. If two types qualify, both flags flip but the local save runs once. All
    /// materials and the GUI are then refreshed, even when nothing changed.
    /// </summary>
    public void restorePurchasedItems()
    {
        // update product unlocked status from IAP purchased history
        List<int> items = m_preload_primaryTypes;
        bool bAnyItemChanged = false;
        for (int i=0; i < items.Count; i++)
        {
            if ((GameEngine.m_storeIAP.checkItemPurchased(items[i]) == true) &&
                (checkItemUnlocked(items[i]) == false))
            {
                // unlock purchased item
                unlockItem(items[i], false);
                bAnyItemChanged = true;
            }
        }

        // Local data is written only when at least one flag changed in the loop.
        if (bAnyItemChanged == true)
        {
            GameEngine.saveLocalData_MapItemsOnly();
        }

        // update all items in display list
        updateAllUnlockedItems();

        // update GUI display
        updateGUIDisplay();
    }

    /// override //
    public override bool Update()
    {
        // base.Update reports whether the carousel changed; the name and buy button are refreshed
        // only then, and the same result is returned to the caller.
        bool bChange = false;

        bChange = base.Update();
        if (bChange == true)
        {
            updateGUIDisplay();
        }

        return bChange;
    }
}
