/*
 * Appends the data for six levels to the list fields of a LevelSystem, one level after another,
 * and builds nothing in the scene. Every level adds one entry to each per-level outer list: map
 * width and height, lists of terrain types, positions and rotations, matching lists for bios and
 * rescue targets, a weather code, and a mission-completed flag that starts false. Levels four to
 * six also add platform lists, and those lists stay empty. A level's data is found at the same
 * outer index in every list, so those lists have to stay in step. Each position takes its z value
 * from a GameEngine field for its category, and every rotation turns only about the z axis.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class WorldLevelSystem {
	/// <summary>
	/// Only appends and never clears, so these six levels land after any entries the lists already
	/// hold. Their indices depend on how much was loaded before this call. All of the list fields
	/// it touches must already exist.
	/// </summary>
	public void _preloadWorldLevel2(LevelSystem levelSystem) {
		// Each level starts by adding its width and height as separate entries in two lists.
		// Levels one to five use 5 by 5, and level six uses 7 by 7.
		int WIDTH_1 = 5;
		int HEIGHT_1 = 5;
		levelSystem.m_mapWidths.Add(WIDTH_1);
		levelSystem.m_mapHeights.Add(HEIGHT_1);
		//terrains
		List<int> levelTerrainType_1 = new List<int>();
		// These three lists run in parallel, so the type, position and rotation at index i
		// describe one terrain piece. Every Add below puts one value in each list, which keeps
		// their counts equal. Level one ends with five pieces.
		List<Vector3> newLevelTerrainShowPosition_1 = new List<Vector3>();
		List<Quaternion> newLevelTerrainRotations_1 = new List<Quaternion>();
		//normal
		levelTerrainType_1.Add(10000);
		// Only x and y are set per piece. The z value comes from GameEngine.m_terrainPositionZ, so
		// every terrain piece shares one depth.
		newLevelTerrainShowPosition_1.Add(new Vector3(-4.765451f,-10.89641f,GameEngine.m_terrainPositionZ));
		// (0,0,0,1) is the identity quaternion, so this piece is not rotated.
		newLevelTerrainRotations_1.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//pulley
		levelTerrainType_1.Add(10056);
		newLevelTerrainShowPosition_1.Add(new Vector3(-15.85438f,2.044196f,GameEngine.m_terrainPositionZ));
		// Only the z and w components are nonzero here, which makes this a turn about the z axis
		// by 2·atan2(z, w). With z = 0.7960153 and w = 0.6052765 that is 2 × about 52.75°, or
		// roughly 105.5°. Unity's Quaternion constructor does not normalize, and these values
		// already have unit length: 0.796² + 0.605² ≈ 1.
		newLevelTerrainRotations_1.Add(new Quaternion(0.0f,0.0f,0.7960153f,0.6052765f));
		//pulley
		levelTerrainType_1.Add(10057);
		newLevelTerrainShowPosition_1.Add(new Vector3(9.115144f,-2.090446f,GameEngine.m_terrainPositionZ));
		// Here z is close to -1 and w close to 0. That gives 2·atan2(-0.9998, 0.0195), or about
		// -177.8°, so the piece is turned almost upside down.
		newLevelTerrainRotations_1.Add(new Quaternion(0.0f,0.0f,-0.9998096f,0.01951066f));
		//lake
		levelTerrainType_1.Add(10002);
		newLevelTerrainShowPosition_1.Add(new Vector3(21.37435f,-10.86024f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_1.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//pulley
		levelTerrainType_1.Add(10056);
		newLevelTerrainShowPosition_1.Add(new Vector3(31.67f,-0.1885971f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_1.Add(new Quaternion(0.0f,0.0f,0.6203639f,0.7843142f));
		// The three inner lists are added to their outer lists together, which gives them the same
		// outer index as this level's width and height. Leaving one out would shift every later
		// level in that list by one.
		levelSystem.m_terrainTypes.Add(levelTerrainType_1);
		levelSystem.m_terrainPositions.Add(newLevelTerrainShowPosition_1);
		levelSystem.m_terrainRotations.Add(newLevelTerrainRotations_1);
		//bios
		List<int> levelBioPrimaryType_1 = new List<int>();
		List<Vector3> newLevelBioShowPosition_1 = new List<Vector3>();
		// Bio data follows the same parallel-list scheme as the terrain, using m_bioPositionZ for
		// depth. Level one is the only level here with two bios. They share y and are placed 3
		// units apart on x, at 22.77 and 25.77.
		List<Quaternion> newLevelBioRotations_1 = new List<Quaternion>();
		//normal
		levelBioPrimaryType_1.Add(8000);
		newLevelBioShowPosition_1.Add(new Vector3(22.76759f,0.8182006f,GameEngine.m_bioPositionZ));
		newLevelBioRotations_1.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//normal
		levelBioPrimaryType_1.Add(8000);
		newLevelBioShowPosition_1.Add(new Vector3(25.76759f,0.8182006f,GameEngine.m_bioPositionZ));
		newLevelBioRotations_1.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		// The bio lists join the outer bio lists at this level's index, right after the terrain
		// lists.
		levelSystem.m_bioPrimaryTypes.Add(levelBioPrimaryType_1);
		levelSystem.m_bioPositions.Add(newLevelBioShowPosition_1);
		levelSystem.m_bioRotations.Add(newLevelBioRotations_1);
		//rescues
		List<Vector3> levelRescueTargetPositions_1 = new List<Vector3>();
		List<Quaternion> levelRescueTargetRotations_1 = new List<Quaternion>();
		// Each level in this method has exactly one rescue target, placed at the depth in
		// m_rescuePositionZ. It is still stored in a list, so the outer rescue lists hold one list
		// per level.
		levelRescueTargetPositions_1.Add(new Vector3(-6.210017f,0.6689373f,GameEngine.m_rescuePositionZ));
		levelRescueTargetRotations_1.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		// The rescue position and rotation lists are added as a pair so their outer indices match.
		levelSystem.m_rescuePositions.Add(levelRescueTargetPositions_1);
		levelSystem.m_rescueRotations.Add(levelRescueTargetRotations_1);
		//weathers
		levelSystem.m_weathers.Add(100);
		//flags
		levelSystem.m_bMissionsCompleted.Add(false);
		// Level two starts here and repeats the same sequence of appends: size, terrain, bios,
		// rescue, weather and flag.
		int WIDTH_2 = 5;
		int HEIGHT_2 = 5;
		levelSystem.m_mapWidths.Add(WIDTH_2);
		levelSystem.m_mapHeights.Add(HEIGHT_2);
		//terrains
		List<int> levelTerrainType_2 = new List<int>();
		List<Vector3> newLevelTerrainShowPosition_2 = new List<Vector3>();
		List<Quaternion> newLevelTerrainRotations_2 = new List<Quaternion>();
		//normal
		levelTerrainType_2.Add(10001);
		newLevelTerrainShowPosition_2.Add(new Vector3(3.759961f,-10.88651f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_2.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//normal
		levelTerrainType_2.Add(10003);
		newLevelTerrainShowPosition_2.Add(new Vector3(23.55256f,-10.92588f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_2.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//stone
		levelTerrainType_2.Add(10049);
		newLevelTerrainShowPosition_2.Add(new Vector3(-4.08529f,0.4126663f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_2.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//stone
		levelTerrainType_2.Add(10049);
		newLevelTerrainShowPosition_2.Add(new Vector3(28.27116f,-0.2475713f,GameEngine.m_terrainPositionZ));
		// A second stone-labelled piece of type 10049 uses a z-only rotation. It turns by
		// 2·atan2(-0.9021913, 0.4313363), about -128.9°, while the first 10049 piece above is
		// unrotated.
		newLevelTerrainRotations_2.Add(new Quaternion(0.0f,0.0f,-0.9021913f,0.4313363f));
		levelSystem.m_terrainTypes.Add(levelTerrainType_2);
		levelSystem.m_terrainPositions.Add(newLevelTerrainShowPosition_2);
		levelSystem.m_terrainRotations.Add(newLevelTerrainRotations_2);
		//bios
		List<int> levelBioPrimaryType_2 = new List<int>();
		List<Vector3> newLevelBioShowPosition_2 = new List<Vector3>();
		List<Quaternion> newLevelBioRotations_2 = new List<Quaternion>();
		//normal
		levelBioPrimaryType_2.Add(8000);
		newLevelBioShowPosition_2.Add(new Vector3(11.81936f,0.3910477f,GameEngine.m_bioPositionZ));
		newLevelBioRotations_2.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		levelSystem.m_bioPrimaryTypes.Add(levelBioPrimaryType_2);
		levelSystem.m_bioPositions.Add(newLevelBioShowPosition_2);
		levelSystem.m_bioRotations.Add(newLevelBioRotations_2);
		//rescues
		List<Vector3> levelRescueTargetPositions_2 = new List<Vector3>();
		List<Quaternion> levelRescueTargetRotations_2 = new List<Quaternion>();
		// Level two's single rescue target sits at x ≈ 21.5.
		levelRescueTargetPositions_2.Add(new Vector3(21.5044f,0.4697878f,GameEngine.m_rescuePositionZ));
		levelRescueTargetRotations_2.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		levelSystem.m_rescuePositions.Add(levelRescueTargetPositions_2);
		levelSystem.m_rescueRotations.Add(levelRescueTargetRotations_2);
		//weathers
		levelSystem.m_weathers.Add(100);
		//flags
		levelSystem.m_bMissionsCompleted.Add(false);
		// Level three starts here with four terrain pieces and one bio. Its weather entry, 300, is
		// the only weather value in this method that is not 100.
		int WIDTH_3 = 5;
		int HEIGHT_3 = 5;
		levelSystem.m_mapWidths.Add(WIDTH_3);
		levelSystem.m_mapHeights.Add(HEIGHT_3);
		//terrains
		List<int> levelTerrainType_3 = new List<int>();
		List<Vector3> newLevelTerrainShowPosition_3 = new List<Vector3>();
		List<Quaternion> newLevelTerrainRotations_3 = new List<Quaternion>();
		//jump
		levelTerrainType_3.Add(10048);
		newLevelTerrainShowPosition_3.Add(new Vector3(13.68103f,-1.59974f,GameEngine.m_terrainPositionZ));
		// A z-axis turn of 2·atan2(-0.9187436, 0.3948547), about -133.5°.
		newLevelTerrainRotations_3.Add(new Quaternion(0.0f,0.0f,-0.9187436f,0.3948547f));
		//stone
		levelTerrainType_3.Add(10049);
		newLevelTerrainShowPosition_3.Add(new Vector3(-8.506461f,-4.671114f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_3.Add(new Quaternion(0.0f,0.0f,0.5212432f,0.8534083f));
		//normal
		levelTerrainType_3.Add(10000);
		newLevelTerrainShowPosition_3.Add(new Vector3(2.290504f,-10.60121f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_3.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//normal
		levelTerrainType_3.Add(10047);
		newLevelTerrainShowPosition_3.Add(new Vector3(-11.8817f,-4.857319f,GameEngine.m_terrainPositionZ));
		// The type 10047 is labelled "normal" by the comment above it. Its rotation of about
		// -133.8° nearly matches the first piece in this level.
		newLevelTerrainRotations_3.Add(new Quaternion(0.0f,0.0f,-0.9198461f,0.3922795f));
		levelSystem.m_terrainTypes.Add(levelTerrainType_3);
		levelSystem.m_terrainPositions.Add(newLevelTerrainShowPosition_3);
		levelSystem.m_terrainRotations.Add(newLevelTerrainRotations_3);
		//bios
		List<int> levelBioPrimaryType_3 = new List<int>();
		List<Vector3> newLevelBioShowPosition_3 = new List<Vector3>();
		List<Quaternion> newLevelBioRotations_3 = new List<Quaternion>();
		//normal
		levelBioPrimaryType_3.Add(8000);
		newLevelBioShowPosition_3.Add(new Vector3(8.878699f,0.6784024f,GameEngine.m_bioPositionZ));
		newLevelBioRotations_3.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		levelSystem.m_bioPrimaryTypes.Add(levelBioPrimaryType_3);
		levelSystem.m_bioPositions.Add(newLevelBioShowPosition_3);
		levelSystem.m_bioRotations.Add(newLevelBioRotations_3);
		//rescues
		List<Vector3> levelRescueTargetPositions_3 = new List<Vector3>();
		List<Quaternion> levelRescueTargetRotations_3 = new List<Quaternion>();
		levelRescueTargetPositions_3.Add(new Vector3(-4.849113f,1.033431f,GameEngine.m_rescuePositionZ));
		levelRescueTargetRotations_3.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		levelSystem.m_rescuePositions.Add(levelRescueTargetPositions_3);
		levelSystem.m_rescueRotations.Add(levelRescueTargetRotations_3);
		//weathers
		levelSystem.m_weathers.Add(300);
		//flags
		levelSystem.m_bMissionsCompleted.Add(false);
		// Level four is the first level in this method to append platform lists. Levels one to
		// three append no platform entries.
		int WIDTH_4 = 5;
		int HEIGHT_4 = 5;
		levelSystem.m_mapWidths.Add(WIDTH_4);
		levelSystem.m_mapHeights.Add(HEIGHT_4);
		//terrains
		List<int> levelTerrainType_4 = new List<int>();
		List<Vector3> newLevelTerrainShowPosition_4 = new List<Vector3>();
		List<Quaternion> newLevelTerrainRotations_4 = new List<Quaternion>();
		//normal
		levelTerrainType_4.Add(10000);
		newLevelTerrainShowPosition_4.Add(new Vector3(2.819954f,-11.50951f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_4.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//lake
		levelTerrainType_4.Add(10040);
		newLevelTerrainShowPosition_4.Add(new Vector3(17.56699f,-0.4126335f,GameEngine.m_terrainPositionZ));
		// A small tilt: 2·atan2(0.06583858, 0.9978303) is about 7.55° about z.
		newLevelTerrainRotations_4.Add(new Quaternion(0.0f,0.0f,0.06583858f,0.9978303f));
		//lake
		levelTerrainType_4.Add(10040);
		newLevelTerrainShowPosition_4.Add(new Vector3(44.96696f,-1.425176f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_4.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//normal
		levelTerrainType_4.Add(10003);
		newLevelTerrainShowPosition_4.Add(new Vector3(31.85669f,-10.80865f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_4.Add(new Quaternion(0.0f,0.0f,-0.04597078f,0.9989428f));
		//normal
		levelTerrainType_4.Add(10006);
		newLevelTerrainShowPosition_4.Add(new Vector3(60.22999f,-11.00364f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_4.Add(new Quaternion(0.0f,0.0f,0.02325368f,0.9997296f));
		//normal
		levelTerrainType_4.Add(10047);
		newLevelTerrainShowPosition_4.Add(new Vector3(70.90452f,0.6155313f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_4.Add(new Quaternion(0.0f,0.0f,0.03135052f,0.9995085f));
		//normal
		levelTerrainType_4.Add(10047);
		newLevelTerrainShowPosition_4.Add(new Vector3(70.1261f,3.102664f,GameEngine.m_terrainPositionZ));
		// The same type 10047 appears twice in a row with different rotations. This one turns
		// about 2·atan2(0.837, 0.547) ≈ 113.5°, while the previous one tilts only about 3.6°.
		newLevelTerrainRotations_4.Add(new Quaternion(0.0f,0.0f,0.8371038f,0.547044f));
		//stone
		levelTerrainType_4.Add(10049);
		newLevelTerrainShowPosition_4.Add(new Vector3(35.27763f,-2.19698f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_4.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//bio particle
		levelTerrainType_4.Add(10046);
		// The last terrain entry of level four brings its count to eight. Type, position and
		// rotation lists each hold eight items.
		newLevelTerrainShowPosition_4.Add(new Vector3(-5.186584f,1.321059f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_4.Add(new Quaternion(0.0f,0.0f,-0.4572675f,0.8893293f));
		levelSystem.m_terrainTypes.Add(levelTerrainType_4);
		levelSystem.m_terrainPositions.Add(newLevelTerrainShowPosition_4);
		levelSystem.m_terrainRotations.Add(newLevelTerrainRotations_4);
		//bios
		List<int> levelBioPrimaryType_4 = new List<int>();
		List<Vector3> newLevelBioShowPosition_4 = new List<Vector3>();
		List<Quaternion> newLevelBioRotations_4 = new List<Quaternion>();
		//normal
		levelBioPrimaryType_4.Add(8000);
		newLevelBioShowPosition_4.Add(new Vector3(34.00119f,0.8823719f,GameEngine.m_bioPositionZ));
		newLevelBioRotations_4.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		levelSystem.m_bioPrimaryTypes.Add(levelBioPrimaryType_4);
		levelSystem.m_bioPositions.Add(newLevelBioShowPosition_4);
		levelSystem.m_bioRotations.Add(newLevelBioRotations_4);
		//platforms
		List<int> levelPlatformType_4 = new List<int>();
		List<Vector3> newLevelPlatformShowPosition_4 = new List<Vector3>();
		List<Quaternion> newLevelPlatformRotations_4 = new List<Quaternion>();
		// Three new, empty platform lists are added, so this level's platform lookups find lists
		// with zero elements.
		levelSystem.m_platformTypes.Add(levelPlatformType_4);
		levelSystem.m_platformPositions.Add(newLevelPlatformShowPosition_4);
		levelSystem.m_platformRotations.Add(newLevelPlatformRotations_4);
		//rescues
		List<Vector3> levelRescueTargetPositions_4 = new List<Vector3>();
		List<Quaternion> levelRescueTargetRotations_4 = new List<Quaternion>();
		levelRescueTargetPositions_4.Add(new Vector3(63.91578f,1.145581f,GameEngine.m_rescuePositionZ));
		// The rescue target is tilted slightly, by 2·atan2(0.03268522, 0.9994657) ≈ 3.75° about z,
		// unlike the unrotated targets in levels one to three.
		levelRescueTargetRotations_4.Add(new Quaternion(0.0f,0.0f,0.03268522f,0.9994657f));
		levelSystem.m_rescuePositions.Add(levelRescueTargetPositions_4);
		levelSystem.m_rescueRotations.Add(levelRescueTargetRotations_4);
		//weathers
		levelSystem.m_weathers.Add(100);
		//flags
		levelSystem.m_bMissionsCompleted.Add(false);
		// Level five has seven terrain pieces, one bio and one rescue target, along with empty
		// platform lists like level four.
		int WIDTH_5 = 5;
		int HEIGHT_5 = 5;
		levelSystem.m_mapWidths.Add(WIDTH_5);
		levelSystem.m_mapHeights.Add(HEIGHT_5);
		//terrains
		List<int> levelTerrainType_5 = new List<int>();
		List<Vector3> newLevelTerrainShowPosition_5 = new List<Vector3>();
		List<Quaternion> newLevelTerrainRotations_5 = new List<Quaternion>();
		//normal
		levelTerrainType_5.Add(10002);
		newLevelTerrainShowPosition_5.Add(new Vector3(4.362272f,-10.75889f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_5.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//lake
		levelTerrainType_5.Add(10040);
		newLevelTerrainShowPosition_5.Add(new Vector3(19.52753f,-0.3293095f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_5.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//stone
		levelTerrainType_5.Add(10049);
		newLevelTerrainShowPosition_5.Add(new Vector3(13.51009f,-1.504399f,GameEngine.m_terrainPositionZ));
		// z is about -1 and w is small, which gives about 2·atan2(-0.9993, 0.0364) ≈ -175.8°,
		// close to a half turn.
		newLevelTerrainRotations_5.Add(new Quaternion(0.0f,0.0f,-0.9993381f,0.03637937f));
		//lake
		levelTerrainType_5.Add(10040);
		newLevelTerrainShowPosition_5.Add(new Vector3(-5.989431f,0.1488308f,GameEngine.m_terrainPositionZ));
		// A z-axis turn of about 2·atan2(0.9501432, 0.311814) ≈ 143.7°.
		newLevelTerrainRotations_5.Add(new Quaternion(0.0f,0.0f,0.9501432f,0.311814f));
		//normal
		levelTerrainType_5.Add(10000);
		newLevelTerrainShowPosition_5.Add(new Vector3(33.852f,-10.66164f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_5.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//stone
		levelTerrainType_5.Add(10049);
		newLevelTerrainShowPosition_5.Add(new Vector3(39.55082f,1.549687f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_5.Add(new Quaternion(0.0f,0.0f,0.550863f,0.8345957f));
		//stone
		levelTerrainType_5.Add(10049);
		newLevelTerrainShowPosition_5.Add(new Vector3(35.03677f,-1.256898f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_5.Add(new Quaternion(0.0f,0.0f,0.3495402f,0.9369214f));
		levelSystem.m_terrainTypes.Add(levelTerrainType_5);
		levelSystem.m_terrainPositions.Add(newLevelTerrainShowPosition_5);
		levelSystem.m_terrainRotations.Add(newLevelTerrainRotations_5);
		//bios
		List<int> levelBioPrimaryType_5 = new List<int>();
		List<Vector3> newLevelBioShowPosition_5 = new List<Vector3>();
		List<Quaternion> newLevelBioRotations_5 = new List<Quaternion>();
		//normal
		levelBioPrimaryType_5.Add(8000);
		// The bio sits at x ≈ 36.0, y ≈ 1.64, near the stone-labelled pieces placed at x ≈ 35 and
		// 39.6 just above.
		newLevelBioShowPosition_5.Add(new Vector3(36.01364f,1.63801f,GameEngine.m_bioPositionZ));
		newLevelBioRotations_5.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		levelSystem.m_bioPrimaryTypes.Add(levelBioPrimaryType_5);
		levelSystem.m_bioPositions.Add(newLevelBioShowPosition_5);
		levelSystem.m_bioRotations.Add(newLevelBioRotations_5);
		//platforms
		List<int> levelPlatformType_5 = new List<int>();
		List<Vector3> newLevelPlatformShowPosition_5 = new List<Vector3>();
		List<Quaternion> newLevelPlatformRotations_5 = new List<Quaternion>();
		levelSystem.m_platformTypes.Add(levelPlatformType_5);
		levelSystem.m_platformPositions.Add(newLevelPlatformShowPosition_5);
		levelSystem.m_platformRotations.Add(newLevelPlatformRotations_5);
		//rescues
		List<Vector3> levelRescueTargetPositions_5 = new List<Vector3>();
		List<Quaternion> levelRescueTargetRotations_5 = new List<Quaternion>();
		levelRescueTargetPositions_5.Add(new Vector3(9.237187f,0.6313599f,GameEngine.m_rescuePositionZ));
		levelRescueTargetRotations_5.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		levelSystem.m_rescuePositions.Add(levelRescueTargetPositions_5);
		levelSystem.m_rescueRotations.Add(levelRescueTargetRotations_5);
		//weathers
		levelSystem.m_weathers.Add(100);
		//flags
		levelSystem.m_bMissionsCompleted.Add(false);
		// Level six is the only level here with a 7 by 7 map. Several of its terrain entries
		// repeat level four's types, positions and rotations, and others reuse level four's types
		// and rotations at different positions.
		int WIDTH_6 = 7;
		int HEIGHT_6 = 7;
		levelSystem.m_mapWidths.Add(WIDTH_6);
		levelSystem.m_mapHeights.Add(HEIGHT_6);
		//terrains
		List<int> levelTerrainType_6 = new List<int>();
		List<Vector3> newLevelTerrainShowPosition_6 = new List<Vector3>();
		List<Quaternion> newLevelTerrainRotations_6 = new List<Quaternion>();
		//normal
		levelTerrainType_6.Add(10000);
		newLevelTerrainShowPosition_6.Add(new Vector3(2.819954f,-11.50951f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_6.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//lake
		levelTerrainType_6.Add(10040);
		newLevelTerrainShowPosition_6.Add(new Vector3(17.56699f,-0.4126335f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_6.Add(new Quaternion(0.0f,0.0f,0.06583858f,0.9978303f));
		//lake
		levelTerrainType_6.Add(10040);
		newLevelTerrainShowPosition_6.Add(new Vector3(44.96696f,-1.425176f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_6.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		//normal
		levelTerrainType_6.Add(10003);
		newLevelTerrainShowPosition_6.Add(new Vector3(30.42109f,-10.88153f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_6.Add(new Quaternion(0.0f,0.0f,-0.04597078f,0.9989428f));
		//normal
		levelTerrainType_6.Add(10006);
		newLevelTerrainShowPosition_6.Add(new Vector3(57.263f,-11.19999f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_6.Add(new Quaternion(0.0f,0.0f,0.02325368f,0.9997296f));
		//lake
		levelTerrainType_6.Add(10042);
		// Type 10042 is used only here in this method. Its rotation is about 2·atan2(-0.4639347,
		// 0.8858694) ≈ -55.3°.
		newLevelTerrainShowPosition_6.Add(new Vector3(-5.089846f,-0.6981115f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_6.Add(new Quaternion(0.0f,0.0f,-0.4639347f,0.8858694f));
		//normal
		levelTerrainType_6.Add(10047);
		newLevelTerrainShowPosition_6.Add(new Vector3(61.77619f,0.7966853f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_6.Add(new Quaternion(0.0f,0.0f,0.03135052f,0.9995085f));
		//normal
		levelTerrainType_6.Add(10047);
		// This entry reuses level four's 10047 rotation of about 113.5° at a different position.
		newLevelTerrainShowPosition_6.Add(new Vector3(62.64394f,1.855275f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_6.Add(new Quaternion(0.0f,0.0f,0.8371038f,0.547044f));
		//stone
		levelTerrainType_6.Add(10049);
		newLevelTerrainShowPosition_6.Add(new Vector3(35.27763f,-2.19698f,GameEngine.m_terrainPositionZ));
		newLevelTerrainRotations_6.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		levelSystem.m_terrainTypes.Add(levelTerrainType_6);
		levelSystem.m_terrainPositions.Add(newLevelTerrainShowPosition_6);
		levelSystem.m_terrainRotations.Add(newLevelTerrainRotations_6);
		//bios
		List<int> levelBioPrimaryType_6 = new List<int>();
		List<Vector3> newLevelBioShowPosition_6 = new List<Vector3>();
		List<Quaternion> newLevelBioRotations_6 = new List<Quaternion>();
		//normal
		levelBioPrimaryType_6.Add(8000);
		// The bio sits at a slightly negative y, -0.0386, unlike the bios in the other levels,
		// which all have y above zero.
		newLevelBioShowPosition_6.Add(new Vector3(56.67396f,-0.03861117f,GameEngine.m_bioPositionZ));
		newLevelBioRotations_6.Add(new Quaternion(0.0f,0.0f,0.0f,1.0f));
		levelSystem.m_bioPrimaryTypes.Add(levelBioPrimaryType_6);
		levelSystem.m_bioPositions.Add(newLevelBioShowPosition_6);
		levelSystem.m_bioRotations.Add(newLevelBioRotations_6);
		//platforms
		List<int> levelPlatformType_6 = new List<int>();
		List<Vector3> newLevelPlatformShowPosition_6 = new List<Vector3>();
		List<Quaternion> newLevelPlatformRotations_6 = new List<Quaternion>();
		levelSystem.m_platformTypes.Add(levelPlatformType_6);
		levelSystem.m_platformPositions.Add(newLevelPlatformShowPosition_6);
		levelSystem.m_platformRotations.Add(newLevelPlatformRotations_6);
		//rescues
		List<Vector3> levelRescueTargetPositions_6 = new List<Vector3>();
		List<Quaternion> levelRescueTargetRotations_6 = new List<Quaternion>();
		levelRescueTargetPositions_6.Add(new Vector3(25.87735f,0.8952367f,GameEngine.m_rescuePositionZ));
		// The rescue target tilts by about 2·atan2(-0.02755817, 0.9996203) ≈ -3.16° about z.
		levelRescueTargetRotations_6.Add(new Quaternion(0.0f,0.0f,-0.02755817f,0.9996203f));
		levelSystem.m_rescuePositions.Add(levelRescueTargetPositions_6);
		// After the rescue lists, this level adds its flag before its weather. The two go into
		// different lists, so the swap leaves each list's level index unchanged.
		levelSystem.m_rescueRotations.Add(levelRescueTargetRotations_6);
		//flags
		levelSystem.m_bMissionsCompleted.Add(false);
		//weathers
		levelSystem.m_weathers.Add(100);
	}
}
