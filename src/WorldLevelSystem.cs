/*
 * Builds and drives the world and level selection layer. Init creates the per-world LevelSystem
 * data through preloadWorlds, wires six states to WorldLevelStateMachine handlers and starts the
 * machine in idle. loadWorld turns the current world's levels into floating island objects, spaced
 * evenly along x and tinted by completion or unlock state, and unloadWorld destroys them;
 * reloadWorld chains the two with a GUI refresh whenever the world changes or something is bought.
 * Level work is forwarded to the LevelSystem at m_currentWorld, so m_currentWorld and
 * m_currentLevel are the cursor every method reads. loadResources must run before islands are
 * built, because loadWorld assigns the static materials it fills.
 */
using System;
using System.Collections.Generic; 
using UnityEngine;

using UnityEngine.UI;

public partial class WorldLevelSystem {

	/// <summary>
	/// Shared by all instances and filled only by loadResources; as static reference fields they
	/// stay null until it runs.
	/// </summary>
	public static Sprite m_sprite_level_completed;
	public static Sprite m_sprite_level_incomplete;

	/// <summary>
	/// Materials for the small level indicator on each island, chosen in createIslandAt by whether
	/// that level's mission is completed.
	/// </summary>
	public static Material m_material_island_indicator_incomplete;
	public static Material m_material_island_indicator_complete;

	/// <summary>
	/// Materials for the island building: the complete and incomplete pair is used in game worlds,
	/// and the map editor pair marks whether a map editor level is unlocked.
	/// </summary>
	public static Material m_material_island_incomplete;
	public static Material m_material_island_complete;
	public static Material m_material_island_map_editor_unlocked;
	public static Material m_material_island_map_editor_locked;


	/// <summary>
	/// Cursor into m_worldLevels and into that world's per-level lists; setWorld and setLevel
	/// assign it without a range check, so callers must keep both in range.
	/// </summary>
	public int m_currentWorld;
	public int m_currentLevel;
	/// <summary>
	/// m_islandObjects, m_floatingDegrees and m_islandPositions are parallel lists, appended
	/// together in createIslandAt and cleared together in unloadWorld, so index k in each refers to
	/// the same island.
	/// </summary>
	public List<GameObject> m_islandObjects;
	/// <summary>
	/// Holds the chests made by createChestAt; destroyAllChests empties it, and unloadWorld leaves
	/// it alone.
	/// </summary>
	public List<GameObject> m_platformObjects;
	public List<int> m_floatingDegrees;
	public List<Vector3> m_islandPositions;
	/// <summary>
	/// One LevelSystem per world, indexed by world number in the order preloadWorlds adds them.
	/// </summary>
	public List<LevelSystem> m_worldLevels;

	/// <summary>
	/// Parallel to m_worldLevels: whether each world is open, and the coin price of the ticket that
	/// opens it.
	/// </summary>
	public List<bool> m_unlockedWorlds;
	public List<int> m_worldTicketPrices;

	/// <summary>
	/// One flag per map editor level, indexed by level; Init opens the first two and locks the
	/// third, and buyMapEditorIslandWithRealMoney sets an entry to true.
	/// </summary>
	public List<bool> m_mapEditorLevelsUnlocked;

	/// <summary>
	/// States built in Init, each with entry, exec and exit callbacks from WorldLevelStateMachine;
	/// nextLevel switches this machine between the load level and idle states.
	/// </summary>
	public State m_stateIdle;
	public State m_stateRunSimulation;
	public State m_stateLoadLevel;
	public State m_stateUnloadLevel;
	public State m_stateReloadLevel;
	public State m_stateLevelSelection;
	public StateMachine m_stateMachine;

	/// <summary>
	/// Does no setup; Init must be called before any other method, since every list stays null
	/// until then.
	/// </summary>
	public WorldLevelSystem()
	{

	}

	/// <summary>
	/// Loads the shared sprites and materials by Resources path; a missing asset leaves its field
	/// null, which only shows up when islands are tinted.
	/// </summary>
	public void loadResources()
	{
		WorldLevelSystem.m_sprite_level_completed = Resources.Load<Sprite>("EmoticonSmile");
		WorldLevelSystem.m_sprite_level_incomplete = Resources.Load<Sprite>("EmoticonNoSmile");

		WorldLevelSystem.m_material_island_indicator_incomplete = Resources.Load<Material>("Materials/IslandIndicatorIncomplete");
		WorldLevelSystem.m_material_island_indicator_complete = Resources.Load<Material>("Materials/IslandIndicatorComplete");

		WorldLevelSystem.m_material_island_incomplete = Resources.Load<Material>("Materials/IslandMissionIncomplete");
		WorldLevelSystem.m_material_island_complete = Resources.Load<Material>("Materials/WorldLevelTerrainTexture");
		WorldLevelSystem.m_material_island_map_editor_unlocked = Resources.Load<Material>("Materials/WorldLevelTerrainMapEditorMaterial");
		WorldLevelSystem.m_material_island_map_editor_locked = Resources.Load<Material>("Materials/WorldLevelTerrainMapEditorMaterialLocked");
	}

