/// <summary>
/// Keeps layout data for every level in parallel nested lists indexed [level][object], spawns one
/// level's objects from them, and tracks the spawned PhysicsObjects in four lists chosen by physics
/// type. Init must run first because it creates every list and starts an idle state machine; it
/// leaves all level data empty, and nothing in this class adds any. A level is used by calling
/// loadLevel, then runSimulation to turn on gravity and build railway joints, then unloadLevel to
/// destroy what was spawned. Railway pieces go through the static RailwaySystem, which each of
/// those three methods drives at a fixed point.
/// </summary>
public class LevelSystem
{
	// Points to current level
	public int m_currentLevel;

	// Stores the drawn objects
	public System.Collections.Generic.List<PhysicsObject> m_currentObjects;
	/// <summary>
	/// Rescue point objects spawned by loadLevel; unloadLevel destroys and clears them along with
	/// the other three lists.
	/// </summary>
	public System.Collections.Generic.List<PhysicsObject> m_currentRescuePointObjects;
	public System.Collections.Generic.List<PhysicsObject> m_currentTerrainObjects;
	/// <summary>
	/// Platform objects, including the railway pieces that runSimulation joints in place.
	/// </summary>
	public System.Collections.Generic.List<PhysicsObject> m_currentPlatformObjects;

	/// <summary>
	/// The outer index is the level and the inner index the object; m_bioPositions and
	/// m_bioRotations must hold an entry at every [level][i] this list has, because loadLevel reads
	/// all three with the same indices without checking their counts.
	/// </summary>
	public System.Collections.Generic.List<System.Collections.Generic.List<int>> m_bioPrimaryTypes;
	public System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Vector3>> m_bioPositions;
	public System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Quaternion>> m_bioRotations;

	/// <summary>
	/// Rescue points carry no type list: every entry is spawned as
	/// DesignerSystem.OBJECT_RESCUE_POINT, and m_rescueRotations must match these counts.
	/// </summary>
	public System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Vector3>> m_rescuePositions;
	public System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Quaternion>> m_rescueRotations;

	/// <summary>
	/// Same [level][i] layout as the bio lists, read the same way by loadLevel.
	/// </summary>
	public System.Collections.Generic.List<System.Collections.Generic.List<int>> m_terrainTypes;
	public System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Vector3>> m_terrainPositions;
	public System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Quaternion>> m_terrainRotations;

	public System.Collections.Generic.List<System.Collections.Generic.List<int>> m_platformTypes;
	public System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Vector3>> m_platformPositions;
	public System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Quaternion>> m_platformRotations;

	// Store weather, map sizes, and missions per level
	public System.Collections.Generic.List<int> m_weathers;
	/// <summary>
	/// Per-level lists indexed by level number; of this group only m_weathers is read in this
	/// class.
	/// </summary>
	public System.Collections.Generic.List<int> m_mapWidths;
	public System.Collections.Generic.List<int> m_mapHeights;
	public System.Collections.Generic.List<UnityEngine.Vector2> m_boundaries;
	public System.Collections.Generic.List<float> m_budgets;
	public System.Collections.Generic.List<UnityEngine.Vector3> m_endDestinations;
	public System.Collections.Generic.List<float> m_timers;

	/// <summary>
	/// One flag per level; checkAllLevelsCompleted reads these but does not set
	/// m_bAllWorldLevelsCompleted.
	/// </summary>
	public System.Collections.Generic.List<bool> m_bMissionsCompleted;
	/// <summary>
	/// Within this class these two flags are only reset to false, by Init.
	/// </summary>
	public bool m_bAllWorldLevelsCompleted;
	public bool m_bRewardClaimed;

