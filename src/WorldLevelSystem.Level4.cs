/*
 * Appends the hand-placed layout of five levels to a LevelSystem. Each level adds exactly one
 * entry to each of twelve parallel lists: map width and height; terrain types, positions and
 * rotations; bio types, positions and rotations; rescue pod positions and rotations; a weather
 * value; and a mission-completed flag. Because every level adds to all twelve in the same order, a
 * level's data shares one index across all of them, counted from wherever the lists stood before
 * the call. Nothing is cleared, so each call appends another five levels.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public partial class WorldLevelSystem
{
    // Generate Level
    public void _preloadWorldLevel4(LevelSystem levelSystem)
    {
        // Level 1
        int numberOfColumns1 = 7;
        // Level 1 uses a 7 by 7 grid. The column count is appended to m_mapWidths and the row
        // count to m_mapHeights, so swapping the two Add calls below would transpose the map.
        int numberOfRows1 = 7;

        // Add row and column datas
        levelSystem.m_mapWidths.Add(numberOfColumns1);
        // Width and height must each grow by exactly one per level. If either skipped or doubled
        // an entry, every later level's size would be read from a neighbouring level's index.
        levelSystem.m_mapHeights.Add(numberOfRows1);

        // terrain datas
        List<Int32> terrainPos1 = new List<Int32>();
        // The three terrain lists are parallel: entry i of the type, position and rotation lists
        // describes the same piece. Each piece below therefore adds to all three, in the same
        // order.
        List<Vector3> terrainPos3 = new List<Vector3>();
        List<Quaternion> terrainPos5 = new List<Quaternion>();

        // terrains
        terrainPos1.Add(10004);
        // Only x and y come from this data. The z comes from GameEngine.m_terrainPositionZ, so
        // every terrain piece in all five levels shares one depth plane.
        terrainPos3.Add(new Vector3(6.482142f, -10.74524f, GameEngine.m_terrainPositionZ));
        // The quaternion (0, 0, 0, 1) is the identity rotation, so this piece keeps its unrotated
        // orientation.
        terrainPos5.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1.Add(10042);
        terrainPos3.Add(new Vector3(20.42526f, 1.994928f, GameEngine.m_terrainPositionZ));
        // Every rotation in this method sets only z and w, which turns a piece about the z axis by
        // 2·asin(z). For z = 0.1307431 that is about 15 degrees.
        terrainPos5.Add(new Quaternion(0f, 0f, 0.1307431f, 0.9914163f));
        terrainPos1.Add(10008);
        terrainPos3.Add(new Vector3(30.60303f, -8.249668f, GameEngine.m_terrainPositionZ));
        terrainPos5.Add(new Quaternion(0f, 0f, 0f, 1f));
        // A type id can repeat within a level or across levels; each Add creates a separate
        // placement with its own position and rotation.
        terrainPos1.Add(10049);
        terrainPos3.Add(new Vector3(42.89503f, 0.380408f, GameEngine.m_terrainPositionZ));
        // With w = 0.2053449 the angle is 2·acos(0.2053449), about 156 degrees, negative because z
        // is negative, so the piece is turned nearly upside down.
        terrainPos5.Add(new Quaternion(0f, 0f, -0.9786897f, 0.2053449f));
        terrainPos1.Add(10042);
        terrainPos3.Add(new Vector3(53.75779f, 2.286047f, GameEngine.m_terrainPositionZ));
        terrainPos5.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1.Add(10036);
        terrainPos3.Add(new Vector3(62.92444f, -8.071087f, GameEngine.m_terrainPositionZ));
        terrainPos5.Add(new Quaternion(0f, 0f, 0f, 1f));
        // The finished per-level lists become one outer entry each, so Level 1 contributes six
        // terrain pieces at this level's index.
        levelSystem.m_terrainTypes.Add(terrainPos1);
        levelSystem.m_terrainPositions.Add(terrainPos3);
        levelSystem.m_terrainRotations.Add(terrainPos5);

        // biological
        List<Int32> currentBios = new List<Int32>();
        // Bio data follows the same three-list rule as terrain, with z taken from
        // GameEngine.m_bioPositionZ instead of the terrain depth.
        List<Vector3> currentBioPositions = new List<Vector3>();
        List<Quaternion> currentBioRotation = new List<Quaternion>();

        // bio
        currentBios.Add(8002);
        currentBioPositions.Add(new Vector3(11.70912f, 2.405758f, GameEngine.m_bioPositionZ));
        currentBioRotation.Add(new Quaternion(0f, 0f, 0f, 1f));

        // Even a level with a single bio appends one list to each bio category, keeping these
        // lists aligned with m_mapWidths.
        levelSystem.m_bioPrimaryTypes.Add(currentBios);
        levelSystem.m_bioPositions.Add(currentBioPositions);
        levelSystem.m_bioRotations.Add(currentBioRotation);

        // rescue pods
        List<Vector3> currentRescuePods = new List<Vector3>();
        // Rescue pods have positions and rotations but no type list. Their z comes from
        // GameEngine.m_rescuePositionZ.
        List<Quaternion> currentRescueRotations = new List<Quaternion>();

        // rescue pods
        currentRescuePods.Add(new Vector3(68.3642f, 3.332825f, GameEngine.m_rescuePositionZ));
        currentRescueRotations.Add(new Quaternion(0f, 0f, 0f, 1f));

        levelSystem.m_rescuePositions.Add(currentRescuePods);
        levelSystem.m_rescueRotations.Add(currentRescueRotations);

        // binary missions for this level
        levelSystem.m_weathers.Add(100);
        // Every level starts with its completion flag set to false, and this method never sets it
        // to true.
        levelSystem.m_bMissionsCompleted.Add(false);

        // Level 2
        int numberOfColumns2 = 7;
        // Level 2 also uses a 7 by 7 grid, appended right after Level 1's entries.
        int numberOfRows2 = 7;

        // Add row and column datas
        levelSystem.m_mapWidths.Add(numberOfColumns2);
        levelSystem.m_mapHeights.Add(numberOfRows2);

        // terrain datas
        List<Int32> terrainPos1s = new List<Int32>();
        // All five levels share one method scope, so each needs its own local names and fresh list
        // instances. Reusing Level 1's lists would make two level entries hold the same contents.
        List<Vector3> terrainPos3s = new List<Vector3>();
        List<Quaternion> terrainPos5s = new List<Quaternion>();

        // terrains
        terrainPos1s.Add(10009);
        terrainPos3s.Add(new Vector3(13.97762f, -11.37465f, GameEngine.m_terrainPositionZ));
        terrainPos5s.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1s.Add(10037);
        terrainPos3s.Add(new Vector3(43.18166f, -12.92454f, GameEngine.m_terrainPositionZ));
        terrainPos5s.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1s.Add(10049);
        // Terrain entries are not kept in x order. This piece at x 3.30 follows one at 43.18, and
        // later pieces reach as far left as -19.69.
        terrainPos3s.Add(new Vector3(3.30495f, -2.176735f, GameEngine.m_terrainPositionZ));
        terrainPos5s.Add(new Quaternion(0f, 0f, 0.1233312f, 0.9923656f));
        terrainPos1s.Add(10047);
        terrainPos3s.Add(new Vector3(12.60426f, -2.462023f, GameEngine.m_terrainPositionZ));
        terrainPos5s.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1s.Add(10041);
        terrainPos3s.Add(new Vector3(28.73153f, -1.236433f, GameEngine.m_terrainPositionZ));
        terrainPos5s.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1s.Add(10008);
        terrainPos3s.Add(new Vector3(-9.26639f, -10.28397f, GameEngine.m_terrainPositionZ));
        terrainPos5s.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1s.Add(10048);
        terrainPos3s.Add(new Vector3(-19.68963f, -3.698133f, GameEngine.m_terrainPositionZ));
        // Here z = 0.9834954 and w = 0.1809333, giving 2·acos(0.1809333), about 159 degrees about
        // z.
        terrainPos5s.Add(new Quaternion(0f, 0f, 0.9834954f, 0.1809333f));
        levelSystem.m_terrainTypes.Add(terrainPos1s);
        levelSystem.m_terrainPositions.Add(terrainPos3s);
        levelSystem.m_terrainRotations.Add(terrainPos5s);

        // biological
        List<Int32> currentBio = new List<Int32>();
        List<Vector3> currentBioPosition = new List<Vector3>();
        List<Quaternion> currentBioRotations = new List<Quaternion>();

        // bio
        currentBio.Add(8002);
        // Level 2's single bio sits at x -11.66, on the left side of the layout.
        currentBioPosition.Add(new Vector3(-11.65573f, 1.551473f, GameEngine.m_bioPositionZ));
        currentBioRotations.Add(new Quaternion(0f, 0f, 0f, 1f));

        levelSystem.m_bioPrimaryTypes.Add(currentBio);
        levelSystem.m_bioPositions.Add(currentBioPosition);
        levelSystem.m_bioRotations.Add(currentBioRotations);

        // rescue pods
        List<Vector3> currentRescue = new List<Vector3>();
        List<Quaternion> currentRescueRotation = new List<Quaternion>();

        // rescue pods
        currentRescue.Add(new Vector3(45.59348f, -1.5251715f, GameEngine.m_rescuePositionZ));
        currentRescueRotation.Add(new Quaternion(0f, 0f, 0f, 1f));

        levelSystem.m_rescuePositions.Add(currentRescue);
        levelSystem.m_rescueRotations.Add(currentRescueRotation);

        // binary missions for this level
        levelSystem.m_weathers.Add(300);
        levelSystem.m_bMissionsCompleted.Add(false);

        // Level 3
        int numberOfColumns3 = 5;
        // Level 3 drops to a 5 by 5 grid, while its terrain still spans x from about -28.5 to
        // 63.8.
        int numberOfRows3 = 5;

        // Add row and column datas
        levelSystem.m_mapWidths.Add(numberOfColumns3);
        levelSystem.m_mapHeights.Add(numberOfRows3);

        // terrain datas
        List<Int32> terrainPos1ss = new List<Int32>();
        List<Vector3> terrainPos3ss = new List<Vector3>();
        List<Quaternion> terrainPos5ss = new List<Quaternion>();

        // terrains
        terrainPos1ss.Add(10037);
        terrainPos3ss.Add(new Vector3(7.613095f, -10.74524f, GameEngine.m_terrainPositionZ));
        terrainPos5ss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1ss.Add(10005);
        terrainPos3ss.Add(new Vector3(34.7373f, -10.63363f, GameEngine.m_terrainPositionZ));
        terrainPos5ss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1ss.Add(10056);
        terrainPos3ss.Add(new Vector3(21.99851f, -3.222917f, GameEngine.m_terrainPositionZ));
        terrainPos5ss.Add(new Quaternion(0f, 0f, 0.9611867f, 0.2758988f));
        terrainPos1ss.Add(10059);
        terrainPos3ss.Add(new Vector3(46.79289f, -2.233785f, GameEngine.m_terrainPositionZ));
        terrainPos5ss.Add(new Quaternion(0f, 0f, -0.08864154f, 0.9960636f));
        terrainPos1ss.Add(10011);
        terrainPos3ss.Add(new Vector3(63.81017f, -13.30542f, GameEngine.m_terrainPositionZ));
        terrainPos5ss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1ss.Add(10007);
        terrainPos3ss.Add(new Vector3(-28.50061f, -5.77202f, GameEngine.m_terrainPositionZ));
        terrainPos5ss.Add(new Quaternion(0f, 0f, 0f, 1f));
        // Type 10057 is placed three times in this level, each time with a different position and
        // rotation.
        terrainPos1ss.Add(10057);
        terrainPos3ss.Add(new Vector3(-15.46489f, 1.787504f, GameEngine.m_terrainPositionZ));
        terrainPos5ss.Add(new Quaternion(0f, 0f, 0.9915163f, 0.1299823f));
        terrainPos1ss.Add(10057);
        terrainPos3ss.Add(new Vector3(-10.58394f, 0.1208367f, GameEngine.m_terrainPositionZ));
        // Here z = -0.09897606, about -11.4 degrees about z.
        terrainPos5ss.Add(new Quaternion(0f, 0f, -0.09897606f, 0.9950898f));
        terrainPos1ss.Add(10057);
        terrainPos3ss.Add(new Vector3(-3.143466f, -4.283928f, GameEngine.m_terrainPositionZ));
        // Here z = 0.7560006 and w = 0.6545709, giving 2·acos(0.6545709), about 98 degrees, just
        // past a quarter turn.
        terrainPos5ss.Add(new Quaternion(0f, 0f, 0.7560006f, 0.6545709f));
        // Level 3 ends with nine terrain pieces.
        levelSystem.m_terrainTypes.Add(terrainPos1ss);
        levelSystem.m_terrainPositions.Add(terrainPos3ss);
        levelSystem.m_terrainRotations.Add(terrainPos5ss);

        // biological
        List<Int32> currentBioss = new List<Int32>();
        List<Vector3> currentBioPositionss = new List<Vector3>();
        List<Quaternion> currentBioRotationss = new List<Quaternion>();

        // bio
        currentBioss.Add(8001);
        currentBioPositionss.Add(new Vector3(-20.76251f, 5.597028f, GameEngine.m_bioPositionZ));
        currentBioRotationss.Add(new Quaternion(0f, 0f, 0f, 1f));
        currentBioss.Add(8002);
        currentBioPositionss.Add(new Vector3(57.63986f, -2.038881f, GameEngine.m_bioPositionZ));
        currentBioRotationss.Add(new Quaternion(0f, 0f, 0f, 1f));

        // Level 3's bio lists are appended after Level 2's, so they sit at the third index added
        // by this call.
        levelSystem.m_bioPrimaryTypes.Add(currentBioss);
        levelSystem.m_bioPositions.Add(currentBioPositionss);
        levelSystem.m_bioRotations.Add(currentBioRotationss);

        // rescue pods
        List<Vector3> currentRescuePodss = new List<Vector3>();
        List<Quaternion> currentRescueRotationss = new List<Quaternion>();

        // rescue pods
        currentRescuePodss.Add(new Vector3(10.44048f, 0.5940475f, GameEngine.m_rescuePositionZ));
        currentRescueRotationss.Add(new Quaternion(0f, 0f, 0f, 1f));

        levelSystem.m_rescuePositions.Add(currentRescuePodss);
        levelSystem.m_rescueRotations.Add(currentRescueRotationss);

        // binary missions for this level
        levelSystem.m_weathers.Add(200);
        levelSystem.m_bMissionsCompleted.Add(false);

        // Level 4
        int numberOfColumns4 = 5;
        // Level 4 also uses a 5 by 5 grid.
        int numberOfRows4 = 5;

        // Add row and column datas
        levelSystem.m_mapWidths.Add(numberOfColumns4);
        levelSystem.m_mapHeights.Add(numberOfRows4);

        // terrain datas
        List<Int32> terrainPos1sss = new List<Int32>();
        List<Vector3> terrainPos3sss = new List<Vector3>();
        List<Quaternion> terrainPos5sss = new List<Quaternion>();

        // terrains
        terrainPos1sss.Add(10013);
        // The first piece listed is the rightmost, at x 79.83, showing again that list order does
        // not follow position.
        terrainPos3sss.Add(new Vector3(79.83412f, -9.460872f, GameEngine.m_terrainPositionZ));
        terrainPos5sss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1sss.Add(10010);
        terrainPos3sss.Add(new Vector3(-11.36039f, -11.13071f, GameEngine.m_terrainPositionZ));
        terrainPos5sss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1sss.Add(10043);
        terrainPos3sss.Add(new Vector3(36.13849f, -0.3767393f, GameEngine.m_terrainPositionZ));
        terrainPos5sss.Add(new Quaternion(0f, 0f, 0.06183918f, 0.9980862f));
        terrainPos1sss.Add(10049);
        terrainPos3sss.Add(new Vector3(52.59344f, -3.270285f, GameEngine.m_terrainPositionZ));
        terrainPos5sss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1sss.Add(10049);
        terrainPos3sss.Add(new Vector3(59.94684f, -4.368694f, GameEngine.m_terrainPositionZ));
        terrainPos5sss.Add(new Quaternion(0f, 0f, -0.9778422f, 0.2093436f));
        terrainPos1sss.Add(10042);
        terrainPos3sss.Add(new Vector3(72.08974f, -0.6484983f, GameEngine.m_terrainPositionZ));
        terrainPos5sss.Add(new Quaternion(0f, 0f, 0.1593148f, 0.9872279f));
        terrainPos1sss.Add(10038);
        terrainPos3sss.Add(new Vector3(17.43152f, -11.57857f, GameEngine.m_terrainPositionZ));
        terrainPos5sss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1sss.Add(10048);
        terrainPos3sss.Add(new Vector3(1.325f, -1.909051f, GameEngine.m_terrainPositionZ));
        // (0, 0, 0, -1) is the negation of the identity quaternion. Because q and -q describe the
        // same rotation, this piece is unrotated. The integer 0 in the z slot converts implicitly
        // to float.
        terrainPos5sss.Add(new Quaternion(0f, 0f, 0, -1f));
        // Level 4 ends with eight terrain pieces.
        levelSystem.m_terrainTypes.Add(terrainPos1sss);
        levelSystem.m_terrainPositions.Add(terrainPos3sss);
        levelSystem.m_terrainRotations.Add(terrainPos5sss);

        // biological
        List<Int32> currentBiosss = new List<Int32>();
        List<Vector3> currentBioPositionsss = new List<Vector3>();
        List<Quaternion> currentBioRotationsss = new List<Quaternion>();

        // bio
        currentBiosss.Add(8000);
        // Bio type 8000 appears only in this level, at x 81.23, beside the rightmost terrain
        // piece.
        currentBioPositionsss.Add(new Vector3(81.23482f, 1.845285f, GameEngine.m_bioPositionZ));
        currentBioRotationsss.Add(new Quaternion(0f, 0f, 0f, 1f));

        levelSystem.m_bioPrimaryTypes.Add(currentBiosss);
        levelSystem.m_bioPositions.Add(currentBioPositionsss);
        levelSystem.m_bioRotations.Add(currentBioRotationsss);

        // rescue pods
        List<Vector3> currentRescuePodsss = new List<Vector3>();
        List<Quaternion> currentRescueRotationsss = new List<Quaternion>();

        // rescue pods
        currentRescuePodsss.Add(new Vector3(19.93153f, -0.03095448f, GameEngine.m_rescuePositionZ));
        currentRescueRotationsss.Add(new Quaternion(0f, 0f, 0f, 1f));

        levelSystem.m_rescuePositions.Add(currentRescuePodsss);
        levelSystem.m_rescueRotations.Add(currentRescueRotationsss);

        // binary missions for this level
        levelSystem.m_weathers.Add(100);
        levelSystem.m_bMissionsCompleted.Add(false);

        // Level 5
        int numberOfColumns5 = 7;
        // Level 5 returns to a 7 by 7 grid and has ten terrain pieces, the most of the five
        // levels.
        int numberOfRows5 = 7;

        // Add row and column datas
        levelSystem.m_mapWidths.Add(numberOfColumns5);
        levelSystem.m_mapHeights.Add(numberOfRows5);

        // terrain datas
        List<Int32> terrainPos1ssss = new List<Int32>();
        List<Vector3> terrainPos3ssss = new List<Vector3>();
        List<Quaternion> terrainPos5ssss = new List<Quaternion>();

        // terrains
        terrainPos1ssss.Add(10042);
        terrainPos3ssss.Add(new Vector3(4.291668f, -1.340476f, GameEngine.m_terrainPositionZ));
        terrainPos5ssss.Add(new Quaternion(0f, 0f, -0.03458761f, 0.9994017f));
        terrainPos1ssss.Add(10010);
        terrainPos3ssss.Add(new Vector3(14.79761f, -11.66784f, GameEngine.m_terrainPositionZ));
        terrainPos5ssss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1ssss.Add(10041);
        terrainPos3ssss.Add(new Vector3(28.21068f, -2.621476f, GameEngine.m_terrainPositionZ));
        terrainPos5ssss.Add(new Quaternion(0f, 0f, -0.1101459f, 0.9939154f));
        terrainPos1ssss.Add(10046);
        terrainPos3ssss.Add(new Vector3(44.68774f, -28.44313f, GameEngine.m_terrainPositionZ));
        terrainPos5ssss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1ssss.Add(10049);
        terrainPos3ssss.Add(new Vector3(46.4501f, -26.74837f, GameEngine.m_terrainPositionZ));
        // Here z = 0.678745 and w = 0.734374, giving 2·acos(0.734374), about 85 degrees, close to
        // a quarter turn.
        terrainPos5ssss.Add(new Quaternion(0f, 0f, 0.678745f, 0.734374f));
        terrainPos1ssss.Add(10050);
        terrainPos3ssss.Add(new Vector3(68.1964f, -29.36812f, GameEngine.m_terrainPositionZ));
        terrainPos5ssss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1ssss.Add(10048);
        terrainPos3ssss.Add(new Vector3(70.15437f, -25.30061f, GameEngine.m_terrainPositionZ));
        // Here z = -0.1542999, about -17.8 degrees about z.
        terrainPos5ssss.Add(new Quaternion(0f, 0f, -0.1542999f, 0.9880241f));
        terrainPos1ssss.Add(10047);
        terrainPos3ssss.Add(new Vector3(56.5243f, -29.17866f, GameEngine.m_terrainPositionZ));
        terrainPos5ssss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1ssss.Add(10039);
        terrainPos3ssss.Add(new Vector3(80.6983f, -11.24137f, GameEngine.m_terrainPositionZ));
        terrainPos5ssss.Add(new Quaternion(0f, 0f, 0f, 1f));
        terrainPos1ssss.Add(10045);
        terrainPos3ssss.Add(new Vector3(65.77086f, -2.633203f, GameEngine.m_terrainPositionZ));
        terrainPos5ssss.Add(new Quaternion(0f, 0f, 0f, 1f));
        // Level 5's ten pieces become the last terrain entry appended by this method.
        levelSystem.m_terrainTypes.Add(terrainPos1ssss);
        levelSystem.m_terrainPositions.Add(terrainPos3ssss);
        levelSystem.m_terrainRotations.Add(terrainPos5ssss);

        // biological
        List<Int32> currentBiossss = new List<Int32>();
        List<Vector3> currentBioPositionssss = new List<Vector3>();
        List<Quaternion> currentBioRotationssss = new List<Quaternion>();

        // bio
        currentBiossss.Add(8001);
        // Level 5's single bio is type 8001, which also appears in Level 3.
        currentBioPositionssss.Add(new Vector3(20.93315f, 0.06759632f, GameEngine.m_bioPositionZ));
        currentBioRotationssss.Add(new Quaternion(0f, 0f, 0f, 1f));

        levelSystem.m_bioPrimaryTypes.Add(currentBiossss);
        levelSystem.m_bioPositions.Add(currentBioPositionssss);
        levelSystem.m_bioRotations.Add(currentBioRotationssss);

        // rescue pods
        List<Vector3> currentRescuePodssss = new List<Vector3>();
        List<Quaternion> currentRescueRotationssss = new List<Quaternion>();

        // rescue pods
        currentRescuePodssss.Add(new Vector3(84.34016f, 0.2164375f, GameEngine.m_rescuePositionZ));
        currentRescueRotationssss.Add(new Quaternion(0f, 0f, 0f, 1f));

        levelSystem.m_rescuePositions.Add(currentRescuePodssss);
        levelSystem.m_rescueRotations.Add(currentRescueRotationssss);

        // binary missions for this level
        levelSystem.m_weathers.Add(200);
        // After this final Add, all twelve lists have grown by exactly five entries, one per
        // level.
        levelSystem.m_bMissionsCompleted.Add(false);
    }
    
}