	/// <summary>
	/// Resets the cursor, allocates every list, then fills the world data and starts the state
	/// machine. The lists must exist before preloadWorlds runs, because it appends to
	/// m_worldLevels, m_unlockedWorlds and m_worldTicketPrices.
	/// </summary>
	public void Init()
	{
		this.m_currentWorld = 0;
		this.m_currentLevel = 0;
		this.m_worldLevels = new List<LevelSystem>();
		this.m_islandObjects = new List<GameObject>();
		this.m_islandPositions = new List<Vector3>();
		this.m_floatingDegrees = new List<int>();
		this.m_platformObjects = new List<GameObject>();

		this.m_unlockedWorlds = new List<bool>();
		this.m_worldTicketPrices = new List<int>();

		this.m_mapEditorLevelsUnlocked = new List<bool>();

		// Makes three map editor level flags: i = 0 and i = 1 give true, and i = 2 gives false.
		for (int i = 0; i < 3; ++i)
		{
			if (i < 2)
			{
				this.m_mapEditorLevelsUnlocked.Add(true);
			}
			else
			{
				this.m_mapEditorLevelsUnlocked.Add(false);
			}
		}

		preloadWorlds();

		// Starts on the game world at its first level; no islands are created here, since
		// loadWorld does that.
		setWorld((int)GameEngine.WORLD_TYPES.WORLD_GAME_LEVEL);
		setLevel(0);

		// Each state gets its three callbacks; the state machine calls entry, exec and exit as it
		// moves between states.
		this.m_stateIdle = new State();
		this.m_stateIdle.m_lpfnEntry = new State._lpfnState(WorldLevelStateMachine.state_idle_entry);
		this.m_stateIdle.m_lpfnExec = new State._lpfnState(WorldLevelStateMachine.state_idle_exec);
		this.m_stateIdle.m_lpfnExit = new State._lpfnState(WorldLevelStateMachine.state_idle_exit);

		this.m_stateRunSimulation = new State();
		this.m_stateRunSimulation.m_lpfnEntry = new State._lpfnState(WorldLevelStateMachine.state_run_simulation_entry);
		this.m_stateRunSimulation.m_lpfnExec = new State._lpfnState(WorldLevelStateMachine.state_run_simulation_exec);
		this.m_stateRunSimulation.m_lpfnExit = new State._lpfnState(WorldLevelStateMachine.state_run_simulation_exit);

		this.m_stateLoadLevel = new State();
		this.m_stateLoadLevel.m_lpfnEntry = new State._lpfnState(WorldLevelStateMachine.state_load_level_entry);
		this.m_stateLoadLevel.m_lpfnExec = new State._lpfnState(WorldLevelStateMachine.state_load_level_exec);
		this.m_stateLoadLevel.m_lpfnExit = new State._lpfnState(WorldLevelStateMachine.state_load_level_exit);

		this.m_stateUnloadLevel = new State();
		this.m_stateUnloadLevel.m_lpfnEntry = new State._lpfnState(WorldLevelStateMachine.state_unload_level_entry);
		this.m_stateUnloadLevel.m_lpfnExec = new State._lpfnState(WorldLevelStateMachine.state_unload_level_exec);
		this.m_stateUnloadLevel.m_lpfnExit = new State._lpfnState(WorldLevelStateMachine.state_unload_level_exit);

		this.m_stateReloadLevel = new State();
		this.m_stateReloadLevel.m_lpfnEntry = new State._lpfnState(WorldLevelStateMachine.state_reload_level_entry);
		this.m_stateReloadLevel.m_lpfnExec = new State._lpfnState(WorldLevelStateMachine.state_reload_level_exec);
		this.m_stateReloadLevel.m_lpfnExit = new State._lpfnState(WorldLevelStateMachine.state_reload_level_exit);

		this.m_stateLevelSelection = new State();
		this.m_stateLevelSelection.m_lpfnEntry = new State._lpfnState(WorldLevelStateMachine.state_level_selection_entry);
		this.m_stateLevelSelection.m_lpfnExec = new State._lpfnState(WorldLevelStateMachine.state_level_selection_exec);
		this.m_stateLevelSelection.m_lpfnExit = new State._lpfnState(WorldLevelStateMachine.state_level_selection_exit);

		// The machine has no previous state and idle as current, and entry runs right away so the
		// idle entry handler fires once during Init.
		this.m_stateMachine = new StateMachine();
		this.m_stateMachine.m_prevState = null;
		this.m_stateMachine.m_currentState = this.m_stateIdle;
		this.m_stateMachine.entry(null);
	}

	/// <summary>
	/// Returns a uniform scale for platform types: MOVABLE_PLATFORM_1M gives 14 on every axis, the
	/// other listed platform types give 8, and any other type keeps Vector3.one. For example,
	/// PLATFORM_2M yields (8, 8, 8).
	/// </summary>
	public static Vector3 getPlatformObjectScale(int primaryType)
	{
		Vector3 scale = UnityEngine.Vector3.one;
		if (primaryType == (int)GameEngine.PRIMARY_TYPES.MOVABLE_PLATFORM_1M)
		{
			scale *= 14.0f;
		}
		else if (primaryType == (int)GameEngine.PRIMARY_TYPES.MOVABLE_PLATFORM_0M5)
		{
			scale *= 8.0f;
		}
		else if (primaryType == (int)GameEngine.PRIMARY_TYPES.PLATFORM_0M5)
		{
			scale *= 8.0f;
		}
		else if (primaryType == (int)GameEngine.PRIMARY_TYPES.PLATFORM_1M)
		{
			scale *= 8.0f;
		}
		else if (primaryType == (int)GameEngine.PRIMARY_TYPES.PLATFORM_2M)
		{
			scale *= 8.0f;
		}
		else if (primaryType == (int)GameEngine.PRIMARY_TYPES.PLATFORM_4M)
		{
			scale *= 8.0f;
		}
		else if (primaryType == (int)GameEngine.PRIMARY_TYPES.PLATFORM_3M)
		{
			scale *= 8.0f;
		}
		return scale;
	}

	/// <summary>
	/// Instantiates one island for the 1-based levelIndex at position, sets up its physics and
	/// label, tints it and records it in the parallel island lists. If the prefab for primaryType
	/// is null, nothing is created or recorded, and the lists then hold fewer entries than the loop
	/// in loadWorld ran.
	/// </summary>
	public void createIslandAt(int primaryType, Vector3 position, int levelIndex)
	{
		GameObject islandPrefab = GameEngine.getObjectPrefabByType(primaryType);
		int physicsType = 0;

		if (islandPrefab == null)
		{
			return;
		}

		if (islandPrefab != null)
		{
			GameObject island = GameObject.Instantiate(islandPrefab) as GameObject;
			island.transform.position = position;
			// The position is recorded before the physics setup, at the same index as the island
			// object added at the end.
			this.m_islandPositions.Add(position);

			physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(primaryType);

			Vector3 detachedSlotOffset = Vector3.zero;
			// The physics object is set up with the DARK color type and a zero detached slot
			// offset.
			island.GetComponent<PhysicsObject>().Init(primaryType, 
			                                          physicsType, 
			                                          0, 
			                                          detachedSlotOffset, 
			                                          (int)GameEngine.COLOR_TYPES.DARK, 
			                                          0);

			// Resets the visual model's local offset so it sits exactly at the island's origin,
			// then assigns grid index (0, 0).
			island.transform.FindChild("Visual").GetChild(0).transform.localPosition = Vector3.zero;
			island.GetComponent<PhysicsObject>().setGridIndex(0, 0);

			// The label shows the 1-based level number, so levelIndex 3 displays 3.
			Text levelIndicatorText = island.transform.FindChild("LevelIndicator").transform.FindChild("TextCanvas").GetComponentInChildren<Text>();
			levelIndicatorText.text = levelIndex.ToString();

			MeshRenderer levelIndicatorMeshRenderer = island.transform.FindChild("LevelIndicator").GetComponent<MeshRenderer>();
			MeshRenderer buildingMeshRenderer = island.transform.FindChild("Visual").GetComponentInChildren<MeshRenderer>();

			// In the map editor world every island is first painted as unlocked; loadWorld
			// repaints the locked ones after this call returns.
			if (this.m_currentWorld == (int)GameEngine.WORLD_TYPES.WORLD_MAP_EDITOR_LEVEL)
			{
				levelIndicatorMeshRenderer.material = WorldLevelSystem.m_material_island_indicator_complete;
				buildingMeshRenderer.material = WorldLevelSystem.m_material_island_map_editor_unlocked;
			}
			else
			{
				// levelIndex is 1-based while m_bMissionsCompleted is 0-based, hence the minus
				// one: island 1 reads entry 0.
				if (this.m_worldLevels[this.m_currentWorld].m_bMissionsCompleted[levelIndex - 1] == true)
				{
					levelIndicatorMeshRenderer.material = WorldLevelSystem.m_material_island_indicator_complete;
					buildingMeshRenderer.material = WorldLevelSystem.m_material_island_complete;
					
				}
				else
				{
					levelIndicatorMeshRenderer.material = WorldLevelSystem.m_material_island_indicator_incomplete;
					buildingMeshRenderer.material = WorldLevelSystem.m_material_island_incomplete;
				}
			}

			this.m_islandObjects.Add (island);
			// Random.Range with int bounds excludes the maximum, so the stored phase is 0 to 359.
			this.m_floatingDegrees.Add(UnityEngine.Random.Range(0, 360));
		}
	}

