/*
 * Runs an in-game map editor: it keeps the placed objects, builds the editor's state machine and
 * turns touches into dragging, rotating, removing and camera scrolling. Placed objects live in
 * four parallel lists (instance, type, position, rotation) that share an index and are changed
 * together. Init must run first, because it creates the lists, the GUI, the item palette and the
 * states. Each frame Update may scroll the camera, updates the palette and GUI, then runs the
 * current state. Editor contents are copied into a LevelSystem's per-level lists, sorted by
 * physics type, for saving or simulation, and can be rebuilt from them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MapEditorSystem 
{

    public MapEditorSelectionSystem m_itemSelectionSystem = null;
    public MapEditorGUISystem m_GUI = null;

    /// <summary>
    /// The four lists are parallel. Index i in each describes the same placed object.
    /// createObjectAt appends to all four, and removeObject and removeAllObjects remove from all
    /// four, so any new code that edits one list must edit the others at the same index.
    /// </summary>
    public List<GameObject> m_mapObjects = null;
    public List<int> m_objPrimaryTypes = null;
    /// <summary>
    /// Positions and rotations are copied when an object is created and refreshed only by
    /// updateObjectInfo, so moving or rotating an instance does not change these lists until that
    /// method runs.
    /// </summary>
    public List<Vector3> m_objPositions = null;
    public List<Quaternion> m_objRotations = null;

    /// <summary>
    /// Map size in grid cells. Init sets 5x5, and loadMapDataFromWorldLevel accepts only square
    /// sizes 5, 7, 9, 11 or 13, falling back to 5x5 for anything else.
    /// </summary>
    public int m_mapWidth = 0;
    public int m_mapHeight = 0;

    /// <summary>
    /// Root GameObject picked by dragControl or rotateControl through setDragObject. It is not
    /// cleared here after the drag ends.
    /// </summary>
    public GameObject m_dragObject = null;
    /// <summary>
    /// Offset from the object's position to the ray hit point at touch-down. For example, a hit at
    /// (3,2,0) on an object at (2,2,0) stores (1,0,0).
    /// </summary>
    public Vector3 m_dragOffset;
    /// <summary>
    /// The touch hit point with z forced to 0, recorded when a rotation drag starts.
    /// </summary>
    public Vector3 m_dragOrientationAnchor;
    /// <summary>
    /// The object's root rotation at the moment the rotation drag started.
    /// </summary>
    public Quaternion m_dragFirstTouchOrientation;
    /// <summary>
    /// Object pressed in destroyControl. Removal happens only if the release lands on the same root
    /// object. It is cleared to null whenever the world is sliding.
    /// </summary>
    public GameObject m_removeObject = null;
    public int m_guide_idle_duration = 80;  // time before the hint showing up (how long the user stop in idle instruction screen)
    public int m_guide_idle_timer = 0;

    // Maze editor state machine
    public State m_stateIdle = null;
    public State m_stateClear = null;
    public State m_stateDesign = null;
    public State m_statePlaceObject = null;
    public State m_statePreRemoveObject = null;
    public State m_stateRemoveObject = null;
    public State m_stateDragObject = null;
    public State m_stateMoveObject = null;
    public State m_stateRotateObject = null;
    public State m_stateDragOrientation = null;
    public State m_stateThrash = null;
    /// <summary>
    /// Starts in the idle state, set up at the end of Init.
    /// </summary>
    public StateMachine m_stateMachine;


    /// <summary>
    /// Creates the palette and GUI, empty object lists, a default 5x5 map and one State per editor
    /// mode, then starts the machine in idle. The GUI must exist before its grid buttons are
    /// updated, and the lists must exist before any object is created.
    /// </summary>
    public void Init()
    {
        createItemSelectionSystem();

        m_GUI = new MapEditorGUISystem();
        m_GUI.loadResources();

        m_mapObjects = new List<GameObject>();

        m_objPositions = new List<Vector3>();
        m_objRotations = new List<Quaternion>();
        m_objPrimaryTypes = new List<int>();

        m_dragObject = null;
        m_dragOffset = Vector3.zero;
        m_dragOrientationAnchor = Vector3.zero;
        m_dragFirstTouchOrientation = Quaternion.identity;

        m_mapWidth = 5;
        m_mapHeight = 5;

        // Clears every grid-size button first, then marks the 5x5 one so the GUI matches the
        // default map size.
        m_GUI.resetGridButtonDisplayInactive();
        m_GUI.updateGridButtonDisplayActive(MapEditorGUISystem.DISPLAY_ACTIVE_GRID_5X5);

        // Every state gets three delegates from MapEditorStateMachine: entry runs on switching in,
        // exec runs each frame from Update, and exit runs on switching out.
        m_stateIdle = new State();
        m_stateIdle.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_idle_entry);
        m_stateIdle.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_idle_exec);
        m_stateIdle.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_idle_exit);

        m_stateClear = new State();
        m_stateClear.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_clear_entry);
        m_stateClear.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_clear_exec);
        m_stateClear.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_clear_exit);

        m_stateDesign = new State();
        m_stateDesign.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_design_entry);
        m_stateDesign.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_design_exec);
        m_stateDesign.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_design_exit);

        m_statePlaceObject = new State();
        m_statePlaceObject.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_place_entry);
        m_statePlaceObject.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_place_exec);
        m_statePlaceObject.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_place_exit);

        m_stateRemoveObject = new State();
        m_stateRemoveObject.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_remove_entry);
        m_stateRemoveObject.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_remove_exec);
        m_stateRemoveObject.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_remove_exit);

        m_statePreRemoveObject = new State();
        m_statePreRemoveObject.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_pre_remove_entry);
        m_statePreRemoveObject.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_pre_remove_exec);
        m_statePreRemoveObject.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_pre_remove_exit);

        m_stateDragObject = new State();
        m_stateDragObject.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_drag_entry);
        m_stateDragObject.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_drag_exec);
        m_stateDragObject.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_drag_exit);

        m_stateMoveObject = new State();
        m_stateMoveObject.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_move_object_entry);
        m_stateMoveObject.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_move_object_exec);
        m_stateMoveObject.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_move_object_exit);

        m_stateRotateObject = new State();
        m_stateRotateObject.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_rotate_object_entry);
        m_stateRotateObject.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_rotate_object_exec);
        m_stateRotateObject.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_rotate_object_exit);

        m_stateDragOrientation = new State();
        m_stateDragOrientation.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_drag_orientation_entry);
        m_stateDragOrientation.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_drag_orientation_exec);
        m_stateDragOrientation.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_drag_orientation_exit);

        m_stateThrash = new State();
        m_stateThrash.m_lpfnEntry = new State._lpfnState(MapEditorStateMachine.state_thrash_entry);
        m_stateThrash.m_lpfnExec = new State._lpfnState(MapEditorStateMachine.state_thrash_exec);
        m_stateThrash.m_lpfnExit = new State._lpfnState(MapEditorStateMachine.state_thrash_exit);

        m_stateMachine = new StateMachine();
        // Previous and current are both set to idle before entry runs, so the first entry call
        // sees no other state recorded.
        m_stateMachine.m_prevState = m_stateIdle;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(null);
    }

    /// <summary>
    /// Configures the item palette as a grid of 7 columns by 4 rows with fixed spacing. It then
    /// picks the vertical range the palette may slide through, which depends on the screen mode,
    /// and converts that range to world units.
    /// </summary>
    public void createItemSelectionSystem()
    {
        m_itemSelectionSystem = new MapEditorSelectionSystem();
        m_itemSelectionSystem.loadResources();

        int kItemColumns_mapEditor = 7;
        int kItemRows_mapEditor = 4;
        
        float kItemWidthOffset = 2.5f;
        float kItemHeightOffset = 1.6f;

        float kItemOnDisplayScale = 1.0f;
        float kItemOnDisplayOffsetX = 2.0f;
        float kItemOnDisplayOffsetY = 2.0f;

        float kItemDisplayMinBoundary = 0.88f; // for touch trig area limiting

        // A point 4 units along Vector3.back (negative z) from the default item display position.
        Vector3 vec = GameEngine.m_defaultItemDisplayPosition + Vector3.back * 4.0f;

        float kItemMinHeight = 0.0f;
        float kItemMaxHeight = 0.0f;

        // These are the default slide limits in multiples of the row spacing 1.6, which gives 1.6
        // and 4.4. Mode 10 gives 2.4 and 4.4, mode 100 gives 2.16 and 4.4, and mode 1 gives 1.92
        // and 5.2.
        Vector2 slideMinWorldHeight = new Vector2(0, kItemHeightOffset * 1.0f);
        Vector2 slideMaxWorldHeight = new Vector2(0, kItemHeightOffset * 2.75f);

        if(GameEngine.m_system_screen_use_mode == 10)
        {
            slideMinWorldHeight = new Vector2(0, kItemHeightOffset * 1.5f);
            slideMaxWorldHeight = new Vector2(0, kItemHeightOffset * 2.75f);
        }
        else if(GameEngine.m_system_screen_use_mode == 100)
        {
            slideMinWorldHeight = new Vector2(0, kItemHeightOffset * 1.35f);
            slideMaxWorldHeight = new Vector2(0, kItemHeightOffset * 2.75f);
        }
        else if (GameEngine.m_system_screen_use_mode == 1)
        {
            slideMinWorldHeight = new Vector2(0, kItemHeightOffset * 1.2f);
            slideMaxWorldHeight = new Vector2(0, kItemHeightOffset * 3.25f);
        }

        // Only the y of each converted point is used, because the palette slides vertically.
        kItemMinHeight = PixelPerfectCamera.toWorldPosition(slideMinWorldHeight).y;
        kItemMaxHeight = PixelPerfectCamera.toWorldPosition(slideMaxWorldHeight).y;

        m_itemSelectionSystem.Init(
            kItemColumns_mapEditor, kItemRows_mapEditor,
            kItemWidthOffset, kItemHeightOffset,
            GameEngine.m_defaultItemDisplayPosition, GameEngine.m_defaultItemDisplayOrientation, vec,
            kItemOnDisplayScale, kItemOnDisplayOffsetX, kItemOnDisplayOffsetY,
            kItemMinHeight, kItemMaxHeight, kItemDisplayMinBoundary
            );

        // Runs after Init so the palette is already laid out when the object types are loaded.
        m_itemSelectionSystem.loadPreloadObjectTypes();
    }

    public void showGUI()
    {
        m_GUI.showGUI();
    }

    public void hideGUI()
    {
        m_GUI.hideGUI();
    }

    public void destroyGUI()
    {
        m_GUI.destroyGUI();
    }

    /// <summary>
    /// Reloads GUI resources on the existing m_GUI, which Init has already created and loaded once.
    /// </summary>
    public void loadGUI()
    {
        m_GUI.loadResources();
    }

    /// <summary>
    /// Sets the tag on t and on every descendant, depth first. Because of this, a raycast that hits
    /// any child collider still reports the tag.
    /// </summary>
    public void recursiveSetTag(Transform t, string tagName)
    {
        t.gameObject.tag = tagName;
        for (int i = 0; i < t.childCount; i++)
        {
            recursiveSetTag(t.GetChild(i), tagName);
        }
    }

    /// <summary>
    /// Destroys the old grid before building a new one at the current width and height, so the two
    /// grids never exist together. It then shows the new grid.
    /// </summary>
    public void createDesignGrids()
    {
        GameEngine.m_designerSystem.destroyDesignGrids();
        GameEngine.m_designerSystem.createMap(m_mapWidth, m_mapHeight);
        GameEngine.m_designerSystem.showDesignGrids();
    }

    /// <summary>
    /// Instantiates the prefab for a type, tags its hierarchy and adjusts scale and components by
    /// physics type. It removes the physics pieces so the object stays where it is placed, records
    /// it in all four lists and returns the instance.
    /// </summary>
    public GameObject createObjectAt(int primaryType, Vector3 position, Quaternion rotation)
    {
        GameObject prefab = GameEngine.getObjectPrefabByType(primaryType);
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;

        // This hook is for specified object which can only be constructed from its own GameObject script
        GameEngine.addColliderToObject(go, primaryType);

        // Tags the whole root hierarchy with the tag that dragControl, rotateControl and
        // destroyControl look for on raycast hits.
        recursiveSetTag(go.transform.root, "MapEditorObject");

        int physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(primaryType);
        if (physicsType == GameEngine.PHYSICS_TYPE_TERRAIN)
        {
            // Expects terrain prefabs to have a root child named "Visual" with a MeshCollider
            // somewhere under it; the result is used without a null check.
            MeshCollider mc_visual = go.transform.root.FindChild("Visual").GetComponentInChildren<MeshCollider>();
            mc_visual.convex = true;
        }

        go.transform.position = position;
        go.transform.rotation = rotation;

        // Scale factor by physics type: 1 by default, 2 for bio or collectible objects and 3 for
        // rescue objects. Platforms then set their root scale separately below.
        float scaleRatio = 1.0f;

        if (physicsType == GameEngine.PHYSICS_TYPE_BIO || physicsType == DesignerSystem.PHYSICS_TYPE_COLLECTIBLE_OBJECT)
        {
            scaleRatio = 2.0f;
        }
        if (physicsType == GameEngine.PHYSICS_TYPE_RESCUE)
        {
            scaleRatio = 3.0f;
        }
        go.transform.localScale = Vector3.one * scaleRatio;

        // Modify prefab components
        if (physicsType == GameEngine.PHYSICS_TYPE_PLATFORM)
        {
            // The platform's root scale comes from WorldLevelSystem per type and replaces the
            // uniform ratio set above when go is its own root.
            Vector3 scale = WorldLevelSystem.getPlatformObjectScale(primaryType);

            go.transform.root.localScale = scale;

            // Removes forces, joints and rigidbodies through the platform's whole hierarchy, so
            // the platform cannot move while being edited.
            UtilsExtension.removeAllConstantForces(go.transform);
            UtilsExtension.removeAllConfigurableJoints(go.transform);
            UtilsExtension.removeAllRigidBodies(go.transform);
        }


        // Maze editor will focus on object location in design time.
        UnityEngine.Object.DestroyImmediate(go.GetComponent<SpringJoint>());
        // DestroyImmediate removes these right away rather than at frame end, but only from go
        // itself, not from its children.
        UnityEngine.Object.DestroyImmediate(go.GetComponent<Rigidbody>());
        UnityEngine.Object.DestroyImmediate(go.GetComponent<PhysicsObject>());

        // The requested position and rotation are stored, not values read back from the transform.
        m_mapObjects.Add(go);
        m_objPositions.Add(position);
        m_objRotations.Add(rotation);
        m_objPrimaryTypes.Add(primaryType);

        return go;
    }

    /// <summary>
    /// Searches by reference for the object and removes the first match from all four lists at the
    /// same index, then destroys it. If the object is not in the list, nothing happens.
    /// </summary>
    public void removeObject(GameObject obj)
    {
        for (int i = 0; i < m_mapObjects.Count; i++)
        {
            if (m_mapObjects[i] == obj)
            {
                m_mapObjects.RemoveAt(i);
                m_objPositions.RemoveAt(i);
                m_objRotations.RemoveAt(i);
                m_objPrimaryTypes.RemoveAt(i);
                // GameObject.Destroy is deferred until the end of the frame, while the list
                // entries are gone at once.
                GameObject.Destroy(obj);
                break;
            }

        }
    }

    /// <summary>
    /// Destroys each instance, then empties all four lists. The lists stay allocated, so objects
    /// can be added again afterwards.
    /// </summary>
    public void removeAllObjects()
    {
        for (int i = 0; i < m_mapObjects.Count; i++)
        {
            GameObject.Destroy(m_mapObjects[i]);
        }
        m_mapObjects.Clear();
        m_objPositions.Clear();
        m_objRotations.Clear();
        m_objPrimaryTypes.Clear();
    }

    /// <summary>
    /// Copies each object's current root position and rotation into the snapshot lists. saveMapData
    /// and createLevelForSimulation call this first so moved objects are recorded where they now
    /// are.
    /// </summary>
    public void updateObjectInfo()
    {
        for(int i=0; i < m_mapObjects.Count; i++)
        {
            m_objPositions[i] = m_mapObjects[i].transform.root.position;
            m_objRotations[i] = m_mapObjects[i].transform.root.rotation;
        }
    }

    public void generateCode()
    {
    }

    
    public void setDragObject(GameObject obj)
    {
        m_dragObject = obj;
    }

    /// <summary>
    /// Acts only on a fresh touch-down while the world is not sliding. It casts a ray from the main
    /// camera through the cursor. If the ray hits a tagged collider, that collider's root becomes
    /// the drag object, the grab offset is kept, and the machine switches to the drag state.
    /// </summary>
    public void dragControl()
    {
        if (GameEngine.m_bSlidingWorld == false && TouchInput.isFirstTouchDown())
        {
            Ray ray = Camera.main.ScreenPointToRay(TouchInput.m_cursor);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.tag == "MapEditorObject")  // to select drag object
                {
                    setDragObject(hit.collider.transform.root.gameObject);
                    m_dragOffset = hit.point - m_dragObject.transform.position;

                    m_stateMachine.changeState(m_stateDragObject);
                }
            }
        }
    }

    /// <summary>
    /// Same picking as dragControl, but it stores the hit point (with z set to 0) and the starting
    /// rotation, then switches to the orientation-drag state.
    /// </summary>
    public void rotateControl()
    {
        if (GameEngine.m_bSlidingWorld == false && TouchInput.isFirstTouchDown())
        {
            Ray ray = Camera.main.ScreenPointToRay(TouchInput.m_cursor);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.tag == "MapEditorObject")  // to select drag object
                {
                    setDragObject(hit.collider.transform.root.gameObject);

                    m_dragOrientationAnchor = new Vector3(hit.point.x, hit.point.y, 0);
                    m_dragFirstTouchOrientation = m_dragObject.transform.root.rotation;

                    m_stateMachine.changeState(m_stateDragOrientation);
                }
            }
        }
    }

    /// <summary>
    /// Removal takes two steps: touch-down remembers the hit object, and a release over the same
    /// object switches to the remove state. Sliding the world cancels a pending press.
    /// </summary>
    public void destroyControl()
    {
        if (GameEngine.m_bSlidingWorld == true)
        {
            m_removeObject = null;
            return;
        }

        if (TouchInput.isFirstTouchDown())
        {
            Ray ray = Camera.main.ScreenPointToRay(TouchInput.m_cursor);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.tag == "MapEditorObject")  // to select drag object
                {
                    m_removeObject = hit.collider.transform.root.gameObject;
                }
            }
        }
        else if (TouchInput.isTouchedAndReleased() || TouchInput.isHoldAndReleased())
        {
            Ray ray = Camera.main.ScreenPointToRay(TouchInput.m_cursor);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.tag == "MapEditorObject")  // to select drag object
                {
                    // Roots are compared, so pressing one child collider and releasing on another
                    // child of the same object still counts.
                    if (m_removeObject == hit.collider.transform.root.gameObject)
                    {
                        m_stateMachine.changeState(m_stateRemoveObject);
                    }
                }
            }
        }

    }

    /// <summary>
    /// Clears the sliding flag every call and sets it again only when the camera actually moves, so
    /// the other control methods ignore touches for that frame. Touch-down records the camera
    /// position, and swiping moves the camera.
    /// </summary>
    public void slideWorldControl()
    {
        GameEngine.m_bSlidingWorld = false;

        if (TouchInput.isFirstTouchDown())
        {
            GameEngine.m_firstTouchCameraPosition = GameEngine.m_CameraMain.transform.position;
        }
        else if (TouchInput.isSwiping())
        {
            // check touch first down position
            Vector3 firstTouchWorldPosition = PixelPerfectCamera.cursorToWorldPosition(GameEngine.m_CameraMain.orthographicSize, TouchInput.m_cursorFirstTouch, 0.0f);
            // The default limits are 4.4 and 2.0 in multiples of 1.6. Modes 10, 100 and 1 set the
            // "Min" limit to 4.4, 4.16 and 4.0 and the "Max" limit to -0.8. "Min" is the upper
            // limit and "Max" the lower one.
            float kItemHeightOffset = 1.6f;
            Vector2 slideHeightMinPixel = new Vector2(0, kItemHeightOffset * 2.75f);
            Vector2 slideHeightMaxPixel = new Vector2(0, kItemHeightOffset * 1.25f);

            if(GameEngine.m_system_screen_use_mode == 10)
            {
                slideHeightMinPixel = new Vector2(0, kItemHeightOffset * 2.75f);
                slideHeightMaxPixel = new Vector2(0, -kItemHeightOffset * 0.5f);
            }
            else if(GameEngine.m_system_screen_use_mode == 100)
            {
                slideHeightMinPixel = new Vector2(0, kItemHeightOffset * 2.6f);
                slideHeightMaxPixel = new Vector2(0, -kItemHeightOffset * 0.5f);
            }
            else if (GameEngine.m_system_screen_use_mode == 1)
            {
                slideHeightMinPixel = new Vector2(0, kItemHeightOffset * 2.5f);
                slideHeightMaxPixel = new Vector2(0, -kItemHeightOffset * 0.5f);
            }

            slideHeightMinPixel = PixelPerfectCamera.toWorldPosition(slideHeightMinPixel);
            slideHeightMaxPixel = PixelPerfectCamera.toWorldPosition(slideHeightMaxPixel);

            
            bool bAllowMove = false;
            if (m_stateMachine.m_currentState == m_stateDesign)
            {
                // In the design state a swipe scrolls only if it started above the upper limit or
                // below the lower one, so swipes that start in the palette band between them do
                // not scroll the world.
                if (firstTouchWorldPosition.y > slideHeightMinPixel.y || firstTouchWorldPosition.y < slideHeightMaxPixel.y)
                {
                    bAllowMove = true;
                }
            }
            else
            {
                bAllowMove = true;
            }

            if (bAllowMove)
            {
                Vector3 touchMove = TouchInput.m_cursorMove;

                // Each swipe frame adds 7% of the cursor movement to the shared slide speed, then
                // moves the camera by that speed. m_slideSpeed is not reset here, so the speed
                // builds up across frames.
                GameEngine.m_slideSpeed = GameEngine.m_slideSpeed + touchMove * 0.07f; // impact speed
                GameEngine.m_CameraMain.transform.position = GameEngine.m_CameraMain.transform.position + GameEngine.m_slideSpeed;

                GameEngine.m_bSlidingWorld = true;
            }

        }

    }

    /// <summary>
    /// Overwrites one level of levelSystem: it clears the level's lists, stores the size, then
    /// sorts each object into terrain, bio, platform or rescue lists by physics type. Objects of
    /// any other physics type are not stored. The three input lists must have the same length and
    /// order.
    /// </summary>
    public void loadWorldLevelFromMapData(LevelSystem levelSystem, int level, int mapWidth, int mapHeight, List<int> objPrimaryTypes, List<Vector3> objPositions, List<Quaternion> objRotations)
    {
        levelSystem.m_bioPrimaryTypes[level].Clear(); levelSystem.m_bioPositions[level].Clear(); levelSystem.m_bioRotations[level].Clear();
        levelSystem.m_terrainTypes[level].Clear(); levelSystem.m_terrainPositions[level].Clear(); levelSystem.m_terrainRotations[level].Clear();
        levelSystem.m_rescuePositions[level].Clear(); levelSystem.m_rescueRotations[level].Clear();
        levelSystem.m_platformTypes[level].Clear(); levelSystem.m_platformPositions[level].Clear(); levelSystem.m_platformRotations[level].Clear();

        levelSystem.m_mapWidths[level] = mapWidth;
        levelSystem.m_mapHeights[level] = mapHeight;

        for (int i = 0; i < objPrimaryTypes.Count; i++)
        {
            int physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(objPrimaryTypes[i]);
            if (physicsType == GameEngine.PHYSICS_TYPE_TERRAIN)
            {
                levelSystem.m_terrainTypes[level].Add(objPrimaryTypes[i]);
                levelSystem.m_terrainPositions[level].Add(objPositions[i]);
                levelSystem.m_terrainRotations[level].Add(objRotations[i]);
            }
            else if (physicsType == GameEngine.PHYSICS_TYPE_BIO)
            {
                levelSystem.m_bioPrimaryTypes[level].Add(objPrimaryTypes[i]);
                levelSystem.m_bioPositions[level].Add(objPositions[i]);
                levelSystem.m_bioRotations[level].Add(objRotations[i]);
            }
            else if (physicsType == GameEngine.PHYSICS_TYPE_PLATFORM)
            {
                levelSystem.m_platformTypes[level].Add(objPrimaryTypes[i]);
                levelSystem.m_platformPositions[level].Add(objPositions[i]);
                levelSystem.m_platformRotations[level].Add(objRotations[i]);
            }
            else if (physicsType == GameEngine.PHYSICS_TYPE_RESCUE)
            {
                // Rescue entries keep no type. On loading, the type OBJECT_RESCUE_POINT is
                // supplied again.
                levelSystem.m_rescuePositions[level].Add(objPositions[i]);
                levelSystem.m_rescueRotations[level].Add(objRotations[i]);
            }
        }
    }

    /// <summary>
    /// Clears the editor and rebuilds it from a stored level. Unsupported sizes fall back to 5x5.
    /// Objects are recreated in the order terrain, bio, platform, rescue, so the editor lists end
    /// up grouped by category. Unlike createDesignGrids, this does not call showDesignGrids.
    /// </summary>
    public void loadMapDataFromWorldLevel(LevelSystem levelSystem, int level)
    {
        removeAllObjects();
        bool bResetToDefaultSize = false;

        m_mapWidth = levelSystem.m_mapWidths[level];
        m_mapHeight = levelSystem.m_mapHeights[level];

        if (m_mapWidth == 5 && m_mapHeight == 5)
        {
            m_GUI.updateGridButtonDisplayActive(MapEditorGUISystem.DISPLAY_ACTIVE_GRID_5X5);
        }
        else if(m_mapWidth == 7 && m_mapHeight == 7)
        {
            m_GUI.updateGridButtonDisplayActive(MapEditorGUISystem.DISPLAY_ACTIVE_GRID_7X7);

        }
        else if(m_mapWidth == 9 && m_mapHeight == 9)
        {
            m_GUI.updateGridButtonDisplayActive(MapEditorGUISystem.DISPLAY_ACTIVE_GRID_9X9);

        }
        else if (m_mapWidth == 11 && m_mapHeight == 11)
        {
            m_GUI.updateGridButtonDisplayActive(MapEditorGUISystem.DISPLAY_ACTIVE_GRID_11X11);

        }
        else if (m_mapWidth == 13 && m_mapHeight == 13)
        {
            m_GUI.updateGridButtonDisplayActive(MapEditorGUISystem.DISPLAY_ACTIVE_GRID_13X13);

        }
        else // default 5 X 5
        {
            m_mapWidth = 5;
            m_mapHeight = 5;
            m_GUI.updateGridButtonDisplayActive(MapEditorGUISystem.DISPLAY_ACTIVE_GRID_5X5);

            bResetToDefaultSize = true;
        }
        GameEngine.m_designerSystem.destroyDesignGrids();
        GameEngine.m_designerSystem.createMap(m_mapWidth, m_mapHeight);
    
        // for Planes
        for (int i = 0; i < levelSystem.m_terrainTypes[level].Count; i++)
        {
            createObjectAt(levelSystem.m_terrainTypes[level][i], levelSystem.m_terrainPositions[level][i], levelSystem.m_terrainRotations[level][i]);
        }

        // for Bios
        for (int i = 0; i < levelSystem.m_bioPrimaryTypes[level].Count; i++)
        {
            createObjectAt(levelSystem.m_bioPrimaryTypes[level][i], levelSystem.m_bioPositions[level][i], levelSystem.m_bioRotations[level][i]);
        }

        // for Platform
        for (int i = 0; i < levelSystem.m_platformTypes[level].Count; i++)
        {
            createObjectAt(levelSystem.m_platformTypes[level][i], levelSystem.m_platformPositions[level][i], levelSystem.m_platformRotations[level][i]);
        }

        // for Rescue
        for (int i = 0; i < levelSystem.m_rescuePositions[level].Count; i++)
        {
            createObjectAt(DesignerSystem.OBJECT_RESCUE_POINT, levelSystem.m_rescuePositions[level][i], levelSystem.m_rescueRotations[level][i]);
        }

        // After a fallback to 5x5, saving writes the corrected size and the objects back to the
        // current world and level from m_worldLevelSystem.
        if (bResetToDefaultSize)
        {
            saveMapData();
        }
    }

    /// <summary>
    /// Flattens one stored level into a single MapDataInfo in the same category order as loading,
    /// with each rescue entry given the type OBJECT_RESCUE_POINT. levelSystem is not changed.
    /// </summary>
    public MapDataInfo convertToMapDataFromWorldLevel(LevelSystem levelSystem, int level)
    {
        MapDataInfo result = new MapDataInfo();

        result.m_mapWidth = levelSystem.m_mapWidths[level];
        result.m_mapHeight = levelSystem.m_mapHeights[level];
        // for Planes
        for (int i = 0; i < levelSystem.m_terrainTypes[level].Count; i++)
        {
            result.m_primaryType.Add(levelSystem.m_terrainTypes[level][i]);
            result.m_position.Add(levelSystem.m_terrainPositions[level][i]);
            result.m_rotation.Add(levelSystem.m_terrainRotations[level][i]);
        }

        // for Bios
        for (int i = 0; i < levelSystem.m_bioPrimaryTypes[level].Count; i++)
        {
            result.m_primaryType.Add(levelSystem.m_bioPrimaryTypes[level][i]);
            result.m_position.Add(levelSystem.m_bioPositions[level][i]);
            result.m_rotation.Add(levelSystem.m_bioRotations[level][i]);
        }

        // for Platform
        for (int i = 0; i < levelSystem.m_platformTypes[level].Count; i++)
        {
            result.m_primaryType.Add(levelSystem.m_platformTypes[level][i]);
            result.m_position.Add(levelSystem.m_platformPositions[level][i]);
            result.m_rotation.Add(levelSystem.m_platformRotations[level][i]);
        }

        // for Rescue
        for (int i = 0; i < levelSystem.m_rescuePositions[level].Count; i++)
        {
            result.m_primaryType.Add(DesignerSystem.OBJECT_RESCUE_POINT);
            result.m_position.Add(levelSystem.m_rescuePositions[level][i]);
            result.m_rotation.Add(levelSystem.m_rescueRotations[level][i]);
        }

        return result;
    }

    /// <summary>
    /// First refreshes the snapshot, so positions are current, then writes the editor contents into
    /// the current level. It then flattens that level and stores it locally. Skipping
    /// updateObjectInfo would save the positions from creation time.
    /// </summary>
    public void saveMapData()
    {
        int worldIndex = GameEngine.m_worldLevelSystem.m_currentWorld;
        int levelIndex = GameEngine.m_worldLevelSystem.m_currentLevel;
        LevelSystem levelSystem = GameEngine.m_worldLevelSystem.m_worldLevels[worldIndex];

        updateObjectInfo();
        loadWorldLevelFromMapData(GameEngine.m_worldLevelSystem.m_worldLevels[worldIndex],
                                                    levelIndex,
                                                    m_mapWidth, m_mapHeight,
                                                    m_objPrimaryTypes, m_objPositions, m_objRotations);

        MapDataInfo dataInfo = convertToMapDataFromWorldLevel(levelSystem, levelIndex);
        GameEngine.saveLocalData_CustomMapLevelOnly(dataInfo, worldIndex, levelIndex);
    }

    /// <summary>
    /// Calls unlockItem for every level, in every world, whose mission is marked completed.
    /// </summary>
    public void autoUnlockItems()
    {
        int worldCount = GameEngine.m_worldLevelSystem.m_worldLevels.Count;
        for (int i = 0; i < worldCount; i++)
        {
            int levelCount = GameEngine.m_worldLevelSystem.m_worldLevels[i].m_bMissionsCompleted.Count;

            for (int j = 0; j < levelCount; j++)
            {
                bool unlocked = GameEngine.m_worldLevelSystem.m_worldLevels[i].m_bMissionsCompleted[j];

                if(unlocked)
                {
                    unlockItem(i, j);
                }
            }
        }
    }

    /// <summary>
    /// Unloads the current level, writes the editor contents into it and loads it again for play.
    /// Unlike saveMapData, nothing is stored locally here.
    /// </summary>
    public void createLevelForSimulation()
    {
        int worldIndex = GameEngine.m_worldLevelSystem.m_currentWorld;
        int levelIndex = GameEngine.m_worldLevelSystem.m_currentLevel;
        GameEngine.m_worldLevelSystem.m_worldLevels[worldIndex].unloadLevel();

        updateObjectInfo();
        loadWorldLevelFromMapData(GameEngine.m_worldLevelSystem.m_worldLevels[worldIndex],
                                                    levelIndex,
                                                    m_mapWidth, m_mapHeight,
                                                    m_objPrimaryTypes, m_objPositions, m_objRotations);
        GameEngine.m_worldLevelSystem.m_worldLevels[worldIndex].loadLevel(levelIndex);
    }

    /// <summary>
    /// Unlocks in the palette each type used by that level's terrain, bio and platform lists.
    /// Rescue points are skipped. A list is skipped if it is null or has no entry for the level.
    /// </summary>
    public void unlockItem(int world, int level)  // need to make sure the map data will match each other
    {
        if (GameEngine.m_worldLevelSystem.m_worldLevels[world].m_terrainTypes != null)
        {
            List<int> terrainTypesArray = null;
            // The outer list must hold an entry for this level. For example, level 2 needs a Count
            // of at least 3.
            if (GameEngine.m_worldLevelSystem.m_worldLevels[world].m_terrainTypes.Count >= (level + 1))
            {
                terrainTypesArray = GameEngine.m_worldLevelSystem.m_worldLevels[world].m_terrainTypes[level];
                if (terrainTypesArray != null)
                {
                    for (int i = 0; i < terrainTypesArray.Count; i++)
                    {
                        m_itemSelectionSystem.unlockItem(terrainTypesArray[i], false);
                    }
                }
            }
        }

        if (GameEngine.m_worldLevelSystem.m_worldLevels[world].m_bioPrimaryTypes != null)
        {
            List<int> bioTypesArray = null;
            if (GameEngine.m_worldLevelSystem.m_worldLevels[world].m_bioPrimaryTypes.Count >= (level + 1))
            {
                bioTypesArray = GameEngine.m_worldLevelSystem.m_worldLevels[world].m_bioPrimaryTypes[level];
                if (bioTypesArray != null)
                {
                    for (int i = 0; i < bioTypesArray.Count; i++)
                    {
                        m_itemSelectionSystem.unlockItem(bioTypesArray[i], false);
                    }
                }
            }
        }

        if (GameEngine.m_worldLevelSystem.m_worldLevels[world].m_platformTypes != null)
        {
            List<int> platformTypesArray = null;
            if (GameEngine.m_worldLevelSystem.m_worldLevels[world].m_platformTypes.Count >= (level + 1))
            {
                platformTypesArray = GameEngine.m_worldLevelSystem.m_worldLevels[world].m_platformTypes[level];
                if (platformTypesArray != null)
                {
                    for (int i = 0; i < platformTypesArray.Count; i++)
                    {
                        m_itemSelectionSystem.unlockItem(platformTypesArray[i], false);
                    }
                }
            }
        }


        // Saves once per call, so autoUnlockItems saves once for each completed level.
        GameEngine.saveLocalData_MapItemsOnly();
    }

    /// <summary>
    /// Per-frame driver. The camera may scroll except while dragging, rotating or placing, so those
    /// gestures do not also move the world. The palette and GUI update next, and the state's exec
    /// runs last, after this frame's sliding flag is set.
    /// </summary>
    public void Update()
    {
        // slide world to update items view
        if (m_stateMachine.m_currentState != m_stateDragObject
            && m_stateMachine.m_currentState != m_stateDragOrientation
            && m_stateMachine.m_currentState != m_statePlaceObject
            )
        {
            slideWorldControl();
        }

        m_itemSelectionSystem.Update();
        m_GUI.Update();

        m_stateMachine.exec(null);
    }
}
