/*
 * Drives a horizontally scrolling item picker: each item type gets one display object, stripped of
 * its physics and audio parts and kept inactive, and a window of up to an odd number of them is
 * shown around the selected item. Update reads touch input, turns swipes and taps into a velocity
 * or a target item, moves one scroll value (m_itemDisplayPosition.x) and snaps it to a selection
 * index. Item k always sits at that x plus k item widths, so x runs from 0 down to -(count-1)
 * widths. When the selection steps, insertNewItemDisplay shifts the window by one and
 * updateItemDisplay lays out and highlights the visible objects. Init must run first, and
 * preloadPrefabs must cover every type in m_itemList before a display list is built, because
 * getPreloadedPrefab returns null for a type it lacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SlideableSelectionSystem
{
    //=========================
    public const int SLIDE_DIRECTION_LEFT = 1;		// Backward Direction
    public const int SLIDE_DIRECTION_RIGHT = 2;		// Forward Direction

    //=========================
    public int m_previousSelection;
    public int m_currentSelection;
    /// <summary>
    /// Target item index for an animated move, set by a tap or by directMoveToSelectionItem and
    /// acted on while m_bDirectSelectItem is true.
    /// </summary>
    public int m_directSelection;
    public int m_currentSelectionCategory;

    public int m_nItemCategory;
    /// <summary>
    /// Per-category scroll position and selection, written by each Update that passes its early
    /// returns and read back by createItemDisplayList, so switching categories restores where a
    /// list was left.
    /// </summary>
    public Vector3[] m_categoryPositions;
    public int[] m_categoryCurrentSelections;

    /// <summary>
    /// Always odd after Init, so the window has a single middle slot at index
    /// _nHalfMaxDisplayItems.
    /// </summary>
    public int m_nMaxDisplayItems;
    public int _nHalfMaxDisplayItems;
    /// <summary>
    /// Item-index range in which the selected item sits in the middle slot; below m_minDisplayIndex
    /// the window is pinned to the start of the list, above m_maxDisplayIndex it is pinned to the
    /// end.
    /// </summary>
    public int m_minDisplayIndex;
    public int m_maxDisplayIndex;
    public float m_itemWidth;
    public float m_itemHeight;
    public float m_defaultScaleFactor;
    public float m_highlightScaleFactor;
    public Vector3 m_normalScale;
    public Vector3 m_currentSelectionScale;
    /// <summary>
    /// Scroll offset: x is 0 when item 0 is selected and -k item widths when item k is centered; y
    /// and z place the row.
    /// </summary>
    public Vector3 m_itemDisplayPosition;
    public Vector3 m_defaultItemDisplayPosition;
    /// <summary>
    /// Fixed spot where updateItemDisplay puts the highlighted object, whatever its slot.
    /// </summary>
    public Vector3 m_highlightDisplayPosition;
    public List<int> m_itemList;
    public List<GameObject> m_displayList;
    public Vector3 m_itemDisplayOrientation;
    /// <summary>
    /// World-space Y band in which a touch can start a swipe or make a tap selection.
    /// </summary>
    public float m_cursorSensorMinY;
    public float m_cursorSensorMaxY;
    /// <summary>
    /// Scroll limits for m_itemDisplayPosition.x; createItemDisplayList sets the lower limit to
    /// -(count-1) widths, and the upper limit stays 0.
    /// </summary>
    public float m_minPositionX;
    public float m_maxPositionX;

    /// <summary>
    /// Cursor point that swipe velocity is measured from; Update advances it by the velocity each
    /// frame, so the gap and the pull shrink as the row catches up.
    /// </summary>
    public Vector3 m_swipe_begin_hit;
    public float m_swiped_velocityX;
    /// <summary>
    /// Multiplier applied to the velocity at the end of each Update; a value below 1 makes the row
    /// glide and slow down.
    /// </summary>
    public float m_swiped_decay_factor;
    public bool m_bSwipeItem;
    public bool m_bDirectSelectItem;

    public float m_selectedRotationSpeed;

    /// <summary>
    /// Parallel lists: the object at index i displays the type at index i, and getPreloadedPrefab
    /// relies on this.
    /// </summary>
    public List<GameObject> m_preload_prefabs;
    public List<int> m_preload_primaryTypes;

    //================================
    public SlideableSelectionSystem()
    {
    }
    //================================
    public virtual void Init(int nMaxItemDisplay, int nItemCategory, float itemWidth, float itemHeight, Vector3 displayPosition, Vector3 displayOrientation, Vector3 highlightPosition, float displayScale, float highlightScale, float highlightRotationSpeed, float cursorSensorMinY, float cursorSensorMaxY, float swipeDecayFactor)
    {
        m_currentSelection = -1;
        m_previousSelection = m_currentSelection;
        m_directSelection = m_currentSelection;
        m_currentSelectionCategory = 0;

        m_itemList = new List<int>();
        m_displayList = new List<GameObject>();

        // An even count is raised by one, e.g. 4 becomes 5 with a half of 2, so there is a single
        // middle slot.
        if (nMaxItemDisplay % 2 == 0)
            nMaxItemDisplay++;

        m_nMaxDisplayItems = nMaxItemDisplay;
        _nHalfMaxDisplayItems = m_nMaxDisplayItems / 2;

        m_minDisplayIndex = 0;
        m_maxDisplayIndex = 0;
        m_nItemCategory = nItemCategory;
        m_categoryPositions = new Vector3[m_nItemCategory];
        m_categoryCurrentSelections = new int[m_nItemCategory];
        // Every category starts at item 0 and the initial display position.
        for (int i = 0; i < m_nItemCategory; i++)
        {
            m_categoryCurrentSelections[i] = 0;
            m_categoryPositions[i] = displayPosition;
        }

        m_itemWidth = itemWidth;
        m_itemHeight = itemHeight;

        m_defaultItemDisplayPosition = displayPosition;
        m_itemDisplayPosition = m_defaultItemDisplayPosition;

        m_itemDisplayOrientation = displayOrientation;

        m_highlightDisplayPosition = highlightPosition;

        m_cursorSensorMinY = cursorSensorMinY;
        m_cursorSensorMaxY = cursorSensorMaxY;

        m_defaultScaleFactor = displayScale;
        m_highlightScaleFactor = highlightScale;
        m_normalScale = Vector3.one * m_defaultScaleFactor;
        m_currentSelectionScale = Vector3.one * m_highlightScaleFactor;

        m_swipe_begin_hit = Vector3.zero;
        m_swiped_velocityX = 0;
        m_swiped_decay_factor = swipeDecayFactor;
        m_bSwipeItem = false;

        m_minPositionX = 0;
        m_maxPositionX = 0;

        m_selectedRotationSpeed = highlightRotationSpeed;

        m_bDirectSelectItem = false;
        m_preload_prefabs = new List<GameObject>();
        m_preload_primaryTypes = new List<int>();
    }

    //================================
    public virtual void loadPreloadObjectTypes()
    {

    }
    //================================
    public virtual void clearPreloadedPrefabs()
    {
        // Only the objects are destroyed; m_preload_primaryTypes is kept, so a later
        // preloadPrefabs recreates one object per listed type.
        if (m_preload_prefabs == null)
            return;
        for (int i = 0; i < m_preload_prefabs.Count; i++)
        {
            UnityEngine.Object.Destroy(m_preload_prefabs[i]);
        }
        m_preload_prefabs.Clear();
    }
    //================================
    public virtual void preloadPrefabs()
    {
        // Objects are created in type-list order, so the two preload lists stay index-aligned.
        for(int i=0; i<m_preload_primaryTypes.Count; i++)
        {
            GameObject go = GameEngine.createPhysicsObjectsAt(m_preload_primaryTypes[i], 0, 0, Vector3.zero, 0, false, true);
            go.layer = LayerMask.NameToLayer("UI");
            for (int l = 0; l < go.transform.childCount; l++)
                GameEngine.recursiveSetLayer(go.transform.GetChild(l), go.layer);
            // Lays the pooled objects out one item width apart; createItemDisplayList and
            // updateItemDisplay reposition them before they are shown.
            go.transform.position = new Vector3(i * m_itemWidth, m_itemDisplayPosition.y, m_itemDisplayPosition.z);
            go.transform.Rotate(m_itemDisplayOrientation);
            go.transform.localScale = m_normalScale;
            // Joint, physics, behaviour and audio components are removed at once so the display
            // copy neither simulates nor plays sound; it stays inactive until a display list
            // activates it.
            UnityEngine.Object.DestroyImmediate(go.GetComponent<SpringJoint>());
            UnityEngine.Object.DestroyImmediate(go.GetComponent<Rigidbody>());
            UnityEngine.Object.DestroyImmediate(go.GetComponent<PhysicsObject>());
            UnityEngine.Object.DestroyImmediate(go.GetComponent<AudioSource>());
            UnityEngine.Object.DestroyImmediate(go.GetComponent<AudioColliderSystem>());
            go.SetActive(false);
            m_preload_prefabs.Add(go);
        }
    }
    //================================
    public GameObject getPreloadedPrefab(int primaryType) 
    {
        // Linear search, so a duplicated type returns its first object. Callers use the result
        // directly, so every type in m_itemList needs a pooled object.
        for (int i = 0; i < m_preload_primaryTypes.Count; i++)
        {
            if (m_preload_primaryTypes[i] == primaryType)
                return m_preload_prefabs[i];
        }
        return null;
    }

    //================================
    public void setItemDisplayPosition(Vector3 position)
    {
        m_itemDisplayPosition = new Vector3(position.x, position.y, position.z);
    }
    //================================
    public void setCurrentSelectionCategory(int category)
    {
        m_currentSelectionCategory = category;
    }

    //================================
    public void createItemSampleObjects()
    {
    }

    //================================
    public void setScaleFactor(float scalef)
    {
        // Unlike Init, this method fixes the highlight scale at 2.5 times the normal scale, e.g.
        // 0.4 gives 1.0.
        m_normalScale = Vector3.one * scalef;
        m_currentSelectionScale = Vector3.one * scalef * 2.5f;
    }

    //================================
    public void filterItemDisplayList(List<int> itemPrimaryTypesToKeep)
    {
        // Removes items in place; i steps back after RemoveAt so the item moved into slot i is
        // checked too. An empty keep list empties m_itemList.
        for (int i = 0; i < m_itemList.Count; i++)
        {
            bool bRemove = true;
            for (int j = 0; j < itemPrimaryTypesToKeep.Count; j++)
            {
                if (itemPrimaryTypesToKeep[j] == m_itemList[i])
                {
                    bRemove = false;
                    break;
                }
            }
            if (bRemove)
            {
                m_itemList.RemoveAt(i);
                i--;
            }
        }
    }
    //================================
    public void filterItemDisplayList(List<ItemInfo> itemInfoPrimaryTypesToKeep)
    {
        // Reduces the ItemInfo list to its m_itemType values and reuses the int overload.
        List<int> itemPrimaryTypesToKeep = new List<int>();
        for (int i = 0; i < itemInfoPrimaryTypesToKeep.Count; i++)
        {
            itemPrimaryTypesToKeep.Add(itemInfoPrimaryTypesToKeep[i].m_itemType);
        }
        filterItemDisplayList(itemPrimaryTypesToKeep);
        itemPrimaryTypesToKeep.Clear();
    }

    //================================
    public virtual void createItemDisplayList()
    {
        // Restores the current category's saved selection and scroll position before the window is
        // chosen.
        m_currentSelection = m_categoryCurrentSelections[m_currentSelectionCategory];
        m_itemDisplayPosition = m_categoryPositions[m_currentSelectionCategory];
        m_previousSelection = m_currentSelection;

        // With 10 items and 5 slots (half 2) the centered range is 2..7. With 3 items, max works
        // out to 0 and is raised to 2, so min equals max.
        m_minDisplayIndex = _nHalfMaxDisplayItems;
        m_maxDisplayIndex = m_itemList.Count - _nHalfMaxDisplayItems - 1;
        if (m_maxDisplayIndex < m_minDisplayIndex)
            m_maxDisplayIndex = m_minDisplayIndex;

        GameObject go = null;
        int minDisplay = 0;
        int maxDisplay = 0;
        // Picks the visible item range: the whole list if it fits, otherwise a window pinned to
        // the start, pinned to the end, or centered on the selection. With 10 items and 5 slots,
        // selection 4 gives items 2..6 and selection 8 gives 5..9.
        if (m_itemList.Count <= m_nMaxDisplayItems)
        {
            minDisplay = 0;
            maxDisplay = m_itemList.Count - 1;
        }
        else if (m_currentSelection <= m_minDisplayIndex)
        {
            minDisplay = 0;
            maxDisplay = m_nMaxDisplayItems - 1;
        }
        else if (m_currentSelection >= m_maxDisplayIndex)
        {
            minDisplay = m_itemList.Count - m_nMaxDisplayItems;
            maxDisplay = m_itemList.Count - 1;
        }
        else
        {
            minDisplay = m_currentSelection - _nHalfMaxDisplayItems;
            maxDisplay = m_currentSelection + _nHalfMaxDisplayItems;
        }

        // Appends to m_displayList without clearing it first; destroyItemDisplayList is what
        // empties it.
        for (int i = minDisplay; i <= maxDisplay; i++)
        {
            go = getPreloadedPrefab(m_itemList[i]);

            go.transform.localScale = m_normalScale;
            go.transform.rotation = Quaternion.identity;
            go.transform.Rotate(m_itemDisplayOrientation);
            go.SetActive(true);
            m_displayList.Add(go);
        }

        // Lowest scroll x, reached when the last item is centered, e.g. -18 for 10 items of width
        // 2.
        m_minPositionX = -(m_itemList.Count - 1) * m_itemWidth;

        updateItemDisplay();
    }
    //================================
    public virtual int insertNewItemDisplay(int slideDirection)
    {
        // Item index entering at the leading edge: half a window before the new selection when
        // sliding left, after it when sliding right. With half 2 and selection 5 sliding right,
        // item 7 is added.
        int i = m_currentSelection;
        if (slideDirection == SLIDE_DIRECTION_LEFT)
        {
            i -= _nHalfMaxDisplayItems;
        }
        else
        {
            i += _nHalfMaxDisplayItems;
        }

        // Returns -1 and leaves the window unchanged when that edge runs past either end of the
        // list.
        if (i < 0 || i >= m_itemList.Count)
            return -1;

        // A full window drops and deactivates the object at the trailing end, so the count stays
        // at m_nMaxDisplayItems.
        if (m_displayList.Count >= m_nMaxDisplayItems)
        {
            if (slideDirection == SLIDE_DIRECTION_LEFT)
            {
                int lastIndex = m_displayList.Count - 1;
                m_displayList[lastIndex].SetActive(false);
                m_displayList.RemoveAt(lastIndex);
            }
            else if (slideDirection == SLIDE_DIRECTION_RIGHT)
            {
                int firstIndex = 0;
                m_displayList[firstIndex].SetActive(false);
                m_displayList.RemoveAt(firstIndex);
            }
        }

        // Object Preloaded
        GameObject go = getPreloadedPrefab(m_itemList[i]);
        go.SetActive(true);
        go.transform.localScale = m_normalScale;
        go.transform.rotation = Quaternion.identity;
        go.transform.Rotate(m_itemDisplayOrientation);

        // Keeps m_displayList ordered by item index from left to right.
        if (slideDirection == SLIDE_DIRECTION_LEFT)
        {
            m_displayList.Insert(0, go);
        }
        else
        {
            m_displayList.Add(go);
        }

        return i;
    }
    //================================
    public void destroyItemDisplayList()
    {
        // Objects are only deactivated and stay in the preload pool. Both lists are emptied and
        // the scroll limits zeroed, so m_itemList must be refilled before the next
        // createItemDisplayList.
        for (int i = 0; i < m_displayList.Count; i++)
            m_displayList[i].SetActive(false);
        m_displayList.Clear();
        m_itemList.Clear();
        m_minPositionX = 0;
        m_maxPositionX = 0;
    }
    //================================
    public virtual void resetAllSelectionIndex() {
        // Zeroes the selections but leaves m_categoryPositions and m_itemDisplayPosition as they
        // are.
        m_currentSelection = 0;
        m_previousSelection = 0;
        m_currentSelectionCategory = 0;
        for (int i = 0; i < m_categoryCurrentSelections.Length; i++)
            m_categoryCurrentSelections[i] = 0;
    }

    //================================
    public virtual void hideItemDisplayList()
    {
        for (int i = 0; i < m_displayList.Count; i++)
            m_displayList[i].SetActive(false);
    }
    //================================
    public virtual void showItemDisplayList()
    {
        for (int i = 0; i < m_displayList.Count; i++)
            m_displayList[i].SetActive(true);
    }

    //================================
    public int getSelectedItemDisplayIndex()
    {
        // Maps the selected item index to its slot in m_displayList. Inside the centered range
        // this is the middle slot. Past m_maxDisplayIndex the window is pinned to the end, e.g. 10
        // items, 5 slots and selection 9 give 2 + (9 - 7) = 4. Below m_minDisplayIndex the window
        // starts at item 0, so the item index is also the slot, and -1 comes back unchanged.
        int index = m_currentSelection;
        if (index >= m_minDisplayIndex && index <= m_maxDisplayIndex)
        {
            index = _nHalfMaxDisplayItems;
        }
        else if (index > m_maxDisplayIndex)
        {
            index = _nHalfMaxDisplayItems + (index - m_maxDisplayIndex);
        }
        return index;
    }
    //================================
    public void updateItemDisplay()
    {
        if (m_displayList.Count == 0) return;

        // Fraction of the scroll within one item width; C# % keeps the sign of the dividend, so x
        // = -3.2 with width 1 gives (-3.7) % 1 = -0.7.
        float offsetX = (m_itemDisplayPosition.x - m_itemWidth * 0.5F) % m_itemWidth;
        // Centered case: with half 2 the base is -1.5 widths, so at x = -3.2 slot 0 lands at -2.2
        // and the middle slot at -0.2, matching item 3 at x + 3 widths.
        Vector3 displayPosition = new Vector3(-(_nHalfMaxDisplayItems - 0.5F) * m_itemWidth, m_itemDisplayPosition.y, m_itemDisplayPosition.z);
        // Window pinned to the start: slot i is placed at x + i widths.
        if (m_currentSelection < m_minDisplayIndex)
        {
            displayPosition = m_itemDisplayPosition;
            offsetX = 0;
        }
        else if (m_currentSelection >= m_maxDisplayIndex)
        {
            // Window pinned to the end: the base moves left one width per item past
            // m_maxDisplayIndex. With min 2, max 7, selection 8 and x = -8.2, the base is -2.5 and
            // slot 0 lands at -3.2, where item 5 belongs.
            float s1 = (m_minDisplayIndex - 0.5F) * m_itemWidth;
            float s2 = (m_currentSelection - m_maxDisplayIndex) * m_itemWidth;
            s2 += s1;

            displayPosition = new Vector3(-s2, m_itemDisplayPosition.y, m_itemDisplayPosition.z);
        }

        for (int i = 0; i < m_displayList.Count; i++)
        {
            m_displayList[i].transform.position = displayPosition + new Vector3(offsetX, 0, 0);
            offsetX += m_itemWidth;
        }

        // The result is -1 only while the selection is -1, as Init leaves it.
        int index = getSelectedItemDisplayIndex();
        if (index == -1)
            return;

        // The selected object leaves its slot for the highlight spot. Each call it closes 40% of
        // the remaining gap to the highlight scale and turns by m_selectedRotationSpeed degrees
        // about the up axis.
        Transform t = m_displayList[index].transform;
        t.position = m_highlightDisplayPosition;
        Vector3 diff = m_currentSelectionScale - t.localScale;
        t.localScale += diff * 4.0F / 10.0F;
        t.Rotate(Vector3.up * m_selectedRotationSpeed);
    }

    //================================
    public virtual int getSelectionIndexByItemType(int primaryType)
    {
        for (int i = 0; i < m_itemList.Count; i++)
        {
            if (m_itemList[i] == primaryType)
                return i;
        }
        return -1;
    }
    //================================
    public virtual void directMoveToSelectionItem(int itemType)
    {
        // Unknown types are ignored; otherwise Update animates the row to the item.
        int index = getSelectionIndexByItemType(itemType);
        if (index >= 0 && index < m_itemList.Count)
        {
            m_directSelection = index;
            m_bDirectSelectItem = true;
        }
    }

    //================================
    public virtual bool Update()
    {
        // Returns true only on frames where the snapped selection changes. Nothing moves while the
        // display list is empty or while the map editor is in its place-object state.
        bool bModified = false;
        if (m_displayList.Count == 0) return bModified;
        if (GameEngine.m_mapEditorSystem.m_stateMachine.m_currentState == GameEngine.m_mapEditorSystem.m_statePlaceObject) return bModified;

        Vector3 _cursor = PixelPerfectCamera.cursorToWorldPosition(GameEngine.m_CameraSecondary.orthographicSize, TouchInput.m_cursor, 0f);

        // A press inside the sensor band starts a swipe and cancels any pending direct move.
        if (TouchInput.isTouchDown() && !TouchInput.isSwiping())
        {
            if (_cursor.y > m_cursorSensorMinY && _cursor.y < m_cursorSensorMaxY)
            {
                m_swipe_begin_hit = _cursor;
                m_bSwipeItem = true;
                m_bDirectSelectItem = false;
            }
        }
        else if (TouchInput.isSwiping())
        {
            if (m_bSwipeItem)
            {
                // Velocity is 0.65 of the gap between the cursor and the anchor; the anchor moves
                // with the row, so the row chases the finger instead of speeding up.
                float disX = _cursor.x - m_swipe_begin_hit.x;
                m_swiped_velocityX = disX * 0.65F;
                m_bDirectSelectItem = false;
            }
        }
        else if (TouchInput.isSwipedAndReleased())
        {
            m_bSwipeItem = false;
        }

        // While the world is sliding, swipes on this list are cancelled.
        if (GameEngine.m_bSlidingWorld)
        {
            m_bSwipeItem = false;
            m_swiped_velocityX = 0;
        }
        else if (TouchInput.isTouchedAndReleased() || TouchInput.isHoldAndReleased())
        {
            // A release that ended a swipe does not also count as a tap.
            if (TouchInput.isSwipedAndReleased())
            {
            }
            else if (_cursor.y > m_cursorSensorMinY && _cursor.y < m_cursorSensorMaxY)
            {
                // Item under the tap: cursor x relative to the row, truncated. With width 1, x =
                // -3 and a tap at 1.2, -(int)(-4.7) gives 4, and item 4 sits at 1.0.
                int direct = -(int)((-_cursor.x + m_itemDisplayPosition.x - m_itemWidth * 0.5F) / m_itemWidth);
                if (direct >= 0 && direct < m_itemList.Count)
                {
                    m_directSelection = direct;
                    m_bDirectSelectItem = true;
                }
            }
        }

        // Keeps swipe speed under one item width per frame, so one frame of swiping crosses at
        // most one snap boundary. The direct-move step below sets its own velocity after this
        // clamp.
        if (m_swiped_velocityX <= -m_itemWidth)
            m_swiped_velocityX = -m_itemWidth + 0.01F;
        else if (m_swiped_velocityX >= m_itemWidth)
            m_swiped_velocityX = m_itemWidth - 0.01F;

        if (m_bDirectSelectItem)
        {
            m_bSwipeItem = false;
            // Eases toward the target by covering a quarter of the remaining distance s each
            // frame.
            float s = (-m_directSelection * m_itemWidth) - m_itemDisplayPosition.x;
            m_swiped_velocityX = s * 0.25F;
            int direct = 0;
            direct = -(int)((m_itemDisplayPosition.x - m_itemWidth * 0.5F) / m_itemWidth);

            // Once the snapped item is the target and the distance is under 5% of a width, the row
            // is set exactly on the target and the move ends.
            if (direct == m_directSelection)
            {
                float delta = m_itemWidth * 0.05F;
                if (Mathf.Abs(s) < delta)
                {
                    m_bDirectSelectItem = false;
                    m_swiped_velocityX = 0;
                    float px = -m_directSelection * m_itemWidth;
                    m_itemDisplayPosition = new Vector3(px, m_itemDisplayPosition.y, m_itemDisplayPosition.z);
                }
            }
        }

        m_swipe_begin_hit += Vector3.right * m_swiped_velocityX;

        float posX = m_itemDisplayPosition.x + m_swiped_velocityX;
        m_itemDisplayPosition = new Vector3(posX, m_itemDisplayPosition.y, m_itemDisplayPosition.z);

        // Hitting either scroll limit stops the motion.
        if (m_itemDisplayPosition.x <= m_minPositionX)
        {
            m_itemDisplayPosition = new Vector3(m_minPositionX, m_itemDisplayPosition.y, m_itemDisplayPosition.z);
            m_swiped_velocityX = 0;
        }
        else if (m_itemDisplayPosition.x >= m_maxPositionX)
        {
            m_itemDisplayPosition = new Vector3(m_maxPositionX, m_itemDisplayPosition.y, m_itemDisplayPosition.z);
            m_swiped_velocityX = 0;
        }

        // Truncation toward zero puts each snap boundary half a width past an item: x = 0 gives 0,
        // and x = -0.6 widths gives -(int)(-1.1) = 1.
        int newSelection = (int)((m_itemDisplayPosition.x - m_itemWidth * 0.5F) / m_itemWidth);// Snap
        m_currentSelection = -newSelection;

        if (m_previousSelection != m_currentSelection)
        {
            int slideDirection = 0;
            if (m_previousSelection < m_currentSelection)
                slideDirection = SLIDE_DIRECTION_RIGHT;
            else if (m_previousSelection > m_currentSelection)
                slideDirection = SLIDE_DIRECTION_LEFT;

            // Slot of the outgoing selection, mapped like getSelectedItemDisplayIndex, so that
            // object can get back its normal scale and orientation.
            int previousIndex = m_previousSelection;
            if (previousIndex >= m_minDisplayIndex && previousIndex <= m_maxDisplayIndex)
            {
                previousIndex = _nHalfMaxDisplayItems;
            }
            else if (previousIndex > m_maxDisplayIndex)
            {
                previousIndex = _nHalfMaxDisplayItems + (previousIndex - m_maxDisplayIndex);
            }

            m_displayList[previousIndex].transform.localScale = m_normalScale;
            m_displayList[previousIndex].transform.rotation = Quaternion.identity;
            m_displayList[previousIndex].transform.Rotate(m_itemDisplayOrientation);

            Vector3 pos = m_displayList[previousIndex].transform.position;
            m_displayList[previousIndex].transform.position = new Vector3(pos.x, pos.y, -10);

            GameEngine.m_audioSystem.playItemSlideDisplay();

            // The window shifts only while the selection is inside the centered range. With min 2
            // and max 7, moving right from 2 to 3 brings in item 5, while 0 to 1 or 7 to 8 leaves
            // the pinned window alone. Moving left uses the mirrored range [min, max).
            if (slideDirection == SLIDE_DIRECTION_RIGHT)
            {
                if (m_currentSelection > m_minDisplayIndex && m_currentSelection <= m_maxDisplayIndex)
                    insertNewItemDisplay(slideDirection);

            }
            else
            {
                if (m_currentSelection >= m_minDisplayIndex && m_currentSelection < m_maxDisplayIndex)
                    insertNewItemDisplay(slideDirection);
            }


            m_previousSelection = m_currentSelection;
            bModified = true;
        }


        // Saves this category's state every frame so createItemDisplayList can restore it.
        m_categoryCurrentSelections[m_currentSelectionCategory] = m_currentSelection;
        m_categoryPositions[m_currentSelectionCategory] = m_itemDisplayPosition;
        updateItemDisplay();
        // Velocity decays after it is used, which makes the row glide on after the finger lifts.
        m_swiped_velocityX *= m_swiped_decay_factor;

        return bModified;
    }
}