	/// <summary>
	/// Creates the island row for the current world. There is one candidate island per entry in the
	/// world's m_terrainTypes, and each preload method adds one entry per level, so the count
	/// equals the number of levels.
	/// </summary>
	public void loadWorld()
	{
		LevelSystem world = this.m_worldLevels[this.m_currentWorld];
		int islandCount = world.m_terrainTypes.Count;
		float size = 54.0f;
		// The 54-unit span is divided by count + 0.5, and the first island starts one step right
		// of x = -3. With 3 levels the step is 54 / 3.5 ≈ 15.43, giving base x ≈ 12.43, 27.86 and
		// 43.29 before the random offsets.
		float stepSize = size / ((float)islandCount + 0.5f);
		Vector3 startPos = new Vector3(-3.0f + stepSize, 0.0f, 5.0f);
		Vector3 increaseVec = new Vector3(stepSize, 0.0f, 0.0f);
		for (int i = 0; i < islandCount; i++)
		{
			Vector3 pos = startPos + increaseVec * (float)i;

			float offsetX = 0;
			// Each island gets a random y offset in [-2, -0.5] and a z offset in [-2, 12]; x gets
			// none, so the islands keep their left-to-right order.
			float offsetY = UnityEngine.Random.Range(-2.0f, -0.5f);
			float offsetZ = UnityEngine.Random.Range(-2.0f, 12.0f);

			pos += new Vector3(offsetX, offsetY, offsetZ);

			// The island prefab type follows the level index, the same mapping getWorldIslandType
			// uses for store items.
			int primaryType = (int)GameEngine.PRIMARY_TYPES.LEVEL_ISLAND_START + i;
			// In the game world islands are revealed step by step. While mission 0 is incomplete
			// only island 0 is built; while mission 1 is incomplete, islands 0 and 1 are built;
			// once both are done, every island is built. Other worlds build all islands.
			if (this.m_currentWorld == (int)GameEngine.WORLD_TYPES.WORLD_GAME_LEVEL)
			{
				if (this.m_worldLevels[this.m_currentWorld].m_bMissionsCompleted[0] == false)
				{
					if (i == 0)
					{
						createIslandAt(primaryType, pos, i + 1);
					}
				}
				else if (this.m_worldLevels[this.m_currentWorld].m_bMissionsCompleted[1] == false)
				{
					if (i <= 1)
					{
						createIslandAt(primaryType, pos, i + 1);
					}
				}
				else
				{
					createIslandAt(primaryType, pos, i + 1);
				}
			}
			else
			{
				createIslandAt(primaryType, pos, i + 1);
			}

			// Map editor islands get lock details. This indexes m_islandObjects and
			// m_mapEditorLevelsUnlocked by the loop index, so it relies on an island having been
			// added on every earlier pass and on the unlock list having an entry for each level.
			if (this.m_currentWorld == (int)GameEngine.WORLD_TYPES.WORLD_MAP_EDITOR_LEVEL)
			{
				Text text = this.m_islandObjects[i].transform.root.FindChild("LevelIndicator").FindChild("TextCanvas").FindChild("Text").GetComponent<Text>();
				Text money_text = this.m_islandObjects[i].transform.root.FindChild("LevelIndicator").FindChild("TextCanvas").FindChild("MoneyText").GetComponent<Text>();
				
				// A locked level shows the unlock text and the highlighted store price for its
				// island item type, in the current language's font.
				if (this.m_mapEditorLevelsUnlocked[i] == false)
				{
					text.text = GameEngine.m_languageSystem.getUnlockText();
					money_text.enabled = true;

					int itemType = getWorldIslandType(i);
					string productPrice = GameEngine.m_storeIAP.getProductPriceAndCurrencyByItemType(itemType);
					money_text.text = GameEngine.m_languageSystem.getHighlightedText(productPrice);
					
					GameEngine.m_languageSystem.setLanguageFont(text);
				}
				else
				{
					// An unlocked level shows its 1-based number in the English font and hides the
					// price.
					text.text = (i + 1).ToString();
					GameEngine.m_languageSystem.setLanguageFont(LanguageSystem.LANGUAGE_ENGLISH, text);
					money_text.enabled = false;
				}

				// Paints over the unlocked material set in createIslandAt, so locked levels end up
				// with the locked material.
				MeshRenderer buildingMeshRenderer = this.m_islandObjects[i].transform.root.FindChild("Visual").GetComponentInChildren<MeshRenderer>();
				if (this.m_mapEditorLevelsUnlocked[i] == false)
				{
					buildingMeshRenderer.material = WorldLevelSystem.m_material_island_map_editor_locked;
				}
				else
				{
					buildingMeshRenderer.material = WorldLevelSystem.m_material_island_map_editor_unlocked;
				}
			}
		}
	}

	/// <summary>
	/// Destroys every island and clears the three parallel island lists together. Chests in
	/// m_platformObjects and the level data in m_worldLevels are left as they are.
	/// </summary>
	public void unloadWorld()
	{
		for (int i = 0; i < this.m_islandObjects.Count; ++i)
		{
			UnityEngine.Object.Destroy (this.m_islandObjects[i].gameObject);
		}

		this.m_islandObjects.Clear();
		this.m_floatingDegrees.Clear();
		this.m_islandPositions.Clear();
	}

	/// <summary>
	/// Plain setter with no range check; any later indexing by m_currentLevel or m_currentWorld
	/// throws if the value is out of range.
	/// </summary>
	public void setLevel(int level)
	{
		this.m_currentLevel = level;
	}

	public void setWorld(int world)
	{
		this.m_currentWorld = world;
	}