	// FSM
	public State				m_stateIdle;
	/// <summary>
	/// Starts in m_stateIdle, whose three callbacks are empty.
	/// </summary>
	public StateMachine			m_stateMachine;
	//----------------------------------------------------------
	public void Init() {
		m_currentLevel = 0;						// Current level pointer is at 0
		m_currentObjects = new System.Collections.Generic.List<PhysicsObject> ();
		m_currentRescuePointObjects = new System.Collections.Generic.List<PhysicsObject> ();
		m_currentTerrainObjects = new System.Collections.Generic.List<PhysicsObject> ();
		m_currentPlatformObjects = new System.Collections.Generic.List<PhysicsObject> ();		// Platform objects

		// All level data lists start empty, so loadLevel spawns nothing until they are filled.
		m_bioPrimaryTypes = new System.Collections.Generic.List<System.Collections.Generic.List<int>> ();
		m_bioPositions = new System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Vector3>> ();
		m_bioRotations = new System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Quaternion>> ();

		m_rescuePositions = new System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Vector3>> ();
		m_rescueRotations = new System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Quaternion>> ();

		m_weathers = new System.Collections.Generic.List<int> ();
		m_bMissionsCompleted = new System.Collections.Generic.List<bool> ();
		m_budgets = new System.Collections.Generic.List<float> ();

		m_terrainTypes = new System.Collections.Generic.List<System.Collections.Generic.List<int>> ();
		m_terrainPositions = new System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Vector3>> ();
		m_terrainRotations = new System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Quaternion>> ();

		m_platformTypes = new System.Collections.Generic.List<System.Collections.Generic.List<int>> ();
		m_platformPositions = new System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Vector3>> ();
		m_platformRotations = new System.Collections.Generic.List<System.Collections.Generic.List<UnityEngine.Quaternion>> ();

		m_mapWidths = new System.Collections.Generic.List<int> ();
		m_mapHeights = new System.Collections.Generic.List<int> ();
		m_boundaries = new System.Collections.Generic.List<UnityEngine.Vector2> ();
		m_endDestinations = new System.Collections.Generic.List<UnityEngine.Vector3> ();
		m_timers = new System.Collections.Generic.List<float> ();

		m_bAllWorldLevelsCompleted = false;
		m_bRewardClaimed = false;

		// The idle state is built from the three static handlers of LevelSystemStateMachine.
		m_stateIdle = new State ();
		m_stateIdle.m_lpfnEntry = new State._lpfnState(LevelSystemStateMachine.state_idle_entry);
		m_stateIdle.m_lpfnExec = new State._lpfnState(LevelSystemStateMachine.state_idle_exec);
		m_stateIdle.m_lpfnExit = new State._lpfnState(LevelSystemStateMachine.state_idle_exit);
		m_stateMachine = new StateMachine();
		m_stateMachine.m_prevState = null;
		// The current state is set before entry is called, with no previous state, so the machine
		// enters idle.
		m_stateMachine.m_currentState = m_stateIdle;
		m_stateMachine.entry(null);
	}
	//----------------------------------------------------------
	public void setLevel (int level) {
		// Only moves the level pointer that constructMissionAchievement reads; no objects are
		// spawned or removed.
		m_currentLevel = level;
	}
	//----------------------------------------------------------
	public void loadLevel(int level) {
		// Spawns terrain, then bio, then platform, then rescue objects for the level, so railway
		// pieces are registered through createObjectAt before RailwaySystem.buildSupportBase runs
		// after the loops. It does not call unloadLevel, so objects from an earlier load stay in
		// the tracking lists.
		m_currentLevel = level;

		// =========== load terrain type and its location/rotation =============
		if (m_terrainTypes.Count > level) {
			// Each category is skipped when its type list has no entry for this level, e.g. with
			// terrain data for 2 levels, level 2 spawns no terrain.
			int terrainTypesAmount = m_terrainTypes[level].Count;
			if(terrainTypesAmount>0) {
				for(int i=0; i<terrainTypesAmount; i++) {
					createObjectAt(m_terrainTypes[level][i], m_terrainPositions[level][i], m_terrainRotations[level][i]);
				}
			}
		}

		// =========== load bio object type and its location/rotation =============
		if (m_bioPrimaryTypes.Count > level) {
			int bioTypesAmount = m_bioPrimaryTypes[level].Count;
			if(bioTypesAmount>0) {
				for(int i=0; i<bioTypesAmount; i++) {
					createObjectAt(m_bioPrimaryTypes[level][i], m_bioPositions[level][i], m_bioRotations[level][i]);
				}
			}
		}

		// =========== load platform type and its location/rotation =============
		if (m_platformTypes.Count > level) {
			int platformTypesAmount = m_platformTypes[level].Count;
			if(platformTypesAmount>0) {
				for(int i=0; i<platformTypesAmount; i++) {
					createObjectAt(m_platformTypes[level][i], m_platformPositions[level][i], m_platformRotations[level][i]);
				}
			}
		}

		// =========== load rescue point type and its location/rotation =============
		if (m_rescuePositions.Count > level) {
			int rescuePointsAmount = m_rescuePositions.Count;
			if(rescuePointsAmount > 0) {
				// The loop bound comes from this level's own rescue list, so a level with an empty
				// list spawns no rescue points.
				for(int i=0; i<m_rescuePositions[level].Count; i++) {
					createObjectAt(DesignerSystem.OBJECT_RESCUE_POINT, m_rescuePositions[level][i], m_rescueRotations[level][i]);
				}
			}
		}

		// Build the supporting base of rail
		RailwaySystem.buildSupportBase ();

		// Draw the environment
		GameEngine.m_environmentSystem.changeEnvironment (m_weathers [level]);
		// Both calls use the same m_weathers entry, and unlike the object lists this index has no
		// count guard, so the list must have an entry for the level or this throws.
		GameEngine.m_environmentSystem.changeWeather (m_weathers [level]);
	}
	//------------------------------------------------------
	public void createObjectAt(int primaryType, UnityEngine.Vector3 position, UnityEngine.Quaternion rotation) {
		UnityEngine.GameObject prefab = GameEngine.getObjectPrefabByType (primaryType);
		// Every object spawned here gets secondary type 0.
		int secondaryType = 0;
		int physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(primaryType);

		// A type with no prefab is skipped quietly, with nothing added to any list.
		if (prefab == null) {
			return;
		}

		if (prefab != null) {

			UnityEngine.GameObject newObject;
			newObject = (UnityEngine.GameObject)(UnityEngine.Object.Instantiate (prefab));
			newObject.transform.position = position;
			newObject.transform.rotation = rotation;

			// Each spawned object is initialised with a zero vector and grid index 0,0 regardless
			// of where it was placed; the prefab must carry a PhysicsObject component or these
			// lines throw.
			newObject.GetComponent<PhysicsObject>().Init(primaryType, physicsType, secondaryType, UnityEngine.Vector3.zero, 15, 0);
			newObject.GetComponent<PhysicsObject>().setGridIndex(0, 0);
			GameEngine.addColliderToObject(newObject, primaryType);

			// The physics type decides which list tracks the object; a type matching none of the
			// four branches is instantiated but tracked nowhere, so unloadLevel does not destroy
			// it.
			if (physicsType == DesignerSystem.PHYSICS_TYPE_TERRAIN) {
				m_currentTerrainObjects.Add (newObject.GetComponent<PhysicsObject> ());
			}
			else if (physicsType == DesignerSystem.PHYSICS_TYPE_BIO) {
				m_currentObjects.Add (newObject.GetComponent<PhysicsObject> ());
				// Bio prefabs must have a child named Visual with an Animator beneath it; the
				// Animator is switched on at spawn.
				newObject.transform.FindChild("Visual").GetComponentInChildren<UnityEngine.Animator>().enabled = true;
			}
			else if (physicsType == DesignerSystem.PHYSICS_TYPE_PLATFORM) {
				m_currentPlatformObjects.Add (newObject.GetComponent<PhysicsObject> ());
				// Platform scale comes from WorldLevelSystem by primary type and replaces the
				// prefab's own local scale.
				UnityEngine.Vector3 platformScale = WorldLevelSystem.getPlatformObjectScale(newObject.GetComponent<PhysicsObject> ().m_primaryType);
				newObject.transform.localScale = platformScale;
				if(primaryType == DesignerSystem.OBJECT_PLATFORM_RAILWAY_STRAIGHT || primaryType == DesignerSystem.OBJECT_PLATFORM_RAILWAY_BEND) {
					// Only straight and bend railway pieces are registered with RailwaySystem, and
					// they must carry a PhysicsRailway component.
					RailwaySystem.addRailwayObject (newObject.GetComponent<PhysicsRailway> ());
				}
			}
			else if (physicsType == DesignerSystem.PHYSICS_TYPE_RESCUE) { // Physics type 4 means rescue point
				m_currentRescuePointObjects.Add(newObject.GetComponent<PhysicsObject> ());
				// As a trigger, the rescue BoxCollider reports overlaps instead of blocking
				// bodies; the prefab must have a BoxCollider.
				newObject.GetComponent<UnityEngine.BoxCollider>().isTrigger = true;
			}
		}
	}
	//----------------------------------------------------------
	public void removeObject(PhysicsObject phyObject) {
		// Stops tracking a bio object without destroying it, so unloadLevel will not destroy it
		// either; List.Remove simply returns false for an object not in the list.
		m_currentObjects.Remove (phyObject);
	}
	//----------------------------------------------------------
	public void runSimulation() {
		// Gravity is switched on only for tracked bio objects that have a Rigidbody; terrain,
		// platform and rescue objects are not touched.
		for (int i = 0; i < m_currentObjects.Count; i++) {
			if (m_currentObjects [i].GetComponent<UnityEngine.Rigidbody> () != null) {
				m_currentObjects [i].GetComponent<UnityEngine.Rigidbody> ().useGravity = true;
			}
		}

		// calculate railway constraints
		for (int i = 0; i < m_currentPlatformObjects.Count; i++) {
			if (m_currentPlatformObjects [i].m_primaryType == DesignerSystem.OBJECT_PLATFORM_RAILWAY_STRAIGHT ||
			    m_currentPlatformObjects [i].m_primaryType == DesignerSystem.OBJECT_PLATFORM_RAILWAY_BEND) {
				PhysicsRailway m_RailwayInfo = m_currentPlatformObjects[i].GetComponent<PhysicsRailway>();
				UnityEngine.Vector3 localAnchor = UnityEngine.Vector3.zero;
				// Each railway piece gets a joint with no connected body, anchored at its railway
				// transform's current world position and using the break force and torque stored
				// on its PhysicsRailway.
				UnityEngine.Vector3 connectedAnchor = m_RailwayInfo.m_transformRailway.position;

				RailwaySystem.addConfigurableNailedJoint(m_RailwayInfo.m_transformRailway.gameObject, null, localAnchor, connectedAnchor, m_RailwayInfo.m_breakForce, m_RailwayInfo.m_breakTorque, false);
			}
		}

		// Runs once, after every railway piece has its joint.
		RailwaySystem.establishRailwaySystem ();
	}
	//----------------------------------------------------------
	public void unloadLevel() {
		for (int i = 0; i < m_currentObjects.Count; i++) {
			// DestroyImmediate removes the objects at once rather than at frame end, so the lists
			// can be cleared right after and a following loadLevel starts with none of these
			// objects left.
			UnityEngine.Object.DestroyImmediate (m_currentObjects [i].gameObject);
		}
		m_currentObjects.Clear();

		for (int i = 0; i < m_currentRescuePointObjects.Count; i++) {
			UnityEngine.Object.DestroyImmediate (m_currentRescuePointObjects [i].gameObject);
		}
		m_currentRescuePointObjects.Clear();

		for (int i = 0; i < m_currentTerrainObjects.Count; i++) {
			UnityEngine.Object.DestroyImmediate (m_currentTerrainObjects [i].gameObject);
		}
		m_currentTerrainObjects.Clear();

		for (int i = 0; i < m_currentPlatformObjects.Count; i++) {
			UnityEngine.Object.DestroyImmediate (m_currentPlatformObjects [i].gameObject);
		}
		m_currentPlatformObjects.Clear();

		// Railway registrations are dropped last, after the railway GameObjects themselves are
		// gone.
		RailwaySystem.destroyAll ();
	}
	//----------------------------------------------------------
	public void prevWorld() {
	}
	//----------------------------------------------------------
	public void nextWorld() {
	}
	//----------------------------------------------------------
	public bool checkAllLevelsCompleted() {
		// Returns false at the first incomplete level, e.g. [true, false, true] stops at index 1;
		// an empty list returns true.
		for (int i = 0; i < m_bMissionsCompleted.Count; i++) {
			if(!m_bMissionsCompleted[i]){
				return false;
			}
		}
		return true;
	}
	//----------------------------------------------------------
	public string constructMissionAchievement() {
		// Counts the current level's bio entries by physics type and builds one line per nonzero
		// count, e.g. 3 bio and 2 collectible entries give "- Saved 3 people." and "- Collected 2
		// objects." on two lines, while none gives an empty string.
		string constructMissionString = string.Empty;

		int peopleSavedInLevelX = 0;
		int objectsCollectedInLevelX = 0;
		// m_currentLevel must be below m_bioPrimaryTypes.Count or this indexing throws; entries of
		// any other physics type are not counted.
		for (int i = 0; i < m_bioPrimaryTypes[m_currentLevel].Count; i++) {
			int physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(m_bioPrimaryTypes[m_currentLevel][i]);
			
			if(physicsType == DesignerSystem.PHYSICS_TYPE_BIO) { // Save Human
				peopleSavedInLevelX++;
			}
			else if(physicsType == DesignerSystem.PHYSICS_TYPE_COLLECTIBLE_OBJECT) { // Collect Object
				objectsCollectedInLevelX++;
			}
		}

		if (peopleSavedInLevelX > 0) {
			constructMissionString += "- Saved " + peopleSavedInLevelX + " people.";
		}

		if (objectsCollectedInLevelX > 0) {
			if( peopleSavedInLevelX > 0 ) {
				// The newline is added only when a people line comes first, so a lone objects line
				// has no leading break.
				constructMissionString += "\n";
			}

			constructMissionString += "- Collected " + objectsCollectedInLevelX + " objects.";
		}

		return constructMissionString;
	}
	//----------------------------------------------------------
}
