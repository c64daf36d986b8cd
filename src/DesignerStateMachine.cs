using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class DesignerStateMachine
{
	/* Event handlers */

	// Editing idle mode
	public static void state_idle_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: idle");
		#endif

		GameEngine.m_menuGUISystem.hideItemDisplayFrame();
		GameEngine.m_itemSelectionSystem.destroyItemDisplayList();
		GameEngine.m_menuGUISystem.resetButtonDisplayInactive();
	}
	public static void state_idle_exec(Object buffer)
	{

	}
	public static void state_idle_exit(Object buffer)
	{

	}

	// Editing inactive mode
	public static void state_deactivate_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: deactivate");
		#endif
	}
	public static void state_deactivate_exec(Object buffer)
	{

	}
	public static void state_deactivate_exit(Object buffer)
	{

	}

	// Switching state to edit mode
	public static void state_pre_design_mode_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: pre_design_mode");
		#endif
	}
	public static void state_pre_design_mode_exec(Object buffer)
	{
		GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateDesignMode);
	}
	public static void state_pre_design_mode_exit(Object buffer)
	{

	}

	// Edit mode
	public static void state_design_mode_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: design_mode");
		#endif
	}
	public static void state_design_mode_exec(Object buffer)
	{
		// Handle when player is swiping, or selecting item
		if (TouchInput.isSwiping() || TouchInput.isSwipedAndReleased())
		{
			return;
		}

		if (GameEngine.m_itemSelectionSystem.m_bDirectSelectItem)
		{
			return;
		}

		// Handle touch/click for switching states
		if (TouchInput.isTouchedAndReleased() || TouchInput.isHoldAndReleased())
		{
			// Update camera center
			Vector3 camera_pos = GameEngine.m_CameraMain.transform.position;

			// From GUI Menu button
			PointerEventData pointer_data = new PointerEventData(EventSystem.current);
			pointer_data.position = TouchInput.m_cursor;
			List<RaycastResult> results = new List<RaycastResult>();
			EventSystem.current.RaycastAll(pointer_data, results);
			foreach (RaycastResult ray in results)
			{
				if (ray.gameObject.tag == "MenuGUI")
				{
					return;
				}
			}

			// From World
			Vector2 touch_pos = PixelPerfectCamera.cursorToWorldPosition(GameEngine.m_CameraMain.orthographicSize, TouchInput.m_cursor);
			// Align the block to its center
			touch_pos += new Vector2(0.5f * GameEngine.m_terrainGridSize, 0.5f * GameEngine.m_terrainGridSize);
			// Align as the grid position that is converted to map array later
			touch_pos += new Vector2(camera_pos.x, camera_pos.y);
			
			// Actual grid position in map array
			int selected_grid_x = (int)(touch_pos.x / (float)GameEngine.m_terrainGridSize);
			int selected_grid_y = (int)(touch_pos.y / (float)GameEngine.m_terrainGridSize);
			GameEngine.m_designerSystem.m_selectedGridX = selected_grid_x;
			GameEngine.m_designerSystem.m_selectedGridY = selected_grid_y;

			if (selected_grid_x < 0 || selected_grid_y < 0 ||
				selected_grid_x >= GameEngine.m_designerSystem.m_mapWidth || selected_grid_y >= GameEngine.m_designerSystem.m_mapHeight)
			{
				return;
			}
			
			// Check if there is a block at the selected grid pos
			int selected_map_data = GameEngine.m_designerSystem.getMapDataAt(selected_grid_x, selected_grid_y);
			if (selected_map_data == -1)
			{
				// No block at the selected grid pos
				// Prepare to switch state to place new component

				if (!GameEngine.m_bAllowDesignPlaceNewObject)
				{
					return;
				}

				GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_statePlaceComponent);
			}
			else
			{
				// Cannot place new block
				// but rotate it instead

				if (!GameEngine.m_bAllowDesignRotateObject)
				{
					return;
				}

                // Sumbit undo steps
                int undo_id_RotateComponent = (int)UndoSystem.UndoStep.RotateComponent;
                int undo_grid_x = GameEngine.m_designerSystem.m_selectedGridX;
                int undo_grid_y = GameEngine.m_designerSystem.m_selectedGridY;
                int undo_prev_main_obj_type_id = selected_map_data;
                int undo_prev_direction = GameEngine.m_designerSystem.getComponentDirectionAt(undo_grid_x, undo_grid_y);
				GameEngine.m_designerSystem.m_undoSystem.addComponentStep(
                    undo_id_RotateComponent,
                    undo_grid_x,
                    undo_grid_y,
					undo_prev_main_obj_type_id,
                    undo_prev_direction
                );

                GameEngine.m_designerSystem.changeComponentDirectionAt(selected_grid_x, selected_grid_y);

                GameEngine.m_savingReminderSystem.notifyChanges();

                if (!GameEngine.m_bSkipTutorial) {
                    int changed_direction = GameEngine.m_designerSystem.getComponentDirectionAt(selected_grid_x, selected_grid_y);
                    GameEngine.m_tutorialSystem.triggerInputEvent(3100, selected_grid_x, selected_grid_y, 0, changed_direction);
                }

                GameEngine.m_audioSystem.playRotateComponent();
			}
		}
	}
	public static void state_design_mode_exit(Object buffer)
	{

	}

	// Placing a component to the touched grid position
	public static void state_place_component_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: place_component");
		#endif

		// Find out the type component that is being selected to place
		int item_list_size = GameEngine.m_itemSelectionSystem.m_itemList.Count;
		int current_selection = GameEngine.m_itemSelectionSystem.m_currentSelection;
		
		// Invalid selection index
		if (current_selection >= item_list_size || item_list_size == 0)
		{
			GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateDesignMode);
			return;
		}

		int selected_object_type = GameEngine.m_itemSelectionSystem.m_itemList[current_selection];

		// Update the board to place the object
		GameEngine.m_designerSystem.setMapDataAt(
			GameEngine.m_designerSystem.m_selectedGridX,
			GameEngine.m_designerSystem.m_selectedGridY,
			selected_object_type
		);
		GameEngine.m_designerSystem.updateMapDisplay();

        // Sumbit undo steps
        int undo_id_PlaceComponent = (int)UndoSystem.UndoStep.PlaceComponent;
        int undo_grid_x = GameEngine.m_designerSystem.m_selectedGridX;
        int undo_grid_y = GameEngine.m_designerSystem.m_selectedGridY;
        int undo_object_type_id = selected_object_type;
        int undo_direction = 0;
        GameEngine.m_designerSystem.m_undoSystem.addComponentStep(
            undo_id_PlaceComponent,
            undo_grid_x,
            undo_grid_y,
			undo_object_type_id,
            undo_direction
        );

        if (!GameEngine.m_bSkipTutorial) {
            // Handle tutorial system
            int physics_type = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(selected_object_type);
            GameEngine.m_tutorialSystem.triggerInputEvent(
                3000,
                GameEngine.m_designerSystem.m_selectedGridX, GameEngine.m_designerSystem.m_selectedGridY,
                physics_type, 0, selected_object_type  // add this here to indicate component type
            );
        }

        GameEngine.m_savingReminderSystem.notifyChanges();

        GameEngine.m_audioSystem.playPlaceComponent();

        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateDesignMode);
	}
	public static void state_place_component_exec(Object buffer)
	{
		
	}
	public static void state_place_component_exit(Object buffer)
	{

	}

	// Switching state to remove mode
	public static void state_pre_remove_component_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: pre_remove_component");
		#endif
	}
	public static void state_pre_remove_component_exec(Object buffer)
	{
		GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateRemoveComponent);
	}
	public static void state_pre_remove_component_exit(Object buffer)
	{

	}

	// Removing a component to the touched grid position
	public static void state_remove_component_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: remove_component");
		#endif

		GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

	}
	public static void state_remove_component_exec(Object buffer)
	{
		if (TouchInput.isSwiping() || TouchInput.isSwipedAndReleased())
		{
			return;
		}

		if (TouchInput.isTouchedAndReleased() || TouchInput.isHoldAndReleased())
		{
			// Update camera center
			Vector3 camera_pos = GameEngine.m_CameraMain.transform.position;

			// From World
			Vector2 touch_pos = PixelPerfectCamera.cursorToWorldPosition(GameEngine.m_CameraMain.orthographicSize, TouchInput.m_cursor);
			// Align the block to its center
			touch_pos += new Vector2(0.5f * GameEngine.m_terrainGridSize, 0.5f * GameEngine.m_terrainGridSize);
			// Align as the grid position that is converted to map array later
			touch_pos += new Vector2(camera_pos.x, camera_pos.y);
			
			// Actual grid position in map array
			int selected_grid_x = (int)(touch_pos.x / (float)GameEngine.m_terrainGridSize);
			int selected_grid_y = (int)(touch_pos.y / (float)GameEngine.m_terrainGridSize);
			GameEngine.m_designerSystem.m_selectedGridX = selected_grid_x;
			GameEngine.m_designerSystem.m_selectedGridY = selected_grid_y;

			if (selected_grid_x < 0 || selected_grid_y < 0 ||
				selected_grid_x >= GameEngine.m_designerSystem.m_mapWidth || selected_grid_y >= GameEngine.m_designerSystem.m_mapHeight)
			{
				return;
			}

			// Check if there is a block at the selected grid pos
			if (!GameEngine.m_designerSystem.findComponentAt(selected_grid_x, selected_grid_y))
			{
				// No block to remove
				GameEngine.m_audioSystem.playRemoveComponent();
				return;
			}

			// Add undo step
			GameEngine.m_designerSystem.m_undoSystem.addBatchStep((int)UndoSystem.UndoStep.RemoveComponentStart);
			//  - add removal controller undo steps
			int undo_step_id_RemoveController = (int)UndoSystem.UndoStep.RemoveController;
			List<ControllerSystem.ControllerPair> controllerPairs = GameEngine.m_controllerSystem.getAllControllerPairsAt(
				GameEngine.m_designerSystem.m_selectedGridX,
				GameEngine.m_designerSystem.m_selectedGridY
			);
			if (controllerPairs != null)
			{
				for (int i = 0; i < controllerPairs.Count; ++i)
				{
					GameEngine.m_designerSystem.m_undoSystem.addControllerStep(undo_step_id_RemoveController, controllerPairs[i]);
				}
			}
			// - add component removal undo step
			int undo_id_RemoveComponent = (int)UndoSystem.UndoStep.RemoveComponent;
			int undo_grid_x = GameEngine.m_designerSystem.m_selectedGridX;
			int undo_grid_y = GameEngine.m_designerSystem.m_selectedGridY;
			int undo_object_type_id = GameEngine.m_designerSystem.getMapDataAt(undo_grid_x, undo_grid_y);
            int undo_direction = GameEngine.m_designerSystem.getComponentDirectionAt(undo_grid_x, undo_grid_y);
            GameEngine.m_designerSystem.m_undoSystem.addComponentStep(
				undo_id_RemoveComponent,
				undo_grid_x,
				undo_grid_y,
				undo_object_type_id,
                undo_direction
			);
			GameEngine.m_designerSystem.m_undoSystem.addBatchStep((int)UndoSystem.UndoStep.RemoveComponentEnd);

			// Remove component
			GameEngine.m_designerSystem.removeComponentAt(selected_grid_x, selected_grid_y);

			if (!GameEngine.m_bSkipTutorial)
			{
				// Tutorial
				GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.INPUT_PART_CHIP, selected_grid_x, selected_grid_y, 0, 0);
			}

			GameEngine.m_savingReminderSystem.notifyChanges();

			GameEngine.m_audioSystem.playRemoveComponent();
		}
	}
	public static void state_remove_component_exit(Object buffer)
	{

	}

	// Switch to camera tracking
	public static void state_camera_track_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: camera_track");
		#endif

		GameEngine.m_designerSystem.m_camera_tracking_scaling_factor = 0.0f;

		PhysicsObject tracked_component = GameEngine.m_designerSystem.findComponentAt(
			GameEngine.m_cameraTrackingGridX,
			GameEngine.m_cameraTrackingGridY
		);

		if (tracked_component != null)
		{
			GameEngine.m_cameraTrackingTarget = tracked_component.gameObject;
			GameEngine.m_controllerGUISystem.displayTrackButtonActive();
		}
		else if (GameEngine.m_designerSystem.m_designedObjects.Count > 0)
		{
			PhysicsObject first_component = GameEngine.m_designerSystem.m_designedObjects[0].GetComponent<PhysicsObject>();
			GameEngine.m_cameraTrackingGridX = first_component.m_gridX;
			GameEngine.m_cameraTrackingGridY = first_component.m_gridY;
			GameEngine.m_cameraTrackingTarget = first_component.transform.root.gameObject;
		}
	}
	public static void state_camera_track_exec(Object buffer)
	{
		if (GameEngine.m_cameraTrackingTarget != null)
		{
			Transform highlight_transf = GameEngine.m_cameraTrackHighlight.transform;
			GameEngine.showCameraTrackingHighlight();

			float scaling_size = 0.75f + 0.25f * Mathf.Cos( GameEngine.m_designerSystem.m_camera_tracking_scaling_factor * 3.14159f / 180.0f);
			highlight_transf.localScale = Vector3.one * scaling_size;
			GameEngine.m_designerSystem.m_camera_tracking_scaling_factor += 6.0f;
			if (GameEngine.m_designerSystem.m_camera_tracking_scaling_factor > 360.0f)
			{
				GameEngine.m_designerSystem.m_camera_tracking_scaling_factor -= 360.0f;
			}

			Vector3 target_pos = GameEngine.m_cameraTrackingTarget.transform.position;
			target_pos = new Vector3(target_pos.x, target_pos.y, -5.0f);
			highlight_transf.localPosition = target_pos;
		}
		else
		{
			GameEngine.hideCameraTrackingHighlight();
		}

		// Handle when player is swiping
		if (TouchInput.isSwiping() || TouchInput.isSwipedAndReleased())
		{
			return;
		}

		if (TouchInput.isTouchedAndReleased() || TouchInput.isHoldAndReleased())
		{
			// Update camera center
			Vector3 camera_pos = GameEngine.m_CameraMain.transform.position;

			// From World
			Vector2 touch_pos = PixelPerfectCamera.cursorToWorldPosition(GameEngine.m_CameraMain.orthographicSize, TouchInput.m_cursor);
			// Align the block to its center
			touch_pos += new Vector2(0.5f * GameEngine.m_terrainGridSize, 0.5f * GameEngine.m_terrainGridSize);
			// Align as the grid position that is converted to map array later
			touch_pos += new Vector2(camera_pos.x, camera_pos.y);
			
			// Actual grid position in map array
			int selected_grid_x = (int)(touch_pos.x / (float)GameEngine.m_terrainGridSize);
			int selected_grid_y = (int)(touch_pos.y / (float)GameEngine.m_terrainGridSize);
			GameEngine.m_designerSystem.m_selectedGridX = selected_grid_x;
			GameEngine.m_designerSystem.m_selectedGridY = selected_grid_y;

			if (selected_grid_x < 0 || selected_grid_y < 0 ||
				selected_grid_x >= GameEngine.m_designerSystem.m_mapWidth || selected_grid_y >= GameEngine.m_designerSystem.m_mapHeight)
			{
				return;
			}
			
			// Check if there is a block at the selected grid pos
			PhysicsObject selected_component = GameEngine.m_designerSystem.findComponentAt(selected_grid_x, selected_grid_y);
			if (selected_component != null)
			{
				GameEngine.m_cameraTrackingTarget = selected_component.gameObject;
				GameEngine.m_cameraTrackingGridX = selected_grid_x;
				GameEngine.m_cameraTrackingGridY = selected_grid_y;

				GameEngine.m_savingReminderSystem.notifyChanges();

				if (!GameEngine.m_bSkipTutorial)
				{
					GameEngine.m_tutorialSystem.triggerInputEvent(7000, 0, 0, 0, 0);
				}
				
				GameEngine.m_audioSystem.playCameraTracking();
			}
		}
	}
	public static void state_camera_track_exit(Object buffer)
	{
		GameEngine.hideCameraTrackingHighlight();
	}

	// Switch to custom level state
	public static void state_custom_creation_preload_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: custom_creation_preload");
		#endif
	}
	public static void state_custom_creation_preload_exec(Object buffer)
	{
		GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateCustomCreationLoad);
	}
	public static void state_custom_creation_preload_exit(Object buffer)
	{

	}
	public static void state_custom_creation_load_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: custom_creation_load");
		#endif

		GameEngine.m_customCreationSystem.m_GUI.createGUIPrefab();
		GameEngine.m_customCreationSystem.showGUI();

		GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateLoad);

		GameEngine.m_moneyGUISystem.appearFront();

		// Hide all Menu GUI for custom creation load level
		GameEngine.m_menuGUISystem.hideAllMenuGUI();

		// Destory item display
		GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

		// Deactivate any controller action
		GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle);
	}
	public static void state_custom_creation_load_exec(Object buffer)
	{
		GameEngine.m_customCreationSystem.Update();
	}
	public static void state_custom_creation_load_exit(Object buffer)
	{

	}

	// Switch to custom level state
	public static void state_custom_creation_presave_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: custom_creation_presave");
		#endif
	}
	public static void state_custom_creation_presave_exec(Object buffer)
	{
		GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateCustomCreationSave);
	}
	public static void state_custom_creation_presave_exit(Object buffer)
	{

	}
	public static void state_custom_creation_save_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: custom_creation_save");
		#endif

		GameEngine.m_customCreationSystem.m_GUI.createGUIPrefab();
		GameEngine.m_customCreationSystem.showGUI();

		GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateSave);

		GameEngine.m_moneyGUISystem.appearFront();

		// Hide all Menu GUI for custom creation save level
		GameEngine.m_menuGUISystem.hideAllMenuGUI();

		// Destory item display
		GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

		// Deactivate any controller action
		GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle);
	}
	public static void state_custom_creation_save_exec(Object buffer)
	{
		GameEngine.m_customCreationSystem.Update();
	}
	public static void state_custom_creation_save_exit(Object buffer)
	{

	}

	// Undo step
	public static void state_undo_entry(Object buffer)
	{
		#if (UNITY_EDITOR)
		Debug.Log("[DesignerStateMachine] Entering state: undo");
		#endif

		GameEngine.m_designerSystem.m_undoSystem.undoStep();

		// Don't overwrite previous state
		if (GameEngine.m_designerSystem.m_stateMachine.m_prevState != GameEngine.m_designerSystem.m_stateUndo)
		{
			GameEngine.m_designerSystem.m_stateMachine.m_nextState = GameEngine.m_designerSystem.m_stateMachine.m_prevState;
		}

		GameEngine.m_savingReminderSystem.notifyChanges();
	}
	public static void state_undo_exec(Object buffer)
	{
		GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateMachine.m_nextState);
	}
	public static void state_undo_exit(Object buffer)
	{
		
	}
}
