/*
 * Supplies the entry, exec and exit callbacks for each state of the world-level selection machine;
 * each takes a buffer argument that none of them reads. Entry callbacks do the work of simulating,
 * loading, unloading or reloading a level through GameEngine's shared systems, and most exec and
 * exit callbacks are empty. The level selection state does three things: it resets the designer,
 * controller, camera and GUI on entry, bobs the islands and handles taps on each exec, and unloads
 * the world on exit. A tap on an unlocked island either moves this machine to the load-level state
 * and the engine to level instructions, or, in world 1, opens the map editor or starts a purchase.
 */
using UnityEngine;

/*
 * World(Level) Selection State Machine 
 */

public class WorldLevelStateMachine
{	
	// State Functions
	public static void state_idle_entry(Object buffer)
	{
		// idle state does nothing -> The state machine idles
	}

	public static void state_idle_exec(Object buffer) {}

	public static void state_idle_exit(Object buffer) {}


	public static void state_run_simulation_entry(Object buffer)
	{
		GameEngine.m_worldLevelSystem.runSimulation();
		// Status displays are refreshed after runSimulation so they show the state it leaves.
		GameEngine.updateStatusDisplayChest();
		GameEngine.updateStatusDisplayPeople();
	}
	
	public static void state_run_simulation_exec(Object buffer) {}
	
	public static void state_run_simulation_exit(Object buffer) {}


	public static void state_load_level_entry(Object buffer)
	{
		GameEngine.m_worldLevelSystem.unloadWorld();
		GameEngine.m_worldLevelSystem.loadLevel();
		GameEngine.m_levelSelectionGUISystem.hideGUI();

		// Item body objects are created between two clears of the display list, so the list is
		// empty when this entry finishes.
		GameEngine.m_itemSelectionSystem.destroyItemDisplayList();
		GameEngine.m_itemSelectionSystem.createItemBodyObjects();

		GameEngine.m_itemSelectionSystem.destroyItemDisplayList();
	}

	public static void state_load_level_exec(Object buffer) {}

	public static void state_load_level_exit(Object buffer) {}


	public static void state_unload_level_entry(Object buffer)
	{
		GameEngine.m_worldLevelSystem.unloadLevel();
	}
	
	public static void state_unload_level_exec(Object buffer) {}
	
	public static void state_unload_level_exit(Object buffer) {}

	
	public static void state_reload_level_entry(Object buffer)
	{
		// Unload comes before load, so the level is loaded afresh rather than on top of the
		// current one.
		GameEngine.m_worldLevelSystem.unloadLevel();
		GameEngine.m_worldLevelSystem.loadLevel();
	}
	
	public static void state_reload_level_exec(Object buffer) {}
	
	public static void state_reload_level_exit(Object buffer) {}
	

