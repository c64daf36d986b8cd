/*
 * Appends the data for five world maps to the per-map lists held by the given LevelSystem, one map
 * after another in a fixed order. For each map it adds a width and height, then lists of terrain
 * types, positions and rotations, bio types, positions and rotations, and rescue positions and
 * rotations, then a weather value and a false mission flag. Every block adds exactly one entry to
 * each of these outer lists, so a map's data shares one index across all of them. That index is
 * the number of maps the lists held before the call, plus the block's place in this method. Z
 * coordinates come from GameEngine fields per category, and every rotation turns about the z axis
 * alone.
 */
#region

using System.Collections.Generic;
using UnityEngine;

#endregion

public partial class WorldLevelSystem
{
    /// <summary>
    /// Reads nothing back from levelSystem and returns nothing. Calling it twice appends the five
    /// maps twice, so each per-map list grows by ten entries instead of five.
    /// </summary>
    public void _preloadWorldLevel6(LevelSystem levelSystem)
    {
        // These sizes live in locals that each map block reassigns before adding them. The first
        // four maps are 7 by 7 and the fifth is 9 by 9.
        var nMapWidth = 7;
        var nMapHeight = 7;

        //@DATA_WORLD_MAP
        levelSystem.m_mapWidths.Add(nMapWidth);
        // Width and height go into separate lists. Both must be added for every map, or one list
        // falls out of step with the other per-map lists and later maps read the wrong size.
        levelSystem.m_mapHeights.Add(nMapHeight);

        // The three terrain lists are parallel: entry i of types, positions and rotations
        // describes one placed piece. Each piece therefore adds one entry to all three, in the
        // same order.
        var terrainTypes = new List<int>();
        var terrainPositions = new List<Vector3>();
        var terrainRotations = new List<Quaternion>();

        // First map: 14 terrain pieces. Type numbers are stored as given, and the identity
        // quaternion (0, 0, 0, 1) leaves a piece unrotated.
        terrainTypes.Add(10015);
        // Only x and y vary per piece. z comes from GameEngine.m_terrainPositionZ, so all terrain
        // in every map shares one depth, and changing that field moves all of it.
        terrainPositions.Add(new Vector3(3.565476f, -12.21667f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10067);
        terrainPositions.Add(new Vector3(10.0278f, -5.64541f, GameEngine.m_terrainPositionZ));
        // Only z and w are nonzero, which gives a turn about the z axis of 2·asin(z). Here
        // 2·asin(0.0636) is about 0.127 radians, roughly 7.3 degrees counterclockwise.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.06363552f, 0.9979732f));
        terrainTypes.Add(10068);
        terrainPositions.Add(new Vector3(9.339286f, -1.578571f, GameEngine.m_terrainPositionZ));
        // A negative z turns the other way: 2·asin(-0.1205) is about -13.8 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1205369f, 0.9927089f));
        terrainTypes.Add(10060);
        terrainPositions.Add(new Vector3(50.22029f, -11.57124f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.1380475f, 0.9904256f));
        terrainTypes.Add(10050);
        terrainPositions.Add(new Vector3(43.47321f, -7.925758f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.1311477f, 0.9913629f));
        terrainTypes.Add(10047);
        terrainPositions.Add(new Vector3(51.58014f, -2.187625f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.1071938f, 0.9942381f));
        terrainTypes.Add(10049);
        terrainPositions.Add(new Vector3(57.86169f, 1.197068f, GameEngine.m_terrainPositionZ));
        // A larger z gives a larger turn: 2·asin(0.3297) is about 38.5 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.3296965f, 0.944087f));
        terrainTypes.Add(10042);
        terrainPositions.Add(new Vector3(-5.131114f, -3.639922f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.07767855f, 0.9969785f));
        terrainTypes.Add(10066);
        terrainPositions.Add(new Vector3(-28.86815f, -6.368957f, GameEngine.m_terrainPositionZ));
        // 2·atan2(-0.5566, 0.8307) is about -67.6 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.5566494f, 0.8307475f));
        terrainTypes.Add(10065);
        terrainPositions.Add(new Vector3(-38.21341f, -5.476093f, GameEngine.m_terrainPositionZ));
        // With z near -1 and w near 0 the angle approaches a half turn. Here 2·atan2(-0.99995,
        // 0.0102) is about -178.8 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.9999478f, 0.01021613f));
        terrainTypes.Add(10064);
        terrainPositions.Add(new Vector3(-27.07439f, -18.20182f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.9977054f, 0.06770477f));
        terrainTypes.Add(10058);
        terrainPositions.Add(new Vector3(-31.96111f, -8.141716f, GameEngine.m_terrainPositionZ));
        // 2·asin(-0.3886) is about -45.7 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.3886412f, 0.9213892f));
        terrainTypes.Add(10070);
        terrainPositions.Add(new Vector3(55.08767f, -0.434535f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.03419854f, 0.9994151f));
        terrainTypes.Add(10072);
        terrainPositions.Add(new Vector3(69.60577f, -4.605057f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.06995151f, 0.9975504f));

        // The finished lists are stored by reference as this map's entries. Each later map
        // therefore builds fresh lists rather than clearing and refilling these.
        levelSystem.m_terrainTypes.Add(terrainTypes);
        levelSystem.m_terrainPositions.Add(terrainPositions);
        levelSystem.m_terrainRotations.Add(terrainRotations);


        // Bio placements follow the same three-list pattern as terrain, with z taken from
        // GameEngine.m_bioPositionZ. The first map has three, all unrotated.
        var bioTypes = new List<int>();
        var bioPositions = new List<Vector3>();
        var bioRotations = new List<Quaternion>();
        bioTypes.Add(8002);
        bioPositions.Add(new Vector3(58.50067f, 4.24726f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        bioTypes.Add(8003);
        bioPositions.Add(new Vector3(65.50067f, -18.24726f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        bioTypes.Add(8000);
        bioPositions.Add(new Vector3(45.50067f, 3.24726f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));

        // The types go into m_bioPrimaryTypes, and the positions and rotations pair with them by
        // index within this map.
        levelSystem.m_bioPrimaryTypes.Add(bioTypes);
        levelSystem.m_bioPositions.Add(bioPositions);
        levelSystem.m_bioRotations.Add(bioRotations);


        // Each map holds a single rescue point. It is still wrapped in a list so it fits the same
        // list-of-lists layout as terrain and bio.
        var rescuePositions = new List<Vector3>();
        var rescueRotations = new List<Quaternion>();

        // z comes from GameEngine.m_rescuePositionZ. The rotation below is 2·asin(-0.0454), about
        // -5.2 degrees.
        rescuePositions.Add(new Vector3(5.023521f, -0.4096833f, GameEngine.m_rescuePositionZ));
        rescueRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.04536348f, 0.9989706f));

        // Positions and rotations are added as a pair, so index i in both outer lists refers to
        // the same map.
        levelSystem.m_rescuePositions.Add(rescuePositions);
        levelSystem.m_rescueRotations.Add(rescueRotations);


        // Weather is stored as given and the mission flag starts false. These two close the first
        // map's block, and every map adds one of each.
        levelSystem.m_weathers.Add(100);
        levelSystem.m_bMissionsCompleted.Add(false);

        //@DATA_WORLD_MAP
        nMapWidth = 7;
        nMapHeight = 7;

        //@DATA_WORLD_MAP
        levelSystem.m_mapWidths.Add(nMapWidth);
        levelSystem.m_mapHeights.Add(nMapHeight);

        // New list objects are needed here. The first map's lists are already stored in
        // levelSystem, so reusing them would overwrite that map's terrain as well.
        terrainTypes = new List<int>();
        terrainPositions = new List<Vector3>();
        terrainRotations = new List<Quaternion>();
        // Second map: 8 terrain pieces.
        terrainTypes.Add(10002);
        terrainPositions.Add(new Vector3(2.732144f, -10.68572f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10067);
        terrainPositions.Add(new Vector3(12.49405f, -2.590483f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.02460678f, 0.9996972f));
        terrainTypes.Add(10068);
        terrainPositions.Add(new Vector3(12.16667f, 0.1178539f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10071);
        terrainPositions.Add(new Vector3(51.0303f, -3.542863f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.00832265f, 0.9999654f));
        terrainTypes.Add(10012);
        terrainPositions.Add(new Vector3(72.88788f, -10.14796f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10048);
        terrainPositions.Add(new Vector3(46.24146f, -4.675475f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10061);
        terrainPositions.Add(new Vector3(70.20833f, -1.738798f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1126186f, 0.9936383f));
        terrainTypes.Add(10056);
        terrainPositions.Add(new Vector3(70.40258f, 7.660472f, GameEngine.m_terrainPositionZ));
        // z near 1 with a small w is close to a half turn counterclockwise: 2·atan2(0.9967,
        // 0.0809) is about 170.7 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.9967257f, 0.0808572f));
        levelSystem.m_terrainTypes.Add(terrainTypes);
        levelSystem.m_terrainPositions.Add(terrainPositions);
        levelSystem.m_terrainRotations.Add(terrainRotations);


        // This map has a single bio placement, still stored as a one-entry list.
        bioTypes = new List<int>();
        bioPositions = new List<Vector3>();
        bioRotations = new List<Quaternion>();
        bioTypes.Add(8003);
        bioPositions.Add(new Vector3(73.61468f, 1.040475f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));

        levelSystem.m_bioPrimaryTypes.Add(bioTypes);
        levelSystem.m_bioPositions.Add(bioPositions);
        levelSystem.m_bioRotations.Add(bioRotations);


        // Fresh rescue lists, for the same reason as the terrain lists. The rotation below is
        // 2·asin(-0.0849), about -9.7 degrees.
        rescuePositions = new List<Vector3>();
        rescueRotations = new List<Quaternion>();

        rescuePositions.Add(new Vector3(21.03537f, -0.2689903f, GameEngine.m_rescuePositionZ));
        rescueRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.08494201f, 0.9963859f));

        levelSystem.m_rescuePositions.Add(rescuePositions);
        levelSystem.m_rescueRotations.Add(rescueRotations);


        // The second map closes with the same weather value as the first.
        levelSystem.m_weathers.Add(100);
        levelSystem.m_bMissionsCompleted.Add(false);

        //@DATA_WORLD_MAP
        nMapWidth = 7;
        nMapHeight = 7;

        //@DATA_WORLD_MAP
        levelSystem.m_mapWidths.Add(nMapWidth);
        levelSystem.m_mapHeights.Add(nMapHeight);

        terrainTypes = new List<int>();
        terrainPositions = new List<Vector3>();
        terrainRotations = new List<Quaternion>();
        // Third map: 13 terrain pieces. A type number may appear more than once, because each
        // entry is its own placement with its own position and rotation.
        terrainTypes.Add(10067);
        terrainPositions.Add(new Vector3(-1.958334f, -2.709524f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.006387439f, 0.9999796f));
        terrainTypes.Add(10064);
        terrainPositions.Add(new Vector3(43.38451f, -3.928974f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.0496746f, 0.9987655f));
        terrainTypes.Add(10064);
        terrainPositions.Add(new Vector3(34.84237f, -13.33319f, GameEngine.m_terrainPositionZ));
        // (0, 0, -0.99998, 0.0055) is almost exactly a half turn, about -179.4 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.9999847f, 0.005524444f));
        terrainTypes.Add(10065);
        terrainPositions.Add(new Vector3(44.07158f, -21.89078f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10057);
        terrainPositions.Add(new Vector3(39.37784f, -4.915994f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10059);
        terrainPositions.Add(new Vector3(47.56604f, -5.413183f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.09016594f, 0.9959268f));
        terrainTypes.Add(10066);
        terrainPositions.Add(new Vector3(58.0894f, -9.775892f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10007);
        terrainPositions.Add(new Vector3(-13.87503f, -10.50712f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.007192832f, 0.9999741f));
        terrainTypes.Add(10069);
        terrainPositions.Add(new Vector3(-21.16621f, 0.8024153f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.005450956f, 0.9999852f));
        terrainTypes.Add(10057);
        terrainPositions.Add(new Vector3(-4.113092f, -0.6857171f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1927484f, 0.9812482f));
        terrainTypes.Add(10071);
        terrainPositions.Add(new Vector3(-33.53839f, -3.814066f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10056);
        terrainPositions.Add(new Vector3(41.04568f, -1.682682f, GameEngine.m_terrainPositionZ));
        // 2·atan2(-0.5085, 0.8611) is about -61.1 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.5084943f, 0.8610654f));
        terrainTypes.Add(10065);
        terrainPositions.Add(new Vector3(49.14071f, -11.61497f, GameEngine.m_terrainPositionZ));
        // w is negative here. A quaternion and its negation give the same rotation, so this equals
        // (0, 0, 0.817, 0.577), about 109.6 degrees about z.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.8170336f, -0.5765899f));

        levelSystem.m_terrainTypes.Add(terrainTypes);
        levelSystem.m_terrainPositions.Add(terrainPositions);
        levelSystem.m_terrainRotations.Add(terrainRotations);


        // Two bio placements for the third map, both unrotated.
        bioTypes = new List<int>();
        bioPositions = new List<Vector3>();
        bioRotations = new List<Quaternion>();
        bioTypes.Add(8001);
        bioPositions.Add(new Vector3(-34.01458f, -1.611685f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        bioTypes.Add(8000);
        bioPositions.Add(new Vector3(60.01458f, 0.611685f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));

        levelSystem.m_bioPrimaryTypes.Add(bioTypes);
        levelSystem.m_bioPositions.Add(bioPositions);
        levelSystem.m_bioRotations.Add(bioRotations);


        rescuePositions = new List<Vector3>();
        rescueRotations = new List<Quaternion>();

        // 2·asin(-0.0586) is about -6.7 degrees for this rescue point.
        rescuePositions.Add(new Vector3(3.089285f, -0.03095186f, GameEngine.m_rescuePositionZ));
        rescueRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.05864713f, 0.9982788f));

        levelSystem.m_rescuePositions.Add(rescuePositions);
        levelSystem.m_rescueRotations.Add(rescueRotations);


        // The third map stores weather 200, unlike the 100 of the first two maps. The value is
        // passed through unchanged.
        levelSystem.m_weathers.Add(200);
        levelSystem.m_bMissionsCompleted.Add(false);

        //@DATA_WORLD_MAP
        nMapWidth = 7;
        nMapHeight = 7;

        //@DATA_WORLD_MAP
        levelSystem.m_mapWidths.Add(nMapWidth);
        levelSystem.m_mapHeights.Add(nMapHeight);

        terrainTypes = new List<int>();
        terrainPositions = new List<Vector3>();
        terrainRotations = new List<Quaternion>();
        // Fourth map: 33 terrain entries, added in the same type, position, rotation order as
        // before.
        terrainTypes.Add(10067);
        terrainPositions.Add(new Vector3(-25.27879f, -0.8158342f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1184781f, 0.9929567f));
        terrainTypes.Add(10068);
        terrainPositions.Add(new Vector3(-23.23482f, 1.228972f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1261217f, 0.9920148f));
        terrainTypes.Add(10056);
        terrainPositions.Add(new Vector3(-26.6872f, -0.9436491f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10058);
        terrainPositions.Add(new Vector3(-31.50864f, -10.58651f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.3920574f, 0.9199408f));
        terrainTypes.Add(10059);
        terrainPositions.Add(new Vector3(-34.83229f, -9.006415f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.330385f, 0.9438463f));
        terrainTypes.Add(10065);
        terrainPositions.Add(new Vector3(46.70526f, -24.84534f, GameEngine.m_terrainPositionZ));
        // Negated, this is (0, 0, 0.5567, 0.8307), so the turn is 2·atan2(0.5567, 0.8307), about
        // 67.7 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.5567017f, -0.8307125f));
        terrainTypes.Add(10064);
        terrainPositions.Add(new Vector3(57.30053f, -28.06162f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1545246f, 0.9879889f));
        terrainTypes.Add(10066);
        terrainPositions.Add(new Vector3(60.92509f, -26.42469f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.3276822f, 0.944788f));
        terrainTypes.Add(10046);
        terrainPositions.Add(new Vector3(40.35962f, -28.15088f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10046);
        terrainPositions.Add(new Vector3(70.75675f, -28.38899f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10041);
        terrainPositions.Add(new Vector3(61.9688f, -28.2997f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1479428f, 0.9889959f));
        terrainTypes.Add(10050);
        terrainPositions.Add(new Vector3(80.6272f, -29.43267f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10070);
        terrainPositions.Add(new Vector3(-5.84816f, -4.05499f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10072);
        terrainPositions.Add(new Vector3(-14.71337f, -20.85333f, GameEngine.m_terrainPositionZ));
        // (0, 0, 0.2164, -0.9763) negates to (0, 0, -0.2164, 0.9763), a turn of about -25 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.2164171f, -0.9763011f));
        terrainTypes.Add(10056);
        terrainPositions.Add(new Vector3(82.07747f, -26.94861f, GameEngine.m_terrainPositionZ));
        // 2·atan2(-0.9669, 0.2551) is about -150.4 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.9669016f, 0.2551495f));
        terrainTypes.Add(10058);
        terrainPositions.Add(new Vector3(-28.76298f, -19.16706f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.4964266f, 0.8680788f));
        terrainTypes.Add(10067);
        terrainPositions.Add(new Vector3(-25.27879f, -0.8158342f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1184781f, 0.9929567f));
        terrainTypes.Add(10068);
        terrainPositions.Add(new Vector3(-23.23482f, 1.228972f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1261217f, 0.9920148f));
        terrainTypes.Add(10056);
        terrainPositions.Add(new Vector3(-26.6872f, -0.9436491f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10058);
        terrainPositions.Add(new Vector3(-31.50864f, -10.58651f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.3920574f, 0.9199408f));
        terrainTypes.Add(10059);
        terrainPositions.Add(new Vector3(-34.83229f, -9.006415f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.330385f, 0.9438463f));
        terrainTypes.Add(10065);
        terrainPositions.Add(new Vector3(46.70526f, -24.84534f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.5567017f, -0.8307125f));
        terrainTypes.Add(10064);
        terrainPositions.Add(new Vector3(57.30053f, -28.06162f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1545246f, 0.9879889f));
        terrainTypes.Add(10066);
        terrainPositions.Add(new Vector3(60.92509f, -26.42469f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.3276822f, 0.944788f));
        terrainTypes.Add(10046);
        terrainPositions.Add(new Vector3(40.35962f, -28.15088f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10046);
        terrainPositions.Add(new Vector3(70.75675f, -28.38899f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10041);
        terrainPositions.Add(new Vector3(61.9688f, -28.2997f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1479428f, 0.9889959f));
        terrainTypes.Add(10050);
        terrainPositions.Add(new Vector3(80.6272f, -29.43267f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10072);
        terrainPositions.Add(new Vector3(-14.71337f, -20.85333f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.2164171f, -0.9763011f));
        terrainTypes.Add(10058);
        terrainPositions.Add(new Vector3(16.89951f, -8.590051f, GameEngine.m_terrainPositionZ));
        // Negated, this is (0, 0, -0.7372, 0.6756), a turn of about -95 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.7372366f, -0.6756347f));
        terrainTypes.Add(10049);
        terrainPositions.Add(new Vector3(19.67634f, -10.05568f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10047);
        terrainPositions.Add(new Vector3(19.05152f, -20.32232f, GameEngine.m_terrainPositionZ));
        // 2·atan2(-0.9645, 0.2640) is about -149.4 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.9645231f, 0.2639987f));
        terrainTypes.Add(10073);
        terrainPositions.Add(new Vector3(48.76925f, -7.396479f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        // All 33 entries become the fourth map's terrain, at the same outer index as that map's
        // width and height.
        levelSystem.m_terrainTypes.Add(terrainTypes);
        levelSystem.m_terrainPositions.Add(terrainPositions);
        levelSystem.m_terrainRotations.Add(terrainRotations);

        
        bioTypes = new List<int>();
        bioPositions = new List<Vector3>();
        bioRotations = new List<Quaternion>();
        // Four bio placements, each with a different type number and no rotation.
        bioTypes.Add(8002);
        bioPositions.Add(new Vector3(42.81961f, 14.66424f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        bioTypes.Add(8003);
        bioPositions.Add(new Vector3(-6.3718f, -2.697457f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        bioTypes.Add(8005);
        bioPositions.Add(new Vector3(78.80546f, 0.5586644f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        bioTypes.Add(8000);
        bioPositions.Add(new Vector3(80.3718f, -10.697457f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));

        levelSystem.m_bioPrimaryTypes.Add(bioTypes);
        levelSystem.m_bioPositions.Add(bioPositions);
        levelSystem.m_bioRotations.Add(bioRotations);


        rescuePositions = new List<Vector3>();
        rescueRotations = new List<Quaternion>();

        // 2·asin(-0.1531) is about -17.6 degrees for this rescue point.
        rescuePositions.Add(new Vector3(-19.53677f, 0.6543576f, GameEngine.m_rescuePositionZ));
        rescueRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1531278f, 0.9882064f));

        levelSystem.m_rescuePositions.Add(rescuePositions);
        levelSystem.m_rescueRotations.Add(rescueRotations);


        // The fourth map returns to weather 100 and also starts with its mission not completed.
        levelSystem.m_weathers.Add(100);
        levelSystem.m_bMissionsCompleted.Add(false);




        //@DATA_WORLD_MAP
        nMapWidth = 9;
        nMapHeight = 9;

        //@DATA_WORLD_MAP
        levelSystem.m_mapWidths.Add(nMapWidth);
        levelSystem.m_mapHeights.Add(nMapHeight);

        terrainTypes = new List<int>();
        terrainPositions = new List<Vector3>();
        terrainRotations = new List<Quaternion>();

        // Fifth map: 32 terrain pieces.
        terrainTypes.Add(10074);
        terrainPositions.Add(new Vector3(23.58f, -5.142158f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10024);
        terrainPositions.Add(new Vector3(-28.66066f, -11.44757f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10069);
        terrainPositions.Add(new Vector3(-20.02152f, -0.9777361f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10061);
        terrainPositions.Add(new Vector3(-35.35851f, -0.5866826f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10049);
        terrainPositions.Add(new Vector3(-31.39708f, -2.072243f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10065);
        terrainPositions.Add(new Vector3(-24.32317f, -11.20102f, GameEngine.m_terrainPositionZ));
        // 2·atan2(0.9252, 0.3795) is about 135.4 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.9252098f, 0.379456f));
        terrainTypes.Add(10066);
        terrainPositions.Add(new Vector3(38.61354f, -29.04335f, GameEngine.m_terrainPositionZ));
        // 2·atan2(-0.8363, 0.5483) is about -113.5 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.8362951f, 0.5482797f));
        terrainTypes.Add(10066);
        terrainPositions.Add(new Vector3(50.22069f, -24.75764f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.5276273f, 0.8494759f));
        terrainTypes.Add(10057);
        terrainPositions.Add(new Vector3(43.79212f, -27.19811f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10056);
        terrainPositions.Add(new Vector3(34.26831f, -27.01954f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.257259f, 0.9663425f));
        terrainTypes.Add(10070);
        terrainPositions.Add(new Vector3(69.93057f, -3.932765f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10067);
        terrainPositions.Add(new Vector3(31.09752f, -28.57566f, GameEngine.m_terrainPositionZ));
        // 2·atan2(0.9792, 0.2030) is about 156.6 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.9791888f, 0.2029516f));
        terrainTypes.Add(10068);
        terrainPositions.Add(new Vector3(49.00399f, -25.89413f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.4785016f, 0.8780867f));
        terrainTypes.Add(10060);
        terrainPositions.Add(new Vector3(48.4741f, -23.46605f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.8221455f, 0.5692775f));
        terrainTypes.Add(10057);
        terrainPositions.Add(new Vector3(65.51013f, -1.919532f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.9733275f, 0.2294204f));
        terrainTypes.Add(10056);
        terrainPositions.Add(new Vector3(57.16951f, 1.480666f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10049);
        terrainPositions.Add(new Vector3(39.60468f, -0.5433707f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10042);
        terrainPositions.Add(new Vector3(40.55707f, 7.315658f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10065);
        terrainPositions.Add(new Vector3(63.19904f, -1.155318f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10059);
        terrainPositions.Add(new Vector3(46.14605f, 5.045258f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.9033582f, 0.4288868f));
        terrainTypes.Add(10066);
        terrainPositions.Add(new Vector3(82.39528f, -26.62983f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.6157226f, 0.787963f));
        terrainTypes.Add(10057);
        terrainPositions.Add(new Vector3(76.97864f, -28.53465f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10056);
        terrainPositions.Add(new Vector3(65.10363f, -10.37994f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.9961182f, 0.08802613f));
        terrainTypes.Add(10065);
        terrainPositions.Add(new Vector3(73.3973f, -13.70551f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10065);
        terrainPositions.Add(new Vector3(79.24342f, -23.61527f, GameEngine.m_terrainPositionZ));
        // Negated, this is (0, 0, 0.8830, 0.4694), a turn of about 124 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.8829676f, -0.4694341f));
        terrainTypes.Add(10057);
        terrainPositions.Add(new Vector3(3.547094f, -2.663786f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1613536f, 0.9868967f));
        terrainTypes.Add(10059);
        terrainPositions.Add(new Vector3(8.898417f, -4.869298f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.1937394f, 0.9810531f));
        terrainTypes.Add(10060);
        terrainPositions.Add(new Vector3(8.049272f, -1.530809f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10057);
        terrainPositions.Add(new Vector3(20.09173f, -2.636992f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1870471f, 0.982351f));
        terrainTypes.Add(10049);
        terrainPositions.Add(new Vector3(34.18774f, -3.19086f, GameEngine.m_terrainPositionZ));
        // 2·atan2(-0.9798, 0.2001) is about -156.9 degrees.
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.9797719f, 0.2001175f));
        terrainTypes.Add(10070);
        terrainPositions.Add(new Vector3(31.95237f, -2.441636f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        terrainTypes.Add(10056);
        terrainPositions.Add(new Vector3(-15.57768f, -5.253366f, GameEngine.m_terrainPositionZ));
        terrainRotations.Add(new Quaternion(0.000000f, 0.000000f, -0.1540018f, 0.9880706f));

        // Stored by reference like the earlier maps, so these lists must not be reused after this
        // point.
        levelSystem.m_terrainTypes.Add(terrainTypes);
        levelSystem.m_terrainPositions.Add(terrainPositions);
        levelSystem.m_terrainRotations.Add(terrainRotations);


        // Four bio placements for the fifth map, all unrotated.
        bioTypes = new List<int>();
        bioPositions = new List<Vector3>();
        bioRotations = new List<Quaternion>();
        bioTypes.Add(8005);
        bioPositions.Add(new Vector3(70.0799f, -2.712564f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        bioTypes.Add(8001);
        bioPositions.Add(new Vector3(50.43966f, 8.028417f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        bioTypes.Add(8003);
        bioPositions.Add(new Vector3(38.14816f, 9.218038f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));
        bioTypes.Add(8000);
        bioPositions.Add(new Vector3(46.14816f, -25f, GameEngine.m_bioPositionZ));
        bioRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));

        levelSystem.m_bioPrimaryTypes.Add(bioTypes);
        levelSystem.m_bioPositions.Add(bioPositions);
        levelSystem.m_bioRotations.Add(bioRotations);


        rescuePositions = new List<Vector3>();
        rescueRotations = new List<Quaternion>();

        rescuePositions.Add(new Vector3(-23.79113f, -0.3469971f, GameEngine.m_rescuePositionZ));
        // This map's rescue point is unrotated.
        rescueRotations.Add(new Quaternion(0.000000f, 0.000000f, 0.000000f, 1.000000f));

        levelSystem.m_rescuePositions.Add(rescuePositions);
        levelSystem.m_rescueRotations.Add(rescueRotations);


        // Weather 300 is stored for this map as given. After the next line, each per-map list in
        // levelSystem has grown by exactly five entries.
        levelSystem.m_weathers.Add(300);
        // Every block ends with this flag, so m_bMissionsCompleted grows in step with the map
        // sizes and each flag's index matches its map.
        levelSystem.m_bMissionsCompleted.Add(false);
    }
}
