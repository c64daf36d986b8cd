/*
 * Appends the hand-placed layouts of five levels to the level lists held by the LevelSystem it
 * receives. Each level pushes exactly one entry onto each of twelve lists: width, height, terrain
 * types, positions and rotations, bio types, positions and rotations, rescue positions and
 * rotations, weather, and a mission-completed flag. Entries at the same index across those twelve
 * lists describe the same level, so the order of the Add calls is what ties a level together.
 * Inside a level, the i-th type, position and rotation in a category also belong together. Nothing
 * here clears or checks existing entries, so these five levels land after whatever the lists
 * already hold.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class WorldLevelSystem
{
    /// <summary>
    /// Needs every list on levelSystem to be non-null before the call. A second call appends
    /// another five copies of the same levels, shifting every later index by five.
    /// </summary>
    public void _preloadWorldLevel5(LevelSystem levelSystem)
    {
        #region level 1

        // Width and height are pushed as a pair. This first pair is level 1 of this world, at
        // whatever index comes after the entries already in the lists.
        int width = 7;
        int height = 7;

        // These two Adds must stay together with the other ten Adds of this level. Dropping one
        // would put every later level's data one index off in that list only.
        levelSystem.m_mapWidths.Add(width);
        levelSystem.m_mapHeights.Add(height);

        // One list per attribute of the terrain pieces. The lists stay aligned only because each
        // piece below adds to all three in the same order.
        List<int> terrainTypes = new List<int>();
        List<Vector3> terrainPosition = new List<Vector3>();
        List<Quaternion> terrainRotation = new List<Quaternion>();

        // The first terrain piece of the level. Its type, position and rotation sit at index 0 of
        // the three lists.
        terrainTypes.Add(10051);
        // Only x and y vary between pieces. Z comes from GameEngine.m_terrainPositionZ, so every
        // terrain piece in every level here sits at the same depth.
        terrainPosition.Add(new Vector3(24.05456f, -28.75351f, GameEngine.m_terrainPositionZ));
        // Unity's Quaternion constructor takes (x, y, z, w). (0, 0, 0, 1) is the identity, meaning
        // the piece is not rotated.
        terrainRotation.Add(new Quaternion(0, 0, 0, 1));

        terrainTypes.Add(10056);
        terrainPosition.Add(new Vector3(14.59037f, -26.90399f, GameEngine.m_terrainPositionZ));
        // Every rotation in this file has x and y set to 0, so each one turns only about the z
        // axis, by an angle of 2·atan2(z, w). Here that is 2·atan2(-0.279944, 0.9600164), about
        // -32.5 degrees.
        terrainRotation.Add(new Quaternion(0f, 0, -0.279944f, 0.9600164f));

        terrainTypes.Add(10047);
        terrainPosition.Add(new Vector3(43.5155f, -28.48134f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0, 1));

        terrainTypes.Add(10004);
        terrainPosition.Add(new Vector3(2.481707f, -12.43056f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0, 1));

        terrainTypes.Add(10033);
        terrainPosition.Add(new Vector3(-26.89179f, -11.16941f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.1309135f, 0.9913938f));

        terrainTypes.Add(10041);
        terrainPosition.Add(new Vector3(-11.95094f, -3.102865f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0.1244696f, 0.9922234f));

        // The local lists are stored by reference as this level's entry. Level 1 gets six terrain
        // pieces.
        levelSystem.m_terrainTypes.Add(terrainTypes);
        levelSystem.m_terrainPositions.Add(terrainPosition);
        levelSystem.m_terrainRotations.Add(terrainRotation);

        // The bio category uses the same three-list pattern as terrain, with its depth taken from
        // GameEngine.m_bioPositionZ.
        List<int> bioPrimaryTypes = new List<int>();
        List<Vector3> bioPositions = new List<Vector3>();
        List<Quaternion> bioRotations = new List<Quaternion>();

        // Level 1 has a single bio entry.
        bioPrimaryTypes.Add(8000);
        bioPositions.Add(new Vector3(26.25697f, -25.44991f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0f, 0, 0, 1));

        levelSystem.m_bioPrimaryTypes.Add(bioPrimaryTypes);
        levelSystem.m_bioPositions.Add(bioPositions);
        levelSystem.m_bioRotations.Add(bioRotations);

        // Rescue entries have no type list, only a position and a rotation. Their depth is taken
        // from GameEngine.m_rescuePositionZ.
        List<Vector3> rescuePositions = new List<Vector3>();
        List<Quaternion> rescueRotations = new List<Quaternion>();

        rescuePositions.Add(new Vector3(-3.577381f, -0.9833336f, GameEngine.m_rescuePositionZ));
        rescueRotations.Add(new Quaternion(0f, 0, 0, 1));
        
        levelSystem.m_rescuePositions.Add(rescuePositions);
        levelSystem.m_rescueRotations.Add(rescueRotations);

        // One weather value per level.
        levelSystem.m_weathers.Add(300);
        // Every level is added as not yet completed.
        levelSystem.m_bMissionsCompleted.Add(false);

        #endregion

        #region level 2

        // Level 2 uses the same layout as level 1 and lands one index after it in each of the
        // twelve lists.
        width = 7;
        height = 7;

        levelSystem.m_mapWidths.Add(width);
        levelSystem.m_mapHeights.Add(height);

        // The lists are replaced, not cleared. levelSystem still holds the previous level's lists,
        // so calling Clear would empty level 1's stored data.
        terrainTypes = new List<int>();
        terrainPosition = new List<Vector3>();
        terrainRotation = new List<Quaternion>();

        terrainTypes.Add(10033);
        terrainPosition.Add(new Vector3(6.482141f, -10.80476f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0, 1));

        terrainTypes.Add(10014);
        terrainPosition.Add(new Vector3(-26.5935f, -25.94769f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.1511609f, 0.9885092f));

        terrainTypes.Add(10045);
        terrainPosition.Add(new Vector3(-17.40045f, -13.18008f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.5046766f, 0.8633085f));
        
        terrainTypes.Add(10049);
        terrainPosition.Add(new Vector3(-4.027957f, -11.07212f, GameEngine.m_terrainPositionZ));
        // A quaternion and its negation give the same rotation. This one equals (0, 0, 0.9995,
        // 0.0316), about 176 degrees about z.
        terrainRotation.Add(new Quaternion(0f, 0, -0.9994991f, -0.03164722f));

        terrainTypes.Add(10050);
        terrainPosition.Add(new Vector3(2.971804f, -28.89863f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.06332049f, 0.9979932f));

        terrainTypes.Add(10057);
        terrainPosition.Add(new Vector3(13.74511f, -29.25572f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.140091f, 0.9901386f));

        terrainTypes.Add(10041);
        terrainPosition.Add(new Vector3(21.89774f, -29.20566f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.126378f, 0.9919822f));

        terrainTypes.Add(10013);
        terrainPosition.Add(new Vector3(59.18538f, -11.90373f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0, 1));

        // Level 2 has eight terrain pieces.
        levelSystem.m_terrainTypes.Add(terrainTypes);
        levelSystem.m_terrainPositions.Add(terrainPosition);
        levelSystem.m_terrainRotations.Add(terrainRotation);

        bioPrimaryTypes = new List<int>();
        bioPositions = new List<Vector3>();
        bioRotations = new List<Quaternion>();

        // Level 2 has two bio entries, and their order sets their index: 8002 at index 0 and 8000
        // at index 1.
        bioPrimaryTypes.Add(8002);
        bioPositions.Add(new Vector3(9.137118f, -24.05125f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0f, 0, 0, 1));

        bioPrimaryTypes.Add(8000);
        bioPositions.Add(new Vector3(-25.61245f, -12.6997f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0f, 0, 0, 1));

        levelSystem.m_bioPrimaryTypes.Add(bioPrimaryTypes);
        levelSystem.m_bioPositions.Add(bioPositions);
        levelSystem.m_bioRotations.Add(bioRotations);

        // New lists again, for the same reason as the terrain lists above.
        rescuePositions = new List<Vector3>();
        rescueRotations = new List<Quaternion>();

        rescuePositions.Add(new Vector3(59.85653f, -0.5385461f, GameEngine.m_rescuePositionZ));
        rescueRotations.Add(new Quaternion(0f, 0, 0, 1));

        levelSystem.m_rescuePositions.Add(rescuePositions);
        levelSystem.m_rescueRotations.Add(rescueRotations);

        // Same weather value as level 1.
        levelSystem.m_weathers.Add(300);
        levelSystem.m_bMissionsCompleted.Add(false);

        #endregion

        #region level 3

        // Level 3 is the third of the five entries this call appends.
        width = 7;
        height = 7;

        levelSystem.m_mapWidths.Add(width);
        levelSystem.m_mapHeights.Add(height);

        terrainTypes = new List<int>();
        terrainPosition = new List<Vector3>();
        terrainRotation = new List<Quaternion>();

        // Level 3 places twelve terrain pieces, the first of them at index 0.
        terrainTypes.Add(10049);
        terrainPosition.Add(new Vector3(40.67631f, -29.8436f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.09563646f, 0.9954163f));

        terrainTypes.Add(10047);
        terrainPosition.Add(new Vector3(48.07187f, -29.77387f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.9524258f, 0.3047705f));

        terrainTypes.Add(10052);
        terrainPosition.Add(new Vector3(14.13264f, -29.2297f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0, 1));

        terrainTypes.Add(10059);
        terrainPosition.Add(new Vector3(23.1385f, -16.55294f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.9823993f, 0.1867929f));

        terrainTypes.Add(10057);
        terrainPosition.Add(new Vector3(29.96598f, -17.86066f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.9616498f, 0.2742805f));

        terrainTypes.Add(10062);
        terrainPosition.Add(new Vector3(30.63639f, -26.95374f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.05401511f, 0.9985402f));

        terrainTypes.Add(10046);
        terrainPosition.Add(new Vector3(31.94589f, -27.66801f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.02228617f, 0.9997517f));

        terrainTypes.Add(10048);
        terrainPosition.Add(new Vector3(42.6918f, -28.86652f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.1341552f, 0.9909604f));

        terrainTypes.Add(10055);
        terrainPosition.Add(new Vector3(-11.58855f, -29.13062f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0, 1));

        terrainTypes.Add(10035);
        terrainPosition.Add(new Vector3(-21.3176f, -11.45586f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.08245062f, 0.9965952f));

        terrainTypes.Add(10042);
        terrainPosition.Add(new Vector3(-5.979665f, -4.173385f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.1355814f, 0.9907662f));

        terrainTypes.Add(10032);
        terrainPosition.Add(new Vector3(57.6851f, -12.1392f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.05516957f, 0.998477f));

        // Each of the three terrain lists for level 3 holds twelve items, one per piece added
        // above.
        levelSystem.m_terrainTypes.Add(terrainTypes);
        levelSystem.m_terrainPositions.Add(terrainPosition);
        levelSystem.m_terrainRotations.Add(terrainRotation);

        bioPrimaryTypes = new List<int>();
        bioPositions = new List<Vector3>();
        bioRotations = new List<Quaternion>();

        // Two bio entries for level 3. The second sits at y = 0.07427859, the only positive y
        // among the bio positions in this file.
        bioPrimaryTypes.Add(8000);
        bioPositions.Add(new Vector3(22.42448f, -25.0827f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0f, 0, 0, 1));

        bioPrimaryTypes.Add(8003);
        bioPositions.Add(new Vector3(63.98009f, 0.07427859f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0f, 0, 0, 1));

        levelSystem.m_bioPrimaryTypes.Add(bioPrimaryTypes);
        levelSystem.m_bioPositions.Add(bioPositions);
        levelSystem.m_bioRotations.Add(bioRotations);

        rescuePositions = new List<Vector3>();
        rescueRotations = new List<Quaternion>();

        // Unlike the other rescue entries here, this one has a small z rotation of roughly -6.7
        // degrees.
        rescuePositions.Add(new Vector3(-16.36733f, -0.674953f, GameEngine.m_rescuePositionZ));
        rescueRotations.Add(new Quaternion(0f, 0, -0.05806706f, 0.9983127f));

        levelSystem.m_rescuePositions.Add(rescuePositions);
        levelSystem.m_rescueRotations.Add(rescueRotations);

        // Level 3 uses a different weather value from levels 1 and 2.
        levelSystem.m_weathers.Add(100);
        levelSystem.m_bMissionsCompleted.Add(false);

        #endregion

        #region level 4

        // Level 4 keeps the 7 by 7 size used by levels 1 to 3.
        width = 7;
        height = 7;

        levelSystem.m_mapWidths.Add(width);
        levelSystem.m_mapHeights.Add(height);

        terrainTypes = new List<int>();
        terrainPosition = new List<Vector3>();
        terrainRotation = new List<Quaternion>();

        terrainTypes.Add(10035);
        terrainPosition.Add(new Vector3(2.136904f, -13.95952f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0.03840068f, 0.9992625f));
        
        terrainTypes.Add(10044);
        terrainPosition.Add(new Vector3(-16.84738f, -10.43796f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0.2792253f, 0.9602256f));

        terrainTypes.Add(10054);
        terrainPosition.Add(new Vector3(-26.36395f, -29.24539f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0, 1));

        terrainTypes.Add(10063);
        terrainPosition.Add(new Vector3(-15.90398f, -28.50025f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, -0.4071142f, 0.9133773f));

        terrainTypes.Add(10059);
        terrainPosition.Add(new Vector3(-2.079898f, -29.92894f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0, 1));

        terrainTypes.Add(10007);
        terrainPosition.Add(new Vector3(52.81907f, -15.1542f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0.3179309f, 0.9481139f));

        // Type 10054 appears twice in this level, which is allowed. Each occurrence is a separate
        // piece with its own position and rotation.
        terrainTypes.Add(10054);
        terrainPosition.Add(new Vector3(35.10928f, -22.2083f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0.09853672f, 0.9951335f));

        terrainTypes.Add(10056);
        terrainPosition.Add(new Vector3(23.99777f, -28.10113f, GameEngine.m_terrainPositionZ));
        // A negative w again. The rotation is about 184 degrees about z, the same as about -176
        // degrees.
        terrainRotation.Add(new Quaternion(0, 0, 0.9994773f, -0.0323298f));

        terrainTypes.Add(10057);
        terrainPosition.Add(new Vector3(41.8177f, -8.161899f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0, 1));

        // Type 10057 is also used twice in level 4, here and in the entry just above.
        terrainTypes.Add(10057);
        terrainPosition.Add(new Vector3(26.32127f, -4.036657f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, -0.1663692f, 0.9860635f));

        // Level 4 has ten terrain pieces.
        levelSystem.m_terrainTypes.Add(terrainTypes);
        levelSystem.m_terrainPositions.Add(terrainPosition);
        levelSystem.m_terrainRotations.Add(terrainRotation);

        bioPrimaryTypes = new List<int>();
        bioPositions = new List<Vector3>();
        bioRotations = new List<Quaternion>();

        // Level 4 has two bio entries.
        bioPrimaryTypes.Add(8003);
        bioPositions.Add(new Vector3(48.63691f, -2.123576f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0f, 0, 0, 1));

        bioPrimaryTypes.Add(8002);
        bioPositions.Add(new Vector3(33.86f, -16.48927f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0f, 0, 0, 1));

        levelSystem.m_bioPrimaryTypes.Add(bioPrimaryTypes);
        levelSystem.m_bioPositions.Add(bioPositions);
        levelSystem.m_bioRotations.Add(bioRotations);

        rescuePositions = new List<Vector3>();
        rescueRotations = new List<Quaternion>();

        // One rescue entry, unrotated.
        rescuePositions.Add(new Vector3(28.37297f, -2.161648f, GameEngine.m_rescuePositionZ));
        rescueRotations.Add(new Quaternion(0f, 0, 0, 1));

        levelSystem.m_rescuePositions.Add(rescuePositions);
        levelSystem.m_rescueRotations.Add(rescueRotations);

        // Level 4 uses yet another weather value.
        levelSystem.m_weathers.Add(200);
        levelSystem.m_bMissionsCompleted.Add(false);

        #endregion

        #region level 5

        // Level 5 is the only level in this file with a 9 by 9 size. Levels 1 to 4 are all 7 by 7.
        width = 9;
        height = 9;

        levelSystem.m_mapWidths.Add(width);
        levelSystem.m_mapHeights.Add(height);

        terrainTypes = new List<int>();
        terrainPosition = new List<Vector3>();
        terrainRotation = new List<Quaternion>();

        terrainTypes.Add(10033);
        terrainPosition.Add(new Vector3(7.37603f, -11.04267f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0.04085035f, 0.9991653f));

        // Index 1 of level 5's terrain lists.
        terrainTypes.Add(10071);
        terrainPosition.Add(new Vector3(10.24798f, -28.05363f, GameEngine.m_terrainPositionZ));
        // (0, 0, 0.4108158, -0.9117184) is the same rotation as (0, 0, -0.4108, 0.9117), about
        // -48.5 degrees about z. Its squared components sum to about 1, as a unit quaternion
        // needs.
        terrainRotation.Add(new Quaternion(0, 0, 0.4108158f, -0.9117184f));

        terrainTypes.Add(10055);
        terrainPosition.Add(new Vector3(31.25991f, -28.58935f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0, 1));

        terrainTypes.Add(10057);
        terrainPosition.Add(new Vector3(5.152692f, -28.75842f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0, 1));

        // Type 10057 is placed three times in level 5, at three different positions.
        terrainTypes.Add(10057);
        terrainPosition.Add(new Vector3(70.33278f, -25.73326f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.8744555f, 0.4851058f));

        terrainTypes.Add(10056);
        terrainPosition.Add(new Vector3(40.36702f, -10.91078f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.9203298f, 0.3911433f));

        terrainTypes.Add(10053);
        terrainPosition.Add(new Vector3(63.8251f, -29.39364f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0, 1));

        terrainTypes.Add(10045);
        terrainPosition.Add(new Vector3(35.3535f, -3.275026f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.3348709f, 0.942264f));

        terrainTypes.Add(10049);
        terrainPosition.Add(new Vector3(41.69024f, -4.576961f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.1791664f, 0.9838188f));

        terrainTypes.Add(10049);
        terrainPosition.Add(new Vector3(14.44454f, -29.69015f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.996567f, 0.08279071f));

        terrainTypes.Add(10057);
        // This terrain piece has y = 1.726079, the only positive terrain y in the file.
        terrainPosition.Add(new Vector3(13.4056f, 1.726079f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, -0.3574563f, 0.9339299f));

        terrainTypes.Add(10063);
        terrainPosition.Add(new Vector3(-4.231111f, -2.858141f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.6008903f, 0.7993315f));

        terrainTypes.Add(10068);
        terrainPosition.Add(new Vector3(-29.3169f, -27.98257f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0f, 0, 0.293058f, 0.9560947f));

        terrainTypes.Add(10059);
        terrainPosition.Add(new Vector3(-32.02523f, -29.14328f, GameEngine.m_terrainPositionZ));
        terrainRotation.Add(new Quaternion(0, 0, 0, 1));

        // Level 5 has fourteen terrain pieces, the most of any level here.
        levelSystem.m_terrainTypes.Add(terrainTypes);
        levelSystem.m_terrainPositions.Add(terrainPosition);
        levelSystem.m_terrainRotations.Add(terrainRotation);

        bioPrimaryTypes = new List<int>();
        bioPositions = new List<Vector3>();
        bioRotations = new List<Quaternion>();

        // Two bio entries for level 5: 8003 at index 0 and 8000 at index 1.
        bioPrimaryTypes.Add(8003);
        bioPositions.Add(new Vector3(40.79733f, -1.719805f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0f, 0, 0, 1));

        bioPrimaryTypes.Add(8000);
        bioPositions.Add(new Vector3(12.12312f, -25.99968f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0f, 0, 0, 1));

        levelSystem.m_bioPrimaryTypes.Add(bioPrimaryTypes);
        levelSystem.m_bioPositions.Add(bioPositions);
        levelSystem.m_bioRotations.Add(bioRotations);

        rescuePositions = new List<Vector3>();
        rescueRotations = new List<Quaternion>();

        // The rescue rotation is the identity, as in every level except level 3.
        rescuePositions.Add(new Vector3(-0.6987157f, -0.3546543f, GameEngine.m_rescuePositionZ));
        rescueRotations.Add(new Quaternion(0f, 0, 0, 1));

        levelSystem.m_rescuePositions.Add(rescuePositions);
        levelSystem.m_rescueRotations.Add(rescueRotations);

        // Level 5 returns to the weather value used by levels 1 and 2.
        levelSystem.m_weathers.Add(300);
        // This is the last Add of the method. Each of the twelve lists is now five entries longer
        // than before the call.
        levelSystem.m_bMissionsCompleted.Add(false);

        #endregion

    }
}