	/// <summary>
	/// Replaces the designer grid with one sized by the current level's width and height, for
	/// example 13 by 13 for the first two levels of world 0. The old grids are destroyed before the
	/// new map is created.
	/// </summary>
	public void loadLevelDesignGrids()
	{
		GameEngine.m_designerSystem.destroyDesignGrids();	

		int mapWidth = this.m_worldLevels[this.m_currentWorld].m_mapWidths[this.m_currentLevel];
		int mapHeight = this.m_worldLevels[this.m_currentWorld].m_mapHeights[this.m_currentLevel];
		GameEngine.m_designerSystem.createMap(mapWidth, mapHeight);
	}

	/// <summary>
	/// These methods forward to the LevelSystem of the current world. Changing m_currentWorld
	/// between loadLevel and unloadLevel sends the unload to a different LevelSystem.
	/// </summary>
	public void loadLevel()
	{
		this.m_worldLevels[this.m_currentWorld].loadLevel(this.m_currentLevel);
	}

	public void unloadLevel()
	{
		this.m_worldLevels[this.m_currentWorld].unloadLevel();
	}

	public void removeCurrentObject(PhysicsObject phyObject)
	{
		this.m_worldLevels[this.m_currentWorld].removeObject(phyObject);
	}

	public void runSimulation()
	{
		this.m_worldLevels[this.m_currentWorld].runSimulation();
	}

	/// <summary>
	/// Reads the current world's unlock flag; worlds 0 to 2 start unlocked, and later worlds are
	/// opened by buyTicket.
	/// </summary>
	public bool isUnlocked()
	{
		return this.m_unlockedWorlds[this.m_currentWorld];
	}

	/// <summary>
	/// True when the current LevelSystem has no entries in m_currentObjects, including when it
	/// never had any.
	/// </summary>
	public bool isAllObjectsCollected()
	{
		return this.m_worldLevels[this.m_currentWorld].m_currentObjects.Count == 0;
	}

	/// <summary>
	/// Returns the island's index in m_islandObjects, or -1 when it is not there, as List.IndexOf
	/// does. When every island of the row was created, the result equals the 0-based level index.
	/// </summary>
	public int getSelectionIndexByObject(GameObject island)
	{
		return this.m_islandObjects.IndexOf(island);
	}

	/// <summary>
	/// Level index 2 maps to LEVEL_ISLAND_START + 2, the same type loadWorld uses for that island's
	/// prefab.
	/// </summary>
	public int getWorldIslandType(int levelIndex)
	{
		// map editor islands are sold in the store under their island type
		return (int)GameEngine.PRIMARY_TYPES.LEVEL_ISLAND_START + levelIndex;
	}

	/// <summary>
	/// The order matters. The old islands are destroyed first, setWorld must come before loadWorld
	/// because loadWorld reads m_currentWorld, and the GUI is refreshed last so its buttons reflect
	/// the new world.
	/// </summary>
	public void reloadWorld(int world)
	{
		unloadWorld();
		setWorld(world);
		loadWorld();
		updateWorldLevelGUIDisplay();
	}

	/// <summary>
	/// Moves down one world but never below WORLD_MAP_EDITOR_LEVEL; the same bound decides whether
	/// the GUI shows the previous-world button.
	/// </summary>
	public void prevWorld()
	{
		if (this.m_currentWorld > (int)GameEngine.WORLD_TYPES.WORLD_MAP_EDITOR_LEVEL)
		{
			reloadWorld(this.m_currentWorld - 1);
		}
	}

	/// <summary>
	/// Moves up one world while one exists in m_worldLevels; at the last world nothing happens.
	/// </summary>
	public void nextWorld()
	{
		if (this.m_currentWorld < this.m_worldLevels.Count - 1)
		{
			reloadWorld(this.m_currentWorld + 1);
		}
	}

	/// <summary>
	/// Syncs the level selection GUI with m_currentWorld: the title, arrows that match the
	/// prevWorld and nextWorld bounds, the ticket button and the map editor shortcut.
	/// </summary>
	public void updateWorldLevelGUIDisplay()
	{
		LevelSelectionGUISystem gui = GameEngine.m_levelSelectionGUISystem;

		gui.showWorldTitle();
		gui.setWorldTitleText(GameEngine.m_languageSystem.getWorldNameText(this.m_currentWorld));

		if (this.m_currentWorld > (int)GameEngine.WORLD_TYPES.WORLD_MAP_EDITOR_LEVEL)
		{
			gui.showPrevWorldButton();
		}
		else
		{
			gui.hidePrevWorldButton();
		}

		if (this.m_currentWorld < this.m_worldLevels.Count - 1)
		{
			gui.showNextWorldButton();
		}
		else
		{
			gui.hideNextWorldButton();
		}

		// a locked world is opened with a ticket bought with coins
		if (isUnlocked())
		{
			gui.hideBuyTicketButton();
		}
		else
		{
			gui.showBuyTicketButton();
			// The N0 format gives a whole number with the current culture's group separators, so
			// 1000 shows as 1,000 under an English culture.
			gui.setTicketPriceText(this.m_worldTicketPrices[this.m_currentWorld].ToString("N0"));
		}

		// The map editor shortcut is hidden while the player is already in the map editor world.
		if (this.m_currentWorld == (int)GameEngine.WORLD_TYPES.WORLD_MAP_EDITOR_LEVEL)
		{
			gui.hideMapEditorShortcutButton();
		}
		else
		{
			gui.showMapEditorShortcutButton();
			gui.setMapEditorShortcutText(GameEngine.m_languageSystem.getMapEditorShortcutText());
		}
	}

	/// <summary>
	/// Opens the current world for coins. An already unlocked world returns at once, and a player
	/// with fewer coins than the price gets no change. On success the coins are taken, the flag is
	/// set and saved, and the world is reloaded so the islands and the ticket button update.
	/// </summary>
	public void buyTicket(PlayerSystem player)
	{
		if (isUnlocked())
		{
			return;
		}

		int price = this.m_worldTicketPrices[this.m_currentWorld];
		if (player.m_money >= price)
		{
			player.consumeMoney(price);
			this.m_unlockedWorlds[this.m_currentWorld] = true;
			GameEngine.saveLocalData_LevelDataOnly();

			reloadWorld(this.m_currentWorld);
		}
	}

	/// <summary>
	/// Starts a store purchase for the map editor level's island item, then asks the store right
	/// away whether the item counts as purchased. Only then is the level's flag set and saved and
	/// the world reloaded. world is used only for the reload; level indexes
	/// m_mapEditorLevelsUnlocked.
	/// </summary>
	public void buyMapEditorIslandWithRealMoney(int world, int level)
	{
		int itemType = getWorldIslandType(level);
		GameEngine.m_storeIAP.buyUnlockedProduct(itemType);

		if (GameEngine.m_storeIAP.checkItemPurchased(itemType))
		{
			this.m_mapEditorLevelsUnlocked[level] = true;
			GameEngine.saveLocalData_LevelDataOnly();

			reloadWorld(world);
		}
	}

