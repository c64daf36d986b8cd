/*
 * Handles the map editor's button clicks by driving static state on GameEngine. Each handler
 * changes a state machine, rebuilds or clears the item selection display, marks which GUI button
 * is active, and plays a sound. The four item-category handlers share one order of steps: enter
 * the design state, set the scale and display position, set the category, destroy the old display
 * list, create that category's objects, rebuild the list, refresh the GUI and show the item frame.
 * The tool handlers check the current state before switching. The simulation, settings, grid and
 * exit handlers reach the game-level state machine, the map size and the saved data.
 */
using UnityEngine;

/// <summary>
/// The public methods take no arguments and return void, so each can be bound to a button click
/// callback on the component.
/// </summary>
public class MapEditorButtonEvent : MonoBehaviour 
{
    public void OnClickItemTerrain()
	{
		// The editor state changes to design first, so every later step in this method runs with
		// design as the current state.
		GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateDesign);

        // Terrain items are scaled by a fixed 0.05, while the other three categories use
        // m_defaultScaleFactor.
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setScaleFactor(0.05f);
        // The vertical position comes from the default display position moved down 0.2 units.
        Vector3  position =  GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_defaultItemDisplayPosition 
            + Vector3.down * 0.2f;
		
		// Only y and z are taken from the default; x keeps the current display x. Example: default
		// (0, 1, 5) and current x 3 give (3, 0.8, 5).
		position = new Vector3(GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_itemDisplayPosition.x,
		                       position.y,position.z);
        
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setItemDisplayPosition( position  );
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setCurrentSelectionCategory(SelectionCategory.ITEM_TERRAIN);
        // The old list is destroyed before the new category's objects are created, and
        // createItemDisplayList runs after them. This keeps the previous category's entries from
        // staying in the display.
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.createItemTerrainObjects();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.createItemDisplayList();	
        // Only the terrain handler calls updateAllUnlockedItems; the people, rescue and platform
        // handlers skip this step.
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.updateAllUnlockedItems();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.updateGUIDisplay();
        GameEngine.m_mapEditorSystem.m_GUI.showItemFrame();
        GameEngine.m_mapEditorSystem.m_GUI.updateButtonDisplayActive(GUIButtonType.TERRAIN_BUTTON); 
        
        GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickItemPeople()
	{
		GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateDesign);
		
        // Unlike terrain, this category uses the selection system's default scale factor.
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setScaleFactor(GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_defaultScaleFactor);
        Vector3 position =  GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_defaultItemDisplayPosition 
            + Vector3.down * 0.2f;
		
		position = new Vector3(GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_itemDisplayPosition.x,
		                       position.y,position.z);
		
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setItemDisplayPosition( position );
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setCurrentSelectionCategory(SelectionCategory.ITEM_PEOPLE);
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.createItemPeopleObjects();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.createItemDisplayList();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.updateGUIDisplay();
        GameEngine.m_mapEditorSystem.m_GUI.showItemFrame();
        GameEngine.m_mapEditorSystem.m_GUI.updateButtonDisplayActive(GUIButtonType.PEOPLE_BUTTON);
        
        GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickRescuePoint()
	{
        GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateDesign);

        // The same sequence as people, with the rescue-point category and its object creator.
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setScaleFactor(GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_defaultScaleFactor);
        Vector3 position =  GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_defaultItemDisplayPosition 
            + Vector3.down * 0.2f;
		
		position = new Vector3(GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_itemDisplayPosition.x,
		                       position.y,position.z);
		
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setItemDisplayPosition(position);
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setCurrentSelectionCategory(SelectionCategory.ITEM_RESCUE);
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.createItemRescuePoints();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.createItemDisplayList();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.updateGUIDisplay();
        GameEngine.m_mapEditorSystem.m_GUI.showItemFrame();
        GameEngine.m_mapEditorSystem.m_GUI.updateButtonDisplayActive(GUIButtonType.RESCUE_POINT_BUTTON);
        
        GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickPlatformObjects()
	{
        GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateDesign);

        // The same sequence again, with the platform category and its object creator.
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setScaleFactor(GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_defaultScaleFactor);
        Vector3 position =  GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_defaultItemDisplayPosition 
            + Vector3.down * 0.2f;
		
		position = new Vector3(GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_itemDisplayPosition.x,
		                       position.y,position.z);
		
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setItemDisplayPosition(position);
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.setCurrentSelectionCategory(SelectionCategory.ITEM_PLATFORM);
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.createItemPlatformObjects();
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.createItemDisplayList();	
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.updateGUIDisplay();
        GameEngine.m_mapEditorSystem.m_GUI.showItemFrame();
        GameEngine.m_mapEditorSystem.m_GUI.updateButtonDisplayActive(GUIButtonType.PLATFORM_BUTTON);

        GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickCursor()
	{
        // The drag target and offset are cleared so that no object stays attached to the pointer
        // once the editor returns to idle.
        GameEngine.m_mapEditorSystem.m_dragObject = null;
        GameEngine.m_mapEditorSystem.m_dragOffset = Vector3.zero;
		// The item list is destroyed and the frame hidden before the state change, so idle starts
		// with no selection display.
		GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
        GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();
        GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateIdle);
        GameEngine.m_mapEditorSystem.m_GUI.updateButtonDisplayActive(GUIButtonType.CURSOR_BUTTON);
        GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickMove()
	{
        // The display list is destroyed and the click sound plays on every call, even when the
        // state is not changed.
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
        // The switch is skipped while the editor is already in move or drag. A repeated click
        // during a drag therefore does not reset it to the plain move state.
        if (GameEngine.m_mapEditorSystem.m_stateMachine.m_currentState != GameEngine.m_mapEditorSystem.m_stateMoveObject &&
            GameEngine.m_mapEditorSystem.m_stateMachine.m_currentState != GameEngine.m_mapEditorSystem.m_stateDragObject)
        {
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateMoveObject);
            GameEngine.m_mapEditorSystem.m_GUI.updateButtonDisplayActive(GUIButtonType.MOVE_BUTTON);
        }
        GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickRotate()
	{
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
        // The same guard as move, covering the rotate and drag-orientation states.
        if (GameEngine.m_mapEditorSystem.m_stateMachine.m_currentState != GameEngine.m_mapEditorSystem.m_stateRotateObject &&
            GameEngine.m_mapEditorSystem.m_stateMachine.m_currentState != GameEngine.m_mapEditorSystem.m_stateDragOrientation)
        {
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateRotateObject);
            GameEngine.m_mapEditorSystem.m_GUI.updateButtonDisplayActive(GUIButtonType.ROTATE_BUTTON);
        }
        GameEngine.m_audioSystem.playButtonClick();
	}
	
    public void OnClickTrash()
    {
       
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
        // A new prompt system is built on each click, using the secondary camera. Its prefab is
        // created before it is shown.
        PromptThrashGUISystem promptThrasSystem = new PromptThrashGUISystem(GameEngine.m_CameraSecondary);
        promptThrasSystem.createGUIPrefab();
        promptThrasSystem.showGUI();
        // The trash state is assigned to m_nextState directly instead of going through
        // changeState, so the current state stays as it is here.
        GameEngine.m_mapEditorSystem.m_stateMachine.m_nextState = GameEngine.m_mapEditorSystem.m_stateThrash;
        // All editor buttons are reset to inactive and the editor GUI is hidden while the prompt
        // is shown.
        GameEngine.m_mapEditorSystem.m_GUI.resetButtonDisplayInactive();
        GameEngine.m_mapEditorSystem.m_GUI.hideGUI();

        // This handler plays the destroy-all sound instead of the usual button click.
        GameEngine.m_audioSystem.playDestroyAllDesignedComponents();

    }
	
	public void OnClickDestroyComponent()
	{
        // The item display and frame are removed whether or not the state changes.
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
        GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();

        // The state changes only when the editor is not already in pre-remove, so the active
        // button is updated only on entry.
        if (GameEngine.m_mapEditorSystem.m_stateMachine.m_currentState != GameEngine.m_mapEditorSystem.m_statePreRemoveObject)
        {
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_statePreRemoveObject);
            GameEngine.m_mapEditorSystem.m_GUI.updateButtonDisplayActive(GUIButtonType.DESTROY_BUTTON);
        }

        GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickGenerateCode()
	{
        // Code generation is delegated entirely to the map editor system.
        GameEngine.m_mapEditorSystem.generateCode();
        GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickSetting ()
	{
        // The current game state is recorded in m_nextState before the switch to settings.
        GameEngine.m_stateMachine.m_nextState = GameEngine.m_stateMachine.m_currentState;
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateSetting);
        // The tutorial's action guide is hidden while settings are open.
        GameEngine.m_tutorialSystem.m_promptActionGuide.hideGUI();
		GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickRunSimulation()
	{
        DesignerSystem designerSystem = 
                    GameEngine.m_designerSystem;

        // This handler plays two sounds per click: the controller sound here and the button click
        // at the end.
        GameEngine.m_audioSystem.playControllerNormal();
        
        // The button toggles. From the map editor it moves to design mode for simulation; from any
        // other game state it goes to the pre-map-editor state.
        if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateMapEditor)
        {
            // The editor's own state machine is set to idle before the game-level machine changes.
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateIdle);
            // The simulation level is created while the editor's objects still exist;
            // removeAllObjects runs only afterward.
            GameEngine.m_mapEditorSystem.createLevelForSimulation();
            GameEngine.m_mapEditorSystem.removeAllObjects();
            GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
            GameEngine.m_mapEditorSystem.m_GUI.showSimulationButtonOnly();
            GameEngine.m_stateMachine.changeState(GameEngine.m_stateDesignMode);

            // The tutorial restarts at the current world and level taken from the world-level
            // system.
            int world = GameEngine.m_worldLevelSystem.m_currentWorld;
            int level =  GameEngine.m_worldLevelSystem.m_currentLevel;
            GameEngine.m_tutorialSystem.startTutorialAt(world,level);
           
            GameEngine.m_mapEditorSystem.m_GUI.updateButtonDisplayActive(GUIButtonType.SIMULATION_BUTTON);
        }
        else
        {
            // On the way back to the editor, every button is shown inactive.
            GameEngine.m_stateMachine.changeState(GameEngine.m_statePreMapEditor);
            GameEngine.m_mapEditorSystem.m_GUI.resetButtonDisplayInactive();
        }

        GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickGrid5x5()
	{
        // Every grid handler sets equal width and height, rebuilds the grid, clears all grid
        // buttons before marking the chosen one, and then saves the map data. The sizes offered
        // are 5, 7, 9, 11 and 13.
        GameEngine.m_mapEditorSystem.m_mapWidth = 5;
        GameEngine.m_mapEditorSystem.m_mapHeight = 5;
        GameEngine.m_mapEditorSystem.createDesignGrids();
        GameEngine.m_mapEditorSystem.m_GUI.resetGridButtonDisplayInactive();
        GameEngine.m_mapEditorSystem.m_GUI.updateGridButtonDisplayActive(GUIGridSizeType.GRID_5X5);
        // Saving runs after the grid rebuild, so the stored data holds the new size.
        GameEngine.m_mapEditorSystem.saveMapData();

        GameEngine.m_audioSystem.playButtonClick();
	}
	public void OnClickGrid7x7()
	{	
        // The same steps as the 5x5 handler with a size of 7.
        GameEngine.m_mapEditorSystem.m_mapWidth = 7;
        GameEngine.m_mapEditorSystem.m_mapHeight = 7;
        GameEngine.m_mapEditorSystem.createDesignGrids();
        GameEngine.m_mapEditorSystem.m_GUI.resetGridButtonDisplayInactive();
        GameEngine.m_mapEditorSystem.m_GUI.updateGridButtonDisplayActive(GUIGridSizeType.GRID_7X7);
        GameEngine.m_mapEditorSystem.saveMapData();

        GameEngine.m_audioSystem.playButtonClick();
	}
	public void OnClickGrid9x9()
	{
        // The same steps with a size of 9.
        GameEngine.m_mapEditorSystem.m_mapWidth = 9;
        GameEngine.m_mapEditorSystem.m_mapHeight = 9;
        GameEngine.m_mapEditorSystem.createDesignGrids();
        GameEngine.m_mapEditorSystem.m_GUI.resetGridButtonDisplayInactive();
        GameEngine.m_mapEditorSystem.m_GUI.updateGridButtonDisplayActive(GUIGridSizeType.GRID_9X9);
        GameEngine.m_mapEditorSystem.saveMapData();

        GameEngine.m_audioSystem.playButtonClick();
	}
	

	public void OnClickGrid11x11()
	{
        // The same steps with a size of 11.
        GameEngine.m_mapEditorSystem.m_mapWidth = 11;
        GameEngine.m_mapEditorSystem.m_mapHeight = 11;
        GameEngine.m_mapEditorSystem.createDesignGrids();
        GameEngine.m_mapEditorSystem.m_GUI.resetGridButtonDisplayInactive();
        GameEngine.m_mapEditorSystem.m_GUI.updateGridButtonDisplayActive(GUIGridSizeType.GRID_11X11);
        GameEngine.m_mapEditorSystem.saveMapData();

        GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickGrid13x13()
	{
        // The same steps with a size of 13.
        GameEngine.m_mapEditorSystem.m_mapWidth = 13;
        GameEngine.m_mapEditorSystem.m_mapHeight = 13;
        GameEngine.m_mapEditorSystem.createDesignGrids();
        GameEngine.m_mapEditorSystem.m_GUI.resetGridButtonDisplayInactive();
        GameEngine.m_mapEditorSystem.m_GUI.updateGridButtonDisplayActive(GUIGridSizeType.GRID_13X13);
        GameEngine.m_mapEditorSystem.saveMapData();

        GameEngine.m_audioSystem.playButtonClick();
	}

    public void OnClickBuyWithRealMoney()
    {
        // The purchase is delegated to the item selection system, and the click sound plays
        // afterward.
        GameEngine.m_mapEditorSystem.m_itemSelectionSystem.buyProductWithRealMoney();
        GameEngine.m_audioSystem.playButtonClick();
    }
	
	public void OnClickExit()
	{
        // The click sound comes from the AudioButtonClick component on this GameObject, not from
        // GameEngine.m_audioSystem, and it plays before any other step.
        this.GetComponent<AudioButtonClick>().play();

        GameEngine.m_promptQuitGUISystem.showGUI();
        
		GameEngine.m_mapEditorSystem.hideGUI();
		// The item list is hidden rather than destroyed, unlike in the other handlers, so its
		// entries remain.
		GameEngine.m_mapEditorSystem.m_itemSelectionSystem.hideItemDisplayList();
        GameEngine.m_tutorialSystem.m_promptActionGuide.hideGUI();
        // The editor returns to idle after the quit prompt is shown.
        GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateIdle);
	}


}
