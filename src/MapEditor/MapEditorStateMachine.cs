/*
 * Static entry, exec and exit handlers for the map editor's states, each acting on shared objects
 * reached through GameEngine: the map editor system, its state machine and item selection, the
 * tutorial guide, the camera and TouchInput. Handlers switch states by calling changeState on
 * GameEngine.m_mapEditorSystem.m_stateMachine with one of the editor's state fields. Design
 * watches for an upward swipe that begins inside a trigger area and then moves to place object,
 * which creates the selected item at the camera centre and drags it until the touch is released.
 * Drag and drag orientation follow the same touch-release pattern back to move and rotate. Clear,
 * remove and thrash finish their work in a single call and switch on, and no handler reads its
 * buffer argument.
 */
using UnityEngine;
using System;


/// <summary>
/// Has no fields and an empty constructor, and every handler is static, so all editor state lives
/// on GameEngine's systems.
/// </summary>
public class MapEditorStateMachine : MonoBehaviour
{
    // constructor //
    public MapEditorStateMachine()
    {
    }

    // (idle) for debug and re-start
    public static void state_idle_entry(UnityEngine.Object buffer)
    {
    }
    /// <summary>
    /// Idle does nothing on exec or exit; the clear and thrash entries both end by switching here.
    /// </summary>
    public static void state_idle_exec(UnityEngine.Object buffer)
    {
    }
    public static void state_idle_exit(UnityEngine.Object buffer)
    {
    }