	/// <summary>
	/// Joins the world name, a dash and the 1-based level, so level 2 gives the world name followed
	/// by " - 3".
	/// </summary>
	public string getMissionName()
	{
		string worldName = GameEngine.m_languageSystem.getWorldNameText(this.m_currentWorld);
		return worldName + " - " + (this.m_currentLevel + 1).ToString();
	}

	/// <summary>
	/// Counts the current level's bio entries by physics type, bio as people and collectible as
	/// objects, ignoring every other type. It then builds one localized sentence for each non-zero
	/// count. With 2 people and 1 object in the default language the result is two lines, bring 2
	/// people and then collect 1 objects, with each count passed through getHighlightedText. With
	/// neither, the empty string is returned.
	/// </summary>
	public string getMissionDescription()
	{
		LevelSystem world = this.m_worldLevels[this.m_currentWorld];
		int language = GameEngine.m_languageSystem.m_currentLanguage;

		int peopleCount = 0;
		int objectCount = 0;
		for (int i = 0; i < world.m_bioPrimaryTypes[this.m_currentLevel].Count; i++)
		{
			int physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(world.m_bioPrimaryTypes[this.m_currentLevel][i]);
			if (physicsType == DesignerSystem.PHYSICS_TYPE_BIO)
			{
				peopleCount++;
			}
			else if (physicsType == DesignerSystem.PHYSICS_TYPE_COLLECTIBLE_OBJECT)
			{
				objectCount++;
			}
		}

		string description = string.Empty;
		if (peopleCount > 0)
		{
			string count = GameEngine.m_languageSystem.getHighlightedText(peopleCount.ToString());
			if (language == LanguageSystem.LANGUAGE_CHINESE_SIMPLIFIED)
			{
				description += "把" + count + "个人救到救援点！";
			}
			else if (language == LanguageSystem.LANGUAGE_CHINESE_TRADITIONAL)
			{
				description += "把" + count + "個人救到救援點！";
			}
			else if (language == LanguageSystem.LANGUAGE_JAPANESE)
			{
				description += count + "人を救助ポイントまで運んでください！";
			}
			else if (language == LanguageSystem.LANGUAGE_MALAY)
			{
				description += "Selamatkan " + count + " orang ke titik penyelamat!";
			}
			else
			{
				description += "Bring " + count + " people to the rescue point!";
			}
		}

		if (objectCount > 0)
		{
			// A newline is added only when a people sentence comes first, so a single sentence has
			// no leading break.
			if (peopleCount > 0)
			{
				description += "\n";
			}

			string count = GameEngine.m_languageSystem.getHighlightedText(objectCount.ToString());
			if (language == LanguageSystem.LANGUAGE_CHINESE_SIMPLIFIED)
			{
				description += "收集" + count + "个物件！";
			}
			else if (language == LanguageSystem.LANGUAGE_CHINESE_TRADITIONAL)
			{
				description += "收集" + count + "個物件！";
			}
			else if (language == LanguageSystem.LANGUAGE_JAPANESE)
			{
				description += count + "個の物を集めてください！";
			}
			else if (language == LanguageSystem.LANGUAGE_MALAY)
			{
				description += "Kumpul " + count + " objek!";
			}
			else
			{
				description += "Collect " + count + " objects!";
			}
		}

		return description;
	}

	/// <summary>
	/// Marks the current level done and recomputes the world's all-levels flag from the full list,
	/// so the flag stays consistent with m_bMissionsCompleted.
	/// </summary>
	public void updateLevelCompleted()
	{
		LevelSystem world = this.m_worldLevels[this.m_currentWorld];
		world.m_bMissionsCompleted[this.m_currentLevel] = true;
		world.m_bAllWorldLevelsCompleted = world.checkAllLevelsCompleted();
	}

