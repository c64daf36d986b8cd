/*
 * Runs the grid-based vehicle designer. m_map holds an object-type ID for each cell, m_designGrids
 * holds one on-screen tile per cell, and m_designedObjects holds the live PhysicsObject parts,
 * which updateMapDisplay and createPhysicsObjectAt keep in step with the map. Init builds a state
 * machine of thirteen states that call DesignerStateMachine handlers, and Update advances it by
 * one exec per call. Before a run, establishComponentConnection joins adjacent parts with Unity
 * joints chosen from physics-type tables, direction-rotated side bitmasks and per-type break
 * forces; runSimulation then snapshots the design, adds colliders and constraints, and turns on
 * gravity. saveDataObjects and loadMapFromSavedData move a design to and from PhysicsDataObject
 * lists.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class DesignerSystem
{
    /// <summary>
    /// World units per grid cell on x and y. createMap and createPhysicsObjectAt place cell (x, y)
    /// at (x * GRID_WIDTH, y * GRID_HEIGHT), so with 1.0 a cell's centre equals its grid index and
    /// the edge two neighbours share sits 0.5 from each centre. That is the half-unit the joint
    /// pivots in establishComponentConnection use.
    /// </summary>
    public const float GRID_WIDTH = 1.0f;
    public const float GRID_HEIGHT = 1.0f;

    /// <summary>
    /// These are the largest grid size named here; loops and range checks use m_mapWidth and
    /// m_mapHeight, which are whatever createMap receives.
    /// </summary>
    public const int MAX_GRID_X = 13;
    public const int MAX_GRID_Y = 13;

    /// <summary>
    /// display area range of custom creation
    /// </summary>
    public const float CUSTOM_CREATION_DISPLAY_MIN_AREA = 1.0f;
    /// <summary>
    /// Upper bound of the custom-creation display area, 14 * 14 = 196, so the derived range below
    /// is 196 - 1 = 195.
    /// </summary>
    public const float CUSTOM_CREATION_DISPLAY_MAX_AREA = 14.0f * 14.0f;
    public const float CUSTOM_CREATION_DISPLAY_AREA_RANGE = CUSTOM_CREATION_DISPLAY_MAX_AREA - CUSTOM_CREATION_DISPLAY_MIN_AREA;
    /// <summary>
    /// display scale range of custom creation
    /// </summary>
    public const float CUSTOM_CREATION_DISPLAY_MIN_SCALE = 0.3f;
    /// <summary>
    /// Scale bounds for the custom-creation display; the derived range below is 1.5 - 0.3 = 1.2.
    /// </summary>
    public const float CUSTOM_CREATION_DISPLAY_MAX_SCALE = 1.5f;
    public const float CUSTOM_CREATION_DISPLAY_SCALE_RANGE = CUSTOM_CREATION_DISPLAY_MAX_SCALE - CUSTOM_CREATION_DISPLAY_MIN_SCALE;

    /// <summary>
    /// Marks an empty cell in m_map and is also the not-found index that checkDesignedObjectIndex
    /// returns, so updateMapDisplay compares both results against this one value.
    /// </summary>
    public const int OBJECT_NONE = -1;

    /// <summary>
    /// Primary object-type IDs. These values are written into m_map, compared with
    /// PhysicsObject.m_primaryType and stored in PhysicsDataObject by saveDataObjects.
    /// loadMapFromSavedData writes them straight back into m_map, so renumbering one changes how
    /// designs saved earlier load. getPhysicsTypeByObjectType maps IDs 0 through 11 to
    /// PHYSICS_TYPE_BODY.
    /// </summary>
    public const int OBJECT_BODY_0 = 0;
    public const int OBJECT_BODY_1 = 1;
    public const int OBJECT_BODY_2 = 2;
    public const int OBJECT_BODY_3 = 3;
    public const int OBJECT_BODY_4 = 4;
    public const int OBJECT_BODY_5 = 5;
    public const int OBJECT_BODY_6 = 6;
    public const int OBJECT_BODY_7 = 7;
    public const int OBJECT_BODY_8 = 8;
    public const int OBJECT_BODY_9 = 9;
    public const int OBJECT_BODY_10 = 10;
    public const int OBJECT_BODY_11 = 11;

    /// <summary>
    /// IDs 50 through 71 are a second block that maps to PHYSICS_TYPE_BODY and gets the 3200 break
    /// force.
    /// </summary>
    public const int OBJECT_BODY_50 = 50;
    public const int OBJECT_BODY_51 = 51;
    public const int OBJECT_BODY_52 = 52;
    public const int OBJECT_BODY_53 = 53;
    public const int OBJECT_BODY_54 = 54;
    public const int OBJECT_BODY_55 = 55;
    public const int OBJECT_BODY_56 = 56;
    public const int OBJECT_BODY_57 = 57;
    public const int OBJECT_BODY_58 = 58;
    public const int OBJECT_BODY_59 = 59;
    public const int OBJECT_BODY_60 = 60;
    public const int OBJECT_BODY_61 = 61;
    public const int OBJECT_BODY_62 = 62;
    public const int OBJECT_BODY_63 = 63;
    public const int OBJECT_BODY_64 = 64;
    public const int OBJECT_BODY_65 = 65;
    public const int OBJECT_BODY_66 = 66;
    public const int OBJECT_BODY_67 = 67;
    public const int OBJECT_BODY_68 = 68;
    public const int OBJECT_BODY_69 = 69;
    public const int OBJECT_BODY_70 = 70;
    public const int OBJECT_BODY_71 = 71;

    /// <summary>
    /// IDs 200 through 234 are a third block that maps to PHYSICS_TYPE_BODY with a break force of
    /// 3200.
    /// </summary>
    public const int OBJECT_BODY_200 = 200;
    public const int OBJECT_BODY_201 = 201;
    public const int OBJECT_BODY_202 = 202;
    public const int OBJECT_BODY_203 = 203;
    public const int OBJECT_BODY_204 = 204;
    public const int OBJECT_BODY_205 = 205;
    public const int OBJECT_BODY_206 = 206;
    public const int OBJECT_BODY_207 = 207;
    public const int OBJECT_BODY_208 = 208;
    public const int OBJECT_BODY_209 = 209;
    public const int OBJECT_BODY_210 = 210;
    public const int OBJECT_BODY_211 = 211;
    public const int OBJECT_BODY_212 = 212;
    public const int OBJECT_BODY_213 = 213;
    public const int OBJECT_BODY_214 = 214;
    public const int OBJECT_BODY_215 = 215;
    public const int OBJECT_BODY_216 = 216;
    public const int OBJECT_BODY_217 = 217;
    public const int OBJECT_BODY_218 = 218;
    public const int OBJECT_BODY_219 = 219;
    public const int OBJECT_BODY_220 = 220;
    public const int OBJECT_BODY_221 = 221;
    public const int OBJECT_BODY_222 = 222;
    public const int OBJECT_BODY_223 = 223;
    public const int OBJECT_BODY_224 = 224;
    public const int OBJECT_BODY_225 = 225;
    public const int OBJECT_BODY_226 = 226;
    public const int OBJECT_BODY_227 = 227;
    public const int OBJECT_BODY_228 = 228;
    public const int OBJECT_BODY_229 = 229;
    public const int OBJECT_BODY_230 = 230;
    public const int OBJECT_BODY_231 = 231;
    public const int OBJECT_BODY_232 = 232;
    public const int OBJECT_BODY_233 = 233;
    public const int OBJECT_BODY_234 = 234;

    /// <summary>
    /// Custom bodies map to PHYSICS_TYPE_CUSTOM_BODY. When a run starts, runSimulation gives 1001 a
    /// convex mesh collider, 1002 a sphere collider and the other custom bodies a box collider.
    /// </summary>
    public const int OBJECT_CUSTOM_BODY_1 = 1001;
    public const int OBJECT_CUSTOM_BODY_2 = 1002;
    public const int OBJECT_CUSTOM_BODY_3 = 1003;
    public const int OBJECT_CUSTOM_BODY_4 = 1004;
    public const int OBJECT_CUSTOM_BODY_5 = 1005;
    public const int OBJECT_CUSTOM_BODY_6 = 1006;
    public const int OBJECT_CUSTOM_BODY_7 = 1007;

    /// <summary>
    /// Functional parts. getPhysicsTypeByObjectType groups each ID into a physics category, which
    /// decides the joint rules; for example, both thruster and air propeller become
    /// PHYSICS_TYPE_PROPELLER. The exact ID still decides the input channel count, the break force
    /// and the per-part setup in runSimulation.
    /// </summary>
    public const int OBJECT_THRUSTER = 5200;
    public const int OBJECT_AIR_PROPELLER = 5201;
    public const int OBJECT_WHEEL = 5300;
    public const int OBJECT_SUPER_WHEEL = 5301;
    public const int OBJECT_PISTON_MANUAL = 5400;
    public const int OBJECT_PISTON_SEMI_AUTO = 5401;
    public const int OBJECT_ROPE_PARACHUTE = 5500;
    public const int OBJECT_HOT_BALLOON = 5550;
    public const int OBJECT_HINGE_MANUAL = 5600;
    public const int OBJECT_HINGE_SEMI_AUTO = 5601;
    public const int OBJECT_GRIPPER_MANUAL = 5700;
    public const int OBJECT_PLIER = 5701;
    /// <summary>
    /// Rope hook and lifebuoy map to PHYSICS_TYPE_GRABBER, not to the rope category, so they follow
    /// the grabber connection rules. Parachute and hot balloon are the members of
    /// PHYSICS_TYPE_GENERAL_ROPE_OBJECT.
    /// </summary>
    public const int OBJECT_ROPE_HOOK = 5710;
    public const int OBJECT_ROPE_LIFEBUOY = 5750;
    public const int OBJECT_SUCTION_CUP_MANUAL = 5800;
    public const int OBJECT_SUCTION_CUP_SEMI_AUTO = 5801;
    /// <summary>
    /// Auto balancer, chest opener, armor, glove, boot and radar all map to PHYSICS_TYPE_MICROCHIP.
    /// Armor, glove, boot and radar also switch GameEngine effects in
    /// activateSpecialComponentsPrioriEstablishment.
    /// </summary>
    public const int OBJECT_AUTO_BALANCER_CHIP = 5900;
    /// <summary>
    /// The chest maps to its own PHYSICS_TYPE_CHEST, which neither connection table accepts, so
    /// establishComponentConnection gives a chest no joints.
    /// </summary>
    public const int OBJECT_CHEST = 6000;
    public const int OBJECT_CHEST_OPENER = 6100;
    public const int OBJECT_KNIGHT_ARMOR = 6101;
    public const int OBJECT_KNIGHT_GLOVE = 6102;
    public const int OBJECT_KNIGHT_BOOT = 6103;
    public const int OBJECT_RADAR = 6200;

    /// <summary>
    /// Human IDs map to PHYSICS_TYPE_BIO. Like the platform, terrain and world-level groups below,
    /// they are outside every connection table.
    /// </summary>
    public const int OBJECT_HUMAN_0 = 8000;
    public const int OBJECT_HUMAN_1 = 8001;
    public const int OBJECT_HUMAN_2 = 8002;
    public const int OBJECT_HUMAN_3 = 8003;
    public const int OBJECT_HUMAN_4 = 8004;
    public const int OBJECT_HUMAN_5 = 8005;
    public const int OBJECT_HUMAN_6 = 8006;

    /// <summary>
    /// Each platform and railway ID is matched one by one to PHYSICS_TYPE_PLATFORM.
    /// </summary>
    public const int OBJECT_PLATFORM_RAILWAY_STRAIGHT = 9000;
    public const int OBJECT_PLATFORM_RAILWAY_BEND = 9001;
    public const int OBJECT_PLATFORM_FERRIS_WHEEL = 9100;
    public const int OBJECT_PLATFORM_PIRATE_SHIP = 9101;
    public const int OBJECT_PLATFORM_DROP_TOWER = 9102;
    public const int OBJECT_PLATFORM_AIR_RACER = 9103;
    public const int OBJECT_PLATFORM_TRAIN = 9104;

    /// <summary>
    /// Terrain IDs 10000 through 10087 map to PHYSICS_TYPE_TERRAIN.
    /// </summary>
    public const int OBJECT_TERRAIN_0 = 10000;
    public const int OBJECT_TERRAIN_1 = 10001;
    public const int OBJECT_TERRAIN_2 = 10002;
    public const int OBJECT_TERRAIN_3 = 10003;
    public const int OBJECT_TERRAIN_4 = 10004;
    public const int OBJECT_TERRAIN_5 = 10005;
    public const int OBJECT_TERRAIN_6 = 10006;
    public const int OBJECT_TERRAIN_7 = 10007;
    public const int OBJECT_TERRAIN_8 = 10008;
    public const int OBJECT_TERRAIN_9 = 10009;
    public const int OBJECT_TERRAIN_10 = 10010;
    public const int OBJECT_TERRAIN_11 = 10011;
    public const int OBJECT_TERRAIN_12 = 10012;
    public const int OBJECT_TERRAIN_13 = 10013;
    public const int OBJECT_TERRAIN_14 = 10014;
    public const int OBJECT_TERRAIN_15 = 10015;
    public const int OBJECT_TERRAIN_16 = 10016;
    public const int OBJECT_TERRAIN_17 = 10017;
    public const int OBJECT_TERRAIN_18 = 10018;
    public const int OBJECT_TERRAIN_19 = 10019;
    public const int OBJECT_TERRAIN_20 = 10020;
    public const int OBJECT_TERRAIN_21 = 10021;
    public const int OBJECT_TERRAIN_22 = 10022;
    public const int OBJECT_TERRAIN_23 = 10023;
    public const int OBJECT_TERRAIN_24 = 10024;
    public const int OBJECT_TERRAIN_25 = 10025;
    public const int OBJECT_TERRAIN_26 = 10026;
    public const int OBJECT_TERRAIN_27 = 10027;
    public const int OBJECT_TERRAIN_28 = 10028;
    public const int OBJECT_TERRAIN_29 = 10029;
    public const int OBJECT_TERRAIN_30 = 10030;
    public const int OBJECT_TERRAIN_31 = 10031;
    public const int OBJECT_TERRAIN_32 = 10032;
    public const int OBJECT_TERRAIN_33 = 10033;
    public const int OBJECT_TERRAIN_34 = 10034;
    public const int OBJECT_TERRAIN_35 = 10035;
    public const int OBJECT_TERRAIN_36 = 10036;
    public const int OBJECT_TERRAIN_37 = 10037;
    public const int OBJECT_TERRAIN_38 = 10038;
    public const int OBJECT_TERRAIN_39 = 10039;
    public const int OBJECT_TERRAIN_40 = 10040;
    public const int OBJECT_TERRAIN_41 = 10041;
    public const int OBJECT_TERRAIN_42 = 10042;
    public const int OBJECT_TERRAIN_43 = 10043;
    public const int OBJECT_TERRAIN_44 = 10044;
    public const int OBJECT_TERRAIN_45 = 10045;
    public const int OBJECT_TERRAIN_46 = 10046;
    public const int OBJECT_TERRAIN_47 = 10047;
    public const int OBJECT_TERRAIN_48 = 10048;
    public const int OBJECT_TERRAIN_49 = 10049;
    public const int OBJECT_TERRAIN_50 = 10050;
    public const int OBJECT_TERRAIN_51 = 10051;
    public const int OBJECT_TERRAIN_52 = 10052;
    public const int OBJECT_TERRAIN_53 = 10053;
    public const int OBJECT_TERRAIN_54 = 10054;
    public const int OBJECT_TERRAIN_55 = 10055;
    public const int OBJECT_TERRAIN_56 = 10056;
    public const int OBJECT_TERRAIN_57 = 10057;
    public const int OBJECT_TERRAIN_58 = 10058;
    public const int OBJECT_TERRAIN_59 = 10059;
    public const int OBJECT_TERRAIN_60 = 10060;
    public const int OBJECT_TERRAIN_61 = 10061;
    public const int OBJECT_TERRAIN_62 = 10062;
    public const int OBJECT_TERRAIN_63 = 10063;
    public const int OBJECT_TERRAIN_64 = 10064;
    public const int OBJECT_TERRAIN_65 = 10065;
    public const int OBJECT_TERRAIN_66 = 10066;
    public const int OBJECT_TERRAIN_67 = 10067;
    public const int OBJECT_TERRAIN_68 = 10068;
    public const int OBJECT_TERRAIN_69 = 10069;
    public const int OBJECT_TERRAIN_70 = 10070;
    public const int OBJECT_TERRAIN_71 = 10071;
    public const int OBJECT_TERRAIN_72 = 10072;
    public const int OBJECT_TERRAIN_73 = 10073;
    public const int OBJECT_TERRAIN_74 = 10074;
    public const int OBJECT_TERRAIN_75 = 10075;
    public const int OBJECT_TERRAIN_76 = 10076;
    public const int OBJECT_TERRAIN_77 = 10077;
    public const int OBJECT_TERRAIN_78 = 10078;
    public const int OBJECT_TERRAIN_79 = 10079;
    public const int OBJECT_TERRAIN_80 = 10080;
    public const int OBJECT_TERRAIN_81 = 10081;
    public const int OBJECT_TERRAIN_82 = 10082;
    public const int OBJECT_TERRAIN_83 = 10083;
    public const int OBJECT_TERRAIN_84 = 10084;
    public const int OBJECT_TERRAIN_85 = 10085;
    public const int OBJECT_TERRAIN_86 = 10086;
    public const int OBJECT_TERRAIN_87 = 10087;

    /// <summary>
    /// The rescue point maps to PHYSICS_TYPE_RESCUE.
    /// </summary>
    public const int OBJECT_RESCUE_POINT = 20000;

    /// <summary>
    /// The pigeon has no branch in getPhysicsTypeByObjectType, so it resolves to PHYSICS_TYPE_NONE.
    /// </summary>
    public const int OBJECT_BIRD_PIGEON = 30000;

    /// <summary>
    /// World-level terrain IDs 50000 through 50006 map to PHYSICS_TYPE_WORLD_LEVEL_TERRAIN.
    /// </summary>
    public const int OBJECT_WORLD_LEVEL_TERRAIN_0 = 50000;
    public const int OBJECT_WORLD_LEVEL_TERRAIN_1 = 50001;
    public const int OBJECT_WORLD_LEVEL_TERRAIN_2 = 50002;
    public const int OBJECT_WORLD_LEVEL_TERRAIN_3 = 50003;
    public const int OBJECT_WORLD_LEVEL_TERRAIN_4 = 50004;
    public const int OBJECT_WORLD_LEVEL_TERRAIN_5 = 50005;
    public const int OBJECT_WORLD_LEVEL_TERRAIN_6 = 50006;

    /// <summary>
    /// Player blueprint IDs 70000 through 70004 map to PHYSICS_TYPE_BLUEPRINT_SAVE_SLOT.
    /// </summary>
    public const int OBJECT_BLUEPRINT_PLAYER_0 = 70000;
    public const int OBJECT_BLUEPRINT_PLAYER_1 = 70001;
    public const int OBJECT_BLUEPRINT_PLAYER_2 = 70002;
    public const int OBJECT_BLUEPRINT_PLAYER_3 = 70003;
    public const int OBJECT_BLUEPRINT_PLAYER_4 = 70004;

    /// <summary>
    /// IDs 80000 through 80004 have no branch in getPhysicsTypeByObjectType and resolve to
    /// PHYSICS_TYPE_NONE.
    /// </summary>
    public const int OBJECT_BLUEPRINT_0 = 80000;
    public const int OBJECT_BLUEPRINT_1 = 80001;
    public const int OBJECT_BLUEPRINT_2 = 80002;
    public const int OBJECT_BLUEPRINT_3 = 80003;
    public const int OBJECT_BLUEPRINT_4 = 80004;

    /// <summary>
    /// Physics categories returned by getPhysicsTypeByObjectType and read from
    /// PhysicsObject.m_physicsType. establishComponentConnection and the two connection-allowed
    /// tables branch on these categories rather than on the primary IDs.
    /// </summary>
    public const int PHYSICS_TYPE_NONE = 0;
    public const int PHYSICS_TYPE_BODY = 1;
    public const int PHYSICS_TYPE_BIO = 2;
    public const int PHYSICS_TYPE_COLLECTIBLE_OBJECT = 3;
    public const int PHYSICS_TYPE_RESCUE = 4;

    public const int PHYSICS_TYPE_CUSTOM_BODY = 10;

    /// <summary>
    /// Only BODY, CUSTOM_BODY and the seven categories PROPELLER, WHEEL, PISTON,
    /// GENERAL_ROPE_OBJECT, HINGE, GRABBER and MICROCHIP take part in connections. Every other
    /// category gets false from both allowed tables.
    /// </summary>
    public const int PHYSICS_TYPE_PROPELLER = 200;
    public const int PHYSICS_TYPE_WHEEL = 300;
    public const int PHYSICS_TYPE_PISTON = 400;
    public const int PHYSICS_TYPE_GENERAL_ROPE_OBJECT = 500;
    public const int PHYSICS_TYPE_HINGE = 600;
    public const int PHYSICS_TYPE_GRABBER = 700;
    public const int PHYSICS_TYPE_MICROCHIP = 800;

    public const int PHYSICS_TYPE_CHEST = 5000;

    public const int PHYSICS_TYPE_TERRAIN = 10000;

    public const int PHYSICS_TYPE_PLATFORM = 12000;

    public const int PHYSICS_TYPE_WORLD_LEVEL_TERRAIN = 20000;

    public const int PHYSICS_TYPE_BLUEPRINT_SAVE_SLOT = 30000;

    /// <summary>
    /// UP to LEFT run 0 to 3 in clockwise screen order. changeComponentDirection steps through them
    /// and wraps after 3, and convertConnectionDirection uses them as the shift amount, so they
    /// must stay 0 to 3 in this order. DIRECTION_NONE is only the not-found result of
    /// getComponentDirectionAt.
    /// </summary>
    public const int DIRECTION_NONE = -999;
    public const int DIRECTION_UP = 0;
    public const int DIRECTION_RIGHT = 1;
    public const int DIRECTION_DOWN = 2;
    public const int DIRECTION_LEFT = 3;

	/// <summary>
	/// One bit per side; a part's connection mask ORs together the sides it can join on. From low
	/// to high the bits go UP, RIGHT, DOWN, LEFT, the same order as the direction values, which
	/// lets a rotation by direction be a 4-bit rotate. CONNECTION_BIT_ALL = 1|2|4|8 = 15 masks
	/// shifted results back to four bits.
	/// </summary>
	public const int CONNECTION_BIT_NONE	= 0;
	public const int CONNECTION_BIT_UP		= 1;
	public const int CONNECTION_BIT_RIGHT	= 2;
	public const int CONNECTION_BIT_DOWN	= 4;
	public const int CONNECTION_BIT_LEFT	= 8;
	public const int CONNECTION_BIT_ALL		= 15;

	/// <summary>
	/// Size of the current map as set by createMap. Cell loops, the bounds in getMapDataAt and
	/// getNeighborComponents, and the tile index arithmetic all use these values.
	/// </summary>
	public int m_mapWidth;
    public int m_mapHeight;

    /// <summary>
    /// Object-type ID per cell, indexed [x, y], with OBJECT_NONE for empty cells. updateMapDisplay
    /// rebuilds m_designedObjects from this array, so a write here is the change that counts; parts
    /// follow only after a resync.
    /// </summary>
    public int[,] m_map;

    /// <summary>
    /// Grid tile prefab loaded by loadResource. It is static, so every DesignerSystem instance
    /// shares it, and createMap needs it loaded first.
    /// </summary>
    public static GameObject m_prefabDesignGrid;

    /// <summary>
    /// One tile per cell in createMap's order, x outer and y inner, so cell (x, y) is at index x *
    /// m_mapHeight + y. The display loops depend on walking cells in that same order with a running
    /// counter.
    /// </summary>
    public List<GameObject> m_designGrids;
    
    public int m_selectedGridX;
    public int m_selectedGridY;

    public GameObject m_touchedGrid;

    /// <summary>
    /// Live parts, one expected per occupied cell. Each part carries its own grid index, and every
    /// lookup by cell scans this list linearly and takes the first match.
    /// </summary>
    public List<PhysicsObject> m_designedObjects;

    public float m_camera_tracking_scaling_factor;

    public UndoSystem m_undoSystem;

    /// <summary>
    /// State objects, each given entry, exec and exit handlers from DesignerStateMachine in Init.
    /// </summary>
    public State m_stateIdle;
    public State m_stateDeactivate;
    public State m_stateDesignMode;
    public State m_statePreDesignMode;
    public State m_statePlaceComponent;
    public State m_statePreRemoveComponent;
    public State m_stateRemoveComponent;
    public State m_stateCameraTracking;
    public State m_stateUndo;
    public State m_stateCustomCreationPreLoad;
    public State m_stateCustomCreationLoad;
    public State m_stateCustomCreationPreSave;
    public State m_stateCustomCreationSave;

    /// <summary>
    /// Runs the states above. Init starts it in m_stateDeactivate, and each Update call advances it
    /// with exec.
    /// </summary>
    public StateMachine m_stateMachine;

    /// <summary>
    /// Allocates the lists and the undo system, builds every State with its three
    /// DesignerStateMachine handlers, sets both previous and current state to m_stateDeactivate,
    /// then calls entry(null) so the deactivate entry handler runs once. It must run before Update,
    /// because m_stateMachine is null until this point. Calling it again replaces the lists,
    /// dropping references to any tracked tiles and parts without destroying them.
    /// </summary>
    public void Init()
    {
        m_designGrids = new List<GameObject>();
        m_designedObjects = new List<PhysicsObject>();

        m_undoSystem = new UndoSystem();

        // state registration

        m_stateDeactivate = new State();
        m_stateDeactivate.m_lpfnEntry = DesignerStateMachine.state_deactivate_entry;
        m_stateDeactivate.m_lpfnExec = DesignerStateMachine.state_deactivate_exec;
        m_stateDeactivate.m_lpfnExit = DesignerStateMachine.state_deactivate_exit;

        m_statePreDesignMode = new State();
        m_statePreDesignMode.m_lpfnEntry = DesignerStateMachine.state_pre_design_mode_entry;
        m_statePreDesignMode.m_lpfnExec = DesignerStateMachine.state_pre_design_mode_exec;
        m_statePreDesignMode.m_lpfnExit = DesignerStateMachine.state_pre_design_mode_exit;

        m_stateDesignMode = new State();
        m_stateDesignMode.m_lpfnEntry = DesignerStateMachine.state_design_mode_entry;
        m_stateDesignMode.m_lpfnExec = DesignerStateMachine.state_design_mode_exec;
        m_stateDesignMode.m_lpfnExit = DesignerStateMachine.state_design_mode_exit;

        m_statePlaceComponent = new State();
        m_statePlaceComponent.m_lpfnEntry = DesignerStateMachine.state_place_component_entry;
        m_statePlaceComponent.m_lpfnExec = DesignerStateMachine.state_place_component_exec;
        m_statePlaceComponent.m_lpfnExit = DesignerStateMachine.state_place_component_exit;

        m_statePreRemoveComponent = new State();
        m_statePreRemoveComponent.m_lpfnEntry = DesignerStateMachine.state_pre_remove_component_entry;
        m_statePreRemoveComponent.m_lpfnExec = DesignerStateMachine.state_pre_remove_component_exec;
        m_statePreRemoveComponent.m_lpfnExit = DesignerStateMachine.state_pre_remove_component_exit;

        m_stateRemoveComponent = new State();
        m_stateRemoveComponent.m_lpfnEntry = DesignerStateMachine.state_remove_component_entry;
        m_stateRemoveComponent.m_lpfnExec = DesignerStateMachine.state_remove_component_exec;
        m_stateRemoveComponent.m_lpfnExit = DesignerStateMachine.state_remove_component_exit;

        m_stateCameraTracking = new State();
        m_stateCameraTracking.m_lpfnEntry = DesignerStateMachine.state_camera_track_entry;
        m_stateCameraTracking.m_lpfnExec = DesignerStateMachine.state_camera_track_exec;
        m_stateCameraTracking.m_lpfnExit = DesignerStateMachine.state_camera_track_exit;

        m_stateUndo = new State();
        m_stateUndo.m_lpfnEntry = DesignerStateMachine.state_undo_entry;
        m_stateUndo.m_lpfnExec = DesignerStateMachine.state_undo_exec;
        m_stateUndo.m_lpfnExit = DesignerStateMachine.state_undo_exit;

        m_stateIdle = new State();
        m_stateIdle.m_lpfnEntry = DesignerStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec = DesignerStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = DesignerStateMachine.state_idle_exit;

        m_stateCustomCreationPreLoad = new State();
        m_stateCustomCreationPreLoad.m_lpfnEntry = DesignerStateMachine.state_custom_creation_preload_entry;
        m_stateCustomCreationPreLoad.m_lpfnExec = DesignerStateMachine.state_custom_creation_preload_exec;
        m_stateCustomCreationPreLoad.m_lpfnExit = DesignerStateMachine.state_custom_creation_preload_exit;

        m_stateCustomCreationLoad = new State();
        m_stateCustomCreationLoad.m_lpfnEntry = DesignerStateMachine.state_custom_creation_load_entry;
        m_stateCustomCreationLoad.m_lpfnExec = DesignerStateMachine.state_custom_creation_load_exec;
        m_stateCustomCreationLoad.m_lpfnExit = DesignerStateMachine.state_custom_creation_load_exit;

        m_stateCustomCreationPreSave = new State();
        m_stateCustomCreationPreSave.m_lpfnEntry = DesignerStateMachine.state_custom_creation_presave_entry;
        m_stateCustomCreationPreSave.m_lpfnExec = DesignerStateMachine.state_custom_creation_presave_exec;
        m_stateCustomCreationPreSave.m_lpfnExit = DesignerStateMachine.state_custom_creation_presave_exit;

        m_stateCustomCreationSave = new State();
        m_stateCustomCreationSave.m_lpfnEntry = DesignerStateMachine.state_custom_creation_save_entry;
        m_stateCustomCreationSave.m_lpfnExec = DesignerStateMachine.state_custom_creation_save_exec;
        m_stateCustomCreationSave.m_lpfnExit = DesignerStateMachine.state_custom_creation_save_exit;

        // state machine initialization

        m_stateMachine = new StateMachine();

        // The previous state is set to the same state, so it is not null before the first
        // transition.
        m_stateMachine.m_prevState = m_stateDeactivate;
        m_stateMachine.m_currentState = m_stateDeactivate;

        // start state machine

        m_stateMachine.entry(null);
    }

    /// <summary>
    /// Loads the grid tile prefab from a Resources path into the static field. Resources.Load
    /// returns null for a path it cannot find, and createMap would then fail when it instantiates
    /// the prefab.
    /// </summary>
    public void loadResource(string rsrcDesignGrid)
    {
        m_prefabDesignGrid = Resources.Load<GameObject>(rsrcDesignGrid);
    }

    /// <summary>
    /// Sizes the map, fills every cell with OBJECT_NONE and instantiates one visible tile per cell,
    /// appending it to m_designGrids in x-outer, y-inner order. Example: a 3 x 2 map yields tiles
    /// (0,0), (0,1), (1,0), (1,1), (2,0), (2,1), so (2,1) is index 2 * 2 + 1 = 5. The list is
    /// appended to, not cleared, so the index formula holds only if destroyDesignGrids emptied it
    /// first.
    /// </summary>
    public void createMap(int mapWidth, int mapHeight)
    {
        m_mapWidth = mapWidth;
        m_mapHeight = mapHeight;

        if (m_map != null)
        {
            m_map = null;
        }

		// A fresh array discards the previous design's cells. Parts already in m_designedObjects
		// are not touched here.
		m_map = new int[m_mapWidth, m_mapHeight];

		for (int x = 0;x < m_mapWidth;x++)
        {
            for (int y = 0;y < m_mapHeight;y++)
            {
                m_map[x, y] = OBJECT_NONE;

                GameObject design_grid = (GameObject)GameObject.Instantiate(m_prefabDesignGrid);
                // Tiles sit at z = -5, apart from the z = 0 plane where createPhysicsObjectAt puts
                // parts.
                design_grid.transform.position = new Vector3((float)x * GRID_WIDTH, (float)y * GRID_HEIGHT, -5.0f);
                design_grid.GetComponent<Image>().enabled = true;

                m_designGrids.Add(design_grid);
            }
        }
    }

    /// <summary>
    /// Spawns the part stored in m_map at one cell, facing direction, through
    /// GameEngine.createPhysicsObjectsAt, records its grid index and appends it to
    /// m_designedObjects. An empty cell returns at once. The cell must be inside the map, because
    /// m_map is indexed without the range check that getMapDataAt has. It does not look for a part
    /// already at the cell; updateMapDisplay removes or keeps the existing one before it calls
    /// this.
    /// </summary>
    public void createPhysicsObjectAt(int gridX, int gridY, int direction)
    {
        int itemType = m_map[gridX, gridY];

        if (itemType == OBJECT_NONE)
        {
            return;
        }

        // Cell index times cell size gives the world position, so with 1.0 cells, cell (4, 5)
        // lands at (4, 5, 0).
        float x = (float)gridX * GRID_WIDTH;
        float y = (float)gridY * GRID_HEIGHT;
        float z = 0.0f;

        Vector3 position = new Vector3(x, y, z);

        bool bNfaiObject = true;
        bool bCollidable = true;

        GameObject gameObject = GameEngine.createPhysicsObjectsAt(itemType, gridX, gridY, position, direction, bNfaiObject, bCollidable);
        // The stored grid index is how findComponentAt, getNeighborComponents and the other
        // lookups find this part; none of them use its transform position.
        gameObject.GetComponent<PhysicsObject>().setGridIndex(gridX, gridY);
        m_designedObjects.Add(gameObject.GetComponent<PhysicsObject>());
    }

    /// <summary>
    /// Destroys every tracked part and empties the list. GameObject.Destroy takes effect at the end
    /// of the frame, so the objects linger briefly while the list is already empty. m_map is left
    /// as it is, so a later updateMapDisplay respawns every part it still lists.
    /// </summary>
    public void DestroyAllDesignedObjects()
    {
        for (int i = 0;i < m_designedObjects.Count;i++)
        {
            GameObject.Destroy(m_designedObjects[i].gameObject);
        }

        m_designedObjects.Clear();
    }

    /// <summary>
    /// Removes all tiles at once with DestroyImmediate and clears the list. The tile index mapping
    /// then holds nothing until createMap runs again.
    /// </summary>
    public void destroyDesignGrids()
    {
        for (int i = 0; i < m_designGrids.Count; i++)
        {
            GameObject.DestroyImmediate(m_designGrids[i].gameObject);
        }

        m_designGrids.Clear();
    }

    /// <summary>
    /// Turns off every tile's Image without destroying the tile, so the same tiles can be shown
    /// again later.
    /// </summary>
    public void hideDesignGrids()
    {
        for (int i = 0; i < m_designGrids.Count; i++)
        {
            m_designGrids[i].GetComponent<Image>().enabled = false;
        }
    }
    /// <summary>
    /// Turns every tile back on whether or not its cell is occupied. updateGridDisplay is the call
    /// that hides tiles under occupied cells.
    /// </summary>
    public void showDesignGrids()
    {
        for (int i = 0; i < m_designGrids.Count; i++)
        {
            m_designGrids[i].GetComponent<Image>().enabled = true;
        }
    }
    /// <summary>
    /// Shows the tile of each empty cell and hides the tile under each occupied one. It walks cells
    /// in createMap's order with a running counter, so counter = x * m_mapHeight + y, and it does
    /// not touch parts.
    /// </summary>
    public void updateGridDisplay()
    {
        int cnt = 0;

        for (int x = 0; x < m_mapWidth; x++)
        {
            for (int y = 0; y < m_mapHeight; y++)
            {
                int tmp0 = m_map[x, y];

                if (tmp0 == OBJECT_NONE)
                {
                    m_designGrids[cnt].GetComponent<Image>().enabled = true;
                }
                else
                {
                    m_designGrids[cnt].GetComponent<Image>().enabled = false;
                }

                cnt++;
            }
        }
    }

    /// <summary>
    /// Brings tiles and parts in line with m_map. For each cell it sets the tile as
    /// updateGridDisplay does, then looks for a part there: a part whose m_primaryType matches the
    /// map value is kept with its direction; a mismatched part is destroyed and removed, and
    /// createPhysicsObjectAt then spawns the map's part facing UP, which does nothing for an empty
    /// cell. Example: the map says 5200 but the cell holds a type 0 body, so the body goes and a
    /// thruster appears. If the map says OBJECT_NONE and a part is there, the part is only
    /// destroyed.
    /// </summary>
    public void updateMapDisplay()
    {
        int cnt = 0;

        for (int x = 0; x < m_mapWidth; x++)
        {
            for (int y = 0; y < m_mapHeight; y++)
            {
                int tmp0 = m_map[x, y];

                if (tmp0 == OBJECT_NONE)
                {
                    m_designGrids[cnt].GetComponent<Image>().enabled = true;
                }
                else
                {
                    m_designGrids[cnt].GetComponent<Image>().enabled = false;
                }

                // The counter advances before the part check, so the continue below cannot put it
                // out of step with the tile order.
                cnt++;

                // When no part is at the cell, checkDesignedObjectIndex returns OBJECT_NONE (-1),
                // which is why that constant is compared here.
                int objectIndex = checkDesignedObjectIndex(x, y);

                if (objectIndex != OBJECT_NONE)
                {
                    PhysicsObject phyObject = m_designedObjects[objectIndex];

                    if (phyObject.m_primaryType != tmp0)
                    {
                        GameObject.Destroy(phyObject.gameObject);

                        // Removing at once keeps the list accurate for later cells, which each
                        // look their part up again. GameObject.Destroy itself only completes at
                        // the end of the frame.
                        m_designedObjects.RemoveAt(objectIndex);
                    }
                    else
                    {
                        // A part of the same type is already there, so it is kept with its
                        // direction, joints and state, and no new part is spawned.
                        continue;
                    }
                }

                // Parts created here face UP; a saved direction is applied only on the path
                // through loadMapFromSavedData.
                createPhysicsObjectAt(x, y, DIRECTION_UP);
            }
        }
    }

    /// <summary>
    /// Returns the type at a cell, or OBJECT_NONE for any cell outside the map, so callers can
    /// probe around edge cells without their own range checks. Example: (-1, 0) and (m_mapWidth, 0)
    /// both give -1.
    /// </summary>
    public int getMapDataAt(int gridX, int gridY)
    {
        if (gridX < 0 || gridX >= m_mapWidth || gridY < 0 || gridY >= m_mapHeight)
        {
            return OBJECT_NONE;
        }

        return m_map[gridX, gridY];
    }

    /// <summary>
    /// Writes one cell with no range check and no display update. The change becomes visible only
    /// after updateMapDisplay or updateGridDisplay, as in removeComponentAt.
    /// </summary>
    public void setMapDataAt(int gridX, int gridY, int itemType)
    {
        m_map[gridX, gridY] = itemType;
    }

    /// <summary>
    /// Linear search for the first part whose stored grid index equals the cell; returns null when
    /// there is none. The cost grows with the number of parts.
    /// </summary>
    public PhysicsObject findComponentAt(int gridX, int gridY)
    {
        for (int i = 0; i < m_designedObjects.Count; i++)
        {
            if (m_designedObjects[i].m_gridX == gridX && m_designedObjects[i].m_gridY == gridY)
            {
                return m_designedObjects[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Gives the part's direction, or DIRECTION_NONE (-999) when the cell has no part. That value
    /// lies outside 0 to 3, so it cannot be mistaken for a real facing.
    /// </summary>
    public int getComponentDirectionAt(int gridX, int gridY)
    {
        PhysicsObject phyObject = findComponentAt(gridX, gridY);

        if (phyObject == null)
        {
            return DIRECTION_NONE;
        }

        return phyObject.m_direction;
    }

    /// <summary>
    /// Sets a part's facing, turns its visuals, and recomputes both converted connection masks from
    /// the part's unrotated masks. The masks must be refreshed together with the direction, because
    /// establishComponentConnection reads only the converted values. An empty cell is ignored.
    /// </summary>
    public void setComponentDirectionAt(int gridX, int gridY, int direction)
    {
        PhysicsObject phyObject = findComponentAt(gridX, gridY);

        if (phyObject == null)
        {
            return;
        }

        phyObject.m_direction = direction;

        updateComponentDirectionDisplay(phyObject);

        // Example: a primary mask of 5 (UP|DOWN) set to direction RIGHT (1) becomes 10
        // (RIGHT|LEFT).
        phyObject.m_convertedPrimaryConnectionDirection = convertConnectionDirection(phyObject.m_direction, phyObject.m_primaryConnectionDirection);
        phyObject.m_convertedSecondaryConnectionDirection = convertConnectionDirection(phyObject.m_direction, phyObject.m_secondaryConnectionDirection);
    }

    /// <summary>
    /// Turns the child named Visual to match m_direction. The rotation is reset to identity, then
    /// rotated about z by 0 for UP, +90 for LEFT, 180 for DOWN and -90 for RIGHT. Pistons, hinges
    /// and wheels also copy that rotation onto their press, hinge or wheel child, which must exist
    /// for those types. A null part or a part without a Visual child is left as it is, and a
    /// direction outside 0 to 3 keeps the previous rotation.
    /// </summary>
    public void updateComponentDirectionDisplay(PhysicsObject phyObject)
    {
        if (phyObject == null)
        {
            return;
        }

        Transform trans = phyObject.transform.FindChild("Visual");

        if (trans == null)
        {
            return;
        }

        if (phyObject.m_direction == DIRECTION_UP)
        {
            // Resetting before each Rotate makes the result absolute instead of adding to the last
            // turn. rotation here is the world rotation.
            trans.rotation = Quaternion.identity;
        }
        else if (phyObject.m_direction == DIRECTION_LEFT)
        {
            trans.rotation = Quaternion.identity;
            trans.Rotate(0, 0, 90);
        }
        else if (phyObject.m_direction == DIRECTION_DOWN)
        {
            trans.rotation = Quaternion.identity;
            trans.Rotate(0, 0, 180);
        }
        else if (phyObject.m_direction == DIRECTION_RIGHT)
        {
            trans.rotation = Quaternion.identity;
            trans.Rotate(0, 0, -90);
        }

        // These moving children are looked up on the part itself, not under Visual, so turning
        // Visual does not turn them; each one is given the same world rotation directly.
        if (phyObject.m_primaryType == OBJECT_PISTON_MANUAL || phyObject.m_primaryType == OBJECT_PISTON_SEMI_AUTO)
        {
            Transform pressTrans = phyObject.transform.FindChild("press");
            pressTrans.rotation = trans.rotation;
        }

        if (phyObject.m_primaryType == OBJECT_HINGE_MANUAL || phyObject.m_primaryType == OBJECT_HINGE_SEMI_AUTO)
        {
            Transform pressTrans = phyObject.transform.FindChild("hinge");
            pressTrans.rotation = trans.rotation;
        }

        if (phyObject.m_primaryType == OBJECT_WHEEL || phyObject.m_primaryType == OBJECT_SUPER_WHEEL)
        {
            Transform wheelTrans = phyObject.transform.FindChild("wheel");
            wheelTrans.rotation = trans.rotation;
        }
    }

    /// <summary>
    /// Turns a part one quarter step through UP, RIGHT, DOWN, LEFT and back to UP, then updates its
    /// visuals and converted masks in the same way as setComponentDirectionAt. A null part is
    /// ignored.
    /// </summary>
    public void changeComponentDirection(PhysicsObject phyObject)
    {
        if (phyObject != null)
        {
            phyObject.m_direction++;

            // Example: LEFT (3) becomes 4, which is past DIRECTION_LEFT, so it wraps to UP (0).
            if (phyObject.m_direction > DIRECTION_LEFT)
            {
                phyObject.m_direction = DIRECTION_UP;
            }

            updateComponentDirectionDisplay(phyObject);

            phyObject.m_convertedPrimaryConnectionDirection = convertConnectionDirection(phyObject.m_direction, phyObject.m_primaryConnectionDirection);
            phyObject.m_convertedSecondaryConnectionDirection = convertConnectionDirection(phyObject.m_direction, phyObject.m_secondaryConnectionDirection);
        }
    }

    /// <summary>
    /// The same quarter-step turn, for the part found at a cell; an empty cell does nothing.
    /// </summary>
    public void changeComponentDirectionAt(int gridX, int gridY)
    {
        PhysicsObject phyObject = findComponentAt(gridX, gridY);
        if (phyObject != null)
        {
            phyObject.m_direction++;

            if (phyObject.m_direction > DIRECTION_LEFT)
            {
                phyObject.m_direction = DIRECTION_UP;
            }

            updateComponentDirectionDisplay(phyObject);

            phyObject.m_convertedPrimaryConnectionDirection = convertConnectionDirection(phyObject.m_direction, phyObject.m_primaryConnectionDirection);
            phyObject.m_convertedSecondaryConnectionDirection = convertConnectionDirection(phyObject.m_direction, phyObject.m_secondaryConnectionDirection);
        }
    }

    /// <summary>
    /// Adds a SpringJoint on srcObject that is tied to dstObject's Rigidbody, and returns it. With
    /// automatic anchor setup turned off, pivot0 is read in srcObject's local space and pivot1 in
    /// dstObject's, and the spring pulls those two points together. The joint breaks once the force
    /// on it exceeds breakForce.
    /// </summary>
    public SpringJoint addSpringJoint(GameObject srcObject, GameObject dstObject, Vector3 pivot0, Vector3 pivot1, float spring, float damping, bool bEnabledCollision, float breakForce)
    {
        SpringJoint springJoint = srcObject.gameObject.AddComponent<SpringJoint>();
        // If this stayed on, Unity would compute the connected anchor itself and pivot1 would be
        // overwritten.
        springJoint.autoConfigureConnectedAnchor = false;

        springJoint.anchor = pivot0;
        springJoint.connectedAnchor = pivot1;

        springJoint.spring = spring;
        springJoint.damper = damping;

        springJoint.enableCollision = bEnabledCollision;
        springJoint.connectedBody = dstObject.GetComponent<Rigidbody>();

        springJoint.breakForce = breakForce;

        return springJoint;
    }

    /// <summary>
    /// Adds a HingeJoint on srcObject about hingeAxis at pivot0, tied to dstObject's Rigidbody at
    /// pivot1. The spring and the motor are configured but act only when their enable flags are
    /// set.
    /// </summary>
    public void addHingeJoint(GameObject srcObject, GameObject dstObject, Vector3 pivot0, Vector3 pivot1, Vector3 hingeAxis, float spring, float damping, float motorVelocity, float motorForce, bool bEnabledSpring, bool bEnabledMotor, bool bEnabledMotorFreeSpin, bool bEnabledCollision)
    {
        HingeJoint hingeJoint = srcObject.AddComponent<HingeJoint>();
        hingeJoint.autoConfigureConnectedAnchor = false;

        hingeJoint.anchor = pivot0;
        hingeJoint.connectedAnchor = pivot1;
        hingeJoint.axis = hingeAxis;

        // JointSpring is a struct returned by value, so it is copied out, edited and assigned
        // back. Assigning to a field of the property directly does not compile in C#.
        JointSpring jointSpring = hingeJoint.spring;
        jointSpring.spring = spring;
        jointSpring.damper = damping;
        hingeJoint.spring = jointSpring;
        hingeJoint.useSpring = bEnabledSpring;

        // JointMotor is handled the same way. targetVelocity and force take effect only while
        // useMotor is on, and freeSpin lets the motor stop driving without braking.
        JointMotor motor = hingeJoint.motor;
        motor.freeSpin = bEnabledMotorFreeSpin;
        motor.force = motorForce;
        motor.targetVelocity = motorVelocity;
        hingeJoint.motor = motor;
        hingeJoint.useMotor = bEnabledMotor;

        hingeJoint.enableCollision = bEnabledCollision;
        hingeJoint.connectedBody = dstObject.GetComponent<Rigidbody>();
    }
    /// <summary>
    /// Builds a sliding joint on srcObject (the press, in establishComponentConnection) against
    /// dstObject. All rotations and the local y and z moves are locked, and only x, which a
    /// ConfigurableJoint aligns with the given axis, may move, within linearLimit. An x drive, a
    /// position-and-velocity spring of 1000 with damper 10 and at most 5000 force, pushes toward
    /// targetPosition. With the 0.5 limit the caller passes, the press moves at most half a cell.
    /// </summary>
    public void addPistonJoint(GameObject srcObject, GameObject dstObject, int direction, Vector3 pivot0, Vector3 pivot1, Vector3 pistonAxis, float linearLimit, float spring, float damping, bool bEnabledCollision)
    {
        ConfigurableJoint configJoint = srcObject.AddComponent<ConfigurableJoint>();
        configJoint.autoConfigureConnectedAnchor = false;

        configJoint.anchor = pivot0;
        configJoint.connectedAnchor = pivot1;
        configJoint.axis = pistonAxis;

        // SoftJointLimit is a struct, so it is built whole and then assigned. Zero bounciness
        // keeps the press from rebounding off the stop.
        SoftJointLimit linearLimitParam = new SoftJointLimit();
        linearLimitParam.limit = linearLimit;
        linearLimitParam.bounciness = 0;
        linearLimitParam.contactDistance = 0;

        configJoint.linearLimit = linearLimitParam;

        // linearLimitSpring softens the stop. A spring of 0, which is what the piston caller
        // passes, leaves the limit rigid.
        SoftJointLimitSpring linearLimitSpringParam = new SoftJointLimitSpring();
        linearLimitSpringParam.spring = spring;
        linearLimitSpringParam.damper = damping;

        configJoint.linearLimitSpring = linearLimitSpringParam;

        // The drive's position spring and damper act along the joint's x axis toward
        // targetPosition; maximumForce caps how hard it can push.
        JointDrive drive = new JointDrive();
        drive.mode = JointDriveMode.PositionAndVelocity;
        drive.positionSpring = 1000;
        drive.positionDamper = 10;
        drive.maximumForce = 5000;

        // Vector3.right is +x in joint space, which is the slide axis, so the drive pushes the
        // press toward one end of its travel.
        configJoint.targetPosition = Vector3.right;
        configJoint.xDrive = drive;

        configJoint.enableCollision = bEnabledCollision;
        configJoint.connectedBody = dstObject.GetComponent<Rigidbody>();

        // Limited on x together with Locked on everything else is what turns the general
        // ConfigurableJoint into a one-axis slider.
        configJoint.xMotion = ConfigurableJointMotion.Limited;
        configJoint.yMotion = ConfigurableJointMotion.Locked;
        configJoint.zMotion = ConfigurableJointMotion.Locked;

        configJoint.angularXMotion = ConfigurableJointMotion.Locked;
        configJoint.angularYMotion = ConfigurableJointMotion.Locked;
        configJoint.angularZMotion = ConfigurableJointMotion.Locked;
    }
    /// <summary>
    /// The same locked slider as addPistonJoint, but with no drive and with a break force. It fixes
    /// a press or hinge child to a neighbour. Callers pass a limit of 0, which leaves no travel, so
    /// the joint holds the two bodies at the given pivots until the force exceeds breakForce.
    /// </summary>
    public void addPistonEndEffectorJoint(GameObject srcObject, GameObject dstObject, Vector3 pivot0, Vector3 pivot1, Vector3 pistonAxis, float linearLimit, float spring, float damping, bool bEnabledCollision, float breakForce)
    {
        ConfigurableJoint configJoint = srcObject.AddComponent<ConfigurableJoint>();
        configJoint.autoConfigureConnectedAnchor = false;

        configJoint.anchor = pivot0;
        configJoint.connectedAnchor = pivot1;
        configJoint.axis = pistonAxis;

        // When this is exceeded, Unity removes the joint, which detaches the moving end from that
        // neighbour.
        configJoint.breakForce = breakForce;

        SoftJointLimit linearLimitParam = new SoftJointLimit();
        linearLimitParam.limit = linearLimit;
        linearLimitParam.bounciness = 0;
        linearLimitParam.contactDistance = 0;

        configJoint.linearLimit = linearLimitParam;

        SoftJointLimitSpring linearLimitSpringParam = new SoftJointLimitSpring();
        linearLimitSpringParam.spring = spring;
        linearLimitSpringParam.damper = damping;

        configJoint.linearLimitSpring = linearLimitSpringParam;

        configJoint.enableCollision = bEnabledCollision;
        configJoint.connectedBody = dstObject.GetComponent<Rigidbody>();

        configJoint.xMotion = ConfigurableJointMotion.Limited;
        configJoint.yMotion = ConfigurableJointMotion.Locked;
        configJoint.zMotion = ConfigurableJointMotion.Locked;

        configJoint.angularXMotion = ConfigurableJointMotion.Locked;
        configJoint.angularYMotion = ConfigurableJointMotion.Locked;
        configJoint.angularZMotion = ConfigurableJointMotion.Locked;
    }

    /// <summary>
    /// Builds a hinge on srcObject. All linear motion is locked, and only rotation about hingeAxis
    /// (the joint's x axis) is allowed, between lowerAngularLimit and upperAngularLimit degrees.
    /// Example: the hinge caller passes -90 and 90, which allows 180 degrees of swing in total.
    /// </summary>
    public void addConfigurableHingeJoint(GameObject srcObject, GameObject dstObject, Vector3 pivot0, Vector3 pivot1, Vector3 hingeAxis, float lowerAngularLimit, float upperAngularLimit, float spring, float damping, bool bEnabledCollision)
    {
        ConfigurableJoint configJoint = srcObject.AddComponent<ConfigurableJoint>();
        configJoint.autoConfigureConnectedAnchor = false;

        configJoint.anchor = pivot0;
        configJoint.connectedAnchor = pivot1;
        configJoint.axis = hingeAxis;

        SoftJointLimit lowerRestriction = new SoftJointLimit();
        lowerRestriction.limit = lowerAngularLimit;
        lowerRestriction.bounciness = 0;
        lowerRestriction.contactDistance = 0;

        configJoint.lowAngularXLimit = lowerRestriction;

        SoftJointLimit higherRestriction = new SoftJointLimit();
        higherRestriction.limit = upperAngularLimit;
        higherRestriction.bounciness = 0;
        higherRestriction.contactDistance = 0;

        configJoint.highAngularXLimit = higherRestriction;

        // A position drive (spring 1000, damper 10, up to 50000 force) pulls the joint's x
        // rotation toward targetRotation.
        JointDrive drive = new JointDrive();
        drive.mode = JointDriveMode.Position;
        drive.positionSpring = 1000;
        drive.positionDamper = 10;
        drive.maximumForce = 50000;

        configJoint.angularXDrive = drive;
        float angle = 0;
        // The target angle is 0, so targetRotation is identity, and without other forces the drive
        // pulls the hinge back to its starting pose.
        configJoint.targetRotation = Quaternion.Euler(angle, 0, 0);

        configJoint.enableCollision = bEnabledCollision;
        configJoint.connectedBody = dstObject.GetComponent<Rigidbody>();

        configJoint.xMotion = ConfigurableJointMotion.Locked;
        configJoint.yMotion = ConfigurableJointMotion.Locked;
        configJoint.zMotion = ConfigurableJointMotion.Locked;

        // Angular x is the only axis left free, and only within the two limits set above.
        configJoint.angularXMotion = ConfigurableJointMotion.Limited;
        configJoint.angularYMotion = ConfigurableJointMotion.Locked;
        configJoint.angularZMotion = ConfigurableJointMotion.Locked;
    }

    /// <summary>
    /// Pins srcObject to dstObject at the pivots and locks every motion except rotation about
    /// hingeAxis, the joint's x axis, so the wheel spins without limit and without a drive.
    /// </summary>
    public void addConfigurableWheelJoint(GameObject srcObject, GameObject dstObject, Vector3 pivot0, Vector3 pivot1, Vector3 hingeAxis, float lowerAngularLimit, float upperAngularLimit, float spring, float damping, bool bEnabledCollision)
    {
        ConfigurableJoint configJoint = srcObject.AddComponent<ConfigurableJoint>();
        configJoint.autoConfigureConnectedAnchor = false;

        configJoint.anchor = pivot0;
        configJoint.connectedAnchor = pivot1;
        configJoint.axis = hingeAxis;

        configJoint.enableCollision = bEnabledCollision;
        configJoint.connectedBody = dstObject.GetComponent<Rigidbody>();

        configJoint.xMotion = ConfigurableJointMotion.Locked;
        configJoint.yMotion = ConfigurableJointMotion.Locked;
        configJoint.zMotion = ConfigurableJointMotion.Locked;

        // Free, not Limited, so the wheel can turn any number of times.
        configJoint.angularXMotion = ConfigurableJointMotion.Free;
        configJoint.angularYMotion = ConfigurableJointMotion.Locked;
        configJoint.angularZMotion = ConfigurableJointMotion.Locked;
    }

    /// <summary>
    /// Classifies where cell 1 lies relative to cell 0 as one connection bit. Cell 1 to the left
    /// (x1 &lt; x0) gives RIGHT, to the right gives LEFT, below (y1 &lt; y0) gives DOWN, and above
    /// gives UP. Example: for (4,5) and neighbour (5,5), tmpX = -1, so LEFT; for (4,5) and (4,6),
    /// tmpY = -1, so UP. establishComponentConnection passes this bit both to its pivot tables and
    /// to checkConnectionAllowed, so those two must keep reading it the same way.
    /// </summary>
    public int getNeighborPlacingDirection(int gridX0, int gridY0, int gridX1, int gridY1)
    {
        int tmpX = gridX0 - gridX1;
        int tmpY = gridY0 - gridY1;

        int bit = CONNECTION_BIT_NONE;

        if (tmpX > 0)
        {
            bit = CONNECTION_BIT_RIGHT;
        }
        else if (tmpX < 0)
        {
            bit = CONNECTION_BIT_LEFT;
        }

        // The vertical test runs second and overwrites any horizontal result, so a diagonal offset
        // reads as UP or DOWN. Identical cells give CONNECTION_BIT_NONE.
        if (tmpY > 0)
        {
            bit = CONNECTION_BIT_DOWN;
        }
        else if (tmpY < 0)
        {
            bit = CONNECTION_BIT_UP;
        }

        return bit;
    }

    /// <summary>
    /// Keeps only the neighbour's secondary bit on the side opposite the placing bit: UP tests
    /// DOWN, DOWN tests UP, LEFT tests RIGHT, RIGHT tests LEFT. The result is that single bit or
    /// NONE. Example: placing DOWN with a neighbour secondary mask of 5 (UP|DOWN) gives 5 &amp; 1 =
    /// 1.
    /// </summary>
    public int getNeighborSecondaryPlacingDirectionBit(int neighborSecondaryDirection, int neighborPrimaryPlacingDirectionBit)
    {
        int neighborSecondaryPlacingDirectionBit = CONNECTION_BIT_NONE;

        if (neighborPrimaryPlacingDirectionBit == CONNECTION_BIT_UP)
        {
            neighborSecondaryPlacingDirectionBit = neighborSecondaryDirection & CONNECTION_BIT_DOWN;
        }
        else if(neighborPrimaryPlacingDirectionBit == CONNECTION_BIT_DOWN)
        {
            neighborSecondaryPlacingDirectionBit = neighborSecondaryDirection & CONNECTION_BIT_UP;
        }
        else if (neighborPrimaryPlacingDirectionBit == CONNECTION_BIT_LEFT)
        {
            neighborSecondaryPlacingDirectionBit = neighborSecondaryDirection & CONNECTION_BIT_RIGHT;
        }
        else if (neighborPrimaryPlacingDirectionBit == CONNECTION_BIT_RIGHT)
        {
            neighborSecondaryPlacingDirectionBit = neighborSecondaryDirection & CONNECTION_BIT_LEFT;
        }

        return neighborSecondaryPlacingDirectionBit;
    }

    /// <summary>
    /// Table of which physics category may join a neighbour's category through primary links, where
    /// physicsType0 is the part being processed and physicsType1 is the neighbour. Bodies and
    /// custom bodies accept bodies, custom bodies and wheels; wheels accept every joinable
    /// category; propeller, piston, hinge, grabber, rope and chip accept bodies, custom bodies and
    /// one another, but not wheels. The table is not symmetric: a body refuses a propeller beside
    /// it while the propeller accepts the body, so that link comes only from the propeller's pass.
    /// </summary>
    public bool checkPrimaryConnectionTypeAllowed(int physicsType0, int physicsType1)
    {
        if (physicsType0 == PHYSICS_TYPE_BODY)
        {
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if(physicsType1 == PHYSICS_TYPE_WHEEL)
            {
                return true;
            }
        }
        else if (physicsType0 == PHYSICS_TYPE_CUSTOM_BODY)
        {
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_WHEEL)
            {
                return true;
            }
        }
        else if (physicsType0 == PHYSICS_TYPE_WHEEL)
        {
            // The wheel row is the only one that accepts all nine joinable categories, wheels
            // included.
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PROPELLER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PISTON)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_HINGE)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GRABBER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_WHEEL)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_MICROCHIP)
            {
                return true;
            }
        }
        else if (physicsType0 == PHYSICS_TYPE_PROPELLER)
        {
            // The rows for propeller, piston, hinge, grabber, rope and chip are identical: eight
            // categories each, everything except wheel.
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PROPELLER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PISTON)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_HINGE)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GRABBER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_MICROCHIP)
            {
                return true;
            }
        }
        else if (physicsType0 == PHYSICS_TYPE_PISTON)
        {
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PROPELLER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PISTON)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_HINGE)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GRABBER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_MICROCHIP)
            {
                return true;
            }
        }
        else if (physicsType0 == PHYSICS_TYPE_HINGE)
        {
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PROPELLER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PISTON)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_HINGE)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GRABBER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_MICROCHIP)
            {
                return true;
            }
        }
        else if (physicsType0 == PHYSICS_TYPE_GRABBER)
        {
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PROPELLER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PISTON)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_HINGE)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GRABBER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_MICROCHIP)
            {
                return true;
            }
        }
        else if (physicsType0 == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
        {
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PROPELLER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PISTON)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_HINGE)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GRABBER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_MICROCHIP)
            {
                return true;
            }
        }
        else if (physicsType0 == PHYSICS_TYPE_MICROCHIP)
        {
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PROPELLER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PISTON)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_HINGE)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GRABBER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_MICROCHIP)
            {
                return true;
            }
        }

        // Any pair not matched above, including every category outside the tables, is refused.
        return false;
    }

    /// <summary>
    /// Only pistons and hinges have a secondary side, and through it they accept all nine joinable
    /// categories, wheels included. Everything else returns false, so establishComponentConnection
    /// runs a secondary pass only for those two.
    /// </summary>
    public bool checkSecondaryConnectionTypeAllowed(int physicsType0, int physicsType1)
    {
        if (physicsType0 == PHYSICS_TYPE_PISTON)
        {
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PROPELLER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PISTON)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_HINGE)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_WHEEL)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GRABBER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_MICROCHIP)
            {
                return true;
            }
        }
        else if (physicsType0 == PHYSICS_TYPE_HINGE)
        {
            if (physicsType1 == PHYSICS_TYPE_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_CUSTOM_BODY)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PROPELLER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_PISTON)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_HINGE)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_WHEEL)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GRABBER)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
            {
                return true;
            }
            else if (physicsType1 == PHYSICS_TYPE_MICROCHIP)
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Clears GameEngine's special effects, then turns on one effect for each matching chip type
    /// among the parts: armor sets full armor, glove sets double chest rewards, radar sets radar
    /// tracking and boot sets chest tracking. Because effects are cleared first, a chip that was
    /// removed from the design loses its effect here. getBreakForceByObjectType reads
    /// GameEngine.m_bFullArmor while joints are built, so that flag has to be settled before
    /// establishComponentConnection runs.
    /// </summary>
    public void activateSpecialComponentsPrioriEstablishment()
    {
        // reset special effect
        GameEngine.clearSpecialEffects();

        for (int i = 0; i < m_designedObjects.Count; i++)
        {
            if (m_designedObjects[i].m_primaryType == OBJECT_KNIGHT_ARMOR)
            {
                GameEngine.setFullArmor(true);
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_KNIGHT_GLOVE)
            {
                GameEngine.setDoubleChestRewards(true);
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_RADAR)
            {
                GameEngine.setRadarTracking(true);
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_KNIGHT_BOOT)
            {
                GameEngine.setChestTracking(true);
            }
        }
    }
    /// <summary>
    /// Joins each part to its grid neighbours with Unity joints. Bodies, custom bodies, propellers,
    /// chips, grabbers and rope objects add spring joints on primary sides only. Wheels, pistons
    /// and hinges first tie their moving child to their own body, then join neighbours, and pistons
    /// and hinges add a second pass for their secondary side. A link needs both the category table
    /// and checkConnectionAllowed on the converted masks, and addConnection records it on both
    /// parts. Joints go on the part being processed, so a pair allowed from both sides gets one
    /// joint from each side's pass.
    /// </summary>
    public void establishComponentConnection()
    {
        for (int i = 0; i < m_designedObjects.Count; i++)
        {
            int type = m_designedObjects[i].m_physicsType;

            int dir = m_designedObjects[i].m_direction;
            // These are the direction-adjusted masks that setComponentDirectionAt and
            // changeComponentDirection keep current; this method never reads the unrotated masks.
            int primaryBit = m_designedObjects[i].m_convertedPrimaryConnectionDirection;
            int secondaryBit = m_designedObjects[i].m_convertedSecondaryConnectionDirection;

            int neighborDir = 0;
            int neighborPrimaryBit = 0;
            int neighborSecondaryBit = 0;

            // At most one neighbour per side, in the order left, right, up, down, found by stored
            // grid index.
            List<PhysicsObject> neighborComponents = getNeighborComponents(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY);

            // Every branch below uses the same edge-pivot pattern and differs in its category
            // table row, spring settings and any extra joints.
            if (type == PHYSICS_TYPE_BODY)
            {
                for (int j = 0;j < neighborComponents.Count;j++)
                {
                    if (checkPrimaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        Vector3 pivotA = Vector3.zero;
                        Vector3 pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        // The placing bit chooses both the pivot pair below and the side test in
                        // checkConnectionAllowed; getNeighborPlacingDirection describes how it is
                        // read.
                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        // Each pivot pair is a pair of unit vectors, halved below to reach the
                        // cell edge. Example: a part at (4,5) and a neighbour at (5,5) give LEFT,
                        // so pivotA = (0.5,0,0) on the part and pivotB = (-0.5,0,0) on the
                        // neighbour; with unrotated, unscaled roots both points lie at world x =
                        // 4.5.
                        if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                        {
                            pivotA = Vector3.left;
                            pivotB = Vector3.right;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                        {
                            pivotA = Vector3.right;
                            pivotB = Vector3.left;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                        {
                            pivotA = Vector3.down;
                            pivotB = Vector3.up;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                        {
                            pivotA = Vector3.up;
                            pivotB = Vector3.down;
                        }

                        // Halving puts each pivot on the shared edge, because cells are 1 unit
                        // wide.
                        pivotA *= 0.5f;
                        pivotB *= 0.5f;

                        // determine if connection primary bit is allowed

                        if (checkConnectionAllowed(primaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            // Body links are stiff (spring 25000, damper 10), while propellers,
                            // chips, grabbers and rope objects use a softer 3000 with damper 100.
                            float springForce = 25000.0f;
                            float damping = 10.0f;
                            bool bEnabledCollision = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            // The break force is the mean of the two parts' values. Example: a
                            // body (3200) beside a wheel (5000) gives (3200 + 5000) * 0.5 = 4100.
                            // With full armor both values are 1e11, so the mean is 1e11.
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            // The joint is added on this part's GameObject and pulls the two edge
                            // pivots together.
                            addSpringJoint(m_designedObjects[i].gameObject, neighborComponents[j].gameObject, pivotA, pivotB, springForce, damping, bEnabledCollision, breakForce);
                            // addConnection skips a link that is already recorded, so when the
                            // neighbour's own pass reaches this pair the connection lists are not
                            // duplicated.
                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }

                        // determine if connection secondary bit is allowed
                        // nothing to do
                    }
                }
            }
            else if (type == PHYSICS_TYPE_CUSTOM_BODY)
            {
                // Custom bodies follow the body branch exactly: same table row, same 25000/10
                // spring and same pivots.
                for (int j = 0; j < neighborComponents.Count; j++)
                {
                    if (checkPrimaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        Vector3 pivotA = Vector3.zero;
                        Vector3 pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                        {
                            pivotA = Vector3.left;
                            pivotB = Vector3.right;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                        {
                            pivotA = Vector3.right;
                            pivotB = Vector3.left;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                        {
                            pivotA = Vector3.down;
                            pivotB = Vector3.up;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                        {
                            pivotA = Vector3.up;
                            pivotB = Vector3.down;
                        }

                        pivotA *= 0.5f;
                        pivotB *= 0.5f;

                        // determine if connection primary bit is allowed

                        if (checkConnectionAllowed(primaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            float springForce = 25000.0f;
                            float damping = 10.0f;
                            bool bEnabledCollision = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            addSpringJoint(m_designedObjects[i].gameObject, neighborComponents[j].gameObject, pivotA, pivotB, springForce, damping, bEnabledCollision, breakForce);
                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }

                        // determine if connection secondary bit is allowed
                        // nothing to do
                    }
                }
            }
            else if (type == PHYSICS_TYPE_PROPELLER)
            {
                // Propellers join like bodies, but with softer springs, and their table row
                // accepts functional neighbours that the body row refuses.
                for (int j = 0; j < neighborComponents.Count; j++)
                {
                    if (checkPrimaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        Vector3 pivotA = Vector3.zero;
                        Vector3 pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                        {
                            pivotA = Vector3.left;
                            pivotB = Vector3.right;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                        {
                            pivotA = Vector3.right;
                            pivotB = Vector3.left;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                        {
                            pivotA = Vector3.down;
                            pivotB = Vector3.up;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                        {
                            pivotA = Vector3.up;
                            pivotB = Vector3.down;
                        }

                        pivotA *= 0.5f;
                        pivotB *= 0.5f;

                        // determine if connection primary bit is allowed

                        if (checkConnectionAllowed(primaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            // A softer 3000 spring with heavier damping of 100, compared with the
                            // body links.
                            float springForce = 3000.0f;
                            float damping = 100.0f;
                            bool bEnabledCollision = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            addSpringJoint(m_designedObjects[i].gameObject, neighborComponents[j].gameObject, pivotA, pivotB, springForce, damping, bEnabledCollision, breakForce);
                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }

                        // determine if connection secondary bit is allowed
                        // nothing to do
                    }
                }
            }
            else if (type == PHYSICS_TYPE_MICROCHIP)
            {
                // Chips use the same settings as propellers: same row shape in the table and the
                // same 3000/100 spring.
                for (int j = 0; j < neighborComponents.Count; j++)
                {
                    if (checkPrimaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        Vector3 pivotA = Vector3.zero;
                        Vector3 pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                        {
                            pivotA = Vector3.left;
                            pivotB = Vector3.right;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                        {
                            pivotA = Vector3.right;
                            pivotB = Vector3.left;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                        {
                            pivotA = Vector3.down;
                            pivotB = Vector3.up;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                        {
                            pivotA = Vector3.up;
                            pivotB = Vector3.down;
                        }

                        pivotA *= 0.5f;
                        pivotB *= 0.5f;

                        // determine if connection primary bit is allowed

                        if (checkConnectionAllowed(primaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            float springForce = 3000.0f;
                            float damping = 100.0f;
                            bool bEnabledCollision = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            addSpringJoint(m_designedObjects[i].gameObject, neighborComponents[j].gameObject, pivotA, pivotB, springForce, damping, bEnabledCollision, breakForce);
                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }

                        // determine if connection secondary bit is allowed
                        // nothing to do
                    }
                }
            }
            else if (type == PHYSICS_TYPE_WHEEL)
            {
                // Wheel branch: first a wheel-to-body joint inside the part, then edge links to
                // neighbours.
                Vector3 pivotA = Vector3.zero;
                Vector3 pivotB = Vector3.zero;

                // The wheel spins about its local z axis, which is perpendicular to the x-y plane
                // the grid lies in.
                Vector3 axis = Vector3.forward;

                // The wheel child must exist; if it does not, FindChild returns null and
                // .gameObject throws.
                GameObject wheelObj = m_designedObjects[i].transform.FindChild("wheel").gameObject;
                GameObject bodyObj = m_designedObjects[i].gameObject;

                int wheelDirection = m_designedObjects[i].m_direction;

                // pivotA is the collision child's local position inside the wheel. pivotB is that
                // offset scaled componentwise by the wheel's local scale and then turned by the
                // part's direction, which gives the body-side anchor.
                pivotA = wheelObj.transform.FindChild("collisionObj").localPosition;
                pivotB = wheelObj.transform.localScale;
                // Example: collisionObj at (0,-0.5,0) with wheel scale (2,2,1) gives (0,-1,0)
                // before the direction turn.
                pivotB = new Vector3(pivotA.x * pivotB.x, pivotA.y * pivotB.y, pivotA.z * pivotB.z);

                // These angles match updateComponentDirectionDisplay: 0, 180, -90 and 90 about z
                // for UP, DOWN, RIGHT and LEFT.
                Quaternion tmpQuat = Quaternion.identity;
                if (wheelDirection == DIRECTION_UP)
                {
                    tmpQuat.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                }
                else if (wheelDirection == DIRECTION_DOWN)
                {
                    tmpQuat.eulerAngles = new Vector3(0.0f, 0.0f, 180.0f);
                }
                else if (wheelDirection == DIRECTION_RIGHT)
                {
                    tmpQuat.eulerAngles = new Vector3(0.0f, 0.0f, -90.0f);
                }
                else if (wheelDirection == DIRECTION_LEFT)
                {
                    tmpQuat.eulerAngles = new Vector3(0.0f, 0.0f, 90.0f);
                }

                // Example: facing RIGHT turns (0,-0.5,0) by -90 degrees about z into (-0.5,0,0).
                pivotB = (tmpQuat * pivotB);

                float springForce = 3000.0f;
                float damping = 100.0f;
                bool bEnabledCollision = true;
                // This value is passed as the collision flag, so wheel and body can still collide
                // with each other.
                bool bAddPhyBodyAsSecondary = true;

                // These limits, and the spring values above, go to addConfigurableWheelJoint along
                // with the pivots; the spin stays free.
                float lowAngle = 0;
                float highAngle = 360;

                // wheel object automatically connects with the body

                addConfigurableWheelJoint(wheelObj, bodyObj, pivotA, pivotB, axis, lowAngle, highAngle, springForce, damping, bAddPhyBodyAsSecondary);

                // Neighbour links reuse pivotA and pivotB, reset to zero first, with the stiff
                // 25000/10 spring. They attach to the part's root, not to the wheel child.
                for (int j = 0; j < neighborComponents.Count; j++)
                {
                    if (checkPrimaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        pivotA = Vector3.zero;
                        pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                        {
                            pivotA = Vector3.left;
                            pivotB = Vector3.right;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                        {
                            pivotA = Vector3.right;
                            pivotB = Vector3.left;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                        {
                            pivotA = Vector3.down;
                            pivotB = Vector3.up;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                        {
                            pivotA = Vector3.up;
                            pivotB = Vector3.down;
                        }

                        pivotA *= 0.5f;
                        pivotB *= 0.5f;

                        // determine if connection primary bit is allowed

                        if (checkConnectionAllowed(primaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            float springForce1 = 25000.0f;
                            float damping1 = 10.0f;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            addSpringJoint(m_designedObjects[i].gameObject, neighborComponents[j].gameObject, pivotA, pivotB, springForce1, damping1, bEnabledCollision, breakForce);

                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }

                        // determine if connection secondary bit is allowed
                        // nothing to do
                    }
                }
            }
            else if (type == PHYSICS_TYPE_PISTON)
            {
                // pivotA stays zero, so the press is anchored at its own origin, and pivotB is
                // half a cell along the facing direction on the body.
                Vector3 pivotA = Vector3.zero;
                Vector3 pivotB = Vector3.zero;

                // The slide axis is the press's local up. updateComponentDirectionDisplay gives
                // the press the same rotation as Visual, so this axis follows the facing.
                Vector3 axis = Vector3.up;

                int pistonDirection = m_designedObjects[i].m_direction;

                if (pistonDirection == DIRECTION_UP)
                {
                    pivotB = Vector3.up;
                }
                else if (pistonDirection == DIRECTION_DOWN)
                {
                    pivotB = Vector3.down;
                }
                else if (pistonDirection == DIRECTION_RIGHT)
                {
                    pivotB = Vector3.right;
                }
                else if (pistonDirection == DIRECTION_LEFT)
                {
                    pivotB = Vector3.left;
                }

                // Example: facing RIGHT gives pivotB = (0.5,0,0) on the body.
                pivotB *= 0.5f;

                // Together with the zero limit spring, this allows a rigid stop half a cell from
                // the start.
                float linearLimit = 0.5f;
                float springForce = 0.0f;
                float damping = 0.0f;
                // The press and its own body do not collide through this joint.
                bool bEnabledCollision = false;

                // The press child must exist for piston parts, or .gameObject throws.
                GameObject pistonObj = m_designedObjects[i].transform.FindChild("press").gameObject;
                GameObject bodyObj = m_designedObjects[i].gameObject;

                // piston primary connection
                addPistonJoint(pistonObj, bodyObj, pistonDirection, pivotA, pivotB, axis, linearLimit, springForce, damping, bEnabledCollision);

                // Primary pass: the same edge pivots as bodies, a 9000 spring with no damping, and
                // joints on the piston's root.
                for (int j = 0; j < neighborComponents.Count; j++)
                {
                    if (checkPrimaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        pivotA = Vector3.zero;
                        pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                        {
                            pivotA = Vector3.left;
                            pivotB = Vector3.right;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                        {
                            pivotA = Vector3.right;
                            pivotB = Vector3.left;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                        {
                            pivotA = Vector3.down;
                            pivotB = Vector3.up;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                        {
                            pivotA = Vector3.up;
                            pivotB = Vector3.down;
                        }

                        pivotA *= 0.5f;
                        pivotB *= 0.5f;

                        // determine if connection primary bit is allowed

                        if (checkConnectionAllowed(primaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            float springForce1 = 9000.0f;
                            float damping1 = 0f;
                            bool bEnabledCollision1 = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            addSpringJoint(m_designedObjects[i].gameObject, neighborComponents[j].gameObject, pivotA, pivotB, springForce1, damping1, bEnabledCollision1, breakForce);
                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }
                    }
                }

                // Secondary pass: these joints go on the press, so neighbours on the secondary
                // side move with the piston's stroke.
                for (int j = 0; j < neighborComponents.Count; j++)
                {
                    if (checkSecondaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        pivotA = Vector3.zero;
                        pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        // The neighbour's primary mask is tried against this part's secondary mask
                        // first. If that fails, the neighbour's secondary mask is tried, which
                        // joins press to press or press to hinge.
                        if (checkConnectionAllowed(secondaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            // move pivot B toward the placing direction
                            float springForce1 = 9000.0f;
                            float damping1 = 0;
                            bool bEnabledCollision1 = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            // For a piston, getSecondaryObject returns its press child.
                            GameObject pistonEndEffectObj = getSecondaryObject(m_designedObjects[i]);

                            // This pivotB is a full unit, not halved, and is read in the
                            // neighbour's local space: RIGHT gives (1,0,0), LEFT (-1,0,0), DOWN
                            // (0,1,0) and UP (0,-1,0). pivotA stays zero at the press origin.
                            if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                            {
                                pivotB = Vector3.right;
                            }
                            else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                            {
                                pivotB = Vector3.left;
                            }
                            else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                            {
                                pivotB = Vector3.up;
                            }
                            else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                            {
                                pivotB = Vector3.down;
                            }

                            // A limit of 0 with axis left leaves no slide, so the press stays
                            // locked to the neighbour until the averaged break force is exceeded.
                            float linearLimit1 = 0;
                            Vector3 axis1 = Vector3.left;
                            addPistonEndEffectorJoint(pistonEndEffectObj, neighborComponents[j].gameObject, pivotA, pivotB, axis1, linearLimit1, springForce1, damping1, bEnabledCollision1, breakForce);
                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }
                        else if(checkConnectionAllowed(secondaryBit, neighborSecondaryBit, neighborPlacingDirectionBit))
                        {
                            // move pivot B toward neighbor's piston direction
                            float springForce1 = 9000.0f;
                            float damping1 = 0;
                            bool bEnabledCollision1 = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            GameObject pistonEndEffectObj = getSecondaryObject(m_designedObjects[i]);
                            GameObject pistonEndEffectPair = getSecondaryObject(neighborComponents[j]);

                            // Keeps the neighbour's secondary bit that faces this part, still in
                            // the grid frame.
                            int tmpNeighborSecondaryBit = getNeighborSecondaryPlacingDirectionBit(neighborSecondaryBit, neighborPlacingDirectionBit);
                            // Turns that bit back into the neighbour's unrotated frame, so pivotB
                            // is given in the secondary child's own axes. Example: a neighbour
                            // below (placing DOWN) with secondary UP gives bit 1; if that
                            // neighbour faces RIGHT, inverseConnectionDirection(1, 1) = 2, so
                            // pivotB = (1,0,0).
                            int tmpNeighborSecondaryDirectionBit = inverseConnectionDirection(neighborComponents[j].m_direction, tmpNeighborSecondaryBit);

                            if (tmpNeighborSecondaryDirectionBit == CONNECTION_BIT_RIGHT)
                            {
                                pivotB = Vector3.right;
                            }
                            else if (tmpNeighborSecondaryDirectionBit == CONNECTION_BIT_LEFT)
                            {
                                pivotB = Vector3.left;
                            }
                            else if (tmpNeighborSecondaryDirectionBit == CONNECTION_BIT_DOWN)
                            {
                                pivotB = Vector3.down;
                            }
                            else if (tmpNeighborSecondaryDirectionBit == CONNECTION_BIT_UP)
                            {
                                pivotB = Vector3.up;
                            }

                            // getSecondaryObject returns null unless the neighbour is a piston or
                            // hinge, so other neighbours get no link in this branch.
                            if (pistonEndEffectPair != null)
                            {
                                float linearLimit1 = 0;
                                Vector3 axis1 = Vector3.left;
                                addPistonEndEffectorJoint(pistonEndEffectObj, pistonEndEffectPair, pivotA, pivotB, axis1, linearLimit1, springForce1, damping1, bEnabledCollision1, breakForce);
                                addConnection(m_designedObjects[i], neighborComponents[j]);
                            }
                        }
                    }
                }
            }
            else if (type == PHYSICS_TYPE_HINGE)
            {
                // pivotA sits half a cell below the hinge child's origin. pivotB sits half a cell
                // into the body, opposite the facing.
                Vector3 pivotA = (Vector3.down * 0.5f);
                Vector3 pivotB = Vector3.zero;

                Vector3 axis = Vector3.forward;

                int hingeDirection = m_designedObjects[i].m_direction;

                // UP gives (0,-0.5,0), DOWN (0,0.5,0), LEFT (0.5,0,0) and RIGHT (-0.5,0,0) after
                // halving.
                if (hingeDirection == DIRECTION_UP)
                {
                    pivotB = Vector3.down;
                }
                else if (hingeDirection == DIRECTION_DOWN)
                {
                    pivotB = Vector3.up;
                }
                else if (hingeDirection == DIRECTION_LEFT)
                {
                    pivotB = Vector3.right;
                }
                else if (hingeDirection == DIRECTION_RIGHT)
                {
                    pivotB = Vector3.left;
                }

                pivotB *= 0.5f;

                float springForce = 0;
                float damping = 0;

                // The swing is limited to -90 through +90 degrees about the local z axis.
                float lowAngle = -90.0f;
                float highAngle = 90.0f;

                // This flag is declared but not passed on; the collision flag below is the one
                // handed to the joint.
                bool bEnabledSpring = false;
                bool bEnabledCollision = true;

                // hinge primary connection

                GameObject hingeObj = m_designedObjects[i].transform.FindChild("hinge").gameObject;
                // The hinge child must exist for hinge parts, or .gameObject throws.
                GameObject bodyObj = m_designedObjects[i].gameObject;

                // The hinge child is tied to its own body before any neighbour link is made.
                addConfigurableHingeJoint(hingeObj, bodyObj, pivotA, pivotB, axis, lowAngle, highAngle, springForce, damping, bEnabledCollision);

                for (int j = 0; j < neighborComponents.Count; j++)
                {
                    if (checkPrimaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        pivotA = Vector3.zero;
                        pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                        {
                            pivotA = Vector3.left;
                            pivotB = Vector3.right;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                        {
                            pivotA = Vector3.right;
                            pivotB = Vector3.left;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                        {
                            pivotA = Vector3.down;
                            pivotB = Vector3.up;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                        {
                            pivotA = Vector3.up;
                            pivotB = Vector3.down;
                        }

                        pivotA *= 0.5f;
                        pivotB *= 0.5f;

                        // determine if connection primary bit is allowed

                        if (checkConnectionAllowed(primaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            float springForce1 = 9000.0f;
                            float damping1 = 0;
                            bool bEnabledCollision1 = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            addSpringJoint(m_designedObjects[i].gameObject, neighborComponents[j].gameObject, pivotA, pivotB, springForce1, damping1, bEnabledCollision1, breakForce);
                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }
                    }
                }

                // The secondary pass mirrors the piston's, with the hinge child as the moving end
                // and the same 9000 spring.
                for (int j = 0; j < neighborComponents.Count; j++)
                {
                    if (checkSecondaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        pivotA = Vector3.zero;
                        pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        if (checkConnectionAllowed(secondaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            // move pivot B toward the placing direction
                            float springForce1 = 9000.0f;
                            float damping1 = 0;
                            bool bEnabledCollision1 = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            GameObject pistonEndEffectObj = getSecondaryObject(m_designedObjects[i]);

                            if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                            {
                                pivotB = Vector3.right;
                            }
                            else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                            {
                                pivotB = Vector3.left;
                            }
                            else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                            {
                                pivotB = Vector3.up;
                            }
                            else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                            {
                                pivotB = Vector3.down;
                            }

                            float linearLimit1 = 0;
                            Vector3 axis1 = Vector3.left;

                            GameObject hingeVisualObj = m_designedObjects[i].transform.FindChild("hinge").gameObject;

                            // The joint goes on the hinge child, which is the same object
                            // getSecondaryObject returns for a hinge, so secondary neighbours
                            // swing with it.
                            addPistonEndEffectorJoint(hingeVisualObj, neighborComponents[j].gameObject, pivotA, pivotB, axis1, linearLimit1, springForce1, damping1, bEnabledCollision1, breakForce);
                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }
                        else if (checkConnectionAllowed(secondaryBit, neighborSecondaryBit, neighborPlacingDirectionBit))
                        {
                            // move pivot B toward neighbor's piston direction
                            float springForce1 = 9000.0f;
                            float damping1 = 0;
                            bool bEnabledCollision1 = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            GameObject pistonEndEffectObj = getSecondaryObject(m_designedObjects[i]);
                            GameObject pistonEndEffectPair = getSecondaryObject(neighborComponents[j]);

                            int tmpNeighborSecondaryBit = getNeighborSecondaryPlacingDirectionBit(neighborSecondaryBit, neighborPlacingDirectionBit);
                            int tmpNeighborSecondaryDirectionBit = inverseConnectionDirection(neighborComponents[j].m_direction, tmpNeighborSecondaryBit);

                            if (tmpNeighborSecondaryDirectionBit == CONNECTION_BIT_RIGHT)
                            {
                                pivotB = Vector3.right;
                            }
                            else if (tmpNeighborSecondaryDirectionBit == CONNECTION_BIT_LEFT)
                            {
                                pivotB = Vector3.left;
                            }
                            else if (tmpNeighborSecondaryDirectionBit == CONNECTION_BIT_DOWN)
                            {
                                pivotB = Vector3.down;
                            }
                            else if (tmpNeighborSecondaryDirectionBit == CONNECTION_BIT_UP)
                            {
                                pivotB = Vector3.up;
                            }

                            if (pistonEndEffectPair != null)
                            {
                                float linearLimit1 = 0;
                                Vector3 axis1 = Vector3.left;
                                addPistonEndEffectorJoint(pistonEndEffectObj, pistonEndEffectPair, pivotA, pivotB, axis1, linearLimit1, springForce1, damping1, bEnabledCollision1, breakForce);
                                addConnection(m_designedObjects[i], neighborComponents[j]);
                            }
                        }
                    }
                }
            }
            else if (type == PHYSICS_TYPE_GRABBER)
            {
                // Grabbers, including rope hooks and lifebuoys, make primary spring links only,
                // with the 3000/100 setting.
                for (int j = 0; j < neighborComponents.Count; j++)
                {
                    if (checkPrimaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        Vector3 pivotA = Vector3.zero;
                        Vector3 pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                        {
                            pivotA = Vector3.left;
                            pivotB = Vector3.right;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                        {
                            pivotA = Vector3.right;
                            pivotB = Vector3.left;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                        {
                            pivotA = Vector3.down;
                            pivotB = Vector3.up;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                        {
                            pivotA = Vector3.up;
                            pivotB = Vector3.down;
                        }

                        pivotA *= 0.5f;
                        pivotB *= 0.5f;

                        // determine if connection primary bit is allowed

                        if (checkConnectionAllowed(primaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            float springForce = 3000.0f;
                            float damping = 100.0f;
                            bool bEnabledCollision = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            addSpringJoint(m_designedObjects[i].gameObject, neighborComponents[j].gameObject, pivotA, pivotB, springForce, damping, bEnabledCollision, breakForce);
                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }
                    }
                }
            }
            else if (type == PHYSICS_TYPE_GENERAL_ROPE_OBJECT)
            {
                // Parachute and hot balloon parts also make primary 3000/100 links only.
                for (int j = 0; j < neighborComponents.Count; j++)
                {
                    if (checkPrimaryConnectionTypeAllowed(type, neighborComponents[j].m_physicsType))
                    {
                        neighborDir = neighborComponents[j].m_direction;
                        neighborPrimaryBit = neighborComponents[j].m_convertedPrimaryConnectionDirection;
                        neighborSecondaryBit = neighborComponents[j].m_convertedSecondaryConnectionDirection;

                        // determine neighbor placing method

                        Vector3 pivotA = Vector3.zero;
                        Vector3 pivotB = Vector3.zero;

                        int neighborPlacingDirectionBit = 0;

                        neighborPlacingDirectionBit = getNeighborPlacingDirection(m_designedObjects[i].m_gridX, m_designedObjects[i].m_gridY, neighborComponents[j].m_gridX, neighborComponents[j].m_gridY);

                        if (neighborPlacingDirectionBit == CONNECTION_BIT_RIGHT)
                        {
                            pivotA = Vector3.left;
                            pivotB = Vector3.right;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_LEFT)
                        {
                            pivotA = Vector3.right;
                            pivotB = Vector3.left;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_DOWN)
                        {
                            pivotA = Vector3.down;
                            pivotB = Vector3.up;
                        }
                        else if (neighborPlacingDirectionBit == CONNECTION_BIT_UP)
                        {
                            pivotA = Vector3.up;
                            pivotB = Vector3.down;
                        }

                        pivotA *= 0.5f;
                        pivotB *= 0.5f;

                        // determine if connection primary bit is allowed

                        if (checkConnectionAllowed(primaryBit, neighborPrimaryBit, neighborPlacingDirectionBit))
                        {
                            float springForce = 3000.0f;
                            float damping = 100.0f;
                            bool bEnabledCollision = true;

                            float breakForce0 = getBreakForceByObjectType(m_designedObjects[i].m_primaryType);
                            float breakForce1 = getBreakForceByObjectType(neighborComponents[j].m_primaryType);
                            float breakForce = (breakForce0 + breakForce1) * 0.5f;

                            addSpringJoint(m_designedObjects[i].gameObject, neighborComponents[j].gameObject, pivotA, pivotB, springForce, damping, bEnabledCollision, breakForce);
                            addConnection(m_designedObjects[i], neighborComponents[j]);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Allows a link only when mask 0 has the placing bit and mask 1 has the opposite bit. Example:
    /// placing LEFT (8), part mask 10 (RIGHT|LEFT) and neighbour mask 2 (RIGHT) give 10 &amp; 8 = 8
    /// and 2 &amp; RIGHT &gt; 0, so true; a neighbour mask of 1 gives false.
    /// </summary>
    public bool checkConnectionAllowed(int convertedConnectionBits0, int convertedConnectionBits1, int neighborPlacingDirectionBit)
    {
        // The placing bit is a single bit, so by is either 0, which refuses the link, or exactly
        // that bit.
        int by = convertedConnectionBits0 & neighborPlacingDirectionBit;

        if (by > 0)
        {
            if (by == CONNECTION_BIT_DOWN)
            {
                if ((convertedConnectionBits1 & CONNECTION_BIT_UP) > 0)
                {
                    return true;
                }
            }
            else if (by == CONNECTION_BIT_UP)
            {
                if ((convertedConnectionBits1 & CONNECTION_BIT_DOWN) > 0)
                {
                    return true;
                }
            }
            else if (by == CONNECTION_BIT_LEFT)
            {
                if ((convertedConnectionBits1 & CONNECTION_BIT_RIGHT) > 0)
                {
                    return true;
                }
            }
            else if (by == CONNECTION_BIT_RIGHT)
            {
                if ((convertedConnectionBits1 & CONNECTION_BIT_LEFT) > 0)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Reports a link found in either part's list, so a link recorded on only one side still
    /// counts.
    /// </summary>
    public bool checkComponentConnected(PhysicsObject phyObject0, PhysicsObject phyObject1)
    {
        for (int i = 0; i < phyObject0.m_connectedObjects.Count; i++)
        {
            if (phyObject0.m_connectedObjects[i] == phyObject1)
            {
                return true;
            }
        }

        for (int i = 0; i < phyObject1.m_connectedObjects.Count; i++)
        {
            if (phyObject1.m_connectedObjects[i] == phyObject0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns 2 for the first group of IDs and 1 for the semi-auto piston, thruster, plier and
    /// semi-auto suction cup. Any other ID, such as bodies, chips and the chest, gets 0. The
    /// semi-auto hinge is in the two-channel group while the semi-auto piston has one.
    /// </summary>
    public int getNumOfInputChannels(int objectType)
    {
        int numOfInputChannels = 0;

        if (objectType == OBJECT_WHEEL ||
            objectType == OBJECT_HINGE_MANUAL ||
            objectType == OBJECT_HINGE_SEMI_AUTO ||
            objectType == OBJECT_PISTON_MANUAL ||
            objectType == OBJECT_AIR_PROPELLER ||
            objectType == OBJECT_GRIPPER_MANUAL ||
            objectType == OBJECT_SUCTION_CUP_MANUAL ||
            objectType == OBJECT_ROPE_HOOK ||
            objectType == OBJECT_ROPE_LIFEBUOY ||
            objectType == OBJECT_ROPE_PARACHUTE ||
            objectType == OBJECT_HOT_BALLOON ||
            objectType == OBJECT_SUPER_WHEEL)
        {
            numOfInputChannels = 2;
        }
        else if (objectType == OBJECT_PISTON_SEMI_AUTO ||
            objectType == OBJECT_THRUSTER ||
            objectType == OBJECT_PLIER ||
            objectType == OBJECT_SUCTION_CUP_SEMI_AUTO)
        {
            numOfInputChannels = 1;
        }

        return numOfInputChannels;
    }

    /// <summary>
    /// Snapshots each part as (gridX, gridY, primaryType, direction) in list order.
    /// </summary>
    public List<PhysicsDataObject> saveDataObjects()
    {
        // With no parts this returns null rather than an empty list; loadMapFromSavedData treats
        // null as an empty design.
        if (m_designedObjects.Count == 0)
        {
            return null;
        }

        List<PhysicsDataObject> dataObjectList = new List<PhysicsDataObject>();

        for (int i = 0; i < m_designedObjects.Count; i++)
        {
            int gridX = m_designedObjects[i].m_gridX;
            int gridY = m_designedObjects[i].m_gridY;
            int direction = m_designedObjects[i].m_direction;
            int primaryType = m_designedObjects[i].m_primaryType;

            dataObjectList.Add(new PhysicsDataObject(gridX, gridY, primaryType, direction));
        }

        return dataObjectList;
    }

    /// <summary>
    /// Prepares the built design for play. It saves a snapshot with the camera tracking cell, gives
    /// custom bodies the Player tag and a collider, applies per-type run-time setup, then enables
    /// gravity on every part's root and moving child.
    /// </summary>
    public void runSimulation()
    {
        // The snapshot is taken before any run-time components are added, so it holds only cell,
        // type and facing.
        GameEngine.m_tempSavedCreationObject.m_dataObjects = saveDataObjects();

        // The camera tracking cell is stored with the snapshot, and loadMapFromSavedData restores
        // it with the same offsets as the parts.
        GameEngine.m_tempSavedCreationObject.m_trackingX = GameEngine.m_cameraTrackingGridX;
        GameEngine.m_tempSavedCreationObject.m_trackingY = GameEngine.m_cameraTrackingGridY;

        // change custom bodies to player

        for (int i = 0; i < m_designedObjects.Count; i++)
        {
            // Custom bodies become the player: the first child of Visual is tagged Player and
            // given a collider chosen by ID.
            if (m_designedObjects[i].m_physicsType == PHYSICS_TYPE_CUSTOM_BODY)
            {
                // Visual must have at least one child, or GetChild(0) throws.
                GameObject meshObj = m_designedObjects[i].transform.FindChild("Visual").GetChild(0).gameObject;
                meshObj.tag = "Player";

                // Unity supports a MeshCollider on a moving Rigidbody only when it is convex; its
                // shape comes from the child's MeshFilter.
                if (m_designedObjects[i].m_primaryType == OBJECT_CUSTOM_BODY_1)
                {
                    MeshCollider meshCollider = meshObj.AddComponent<MeshCollider>();
                    meshCollider.convex = true;
                    meshCollider.sharedMesh = meshObj.GetComponent<MeshFilter>().mesh;
                }
                else if (m_designedObjects[i].m_primaryType == OBJECT_CUSTOM_BODY_2)
                {
                    // Sphere and box colliders go on the transform root, not on the mesh child.
                    SphereCollider sphereCollider = meshObj.transform.root.gameObject.AddComponent<SphereCollider>();
                }
                else
                {
                    BoxCollider boxCollider = meshObj.transform.root.gameObject.AddComponent<BoxCollider>();
                }
            }
        }

        for (int i = 0; i < m_designedObjects.Count; i++)
        {
            if (m_designedObjects[i].m_primaryType == OBJECT_THRUSTER || m_designedObjects[i].m_primaryType == OBJECT_AIR_PROPELLER)
            {
                // Each thruster and air propeller gets a ConstantForce that starts at zero, so it
                // pushes only after something sets its relative force.
                ConstantForce constForce = m_designedObjects[i].gameObject.AddComponent<ConstantForce>();
                constForce.relativeForce = Vector3.zero;
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_PISTON_MANUAL || m_designedObjects[i].m_primaryType == OBJECT_PISTON_SEMI_AUTO)
            {
                // Pistons, grippers, pliers and suction cups are switched to their own deactivate
                // state before the run.
                m_designedObjects[i].m_stateMachine.changeState(m_designedObjects[i].m_stateDeactivate, m_designedObjects[i].gameObject);

                // The press keeps to the x-y plane: its z position is frozen and it can rotate
                // only about z.
                Rigidbody rigidBody = m_designedObjects[i].transform.FindChild("press").GetComponent<Rigidbody>();
                rigidBody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_HINGE_MANUAL || m_designedObjects[i].m_primaryType == OBJECT_HINGE_SEMI_AUTO)
            {
                // Hinges get no extra setup here; the last loop still turns on their child's
                // gravity.
                continue;
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_GRIPPER_MANUAL)
            {
                m_designedObjects[i].m_stateMachine.changeState(m_designedObjects[i].m_stateDeactivate, m_designedObjects[i].gameObject);
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_PLIER)
            {
                m_designedObjects[i].m_stateMachine.changeState(m_designedObjects[i].m_stateDeactivate, m_designedObjects[i].gameObject);
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_SUCTION_CUP_MANUAL)
            {
                m_designedObjects[i].m_stateMachine.changeState(m_designedObjects[i].m_stateDeactivate, m_designedObjects[i].gameObject);
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_SUCTION_CUP_SEMI_AUTO)
            {
                m_designedObjects[i].m_stateMachine.changeState(m_designedObjects[i].m_stateDeactivate, m_designedObjects[i].gameObject);
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_WHEEL)
            {
                // Wheels get the same planar constraints on the wheel child. Normal wheels get a
                // mass of 0.2 here and super wheels 0.4 below.
                Rigidbody rigidBody = m_designedObjects[i].transform.FindChild("wheel").GetComponent<Rigidbody>();
                rigidBody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
                rigidBody.mass = 0.2f;
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_SUPER_WHEEL)
            {
                Rigidbody rigidBody = m_designedObjects[i].transform.FindChild("wheel").GetComponent<Rigidbody>();
                rigidBody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
                rigidBody.mass = 0.4f;
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_ROPE_HOOK)
            {
                // For rope parts the planar constraints are applied only when the root has a
                // Rigidbody.
                Rigidbody rigidBody = m_designedObjects[i].GetComponent<Rigidbody>();
                if (rigidBody != null)
                {
                    rigidBody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
                }
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_ROPE_LIFEBUOY)
            {
                Rigidbody rigidBody = m_designedObjects[i].GetComponent<Rigidbody>();
                if (rigidBody != null)
                {
                    rigidBody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
                }
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_ROPE_PARACHUTE)
            {
                Rigidbody rigidBody = m_designedObjects[i].GetComponent<Rigidbody>();
                if (rigidBody != null)
                {
                    rigidBody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
                }
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_HOT_BALLOON)
            {
                Rigidbody rigidBody = m_designedObjects[i].GetComponent<Rigidbody>();
                if (rigidBody != null)
                {
                    rigidBody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
                }
            }
        }

        // Gravity is turned on last, after colliders and constraints are in place, for each root
        // and for the press, hinge or wheel child. Every part's root needs a Rigidbody here, or
        // GetComponent returns null and the assignment throws.
        for (int i = 0; i < m_designedObjects.Count; i++)
        {
            m_designedObjects[i].GetComponent<Rigidbody>().useGravity = true;

            if (m_designedObjects[i].m_primaryType == OBJECT_PISTON_MANUAL || m_designedObjects[i].m_primaryType == OBJECT_PISTON_SEMI_AUTO)
            {
                m_designedObjects[i].transform.FindChild("press").GetComponent<Rigidbody>().useGravity = true;
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_HINGE_MANUAL || m_designedObjects[i].m_primaryType == OBJECT_HINGE_SEMI_AUTO)
            {
                m_designedObjects[i].transform.FindChild("hinge").GetComponent<Rigidbody>().useGravity = true;
            }
            else if (m_designedObjects[i].m_primaryType == OBJECT_WHEEL || m_designedObjects[i].m_primaryType == OBJECT_SUPER_WHEEL)
            {
                m_designedObjects[i].transform.FindChild("wheel").GetComponent<Rigidbody>().useGravity = true;
            }
        }
    }

    /// <summary>
    /// Collects the parts in the four adjacent cells in the order left, right, up (y + 1), down (y
    /// - 1), at most one per side, by matching stored grid indices. A side with no part adds
    /// nothing, so an edge cell or a sparse area returns fewer than four. Example: with parts at
    /// (3,5) and (4,6) around (4,5), the result is [part at (3,5), part at (4,6)].
    /// </summary>
    public List<PhysicsObject> getNeighborComponents(int gridX, int gridY)
    {
        int leftX = gridX - 1;
        int rightX = gridX + 1;
        int upY = gridY + 1;
        int downY = gridY - 1;

        List<PhysicsObject> neighborComponents = new List<PhysicsObject>();

        // The horizontal sides are skipped beyond the map edge. For the vertical sides, the index
        // match alone decides, since a cell without a part finds nothing.
        if (leftX >= 0)
        {
            for (int i = 0; i < m_designedObjects.Count; i++)
            {
                if (m_designedObjects[i].m_gridX == leftX && m_designedObjects[i].m_gridY == gridY)
                {
                    neighborComponents.Add(m_designedObjects[i]);
                    break;
                }
            }
        }

        if (rightX < m_mapWidth)
        {
            for (int i = 0; i < m_designedObjects.Count; i++)
            {
                if (m_designedObjects[i].m_gridX == rightX && m_designedObjects[i].m_gridY == gridY)
                {
                    neighborComponents.Add(m_designedObjects[i]);
                    break;
                }
            }
        }

        if (upY >= 0)
        {
            for (int i = 0; i < m_designedObjects.Count; i++)
            {
                if (m_designedObjects[i].m_gridX == gridX && m_designedObjects[i].m_gridY == upY)
                {
                    neighborComponents.Add(m_designedObjects[i]);
                    break;
                }
            }
        }

        if (downY < m_mapHeight)
        {
            for (int i = 0; i < m_designedObjects.Count; i++)
            {
                if (m_designedObjects[i].m_gridX == gridX && m_designedObjects[i].m_gridY == downY)
                {
                    neighborComponents.Add(m_designedObjects[i]);
                    break;
                }
            }
        }

        return neighborComponents;
    }

    /// <summary>
    /// Returns the index of the first part at a cell, or OBJECT_NONE (-1) when there is none;
    /// updateMapDisplay uses the index for RemoveAt.
    /// </summary>
    public int checkDesignedObjectIndex(int gridX, int gridY)
    {
        for (int i = 0; i < m_designedObjects.Count; i++)
        {
            if (m_designedObjects[i].m_gridX == gridX && m_designedObjects[i].m_gridY == gridY)
            {
                return i;
            }
        }

        return OBJECT_NONE;
    }

    /// <summary>
    /// clean the map
    /// </summary>
    public void clearMap()
    {

        // Only m_map is reset. Tiles and parts stay as they are until updateGridDisplay or
        // updateMapDisplay runs, or until a caller destroys them.
        for (int x = 0; x < m_mapWidth; x++)
        {
            for (int y = 0; y < m_mapHeight; y++)
            {
                int itemType = OBJECT_NONE;
                m_map[x, y] = itemType;

            }
        }
    }

    /// <summary>
    /// Replaces the map with a saved design shifted by the calibrate offsets. It clears the map,
    /// writes each saved type at its shifted cell, hides that cell's tile and spawns the part with
    /// its saved direction, then moves the camera tracking cell by the same offsets. Parts already
    /// present are not removed here. Shifted cells must stay inside the map, because m_map and the
    /// tile list are indexed without checks.
    /// </summary>
    public void loadMapFromSavedData(CustomCreationDataObject creationObject, int calibrateOffsetX = 0, int calibrateOffsetY = 0)
    {
        clearMap();

        // A null list, which is what saveDataObjects returns for an empty design, stops right
        // after the clear and leaves the tracking cell untouched.
        if (creationObject.m_dataObjects == null)
        {
            return;
        }

        for (int i = 0; i < creationObject.m_dataObjects.Count; i++)
        {
            // Example: a saved cell (3,4) with offsets (2,1) lands on (5,5).
            int gridX = creationObject.m_dataObjects[i].m_gridX + calibrateOffsetX;
            int gridY = creationObject.m_dataObjects[i].m_gridY + calibrateOffsetY;
            int direction = creationObject.m_dataObjects[i].m_direction;

            int itemType = creationObject.m_dataObjects[i].m_primaryBodyType;
            m_map[gridX, gridY] = itemType;

            // The tile index is gridY + gridX * m_mapWidth, while createMap's order gives gridX *
            // m_mapHeight + gridY; the two agree when width equals height. Example on a 13 x 13
            // map: (5,5) gives 5 + 5 * 13 = 70.
            int cnt = gridY + gridX * m_mapWidth;
            m_designGrids[cnt].GetComponent<Image>().enabled = false;

            // The part is spawned here with its saved direction. Going through updateMapDisplay
            // instead would create it facing UP.
            createPhysicsObjectAt(gridX, gridY, direction);
        }

        // The tracking cell is shifted by the same offsets as the parts, so the camera stays on
        // the same part of the design.
        GameEngine.m_cameraTrackingGridX = creationObject.m_trackingX + calibrateOffsetX;
        GameEngine.m_cameraTrackingGridY = creationObject.m_trackingY + calibrateOffsetY;
    }

    /// <summary>
    /// Builds the same snapshot as saveDataObjects, but from any list given. An empty list gives an
    /// empty result rather than null.
    /// </summary>
    public List<PhysicsDataObject> convertDesignedObjectsToPhysicsDataObjects(List<PhysicsObject> designedObjects)
    {
		List<PhysicsDataObject> dataObjectList = new List<PhysicsDataObject> ();

		for (int i = 0; i < designedObjects.Count; i++)
		{
			int primaryType = designedObjects[i].m_primaryType;
			int direction = designedObjects[i].m_direction;
			int gridX = designedObjects[i].m_gridX;
			int gridY = designedObjects[i].m_gridY;

			dataObjectList.Add(new PhysicsDataObject(gridX, gridY, primaryType, direction));
		}

		return dataObjectList;
    }
    
    public void displayMap ()
    {
    }

    /// <summary>
    /// Removes the part at a cell and resyncs. An empty cell does nothing.
    /// </summary>
    public void removeComponentAt(int gridX, int gridY)
    {
        PhysicsObject phyObject = findComponentAt(gridX, gridY);

        if (phyObject == null)
        {
            return;
        }

        // The part is destroyed at once and dropped from the list. The updateMapDisplay below
        // therefore finds no part here, and the now empty cell spawns nothing.
        GameObject.DestroyImmediate(phyObject.gameObject);
        m_designedObjects.Remove(phyObject);

        // The controller system is told to forget this part as a trigger target.
        GameEngine.m_controllerSystem.removeTriggerTarget(phyObject);

        int cnt = gridX + gridY * m_mapWidth;

        // The cell is cleared before the resync so updateMapDisplay shows the tile again and does
        // not recreate the part.
        setMapDataAt(gridX, gridY, OBJECT_NONE);

        // A full pass over every cell, which also refreshes tiles and parts elsewhere that differ
        // from the map.
        updateMapDisplay();
    }

    /// <summary>
    /// Maps a primary ID to its physics category by exact match. Any ID without a branch, such as
    /// the pigeon or the 80000 blueprint IDs, gives PHYSICS_TYPE_NONE, and an ID added later needs
    /// its own branch here to be placed in a category.
    /// </summary>
    public int getPhysicsTypeByObjectType(int primaryType)
    {
        if (primaryType == OBJECT_BODY_0 ||
            primaryType == OBJECT_BODY_1 ||
            primaryType == OBJECT_BODY_2 ||
            primaryType == OBJECT_BODY_3 ||
            primaryType == OBJECT_BODY_4 ||
            primaryType == OBJECT_BODY_5 ||
            primaryType == OBJECT_BODY_6 ||
            primaryType == OBJECT_BODY_7 ||
            primaryType == OBJECT_BODY_8 ||
            primaryType == OBJECT_BODY_9 ||
            primaryType == OBJECT_BODY_10 ||
            primaryType == OBJECT_BODY_11)
        {
            return PHYSICS_TYPE_BODY;
        }
        else if (primaryType == OBJECT_BODY_50 ||
				primaryType == OBJECT_BODY_51 ||
				primaryType == OBJECT_BODY_52 ||
				primaryType == OBJECT_BODY_53 ||
				primaryType == OBJECT_BODY_54 ||
				primaryType == OBJECT_BODY_55 ||
				primaryType == OBJECT_BODY_56 ||
				primaryType == OBJECT_BODY_57 ||
				primaryType == OBJECT_BODY_58 ||
				primaryType == OBJECT_BODY_59 ||
				primaryType == OBJECT_BODY_60 ||
				primaryType == OBJECT_BODY_61 ||
				primaryType == OBJECT_BODY_62 ||
				primaryType == OBJECT_BODY_63 ||
				primaryType == OBJECT_BODY_64 ||
				primaryType == OBJECT_BODY_65 ||
				primaryType == OBJECT_BODY_66 ||
				primaryType == OBJECT_BODY_67 ||
				primaryType == OBJECT_BODY_68 ||
				primaryType == OBJECT_BODY_69 ||
				primaryType == OBJECT_BODY_70 ||
				primaryType == OBJECT_BODY_71)
        {
            return PHYSICS_TYPE_BODY;
        }
        else if (primaryType == OBJECT_BODY_200 ||
                primaryType == OBJECT_BODY_201 ||
                primaryType == OBJECT_BODY_202 ||
                primaryType == OBJECT_BODY_203 ||
                primaryType == OBJECT_BODY_204 ||
                primaryType == OBJECT_BODY_205 ||
                primaryType == OBJECT_BODY_206 ||
                primaryType == OBJECT_BODY_207 ||
                primaryType == OBJECT_BODY_208 ||
                primaryType == OBJECT_BODY_209 ||
                primaryType == OBJECT_BODY_210 ||
                primaryType == OBJECT_BODY_211 ||
                primaryType == OBJECT_BODY_212 ||
                primaryType == OBJECT_BODY_213 ||
                primaryType == OBJECT_BODY_214 ||
                primaryType == OBJECT_BODY_215 ||
                primaryType == OBJECT_BODY_216 ||
                primaryType == OBJECT_BODY_217 ||
                primaryType == OBJECT_BODY_218 ||
                primaryType == OBJECT_BODY_219 ||
                primaryType == OBJECT_BODY_220 ||
                primaryType == OBJECT_BODY_221 ||
                primaryType == OBJECT_BODY_222 ||
                primaryType == OBJECT_BODY_223 ||
                primaryType == OBJECT_BODY_224 ||
                primaryType == OBJECT_BODY_225 ||
                primaryType == OBJECT_BODY_226 ||
                primaryType == OBJECT_BODY_227 ||
                primaryType == OBJECT_BODY_228 ||
                primaryType == OBJECT_BODY_229 ||
                primaryType == OBJECT_BODY_230 ||
                primaryType == OBJECT_BODY_231 ||
                primaryType == OBJECT_BODY_232 ||
                primaryType == OBJECT_BODY_233 ||
                primaryType == OBJECT_BODY_234)
        {
            return PHYSICS_TYPE_BODY;
        }
        else if (primaryType == OBJECT_CUSTOM_BODY_1 ||
            primaryType == OBJECT_CUSTOM_BODY_2 ||
            primaryType == OBJECT_CUSTOM_BODY_3 ||
            primaryType == OBJECT_CUSTOM_BODY_4 ||
            primaryType == OBJECT_CUSTOM_BODY_5 ||
            primaryType == OBJECT_CUSTOM_BODY_6 ||
            primaryType == OBJECT_CUSTOM_BODY_7)
        {
            return PHYSICS_TYPE_CUSTOM_BODY;
        }
        else if (primaryType == OBJECT_HUMAN_0)
        {
            return PHYSICS_TYPE_BIO;
        }
        else if (primaryType == OBJECT_HUMAN_1)
        {
            return PHYSICS_TYPE_BIO;
        }
        else if (primaryType == OBJECT_HUMAN_2)
        {
            return PHYSICS_TYPE_BIO;
        }
        else if (primaryType == OBJECT_HUMAN_3)
        {
            return PHYSICS_TYPE_BIO;
        }
        else if (primaryType == OBJECT_HUMAN_4)
        {
            return PHYSICS_TYPE_BIO;
        }
        else if (primaryType == OBJECT_HUMAN_5)
        {
            return PHYSICS_TYPE_BIO;
        }
        else if (primaryType == OBJECT_HUMAN_6)
        {
            return PHYSICS_TYPE_BIO;
        }
        else if (primaryType == OBJECT_PLATFORM_FERRIS_WHEEL)
        {
            return PHYSICS_TYPE_PLATFORM;
        }
        else if (primaryType == OBJECT_PLATFORM_PIRATE_SHIP)
        {
            return PHYSICS_TYPE_PLATFORM;
        }
        else if (primaryType == OBJECT_PLATFORM_DROP_TOWER)
        {
            return PHYSICS_TYPE_PLATFORM;
        }
        else if (primaryType == OBJECT_PLATFORM_AIR_RACER)
        {
            return PHYSICS_TYPE_PLATFORM;
        }
        else if (primaryType == OBJECT_PLATFORM_TRAIN)
        {
            return PHYSICS_TYPE_PLATFORM;
        }
        else if (primaryType == OBJECT_PLATFORM_RAILWAY_STRAIGHT)
        {
            return PHYSICS_TYPE_PLATFORM;
        }
        else if (primaryType == OBJECT_PLATFORM_RAILWAY_BEND)
        {
            return PHYSICS_TYPE_PLATFORM;
        }
        else if (primaryType == OBJECT_TERRAIN_0 || 
            primaryType == OBJECT_TERRAIN_1 ||
            primaryType == OBJECT_TERRAIN_2 ||
            primaryType == OBJECT_TERRAIN_3 ||
            primaryType == OBJECT_TERRAIN_4 ||
            primaryType == OBJECT_TERRAIN_5 ||
            primaryType == OBJECT_TERRAIN_6 ||
            primaryType == OBJECT_TERRAIN_7 ||
            primaryType == OBJECT_TERRAIN_8 ||
            primaryType == OBJECT_TERRAIN_9 ||
            primaryType == OBJECT_TERRAIN_10 ||
            primaryType == OBJECT_TERRAIN_11 ||
            primaryType == OBJECT_TERRAIN_12 ||
            primaryType == OBJECT_TERRAIN_13 ||
            primaryType == OBJECT_TERRAIN_14 ||
            primaryType == OBJECT_TERRAIN_15 ||
            primaryType == OBJECT_TERRAIN_16 ||
            primaryType == OBJECT_TERRAIN_17 ||
            primaryType == OBJECT_TERRAIN_18 ||
            primaryType == OBJECT_TERRAIN_19 ||
            primaryType == OBJECT_TERRAIN_20 ||
            primaryType == OBJECT_TERRAIN_21 ||
            primaryType == OBJECT_TERRAIN_22 ||
            primaryType == OBJECT_TERRAIN_23 ||
            primaryType == OBJECT_TERRAIN_24 ||
            primaryType == OBJECT_TERRAIN_25 ||
            primaryType == OBJECT_TERRAIN_26 ||
            primaryType == OBJECT_TERRAIN_27 ||
            primaryType == OBJECT_TERRAIN_28 ||
            primaryType == OBJECT_TERRAIN_29 ||
            primaryType == OBJECT_TERRAIN_30 ||
            primaryType == OBJECT_TERRAIN_31 ||
            primaryType == OBJECT_TERRAIN_32 ||
            primaryType == OBJECT_TERRAIN_33 ||
            primaryType == OBJECT_TERRAIN_34 ||
            primaryType == OBJECT_TERRAIN_35 ||
            primaryType == OBJECT_TERRAIN_36 ||
            primaryType == OBJECT_TERRAIN_37 ||
            primaryType == OBJECT_TERRAIN_38 ||
            primaryType == OBJECT_TERRAIN_39 ||
            primaryType == OBJECT_TERRAIN_40 ||
            primaryType == OBJECT_TERRAIN_41 ||
            primaryType == OBJECT_TERRAIN_42 ||
            primaryType == OBJECT_TERRAIN_43 ||
            primaryType == OBJECT_TERRAIN_44 ||
            primaryType == OBJECT_TERRAIN_45 ||
            primaryType == OBJECT_TERRAIN_46 ||
            primaryType == OBJECT_TERRAIN_47 ||
            primaryType == OBJECT_TERRAIN_48 ||
            primaryType == OBJECT_TERRAIN_49 ||
            primaryType == OBJECT_TERRAIN_50 ||
            primaryType == OBJECT_TERRAIN_51 ||
            primaryType == OBJECT_TERRAIN_52 ||
            primaryType == OBJECT_TERRAIN_53 ||
            primaryType == OBJECT_TERRAIN_54 ||
            primaryType == OBJECT_TERRAIN_55 ||
            primaryType == OBJECT_TERRAIN_56 ||
            primaryType == OBJECT_TERRAIN_57 ||
            primaryType == OBJECT_TERRAIN_58 ||
            primaryType == OBJECT_TERRAIN_59 ||
            primaryType == OBJECT_TERRAIN_60 ||
            primaryType == OBJECT_TERRAIN_61 ||
            primaryType == OBJECT_TERRAIN_62 ||
            primaryType == OBJECT_TERRAIN_63 ||
            primaryType == OBJECT_TERRAIN_64 ||
            primaryType == OBJECT_TERRAIN_65 ||
            primaryType == OBJECT_TERRAIN_66 ||
            primaryType == OBJECT_TERRAIN_67 ||
            primaryType == OBJECT_TERRAIN_68 ||
            primaryType == OBJECT_TERRAIN_69 ||
            primaryType == OBJECT_TERRAIN_70 ||
            primaryType == OBJECT_TERRAIN_71 ||
            primaryType == OBJECT_TERRAIN_72 ||
            primaryType == OBJECT_TERRAIN_73 ||
            primaryType == OBJECT_TERRAIN_74 ||
            primaryType == OBJECT_TERRAIN_75 ||
            primaryType == OBJECT_TERRAIN_76 ||
            primaryType == OBJECT_TERRAIN_77 ||
            primaryType == OBJECT_TERRAIN_78 ||
            primaryType == OBJECT_TERRAIN_79 ||
            primaryType == OBJECT_TERRAIN_80 ||
            primaryType == OBJECT_TERRAIN_81 ||
            primaryType == OBJECT_TERRAIN_82 ||
            primaryType == OBJECT_TERRAIN_83 ||
            primaryType == OBJECT_TERRAIN_84 ||
            primaryType == OBJECT_TERRAIN_85 ||
            primaryType == OBJECT_TERRAIN_86 ||
            primaryType == OBJECT_TERRAIN_87)
        {
            return PHYSICS_TYPE_TERRAIN;
        }
        else if (primaryType == OBJECT_WORLD_LEVEL_TERRAIN_0 ||
                primaryType == OBJECT_WORLD_LEVEL_TERRAIN_1 ||
                primaryType == OBJECT_WORLD_LEVEL_TERRAIN_2 ||
                primaryType == OBJECT_WORLD_LEVEL_TERRAIN_3 ||
                primaryType == OBJECT_WORLD_LEVEL_TERRAIN_4 ||
                primaryType == OBJECT_WORLD_LEVEL_TERRAIN_5 ||
                primaryType == OBJECT_WORLD_LEVEL_TERRAIN_6)
        {
            return PHYSICS_TYPE_WORLD_LEVEL_TERRAIN;
        }
        else if (primaryType == OBJECT_RESCUE_POINT)
        {
            return PHYSICS_TYPE_RESCUE;
        }
        else if (primaryType == OBJECT_WHEEL)
        {
            return PHYSICS_TYPE_WHEEL;
        }
        else if (primaryType == OBJECT_SUPER_WHEEL)
        {
            return PHYSICS_TYPE_WHEEL;
        }
        else if (primaryType == OBJECT_HINGE_MANUAL)
        {
            return PHYSICS_TYPE_HINGE;
        }
        else if (primaryType == OBJECT_HINGE_SEMI_AUTO)
        {
            return PHYSICS_TYPE_HINGE;
        }
        else if (primaryType == OBJECT_PISTON_MANUAL)
        {
            return PHYSICS_TYPE_PISTON;
        }
        else if (primaryType == OBJECT_PISTON_SEMI_AUTO)
        {
            return PHYSICS_TYPE_PISTON;
        }
        else if (primaryType == OBJECT_THRUSTER)
        {
            return PHYSICS_TYPE_PROPELLER;
        }
        else if (primaryType == OBJECT_AIR_PROPELLER)
        {
            return PHYSICS_TYPE_PROPELLER;
        }
        else if (primaryType == OBJECT_GRIPPER_MANUAL)
        {
            return PHYSICS_TYPE_GRABBER;
        }
        else if (primaryType == OBJECT_PLIER)
        {
            return PHYSICS_TYPE_GRABBER;
        }
        else if (primaryType == OBJECT_SUCTION_CUP_MANUAL)
        {
            return PHYSICS_TYPE_GRABBER;
        }
        else if (primaryType == OBJECT_SUCTION_CUP_SEMI_AUTO)
        {
            return PHYSICS_TYPE_GRABBER;
        }
        else if (primaryType == OBJECT_AUTO_BALANCER_CHIP)
        {
            return PHYSICS_TYPE_MICROCHIP;
        }
        else if (primaryType == OBJECT_CHEST_OPENER)
        {
            return PHYSICS_TYPE_MICROCHIP;
        }
        else if (primaryType == OBJECT_KNIGHT_ARMOR)
        {
            return PHYSICS_TYPE_MICROCHIP;
        }
        else if (primaryType == OBJECT_KNIGHT_GLOVE)
        {
            return PHYSICS_TYPE_MICROCHIP;
        }
        else if (primaryType == OBJECT_KNIGHT_BOOT)
        {
            return PHYSICS_TYPE_MICROCHIP;
        }
        else if (primaryType == OBJECT_RADAR)
        {
            return PHYSICS_TYPE_MICROCHIP;
        }
        else if (primaryType == OBJECT_ROPE_HOOK)
        {
            // Rope hook and lifebuoy are treated as grabbers here, unlike parachute and hot
            // balloon below.
            return PHYSICS_TYPE_GRABBER;
        }
        else if (primaryType == OBJECT_ROPE_LIFEBUOY)
        {
            return PHYSICS_TYPE_GRABBER;
        }
        else if (primaryType == OBJECT_ROPE_PARACHUTE)
        {
            // Parachute and hot balloon form the GENERAL_ROPE_OBJECT category, which uses its own
            // row in the connection table.
            return PHYSICS_TYPE_GENERAL_ROPE_OBJECT;
        }
        else if (primaryType == OBJECT_HOT_BALLOON)
        {
            return PHYSICS_TYPE_GENERAL_ROPE_OBJECT;
        }
        else if (primaryType == OBJECT_CHEST)
        {
            return PHYSICS_TYPE_CHEST;
        }
        else if (primaryType == OBJECT_BLUEPRINT_PLAYER_0 ||
            primaryType == OBJECT_BLUEPRINT_PLAYER_1 ||
            primaryType == OBJECT_BLUEPRINT_PLAYER_2 ||
            primaryType == OBJECT_BLUEPRINT_PLAYER_3 ||
            primaryType == OBJECT_BLUEPRINT_PLAYER_4)
        {
            return PHYSICS_TYPE_BLUEPRINT_SAVE_SLOT;
        }
        else
        {
            return PHYSICS_TYPE_NONE;
        }
    }

    /// <summary>
    /// Fetches a part's display name from the language system by primary ID.
    /// </summary>
    public string getObjectNameByType(int primaryType)
    {
        string strName = string.Empty;

        strName = GameEngine.m_languageSystem.getObjectNameByType(primaryType);

        return strName;
    }

    /// <summary>
    /// Fetches a part's description from the language system by primary ID.
    /// </summary>
    public string getObjectDescriptionByType(int primaryType)
    {
        string strDescription = string.Empty;

        strDescription = GameEngine.m_languageSystem.getObjectDescriptionByType(primaryType);

        return strDescription;
    }

	/// <summary>
	/// Returns the GameObject of the first part at a cell, or null. It searches
	/// GameEngine.m_designerSystem's list rather than this instance's; the two are the same list
	/// when this object is that shared instance.
	/// </summary>
	public GameObject getObjectByGrid(int gridX, int gridY)
	{
        for (int i = 0; i < GameEngine.m_designerSystem.m_designedObjects.Count; i++)
        {
            if (GameEngine.m_designerSystem.m_designedObjects[i].m_gridX == gridX && GameEngine.m_designerSystem.m_designedObjects[i].m_gridY == gridY)
            {
                return GameEngine.m_designerSystem.m_designedObjects[i].gameObject;
            }
        }

        return null;
    }
    
    /// <summary>
    /// Returns the moving child that carries secondary links: press for a piston and hinge for a
    /// hinge. Any other category gives null, and establishComponentConnection checks for null
    /// before linking to a neighbour's secondary child.
    /// </summary>
    public GameObject getSecondaryObject(PhysicsObject phyObject)
    {
        int type = phyObject.m_physicsType;
        GameObject obj = null;

        if (type == PHYSICS_TYPE_PISTON)
        {
            obj = phyObject.transform.FindChild("press").gameObject;
        }
        else if (type == PHYSICS_TYPE_HINGE)
        {
            obj = phyObject.transform.FindChild("hinge").gameObject;
        }

        return obj;
    }

    /// <summary>
    /// Rotates a 4-bit side mask right by direction steps, so each side moves to the next lower bit
    /// and UP wraps to LEFT. Direction 0 returns the mask unchanged, and direction is expected to
    /// be 0 to 3.
    /// </summary>
    public int convertConnectionDirection(int direction, int connectionDirectionBits)
    {
        int num = 4;

        // Example: mask 5 (UP|DOWN) with direction 1 gives a = (5 << 3) & 15 = 8 and b = (5 >> 1)
        // | 8 = 10, which is RIGHT|LEFT.
        int a = (connectionDirectionBits << (num - direction)) & CONNECTION_BIT_ALL;
        int b = (connectionDirectionBits >> direction) | a;

        return b;
    }

    /// <summary>
    /// Rotates a mask left by direction steps, which undoes convertConnectionDirection for the same
    /// direction. Example: 8 with direction 1 gives a = 8 &gt;&gt; 3 = 1 and b = (16 &amp; 15) | 1
    /// = 1, turning the LEFT that convert made from UP back into UP.
    /// </summary>
    public int inverseConnectionDirection(int direction, int connectionDirectionBits)
    {
        int num = 4;

        int a = connectionDirectionBits >> (num - direction);
        int b = ((connectionDirectionBits << direction) & CONNECTION_BIT_ALL) | a;

        return b;
    }

    /// <summary>
    /// Records a link on both parts and skips either side that already has it, so calling it twice
    /// for one pair, as the two passes in establishComponentConnection do, leaves one entry on each
    /// side.
    /// </summary>
    public static void addConnection(PhysicsObject srcObject, PhysicsObject dstObject)
    {
        if (srcObject.checkDirectConnected(dstObject) == false)
        {
            srcObject.addConnection(dstObject);
        }

        if (dstObject.checkDirectConnected(srcObject) == false)
        {
            dstObject.addConnection(srcObject);
        }
    }
    
    /// <summary>
    /// Fetches the name of one controller operation for a part from the language system by primary
    /// ID and operation ID.
    /// </summary>
    public string getOperationNameByType(int primaryType, int operationID)
    {
        string strName = string.Empty;

        strName = GameEngine.m_languageSystem.getControllerOperationNameByType(primaryType, operationID);
        
        return strName;
    }

    /// <summary>
    /// Looks up a per-type joint break force, with 3200 for anything not listed. The values that
    /// differ are wheel 5000, super wheel 15000, both hinges 15000, semi-auto piston 5000, gripper
    /// 5000, plier 6000 and parachute 5000; the manual piston has no entry and keeps 3200. The
    /// checks are independent ifs, so their order matters only for the full-armor test at the end.
    /// </summary>
    public float getBreakForceByObjectType(int primaryType)
    {
        float breakForce = 3200.0f;
        
        if (primaryType == OBJECT_BODY_0)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_1)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_2)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_3)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_4)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_5)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_6)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_7)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_8)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_9)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_10)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_11)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_50)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_51)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_52)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_53)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_54)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_55)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_56)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_57)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_58)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_59)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_60)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_61)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_62)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_63)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_64)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_65)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_66)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_67)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_68)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_69)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_70)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_71)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_200)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_201)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_202)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_203)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_204)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_205)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_206)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_207)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_208)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_209)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_210)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_211)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_212)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_213)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_214)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_215)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_216)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_217)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_218)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_219)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_220)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_221)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_222)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_223)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_224)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_225)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_226)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_227)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_228)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_229)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_230)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_231)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_232)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_233)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_BODY_234)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_CUSTOM_BODY_1)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_CUSTOM_BODY_2)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_CUSTOM_BODY_3)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_CUSTOM_BODY_4)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_CUSTOM_BODY_5)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_CUSTOM_BODY_6)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_CUSTOM_BODY_7)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_WHEEL)
        {
            breakForce = 5000.0f;
        }
        if (primaryType == OBJECT_SUPER_WHEEL)
        {
            breakForce = 15000.0f;
        }
        if (primaryType == OBJECT_HINGE_MANUAL)
        {
            breakForce = 15000.0f;
        }
        if (primaryType == OBJECT_HINGE_SEMI_AUTO)
        {
            breakForce = 15000.0f;
        }
        if (primaryType == OBJECT_PISTON_SEMI_AUTO)
        {
            breakForce = 5000.0f;
        }
        if (primaryType == OBJECT_THRUSTER)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_AIR_PROPELLER)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_GRIPPER_MANUAL)
        {
            breakForce = 5000.0f;
        }
        if (primaryType == OBJECT_PLIER)
        {
            breakForce = 6000.0f;
        }
        if (primaryType == OBJECT_SUCTION_CUP_MANUAL)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_SUCTION_CUP_SEMI_AUTO)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_AUTO_BALANCER_CHIP)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_ROPE_HOOK)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_ROPE_LIFEBUOY)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_CHEST_OPENER)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_KNIGHT_ARMOR)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_KNIGHT_GLOVE)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_KNIGHT_BOOT)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_RADAR)
        {
            breakForce = 3200.0f;
        }
        if (primaryType == OBJECT_ROPE_PARACHUTE)
        {
            breakForce = 5000.0f;
        }
        if (primaryType == OBJECT_HOT_BALLOON)
        {
            breakForce = 3200.0f;
        }

        // While GameEngine.m_bFullArmor is set, every type gets 1e11, which overrides the values
        // above, so joints between parts practically never break.
        if(GameEngine.m_bFullArmor)
        {
            breakForce = 100000000000.0f;
        }

        return breakForce;
    }

    /// <summary>
    /// Activates or deactivates each part's transform root. Parts that share a root are switched
    /// together, and the list itself stays as it is.
    /// </summary>
    public void setActiveEnabledAllDesignedObjects (bool bEnabled)
    {
        for (int i = 0; i < m_designedObjects.Count; i++)
        {
            m_designedObjects[i].transform.root.gameObject.SetActive(bEnabled);
        }
    }

    /// <summary>
    /// Advances the designer state machine by one exec of the current state. Init must have run
    /// first.
    /// </summary>
    public void Update()
    {
        m_stateMachine.exec(null);
    }
}