	public static void state_level_selection_entry(Object buffer)
	{
		// Destroy placed Items
		GameEngine.m_itemSelectionSystem.destroyItemDisplayList();

		// In-level objects are torn down before the level is unloaded, and the designer and
		// controller machines are then forced to idle so their states stop acting while the world
		// view is shown.
		GameEngine.m_controllerGUISystem.hideGUI();
		GameEngine.m_designerSystem.DestroyAllDesignedObjects();

		GameEngine.m_worldLevelSystem.unloadLevel();
		GameEngine.m_menuGUISystem.hideAllMenuGUI();

		// Change to idle state
		GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle, null);
		GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle, null);

		// The camera goes back to the fixed world-view angles, position and orthographic size
		// stored on GameEngine.
		GameEngine.m_CameraMain.transform.eulerAngles = GameEngine.m_defaultCameraWorldViewAngles;
		GameEngine.m_CameraMain.transform.position = GameEngine.m_defaultCameraWorldViewPosition;
		GameEngine.m_CameraMain.orthographicSize = GameEngine.m_defaultCameraWorldViewSize;
	
		// Show level selection gui
		GameEngine.m_levelSelectionGUISystem.showGUI();
		GameEngine.m_worldLevelSystem.loadWorld();

		GameEngine.m_worldLevelSystem.updateWorldLevelGUIDisplay();
	}
	
	public static void state_level_selection_exec(Object buffer) 
	{
		// Skip Touch Input when AchievementsWindow is showing
		if(GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateShowAchievements)
			return;

		// This point is reached only when achievements aren't showing, so island bobbing pauses
		// while they are.
		int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		float waveAmplitude = 0.0f;

		// Simulate each island's waves (higher waves for islands with missions not completed)
		for(int i = 0; i < GameEngine.m_worldLevelSystem.m_islandObjects.Count; i++)
		{
			// m_bMissionsCompleted is indexed by island, so the current world needs at least as
			// many entries as there are island objects.
			if( !GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_bMissionsCompleted[i] ) {
				waveAmplitude = 3.0f;
			}
			else {
				waveAmplitude = 0.25f;
			}

			// The phase steps 2 degrees a frame and wraps, e.g. 358 goes to 360 and then 0, which
			// keeps the sin table index in 0..359 as long as it started there.
			GameEngine.m_worldLevelSystem.m_floatingDegrees[i] += 2;
			if(GameEngine.m_worldLevelSystem.m_floatingDegrees[i] >= 360)
				GameEngine.m_worldLevelSystem.m_floatingDegrees[i] -= 360;

			// Height is added to the stored rest position, not the current one, so offsets don't
			// pile up from frame to frame.
			Vector3 positionBuffer = GameEngine.m_worldLevelSystem.m_islandPositions[i];

			float height = GameEngine.m_sinTable[GameEngine.m_worldLevelSystem.m_floatingDegrees[i]] * waveAmplitude;  
			GameEngine.m_worldLevelSystem.m_islandObjects[i].transform.position = positionBuffer + Vector3.up * height;
		}


		// Select Level Logic
		Ray ray = GameEngine.m_CameraMain.ScreenPointToRay(TouchInput.m_cursor);
		RaycastHit hit = new RaycastHit();
		
		if (TouchInput.isTouchedAndReleased() || TouchInput.isHoldAndReleased())
		{
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.tag == "WorldLevelCollider")
				{
					// The tagged collider sits under the island object, so its parent is what
					// getSelectionIndexByObject matches; -1 means no island matched.
					GameObject island = hit.collider.transform.parent.gameObject;
					int islandIndex = GameEngine.m_worldLevelSystem.getSelectionIndexByObject(island);					

					if(islandIndex != -1 && GameEngine.m_worldLevelSystem.isUnlocked()) {
						// Set Game Engine World, Level (Map index)
						GameEngine.m_worldLevelSystem.setLevel(islandIndex);
						GameEngine.m_audioSystem.playWorldLevelSelection();

						// Change next State and keep state idle
						currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
						int currentLevel = GameEngine.m_worldLevelSystem.m_currentLevel;

						if(currentWorld == 1)
						{
							// A world 1 island opens the map editor when unlocked; otherwise a
							// purchase is started and neither state machine changes.
							if( GameEngine.m_worldLevelSystem.m_mapEditorLevelsUnlocked[currentLevel] ) {
								GameEngine.m_stateMachine.changeState(GameEngine.m_statePreMapEditor, null);
								GameEngine.m_worldLevelSystem.m_stateMachine.changeState(GameEngine.m_worldLevelSystem.m_stateIdle, null);	
							}
							else {
								GameEngine.m_worldLevelSystem.buyMapEditorIslandWithRealMoney(currentWorld, currentLevel);
							}
						} 
						else 
						{
							GameEngine.m_worldLevelSystem.m_stateMachine.changeState(GameEngine.m_worldLevelSystem.m_stateLoadLevel, null);
							GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelInstruction, null);
						}
					}
				}		
			}
		}	
	}
	
	public static void state_level_selection_exit(Object buffer) 
	{
		// Prepare for state_setup_environment state
		GameEngine.m_worldLevelSystem.unloadWorld();
		GameEngine.m_levelSelectionGUISystem.hideGUI();
	}
}