	/// <summary>
	/// Advances within the current world or returns to the islands. The level count comes from
	/// m_bMissionsCompleted: with 3 levels, level 1 moves on to level 2 and loads it, while level 2
	/// goes back. Both this machine and the GameEngine machine are switched, so level loading and
	/// the engine's screen change together.
	/// </summary>
	public void nextLevel()
	{
		int levelCount = this.m_worldLevels[this.m_currentWorld].m_bMissionsCompleted.Count;
		if (this.m_currentLevel + 1 < levelCount)
		{
			setLevel(this.m_currentLevel + 1);
			this.m_stateMachine.changeState(this.m_stateLoadLevel, null);
			GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelInstruction, null);
		}
		else
		{
			// last level of the world: back to the islands
			this.m_stateMachine.changeState(this.m_stateIdle, null);
			GameEngine.m_stateMachine.changeState(GameEngine.m_statePreLevelSelection, null);
		}
	}

	/// <summary>
	/// Sets a per-world flag; this method does not save it.
	/// </summary>
	public void claimReward()
	{
		this.m_worldLevels[this.m_currentWorld].m_bRewardClaimed = true;
	}

	/// <summary>
	/// Spawns 1 to 3 chests around the given level's people and rescue positions. Random.Range(1,
	/// 4) excludes 4, and each chest is worth 20 to 50 because the int maximum of 51 is excluded.
	/// </summary>
	public void generateChests(int world, int level)
	{
		LevelSystem levelSystem = this.m_worldLevels[world];

		// chests are hidden near the people and rescue points of the level
		List<Vector3> anchors = new List<Vector3>();
		anchors.AddRange(levelSystem.m_bioPositions[level]);
		// World 0's preload adds no rescue lists, so the count is checked first. Bio positions are
		// indexed without a check and must exist for level.
		if (levelSystem.m_rescuePositions.Count > level)
		{
			anchors.AddRange(levelSystem.m_rescuePositions[level]);
		}

		// No anchors means no chests; the first and third levels of world 1 have neither people
		// nor rescue points.
		if (anchors.Count == 0)
		{
			return;
		}

		int chestCount = UnityEngine.Random.Range(1, 4);
		for (int i = 0; i < chestCount; i++)
		{
			Vector3 anchor = anchors[UnityEngine.Random.Range(0, anchors.Count)];
			// Each chest sits within 4 units left or right of its anchor, 3 units above it, at the
			// fixed depth used for bio objects. Anchors are picked with repetition, so several
			// chests can share one.
			Vector3 position = new Vector3(anchor.x + UnityEngine.Random.Range(-4.0f, 4.0f), anchor.y + 3.0f, GameEngine.m_bioPositionZ);
			int value = UnityEngine.Random.Range(20, 51);
			createChestAt(position, value);
		}
	}

	/// <summary>
	/// Instantiates a chest, sets it up as a chest physics object carrying value, adds its collider
	/// and tracks it in m_platformObjects. A null prefab returns before anything is created.
	/// </summary>
	public void createChestAt(Vector3 position, int value)
	{
		GameObject chestPrefab = GameEngine.getObjectPrefabByType(DesignerSystem.OBJECT_CHEST);

		if (chestPrefab == null)
		{
			return;
		}

		GameObject chest = GameObject.Instantiate(chestPrefab) as GameObject;
		chest.transform.position = position;

		PhysicsChest physicsChest = chest.GetComponent<PhysicsChest>();
		physicsChest.Init(DesignerSystem.OBJECT_CHEST, DesignerSystem.PHYSICS_TYPE_CHEST, 0, Vector3.zero, 15, 0);
		physicsChest.setGridIndex(0, 0);
		physicsChest.setValue(value);
		GameEngine.addColliderToObject(chest, DesignerSystem.OBJECT_CHEST);

		this.m_platformObjects.Add(chest);
	}

	/// <summary>
	/// Removes the chest from tracking, then destroys it; Destroy still runs if the chest was not
	/// in the list.
	/// </summary>
	public void destroyChest(GameObject chest)
	{
		this.m_platformObjects.Remove(chest);
		UnityEngine.Object.Destroy(chest);
	}

	/// <summary>
	/// Destroys every tracked chest and empties the list, so later destroyChest calls on those
	/// objects find nothing to remove.
	/// </summary>
	public void destroyAllChests()
	{
		for (int i = 0; i < this.m_platformObjects.Count; i++)
		{
			UnityEngine.Object.Destroy(this.m_platformObjects[i]);
		}
		this.m_platformObjects.Clear();
	}

	/// <summary>
	/// Builds 11 worlds in order, so the add order fixes each world's index. Each LevelSystem is
	/// initialized before its preload method appends level data. m_unlockedWorlds and
	/// m_worldTicketPrices get one entry per world and must stay as long as m_worldLevels. Worlds 0
	/// to 2 are free and open, 3 to 5 cost 100, 6 to 8 cost 200, world 9 costs 500 and world 10
	/// costs 1000.
	/// </summary>
	public void preloadWorlds()
	{
		LevelSystem world0 = new LevelSystem();
		world0.Init();
		_preloadWorldLevel0(world0);
		this.m_worldLevels.Add(world0);
		this.m_unlockedWorlds.Add(true);
		this.m_worldTicketPrices.Add(0);

		LevelSystem world1 = new LevelSystem();
		world1.Init();
		_preloadWorldLevel1(world1);
		this.m_worldLevels.Add(world1);
		this.m_unlockedWorlds.Add(true);
		this.m_worldTicketPrices.Add(0);

		LevelSystem world2 = new LevelSystem();
		world2.Init();
		_preloadWorldLevel2(world2);
		this.m_worldLevels.Add(world2);
		this.m_unlockedWorlds.Add(true);
		this.m_worldTicketPrices.Add(0);

		LevelSystem world3 = new LevelSystem();
		world3.Init();
		_preloadWorldLevel3(world3);
		this.m_worldLevels.Add(world3);
		this.m_unlockedWorlds.Add(false);
		this.m_worldTicketPrices.Add(100);

		LevelSystem world4 = new LevelSystem();
		world4.Init();
		_preloadWorldLevel4(world4);
		this.m_worldLevels.Add(world4);
		this.m_unlockedWorlds.Add(false);
		this.m_worldTicketPrices.Add(100);

		LevelSystem world5 = new LevelSystem();
		world5.Init();
		_preloadWorldLevel5(world5);
		this.m_worldLevels.Add(world5);
		this.m_unlockedWorlds.Add(false);
		this.m_worldTicketPrices.Add(100);

		LevelSystem world6 = new LevelSystem();
		world6.Init();
		_preloadWorldLevel6(world6);
		this.m_worldLevels.Add(world6);
		this.m_unlockedWorlds.Add(false);
		this.m_worldTicketPrices.Add(200);

		LevelSystem world7 = new LevelSystem();
		world7.Init();
		_preloadWorldLevel7(world7);
		this.m_worldLevels.Add(world7);
		this.m_unlockedWorlds.Add(false);
		this.m_worldTicketPrices.Add(200);

		LevelSystem world8 = new LevelSystem();
		world8.Init();
		_preloadWorldLevel8(world8);
		this.m_worldLevels.Add(world8);
		this.m_unlockedWorlds.Add(false);
		this.m_worldTicketPrices.Add(200);

		LevelSystem world9 = new LevelSystem();
		world9.Init();
		_preloadWorldLevel9(world9);
		this.m_worldLevels.Add(world9);
		this.m_unlockedWorlds.Add(false);
		this.m_worldTicketPrices.Add(500);

		LevelSystem world10 = new LevelSystem();
		world10.Init();
		_preloadWorldLevel10(world10);
		this.m_worldLevels.Add(world10);
		this.m_unlockedWorlds.Add(false);
		this.m_worldTicketPrices.Add(1000);
	}

	/// <summary>
	/// Appends three levels to world 0. Each level adds one entry to every per-level list (width,
	/// height, terrain, bio, weather and completion), and these lists must grow together because
	/// all are read by the same level index. This world adds no platform or rescue lists.
	/// </summary>
	public void _preloadWorldLevel0(LevelSystem levelSystem)
	{
		int mapWidth = 13;
		int mapHeight = 13;
		levelSystem.m_mapWidths.Add(mapWidth);
		levelSystem.m_mapHeights.Add(mapHeight);
		List<int> terrainTypes = new List<int>();
		List<Vector3> terrainPositions = new List<Vector3>();
		List<Quaternion> terrainRotations = new List<Quaternion>();

		// Terrain pieces are stored as parallel type, position and rotation lists; (0, 0, 0, 1) is
		// the identity rotation.
		terrainTypes.Add((int)GameEngine.PRIMARY_TYPES.LEVEL_ISLAND_4);
		terrainPositions.Add(new Vector3(5.664596f, -11.14379f, GameEngine.m_terrainPositionZ));
		terrainRotations.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));

		terrainTypes.Add((int)GameEngine.PRIMARY_TYPES.LEVEL_ISLAND_5);
		terrainPositions.Add(new Vector3(-18.51766f, -11.28246f, GameEngine.m_terrainPositionZ));
		terrainRotations.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));

		terrainTypes.Add((int)GameEngine.PRIMARY_TYPES.FLAT_ISLAND_2);
		terrainPositions.Add(new Vector3(-4.200888f, -1.158232f, GameEngine.m_terrainPositionZ));
		terrainRotations.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));

		terrainTypes.Add((int)GameEngine.PRIMARY_TYPES.LEVEL_ISLAND_6);
		terrainPositions.Add(new Vector3(30f, -11.08168f, GameEngine.m_terrainPositionZ));
		terrainRotations.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));

		terrainTypes.Add((int)GameEngine.PRIMARY_TYPES.FLAT_ISLAND_2);
		terrainPositions.Add(new Vector3(20.38068f, -0.9885093f, GameEngine.m_terrainPositionZ));
		terrainRotations.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));

		levelSystem.m_terrainTypes.Add(terrainTypes);
		levelSystem.m_terrainPositions.Add(terrainPositions);
		levelSystem.m_terrainRotations.Add(terrainRotations);

		List<int> bioTypes = new List<int>();
		List<Vector3> bioPositions = new List<Vector3>();
		List<Quaternion> bioRotations = new List<Quaternion>();

		bioTypes.Add((int)GameEngine.PRIMARY_TYPES.ROCKET);
		bioPositions.Add(new Vector3(31.68862f, 1.143183f, GameEngine.m_bioPositionZ));
		bioRotations.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));

		levelSystem.m_bioPrimaryTypes.Add(bioTypes);
		levelSystem.m_bioPositions.Add(bioPositions);
		levelSystem.m_bioRotations.Add(bioRotations);

		// Each level starts incomplete; createIslandAt and loadWorld read these flags to tint and
		// reveal islands.
		levelSystem.m_weathers.Add ((int)GameEngine.WEATHERS.SUNNY);

		levelSystem.m_bMissionsCompleted.Add (false);

		// The second level repeats the first layout; only the x position of LEVEL_ISLAND_6
		// differs.
		int mapWidth2 = 13;
		int mapHeight2 = 13;
		levelSystem.m_mapWidths.Add(mapWidth2);
		levelSystem.m_mapHeights.Add(mapHeight2);
		List<int> terrainTypes2 = new List<int>();
		List<Vector3> terrainPositions2 = new List<Vector3>();
		List<Quaternion> terrainRotations2 = new List<Quaternion>();
		
		terrainTypes2.Add((int)GameEngine.PRIMARY_TYPES.LEVEL_ISLAND_4);
		terrainPositions2.Add(new Vector3(5.664596f, -11.14379f, GameEngine.m_terrainPositionZ));
		terrainRotations2.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));
		
		terrainTypes2.Add((int)GameEngine.PRIMARY_TYPES.LEVEL_ISLAND_5);
		terrainPositions2.Add(new Vector3(-18.51766f, -11.28246f, GameEngine.m_terrainPositionZ));
		terrainRotations2.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));
		
		terrainTypes2.Add((int)GameEngine.PRIMARY_TYPES.FLAT_ISLAND_2);
		terrainPositions2.Add(new Vector3(-4.200888f, -1.158232f, GameEngine.m_terrainPositionZ));
		terrainRotations2.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));
		
		terrainTypes2.Add((int)GameEngine.PRIMARY_TYPES.LEVEL_ISLAND_6);
		terrainPositions2.Add(new Vector3(30.69124f, -11.08168f, GameEngine.m_terrainPositionZ));
		terrainRotations2.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));
		
		terrainTypes2.Add((int)GameEngine.PRIMARY_TYPES.FLAT_ISLAND_2);
		terrainPositions2.Add(new Vector3(20.38068f, -0.9885093f, GameEngine.m_terrainPositionZ));
		terrainRotations2.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));
		
		levelSystem.m_terrainTypes.Add(terrainTypes2);
		levelSystem.m_terrainPositions.Add(terrainPositions2);
		levelSystem.m_terrainRotations.Add(terrainRotations2);
		
		List<int> bioTypes2 = new List<int>();
		List<Vector3> bioPositions2 = new List<Vector3>();
		List<Quaternion> bioRotations2 = new List<Quaternion>();
		
		bioTypes2.Add((int)GameEngine.PRIMARY_TYPES.ROCKET);
		bioPositions2.Add(new Vector3(31.68862f, 1.143183f, GameEngine.m_bioPositionZ));
		bioRotations2.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));
		
		levelSystem.m_bioPrimaryTypes.Add(bioTypes2);
		levelSystem.m_bioPositions.Add(bioPositions2);
		levelSystem.m_bioRotations.Add(bioRotations2);
		
		levelSystem.m_weathers.Add ((int)GameEngine.WEATHERS.SUNNY);

		levelSystem.m_bMissionsCompleted.Add (false);

		// level 3

		int mapWidth3 = 7;
		int mapHeight3 = 7;
		levelSystem.m_mapWidths.Add(mapWidth3);
		levelSystem.m_mapHeights.Add(mapHeight3);
		List<int> terrainTypes3 = new List<int>();
		List<Vector3> terrainPositions3 = new List<Vector3>();
		List<Quaternion> terrainRotations3 = new List<Quaternion>();
		
		terrainTypes3.Add((int)GameEngine.PRIMARY_TYPES.ISLAND_LEFT);
		terrainPositions3.Add(new Vector3(31.96222f, -13.02314f, GameEngine.m_terrainPositionZ));
		terrainRotations3.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));
		
		terrainTypes3.Add((int)GameEngine.PRIMARY_TYPES.FLAT_ISLAND_5);
		terrainPositions3.Add(new Vector3(21.53951f, -15.19605f, GameEngine.m_terrainPositionZ));
		terrainRotations3.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));
		
		terrainTypes3.Add((int)GameEngine.PRIMARY_TYPES.ISLAND_SMALL_DOWN);
		terrainPositions3.Add(new Vector3(19.97235f, -19.37631f, GameEngine.m_terrainPositionZ));
		// These non-identity quaternions rotate only about the z axis, tilting the pieces within
		// the level plane.
		terrainRotations3.Add(new Quaternion(0.0f, 0.0f, -0.7954505f, 0.6060185f));
		
		terrainTypes3.Add((int)GameEngine.PRIMARY_TYPES.FLAT_ISLAND_5);
		terrainPositions3.Add(new Vector3(15.60435f, -25.48337f, GameEngine.m_terrainPositionZ));
		terrainRotations3.Add(new Quaternion(0.0f, 0.0f, -0.9039565f, 0.4276245f));
		
		terrainTypes3.Add((int)GameEngine.PRIMARY_TYPES.ISLAND_SMALL_RIGTH);
		terrainPositions3.Add(new Vector3(11.99111f, -28.09399f, GameEngine.m_terrainPositionZ));
		terrainRotations3.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));
		
		levelSystem.m_terrainTypes.Add(terrainTypes3);
		levelSystem.m_terrainPositions.Add(terrainPositions3);
		levelSystem.m_terrainRotations.Add(terrainRotations3);
		
		List<int> bioTypes3 = new List<int>();
		List<Vector3> bioPositions3 = new List<Vector3>();
		List<Quaternion> bioRotations3 = new List<Quaternion>();
		
		bioTypes3.Add((int)GameEngine.PRIMARY_TYPES.ROCKET);
		bioPositions3.Add(new Vector3(-26.68188f, 4.874191f, GameEngine.m_bioPositionZ));
		bioRotations3.Add(new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));
		
		levelSystem.m_bioPrimaryTypes.Add(bioTypes3);
		levelSystem.m_bioPositions.Add(bioPositions3);
		levelSystem.m_bioRotations.Add(bioRotations3);
		
		levelSystem.m_weathers.Add ((int)GameEngine.WEATHERS.SCATTERED_CLOUDS);

		levelSystem.m_bMissionsCompleted.Add (false);
	}

	/// <summary>
	/// Appends three map editor levels, each 5 by 5, with empty terrain and bio lists. Unlike world
	/// 0 it also adds platform and rescue lists for each level, and only the second level has a
	/// rescue point.
	/// </summary>
	public void _preloadWorldLevel1(LevelSystem levelSystem)
	{
		// map editor level 1
		
		int mapWidth = 5;
		int mapHeight = 5;
		levelSystem.m_mapWidths.Add(mapWidth);
		levelSystem.m_mapHeights.Add(mapHeight);
		List<int> terrainTypes = new List<int>();
		List<Vector3> terrainPositions = new List<Vector3>();
		List<Quaternion> terrainRotations = new List<Quaternion>();
		
		
		levelSystem.m_terrainTypes.Add(terrainTypes);
		levelSystem.m_terrainPositions.Add(terrainPositions);
		levelSystem.m_terrainRotations.Add(terrainRotations);
		
		List<int> bioTypes = new List<int>();
		List<Vector3> bioPositions = new List<Vector3>();
		List<Quaternion> bioRotations = new List<Quaternion>();
		
		levelSystem.m_bioPrimaryTypes.Add(bioTypes);
		levelSystem.m_bioPositions.Add(bioPositions);
		levelSystem.m_bioRotations.Add(bioRotations);

		List<int> platformTypes = new List<int>();
		List<Vector3> platformPositions = new List<Vector3>();
		List<Quaternion> platformRotations = new List<Quaternion>();

		levelSystem.m_platformTypes.Add(platformTypes);
		levelSystem.m_platformPositions.Add (platformPositions);
		levelSystem.m_platformRotations.Add (platformRotations);
		
		List<Vector3> rescuePositions = new List<Vector3>();
		List<Quaternion> rescueRotations = new List<Quaternion>();

		levelSystem.m_rescuePositions.Add(rescuePositions);
		levelSystem.m_rescueRotations.Add(rescueRotations);
		
		levelSystem.m_weathers.Add ((int)GameEngine.WEATHERS.SUNNY);

		levelSystem.m_bMissionsCompleted.Add (false);

		// map editor level 2
		
		int mapWidth2 = 5;
		int mapHeight2 = 5;
		levelSystem.m_mapWidths.Add(mapWidth2);
		levelSystem.m_mapHeights.Add(mapHeight2);
		List<int> terrainTypes2 = new List<int>();
		List<Vector3> terrainPositions2 = new List<Vector3>();
		List<Quaternion> terrainRotations2 = new List<Quaternion>();
		
		
		levelSystem.m_terrainTypes.Add(terrainTypes2);
		levelSystem.m_terrainPositions.Add(terrainPositions2);
		levelSystem.m_terrainRotations.Add(terrainRotations2);
		
		List<int> bioTypes2 = new List<int>();
		List<Vector3> bioPositions2 = new List<Vector3>();
		List<Quaternion> bioRotations2 = new List<Quaternion>();
		
		levelSystem.m_bioPrimaryTypes.Add(bioTypes2);
		levelSystem.m_bioPositions.Add(bioPositions2);
		levelSystem.m_bioRotations.Add(bioRotations2);

		List<int> platformTypes2 = new List<int>();
		List<Vector3> platformPositions2 = new List<Vector3>();
		List<Quaternion> platformRotations2 = new List<Quaternion>();
		
		levelSystem.m_platformTypes.Add(platformTypes2);
		levelSystem.m_platformPositions.Add (platformPositions2);
		levelSystem.m_platformRotations.Add (platformRotations2);
		
		List<Vector3> rescuePositions2 = new List<Vector3>();
		List<Quaternion> rescueRotations2 = new List<Quaternion>();
		
		// The single rescue point sits at the rescue depth.
		rescuePositions2.Add (new Vector3(-4.849113f, 1.033431f, GameEngine.m_rescuePositionZ));
		rescueRotations2.Add (new Quaternion(0.0f, 0.0f, 0.0f, 1.0f));

		levelSystem.m_rescuePositions.Add(rescuePositions2);
		levelSystem.m_rescueRotations.Add(rescueRotations2);
		
		levelSystem.m_weathers.Add ((int)GameEngine.WEATHERS.SUNNY);
		
		levelSystem.m_bMissionsCompleted.Add (false);

		// map editor level 3
		
		int mapWidth3 = 5;
		int mapHeight3 = 5;
		levelSystem.m_mapWidths.Add(mapWidth3);
		levelSystem.m_mapHeights.Add(mapHeight3);
		List<int> terrainTypes3 = new List<int>();
		List<Vector3> terrainPositions3 = new List<Vector3>();
		List<Quaternion> terrainRotations3 = new List<Quaternion>();
		
		
		levelSystem.m_terrainTypes.Add(terrainTypes3);
		levelSystem.m_terrainPositions.Add(terrainPositions3);
		levelSystem.m_terrainRotations.Add(terrainRotations3);
		
		List<int> bioTypes3 = new List<int>();
		List<Vector3> bioPositions3 = new List<Vector3>();
		List<Quaternion> bioRotations3 = new List<Quaternion>();
		
		levelSystem.m_bioPrimaryTypes.Add(bioTypes3);
		levelSystem.m_bioPositions.Add(bioPositions3);
		levelSystem.m_bioRotations.Add(bioRotations3);

		List<int> platformTypes3 = new List<int>();
		List<Vector3> platformPositions3 = new List<Vector3>();
		List<Quaternion> platformRotations3 = new List<Quaternion>();
		
		levelSystem.m_platformTypes.Add(platformTypes3);
		levelSystem.m_platformPositions.Add (platformPositions3);
		levelSystem.m_platformRotations.Add (platformRotations3);
		
		List<Vector3> rescuePositions3 = new List<Vector3>();
		List<Quaternion> rescueRotations3 = new List<Quaternion>();

		levelSystem.m_rescuePositions.Add(rescuePositions3);
		levelSystem.m_rescueRotations.Add(rescueRotations3);
		
		levelSystem.m_weathers.Add ((int)GameEngine.WEATHERS.SUNNY);
		
		levelSystem.m_bMissionsCompleted.Add (false);
	}
}