    // Remove ALL
    public static void state_clear_entry(UnityEngine.Object buffer)
    {
        // destroy GUI
        GameEngine.m_mapEditorSystem.destroyGUI();

        // clear item selection system
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();

        // remove all objects
        GameEngine.m_mapEditorSystem.removeAllObjects();

        // again change state
        GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateIdle, null);
    }
    /// <summary>
    /// Clear does all its work on entry: it tears down the GUI and item display list, removes every
    /// object and switches to idle, so exec and exit have nothing left to do. Unlike thrash, it
    /// does not save map data.
    /// </summary>
    public static void state_clear_exec(UnityEngine.Object buffer)
    {
    }
    public static void state_clear_exit(UnityEngine.Object buffer)
    {
    }

    // (design)
    public static void state_design_entry(UnityEngine.Object buffer)
    {
        // theXOffset shifts the guide 1.75 units right of the item frame; theYOffset times 2.5
        // gives the 4.375-unit upward travel of the slide animation.
        float theXOffset = 1.75f;
        float theYOffset = 1.75f;

        // GameObject.Find returns null when no active object has this name, so entering design
        // requires an active MenuGUI object with a Frame_ItemDisplay child.
        Transform rootGUITransform = GameObject.Find("MenuGUI").transform;
        Vector3 theBegin = rootGUITransform.FindChild("Frame_ItemDisplay").transform.position;
        // Keeps the frame's x and y, forces z to -100 and moves 1.75 right; a frame at (2, 3, 0)
        // gives a start of (3.75, 3, -100).
        theBegin = new Vector3(theBegin.x, theBegin.y, -100) + Vector3.right * theXOffset;

        // showing action guide at the left/top corner point of the complete checklist GUI
        GameEngine.m_tutorialSystem.showActionGuideAt(theBegin);
        GameEngine.m_tutorialSystem.setActionAnimationType(TutorialSystem.ACTION_ANIMATION_SLIDE);
        GameEngine.m_tutorialSystem.setActionGuideDirection(DesignerSystem.DIRECTION_LEFT);
        GameEngine.m_tutorialSystem.changeActionGuideDisplay(100);

        // prepare animation
        GameEngine.m_tutorialSystem.m_action_begin_position = theBegin;
        // The end point is 4.375 units above the start, so the start (3.75, 3, -100) gives an end
        // of (3.75, 7.375, -100).
        GameEngine.m_tutorialSystem.m_action_end_position = theBegin + Vector3.up * theYOffset * 2.5f;
        // Zeroing the timer restarts the slide from the start point each time design is entered.
        GameEngine.m_tutorialSystem.m_animation_action_timer = 0.0f;
        // This slower 0.12 speed only lasts while in design; state_design_exit sets it back to
        // 0.25.
        GameEngine.m_tutorialSystem.m_animation_action_speed = 0.12f;

        // reset help display timer
        GameEngine.m_mapEditorSystem.m_guide_idle_timer = 0;
    }

    /// <summary>
    /// The guide is hidden at the top of every call. It is shown again only in the no-swipe branch
    /// once the idle timer passes its duration, so any swipe or early return below leaves it
    /// hidden. Both early returns come before the timer logic, so while the selection is out of
    /// range or locked the timer neither advances nor resets.
    /// </summary>
    public static void state_design_exec(UnityEngine.Object buffer)
    {
        // hide action yellow guide
        GameEngine.m_tutorialSystem.m_promptActionGuide.hideGUI();

        // item multiple selection
        int theItemSelected = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_currentSelection;
        // Guards the list index; an empty item list or a selection past its end stops here.
        if (theItemSelected >= GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_itemList.Count)
            return;
        int itemType = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_itemList[theItemSelected];

        // ignore un-unlocked item
        bool bUnlocked = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.checkItemUnlocked(itemType);
        // A locked item never reaches the swipe check below, so it cannot be dragged out into the
        // map.
        if (bUnlocked == false)
            return;

        // carousel
        if (TouchInput.isSwiping())
        {
            // hide action guide prompt
            GameEngine.m_tutorialSystem.m_promptActionGuide.hideGUI();

            // reset help display timer
            GameEngine.m_mapEditorSystem.m_guide_idle_timer = 0;

            float theCheckHorizontalSwipeAmount = Mathf.Abs(TouchInput.m_swipeMove.x);
            float theCheckVerticalSwipeAmount = Mathf.Abs(TouchInput.m_swipeMove.y);
            // The test uses the signed y movement, so only a swipe that has moved more than 4
            // upward continues. A value of 10 goes on, while -20 or 3 return, and the horizontal
            // movement is not consulted.
            if (TouchInput.m_swipeMove.y <= 4)
            {
                return;
            }

            // determine trigger area
            Vector3 theCursorLocation = PixelPerfectCamera.cursorToWorldPosition(GameEngine.m_CameraMain.orthographicSize,
                                                                                 TouchInput.m_cursorFirstTouch,
                                                                                 0);

            // this should be a fair estimate for the grid space
            float theHalfInGameResolutionHeight = 1.6f;
            // Both half-size values are 1.6. In each of the three modes, the trigger area's top is
            // therefore 1.6 × 2.75 = 4.4, and its horizontal edges are nativeHalfResolution.x ∓
            // 4.0.
            float theHalfInGameResolutionWidth = 1.6f;
            // Only the y of the two Left points and the x of the two Center points are used below.
            // If the screen mode is none of 10, 100 or 1, all four stay zero and the area shrinks
            // to the single converted origin point.
            Vector2 theGridTopLeft = Vector3.zero;
            Vector2 theGridBottomLeft = Vector3.zero;
            Vector2 theGridTopCenter = Vector3.zero;
            Vector2 theGridBottomCenter = Vector3.zero;

            // The three modes differ only in the bottom edge, before conversion to world space:
            // mode 10 gives -0.8, mode 100 gives -0.64 and mode 1 gives -0.4.
            if (GameEngine.m_system_screen_use_mode == 10)
            {
                theGridTopLeft = new Vector2(0, theHalfInGameResolutionWidth * 2.75f);
                theGridBottomLeft = new Vector2(0, -theHalfInGameResolutionWidth * 0.5f);
                theGridTopCenter = new Vector2(PixelPerfectCamera.nativeHalfResolution.x - theHalfInGameResolutionHeight * 2.5f, 0);
                theGridBottomCenter = new Vector2(PixelPerfectCamera.nativeHalfResolution.x + theHalfInGameResolutionHeight * 2.5f, 0);
            }
            else if (GameEngine.m_system_screen_use_mode == 100)
            {
                theGridTopLeft = new Vector2(0, theHalfInGameResolutionWidth * 2.75f);
                theGridBottomLeft = new Vector2(0, -theHalfInGameResolutionWidth * 0.40f);
                theGridTopCenter = new Vector2(PixelPerfectCamera.nativeHalfResolution.x - theHalfInGameResolutionHeight * 2.5f, 0);
                theGridBottomCenter = new Vector2(PixelPerfectCamera.nativeHalfResolution.x + theHalfInGameResolutionHeight * 2.5f, 0);
            }
            else if (GameEngine.m_system_screen_use_mode == 1)
            {
                theGridTopLeft = new Vector2(0, theHalfInGameResolutionWidth * 2.75f);
                theGridBottomLeft = new Vector2(0, -theHalfInGameResolutionWidth * 0.25f);
                theGridTopCenter = new Vector2(PixelPerfectCamera.nativeHalfResolution.x - theHalfInGameResolutionHeight * 2.5f, 0);
                theGridBottomCenter = new Vector2(PixelPerfectCamera.nativeHalfResolution.x + theHalfInGameResolutionHeight * 2.5f, 0);
            }

            // normalize corner points
            theGridTopLeft = PixelPerfectCamera.toWorldPosition(theGridTopLeft);
            // The corners are converted with toWorldPosition so they can be compared with the
            // cursor, which cursorToWorldPosition has already put in world space.
            theGridBottomLeft = PixelPerfectCamera.toWorldPosition(theGridBottomLeft);
            theGridTopCenter = PixelPerfectCamera.toWorldPosition(theGridTopCenter);
            theGridBottomCenter = PixelPerfectCamera.toWorldPosition(theGridBottomCenter);

            // start placing the selected item when the swipe began inside the trigger area
            if ((theCursorLocation.y <= theGridTopLeft.y) &&
                (theCursorLocation.y >= theGridBottomLeft.y) &&
                (theCursorLocation.x >= theGridTopCenter.x) &&
                (theCursorLocation.x <= theGridBottomCenter.x))
            {
                // The test uses where the touch first landed, not the current cursor, so a swipe
                // that starts inside the area and leaves it still begins placement.
                GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_statePlaceObject, null);
            }
        }
        else
        {
            // increment timer
            GameEngine.m_mapEditorSystem.m_guide_idle_timer++;

            // The timer counts exec calls without a swipe and is not reset in this branch. Once it
            // exceeds m_guide_idle_duration, the prompt is shown and the tutorial system's Update
            // runs on each later call until a swipe resets the timer.
            if (GameEngine.m_mapEditorSystem.m_guide_idle_timer > GameEngine.m_mapEditorSystem.m_guide_idle_duration)
            {
                // restore action prompt
                GameEngine.m_tutorialSystem.m_promptActionGuide.showGUI();

                // run animation once
                GameEngine.m_tutorialSystem.Update();
            }
        }
    }
    public static void state_design_exit(UnityEngine.Object buffer)
    {
        // Leaving design hides the buy button, restores the 0.25 animation speed that entry
        // lowered, and destroys the guide prompt.
        GameEngine.m_mapEditorSystem.m_GUI.hideButtonBuy();

        // reset animation speed
        GameEngine.m_tutorialSystem.m_animation_action_speed = 0.25f;

        // destroy action stuff
        GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
    }

    // (place object)
    public static void state_place_entry(UnityEngine.Object buffer)
    {
        // A selection past the list end sends the machine straight back to design; the return
        // keeps the list index below from running.
        if (GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_currentSelection >= 
            GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_itemList.Count)
        {
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateDesign, null);
            return;
        }

        int objectType = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_itemList[GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_currentSelection];
        int thePhysicType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(objectType);

        // Depth comes from the item's physics type: terrain, bio and rescue use their own
        // GameEngine z values, platform shares the rescue z, and any other type stays at 0.
        float thePositionZ = 0.0f;
        if (thePhysicType == GameEngine.PHYSICS_TYPE_TERRAIN)
        {
            thePositionZ = GameEngine.m_terrainPositionZ;
        }
        else if (thePhysicType == GameEngine.PHYSICS_TYPE_BIO)
        {
            thePositionZ = GameEngine.m_bioPositionZ;
        }
        else if (thePhysicType == GameEngine.PHYSICS_TYPE_RESCUE)
        {
            thePositionZ = GameEngine.m_rescuePositionZ;
        }
        else if (thePhysicType == GameEngine.PHYSICS_TYPE_PLATFORM)
        {
            thePositionZ = GameEngine.m_rescuePositionZ;
        }

        // The new object appears at the camera's x and y, with the chosen z and no rotation.
        Vector3 dropPosition = GameEngine.m_CameraMain.transform.position;
        dropPosition = new Vector3(dropPosition.x, dropPosition.y, thePositionZ);
        Quaternion dropOrientation = Quaternion.identity;

        // The created object becomes the drag object that state_place_exec moves, and the
        // placement sound plays once per entry.
        GameEngine.m_mapEditorSystem.setDragObject(GameEngine.m_mapEditorSystem.createObjectAt(objectType, dropPosition, dropOrientation));
        GameEngine.m_audioSystem.playPlaceComponent();
    }
    public static void state_place_exec(UnityEngine.Object buffer)
    {
        // Releasing the touch ends placement by returning to design; the return keeps the drag
        // code below from running on that call.
        if (!TouchInput.isTouchDown())
        {
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateDesign, null);
            return;
        }

        // update target position to the cursor loncation and let camera movemnet apply the camera motion to this cursor location
        Vector3 cameraPosition = GameEngine.m_CameraMain.transform.position;
        // The projection gives a position relative to the camera; adding the camera's x and y
        // turns it into a world position on the map.
        Vector3 cursorPosition = PixelPerfectCamera.cursorToWorldProjection(TouchInput.m_cursor,
                                                                            0, GameEngine.m_CameraMain.orthographicSize);
        cursorPosition = cursorPosition + new Vector3(cameraPosition.x, cameraPosition.y, 0);

        if (TouchInput.isSwiping())
        {
            // Moving by this difference puts the object at the cursor minus m_dragOffset in x and
            // y, while z is kept. For example, cursor (5, 2), object (3, 1) and offset (0.5, 0)
            // give a difference of (1.5, 1) and a new position of (4.5, 2).
            Vector3 theDifference = cursorPosition - (GameEngine.m_mapEditorSystem.m_dragObject.transform.position + GameEngine.m_mapEditorSystem.m_dragOffset);
            theDifference = new Vector3(theDifference.x, theDifference.y, 0);
            GameEngine.m_mapEditorSystem.m_dragObject.transform.position += theDifference;
        }
    }
    public static void state_place_exit(UnityEngine.Object buffer)
    {
        // Clearing the drag object and saving here writes the placed item to map data each time
        // placement ends.
        GameEngine.m_mapEditorSystem.setDragObject(null);
        GameEngine.m_mapEditorSystem.saveMapData();
    }

    // (pre-remove) 
    public static void state_pre_remove_entry(UnityEngine.Object buffer)
    {
    }
    public static void state_pre_remove_exec(UnityEngine.Object buffer)
    {
        // Pre-remove runs destroyControl on every exec call; its entry and exit are empty.
        GameEngine.m_mapEditorSystem.destroyControl();
    }
    public static void state_pre_remove_exit(UnityEngine.Object buffer)
    {
    }

    // (remove) 
    public static void state_remove_entry(UnityEngine.Object buffer)
    {
        // The remove sound plays on entry, before the object is removed in exec.
        GameEngine.m_audioSystem.playRemoveComponent();
    }
    public static void state_remove_exec(UnityEngine.Object buffer)
    {
        // Removes whatever m_removeObject holds, saves at once and hands over to pre-remove, so
        // each entry removes one object in a single exec call.
        GameEngine.m_mapEditorSystem.removeObject(GameEngine.m_mapEditorSystem.m_removeObject);
        GameEngine.m_mapEditorSystem.saveMapData();

        GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_statePreRemoveObject, null);
    }
    public static void state_remove_exit(UnityEngine.Object buffer)
    {
    }

    // (drag moving)
    public static void state_drag_entry(UnityEngine.Object buffer)
    {
        // Hides the item frame for the length of the drag.
        GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();
    }
    public static void state_drag_exec(UnityEngine.Object buffer)
    {
        // Release returns to move object, not to design, so the next drag starts from the move
        // state.
        if (!TouchInput.isTouchDown())
        {
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateMoveObject, null);
            return;
        }

        // update target position to the cursor loncation and let camera movemnet apply the camera motion to this cursor location
        if (TouchInput.isSwiping())
        {
            // Uses the same cursor-following step as state_place_exec, but the cursor is only
            // projected while swiping.
            Vector3 cameraPosition = GameEngine.m_CameraMain.transform.position;
            Vector3 cursorPosition = PixelPerfectCamera.cursorToWorldProjection(TouchInput.m_cursor,
                                                                                0, GameEngine.m_CameraMain.orthographicSize);
            cursorPosition = cursorPosition + new Vector3(cameraPosition.x, cameraPosition.y, 0);
            Vector3 theDifference = cursorPosition - (GameEngine.m_mapEditorSystem.m_dragObject.transform.position + GameEngine.m_mapEditorSystem.m_dragOffset);
            theDifference = new Vector3(theDifference.x, theDifference.y, 0);
            GameEngine.m_mapEditorSystem.m_dragObject.transform.position += theDifference;
        }
    }
    public static void state_drag_exit(UnityEngine.Object buffer)
    {
        // The drag object is cleared and the map saved each time a drag ends.
        GameEngine.m_mapEditorSystem.setDragObject(null);
        GameEngine.m_mapEditorSystem.saveMapData();
    }

    // (move object)
    public static void state_move_object_entry(UnityEngine.Object buffer)
    {
        // Resetting the drag object and offset means dragControl starts each move session without
        // a selected object.
        GameEngine.m_mapEditorSystem.m_dragObject = null;
        GameEngine.m_mapEditorSystem.m_dragOffset = Vector3.zero;

        GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();
    }
    public static void state_move_object_exec(UnityEngine.Object buffer)
    {
        // All move-state input handling is in dragControl, called once per exec.
        GameEngine.m_mapEditorSystem.dragControl();
    }
    public static void state_move_object_exit(UnityEngine.Object buffer)
    {
    }

    // (rotate object) - initialize rotation manipulator
    public static void state_rotate_object_entry(UnityEngine.Object buffer)
    {
        // Rotation entry clears the drag object, the anchor point and the first-touch orientation,
        // so rotateControl begins with nothing selected.
        GameEngine.m_mapEditorSystem.m_dragObject = null;
        GameEngine.m_mapEditorSystem.m_dragOrientationAnchor = Vector3.zero;
        GameEngine.m_mapEditorSystem.m_dragFirstTouchOrientation = Quaternion.identity;
        GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();
    }
    public static void state_rotate_object_exec(UnityEngine.Object buffer)
    {
        GameEngine.m_mapEditorSystem.rotateControl();
    }
    public static void state_rotate_object_exit(UnityEngine.Object buffer)
    {
        // The rotate sound plays when the rotate state is left, not while rotating.
        GameEngine.m_audioSystem.playRotateComponent();
    }

    // (drag orientation)
    public static void state_drag_orientation_entry(UnityEngine.Object buffer)
    {
        GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();
    }

    public static void state_drag_orientation_exec(UnityEngine.Object buffer)
    {
        // Release returns to the rotate object state.
        if (!TouchInput.isTouchDown())
        {
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateRotateObject, null);
            return;
        }

        // Uses the same camera-relative projection as placement, done on every call before the
        // swipe check.
        Vector3 cameraPosition = GameEngine.m_CameraMain.transform.position;
        Vector3 cursorPosition = PixelPerfectCamera.cursorToWorldProjection(TouchInput.m_cursor,
                                                                            0, GameEngine.m_CameraMain.orthographicSize);
        cursorPosition = cursorPosition + new Vector3(cameraPosition.x, cameraPosition.y, 0);

        // reduce to 2D vectors
        if (TouchInput.isSwiping())
        {
            // The centre is flattened to z = 0 so that both direction vectors lie in the same
            // plane.
            Vector3 theCenter = GameEngine.m_mapEditorSystem.m_dragObject.transform.position;
            theCenter = new Vector3(theCenter.x, theCenter.y, 0);

            // The angle is measured between the direction from the object centre to
            // m_dragOrientationAnchor and the direction to the current cursor.
            Vector3 firstTouchDirection = GameEngine.m_mapEditorSystem.m_dragOrientationAnchor - theCenter;
            Vector3 currentTouchDirection = cursorPosition - theCenter;

            // Z = 0 plane
            firstTouchDirection = new Vector3(firstTouchDirection.x, firstTouchDirection.y, 0);
            currentTouchDirection = new Vector3(currentTouchDirection.x, currentTouchDirection.y, 0);

            // Unity's Normalize turns a vector of near-zero length into zero, which happens when
            // the anchor or the cursor sits on the object centre.
            firstTouchDirection.Normalize();
            currentTouchDirection.Normalize();

            // With both vectors in the z = 0 plane, the cross product lies along ±z and its sign
            // gives the turning direction. For example, first (1, 0, 0) and current (0, 1, 0) give
            // (0, 0, 1) and a dot of 0, so 90 degrees. The clamp below keeps Acos from returning
            // NaN when rounding pushes the dot just past ±1. Resetting to the first-touch
            // orientation before turning makes each call set the absolute angle instead of adding
            // to the last.
            Vector3 theRotateCrossAxis = Vector3.Cross(firstTouchDirection, currentTouchDirection);
            theRotateCrossAxis.Normalize();

            // the rotation direction is carried by the cross axis, so the angle is always positive
            float theRotateAngle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(firstTouchDirection, currentTouchDirection), -1.0f, 1.0f)) * 180.0f / Mathf.PI;

            // set object orientation by first touch orientation
            GameEngine.m_mapEditorSystem.m_dragObject.transform.rotation = GameEngine.m_mapEditorSystem.m_dragFirstTouchOrientation;

            // rotate around the cross axis by the angle
            GameEngine.m_mapEditorSystem.m_dragObject.transform.RotateAround(theCenter,
                                                                             theRotateCrossAxis,
                                                                             theRotateAngle);
        }
    }

    public static void state_drag_orientation_exit(UnityEngine.Object buffer)
    {
        // Saves map data when the orientation drag ends; unlike state_drag_exit, it does not clear
        // the drag object.
        GameEngine.m_mapEditorSystem.saveMapData();
    }

    // (thrash)
    public static void state_thrash_entry(UnityEngine.Object buffer)
    {
        // Unlike clear, thrash keeps the GUI and item display list, and it saves the now empty map
        // before going to idle.
        GameEngine.m_mapEditorSystem.removeAllObjects();
        GameEngine.m_mapEditorSystem.saveMapData();

        GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateIdle, null);
    }

    public static void state_thrash_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_thrash_exit(UnityEngine.Object buffer)
    {
    }
}
