/*
 * Fills a LevelSystem with the layout data for five more levels by appending to its parallel
 * per-level lists. Each level is a braced block that adds exactly one entry to every list: map
 * width and height; a list each of terrain types, positions and rotations; the same three for bio
 * objects; rescue positions and rotations; one weather value; and one completion flag. A level's
 * data therefore sits at the same index in every list. That index is simply how many entries the
 * lists already held when the block ran. Nothing is returned, and the LevelSystem is changed in
 * place.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class WorldLevelSystem
{
	/// <summary>
	/// Calls Add on every list of levelSystem without checks, so levelSystem and each of its lists
	/// must be non-null beforehand. Otherwise a NullReferenceException stops loading part-way and
	/// leaves some lists one entry longer than others. Calling this twice appends the five levels
	/// again rather than replacing them.
	/// </summary>
	public void _preloadWorldLevel3( LevelSystem levelSystem )
	{
		// Level (8) add
		{
			// The braces around each level scope these locals, so the next block can reuse the
			// same names width, height, terrainTypes and the rest.
			int width = 7;
			int height = 7;
			// Width and height go into separate lists, and each level must add to both so that
			// their indices stay equal to the index used by every other per-level list.
			levelSystem.m_mapWidths.Add( width );
			levelSystem.m_mapHeights.Add( height );

			// Three parallel lists for one level. Item i of terrainTypes is placed at item i of
			// terrainPositions with item i of terrainRotations, so each type added needs exactly
			// one position and one rotation added with it.
			List< int >			terrainTypes     = new List< int >();
			List< Vector3 >		terrainPositions = new List< Vector3 >();
			List< Quaternion >	terrainRotations = new List< Quaternion >();

			terrainTypes.Add( 10001 );
			// Only x and y vary per piece. The z value comes from the shared
			// GameEngine.m_terrainPositionZ, so all terrain in these levels sits at one depth that
			// is set outside this method.
			terrainPositions.Add( new Vector3( 3.327364f, -10.77497f, GameEngine.m_terrainPositionZ ) );
			// Quaternion (0, 0, 0, 1) is the identity rotation, so this piece is not turned.
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10042 );
			terrainPositions.Add( new Vector3( 17.97022f, -0.7749708f, GameEngine.m_terrainPositionZ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10008 );
			terrainPositions.Add( new Vector3( 28.17786f, -11.09491f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			// The list itself becomes this level's entry. Each block creates fresh lists, so no
			// two levels share a list object.
			levelSystem.m_terrainTypes.Add( terrainTypes );
			levelSystem.m_terrainPositions.Add( terrainPositions );
			levelSystem.m_terrainRotations.Add( terrainRotations );

			// Bio objects use the same index pairing as terrain, but their count is independent of
			// the terrain count. These levels add one or two each.
			List< int >			bioPrimaryTypes  = new List< int >();
			List< Vector3 >		bioPositions     = new List< Vector3 >();
			List< Quaternion >	bioRotations     = new List< Quaternion >();

			bioPrimaryTypes.Add( 8000 );
			// Bio depth comes from GameEngine.m_bioPositionZ, so bio objects share a z value
			// separate from the terrain depth.
			bioPositions.Add( new Vector3( 29.46631f, 10.038025f, GameEngine.m_bioPositionZ ) );
			bioRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_bioPrimaryTypes.Add( bioPrimaryTypes );
			levelSystem.m_bioPositions.Add( bioPositions );
			levelSystem.m_bioRotations.Add( bioRotations );

			// Rescue points have positions and rotations but no type list; the two lists must stay
			// the same length so their items pair up by index.
			List< Vector3 >		rescuePositions  = new List< Vector3 >();
			List< Quaternion >	rescueRotations  = new List< Quaternion >();

			rescuePositions.Add( new Vector3( 10.0f, 0.4457322f, GameEngine.m_rescuePositionZ ) );
			rescueRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_rescuePositions.Add( rescuePositions );
			levelSystem.m_rescueRotations.Add( rescueRotations );

			// One weather value per level, stored at the same index as this level's map size.
			levelSystem.m_weathers.Add( 100 );
			// Every level added here enters with its completion flag set to false.
			levelSystem.m_bMissionsCompleted.Add( false );
		}

		// Level (9) add
		{
			// Same layout as the block above, appended one index later in every list.
			int width = 7;
			int height = 7;
			levelSystem.m_mapWidths.Add( width );
			levelSystem.m_mapHeights.Add( height );

			List< int >			terrainTypes     = new List< int >();
			List< Vector3 >		terrainPositions = new List< Vector3 >();
			List< Quaternion >	terrainRotations = new List< Quaternion >();

			terrainTypes.Add( 10005 );
			terrainPositions.Add( new Vector3( 6.334292f, -11.0627f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10040 );
			terrainPositions.Add( new Vector3( 18.06824f, -0.6162713f, GameEngine.m_terrainPositionZ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10006 );
			terrainPositions.Add( new Vector3( 31.97152f, -11.43472f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10009 );
			terrainPositions.Add( new Vector3( 54.32563f, -10.80957f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10049 );
			terrainPositions.Add( new Vector3( 43.74447f, -2.294161f, GameEngine.m_terrainPositionZ ) );
			// A rotation with only z and w set turns about the z axis by 2·asin(z):
			// 2·asin(0.2035563) ≈ 23.5°. A negative z turns the other way by the same rule.
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.2035563f, 0.9790633f ) );

			levelSystem.m_terrainTypes.Add( terrainTypes );
			levelSystem.m_terrainPositions.Add( terrainPositions );
			levelSystem.m_terrainRotations.Add( terrainRotations );

			List< int >			bioPrimaryTypes  = new List< int >();
			List< Vector3 >		bioPositions     = new List< Vector3 >();
			List< Quaternion >	bioRotations     = new List< Quaternion >();

			// Two bio objects of different types; the order they are added here fixes their
			// indices across the three bio lists.
			bioPrimaryTypes.Add( 8000 );
			bioPositions.Add( new Vector3( 52.16623f, 0.5643132f, GameEngine.m_bioPositionZ ) );
			bioRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			bioPrimaryTypes.Add( 8001 );
			bioPositions.Add( new Vector3( 62.22575f, 0.7428846f, GameEngine.m_bioPositionZ ) );
			bioRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_bioPrimaryTypes.Add( bioPrimaryTypes );
			levelSystem.m_bioPositions.Add( bioPositions );
			levelSystem.m_bioRotations.Add( bioRotations );

			List< Vector3 >		rescuePositions  = new List< Vector3 >();
			List< Quaternion >	rescueRotations  = new List< Quaternion >();

			rescuePositions.Add( new Vector3( 32.97357f, 0.4457322f, GameEngine.m_rescuePositionZ ) );
			rescueRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_rescuePositions.Add( rescuePositions );
			levelSystem.m_rescueRotations.Add( rescueRotations );

			levelSystem.m_weathers.Add( 100 );
			levelSystem.m_bMissionsCompleted.Add( false );
		}

		// Level (10) add
		{
			int width = 7;
			int height = 7;
			levelSystem.m_mapWidths.Add( width );
			levelSystem.m_mapHeights.Add( height );

			List< int >			terrainTypes     = new List< int >();
			List< Vector3 >		terrainPositions = new List< Vector3 >();
			List< Quaternion >	terrainRotations = new List< Quaternion >();

			terrainTypes.Add( 10011 );
			terrainPositions.Add( new Vector3( -5.065476f, -10.98333f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10008 );
			terrainPositions.Add( new Vector3( 21.91836f, -11.34048f, GameEngine.m_terrainPositionZ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10042 );
			terrainPositions.Add( new Vector3( 9.715976f, 0.1476189f, GameEngine.m_terrainPositionZ ) );
			// By 2·asin(0.1032521), this piece is turned about 11.9° about z.
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.1032521f, 0.9946553f ) );
			terrainTypes.Add( 10007 );
			terrainPositions.Add( new Vector3( 45.20113f, -12.12173f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10047 );
			terrainPositions.Add( new Vector3( 34.54636f, -2.657443f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_terrainTypes.Add( terrainTypes );
			levelSystem.m_terrainPositions.Add( terrainPositions );
			levelSystem.m_terrainRotations.Add( terrainRotations );

			List< int >			bioPrimaryTypes  = new List< int >();
			List< Vector3 >		bioPositions     = new List< Vector3 >();
			List< Quaternion >	bioRotations     = new List< Quaternion >();

			bioPrimaryTypes.Add( 8001 );
			bioPositions.Add( new Vector3( 21.11578f, 0.06085598f, GameEngine.m_bioPositionZ ) );
			bioRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_bioPrimaryTypes.Add( bioPrimaryTypes );
			levelSystem.m_bioPositions.Add( bioPositions );
			levelSystem.m_bioRotations.Add( bioRotations );

			List< Vector3 >		rescuePositions  = new List< Vector3 >();
			List< Quaternion >	rescueRotations  = new List< Quaternion >();

			rescuePositions.Add( new Vector3( 39.17289f, -0.5368981f, GameEngine.m_rescuePositionZ ) );
			rescueRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_rescuePositions.Add( rescuePositions );
			levelSystem.m_rescueRotations.Add( rescueRotations );

			// Weather value changes to 200 for this level and the next.
			levelSystem.m_weathers.Add( 200 );
			levelSystem.m_bMissionsCompleted.Add( false );
		}

		// Level (11) add
		{
			// Level 11 uses a 5 by 5 map, while the other levels here use 7 by 7. The stored size
			// is independent of where pieces are placed: their x values here run from about -23.8
			// to 73.4.
			int width = 5;
			int height = 5;
			levelSystem.m_mapWidths.Add( width );
			levelSystem.m_mapHeights.Add( height );

			List< int >			terrainTypes     = new List< int >();
			List< Vector3 >		terrainPositions = new List< Vector3 >();
			List< Quaternion >	terrainRotations = new List< Quaternion >();

			terrainTypes.Add( 10007 );
			terrainPositions.Add( new Vector3( -23.82598f, -11.35321f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10040 );
			terrainPositions.Add( new Vector3( -9.075821f, -1.095441f, GameEngine.m_terrainPositionZ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10008 );
			terrainPositions.Add( new Vector3( 5.572874f, -11.21444f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10043 );
			terrainPositions.Add( new Vector3( 24.92125f, -1.65901f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10011 );
			terrainPositions.Add( new Vector3( 73.43668f, -12.22458f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10006 );
			terrainPositions.Add( new Vector3( 43.37717f, -12.52221f, GameEngine.m_terrainPositionZ ) );
			// A very small z component, 2·asin(-0.009738781) ≈ -1.1°, gives this piece a slight
			// tilt opposite to the positive-z rotations.
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, -0.009738781f, 0.9999526f ) );
			terrainTypes.Add( 10045 );
			terrainPositions.Add( new Vector3( 57.18668f, -3.415059f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10048 );
			terrainPositions.Add( new Vector3( 50.39254f, -3.046014f, GameEngine.m_terrainPositionZ ) );
			// By 2·asin(0.1502641), this piece is turned about 17.3° about z.
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.1502641f, 0.9886459f ) );

			levelSystem.m_terrainTypes.Add( terrainTypes );
			levelSystem.m_terrainPositions.Add( terrainPositions );
			levelSystem.m_terrainRotations.Add( terrainRotations );

			List< int >			bioPrimaryTypes  = new List< int >();
			List< Vector3 >		bioPositions     = new List< Vector3 >();
			List< Quaternion >	bioRotations     = new List< Quaternion >();

			bioPrimaryTypes.Add( 8000 );
			bioPositions.Add( new Vector3( 14.26335f, -0.0834918f, GameEngine.m_bioPositionZ ) );
			bioRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			bioPrimaryTypes.Add( 8001 );
			bioPositions.Add( new Vector3( 67.36525f, -1.212678f, GameEngine.m_bioPositionZ ) );
			bioRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_bioPrimaryTypes.Add( bioPrimaryTypes );
			levelSystem.m_bioPositions.Add( bioPositions );
			levelSystem.m_bioRotations.Add( bioRotations );

			List< Vector3 >		rescuePositions  = new List< Vector3 >();
			List< Quaternion >	rescueRotations  = new List< Quaternion >();

			// This rescue point has a negative x, left of most of the level's terrain, and it is
			// still stored like any other position.
			rescuePositions.Add( new Vector3( -15.8913f, 0.1247966f, GameEngine.m_rescuePositionZ ) );
			rescueRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_rescuePositions.Add( rescuePositions );
			levelSystem.m_rescueRotations.Add( rescueRotations );

			levelSystem.m_weathers.Add( 200 );
			levelSystem.m_bMissionsCompleted.Add( false );
		}

		// Level (12) add
		{
			// Level 12 is the largest block here, with ten terrain pieces, two bio objects and two
			// rescue points.
			int width = 7;
			int height = 7;
			levelSystem.m_mapWidths.Add( width );
			levelSystem.m_mapHeights.Add( height );

			List< int >			terrainTypes     = new List< int >();
			List< Vector3 >		terrainPositions = new List< Vector3 >();
			List< Quaternion >	terrainRotations = new List< Quaternion >();

			// Pieces are not added in x order, and types repeat (10042 and 10049 each appear
			// twice). Each repeat is a separate entry with its own position and rotation.
			terrainTypes.Add( 10010 );
			terrainPositions.Add( new Vector3( -21.36309f, -10.47743f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10008 );
			terrainPositions.Add( new Vector3( 4.737842f, -10.92398f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10042 );
			terrainPositions.Add( new Vector3( -5.776037f, -0.5446918f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10043 );
			terrainPositions.Add( new Vector3( 24.74548f, -2.895978f, GameEngine.m_terrainPositionZ ) );
			// 2·asin(-0.08926672) ≈ -10.2° about z.
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, -0.08926672f, 0.9960078f ) );
			terrainTypes.Add( 10045 );
			terrainPositions.Add( new Vector3( 50.44944f, -3.124848f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10007 );
			terrainPositions.Add( new Vector3( 38.62322f, -14.68084f, GameEngine.m_terrainPositionZ ) );
			// 2·asin(-0.08991637) ≈ -10.3° about z, nearly the same tilt as the piece above.
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, -0.08991637f, 0.9959493f ) );
			terrainTypes.Add( 10005 );
			terrainPositions.Add( new Vector3( 71.53793f, -13.69865f, GameEngine.m_terrainPositionZ ) );
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			terrainTypes.Add( 10049 );
			terrainPositions.Add( new Vector3( 88.07673f, -4.9189f, GameEngine.m_terrainPositionZ ) );
			// Here |z| is near 1 and w is small, so the turn is large: 2·acos(0.1407077) ≈ 163.8°,
			// in the negative z direction.
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, -0.9900512f, 0.1407077f ) );
			terrainTypes.Add( 10042 );
			terrainPositions.Add( new Vector3( 83.22557f, -2.121275f, GameEngine.m_terrainPositionZ ) );
			// 2·asin(0.07648851) ≈ 8.8° about z.
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, 0.07648851f, 0.9970705f ) );
			terrainTypes.Add( 10049 );
			terrainPositions.Add( new Vector3( 61.48853f, -6.494509f, GameEngine.m_terrainPositionZ ) );
			// 2·acos(0.8610072) ≈ 61.1°, turned in the negative z direction.
			terrainRotations.Add( new Quaternion( 0.0f, 0.0f, -0.5085929f, 0.8610072f ) );

			levelSystem.m_terrainTypes.Add( terrainTypes );
			levelSystem.m_terrainPositions.Add( terrainPositions );
			levelSystem.m_terrainRotations.Add( terrainRotations );

			List< int >			bioPrimaryTypes  = new List< int >();
			List< Vector3 >		bioPositions     = new List< Vector3 >();
			List< Quaternion >	bioRotations     = new List< Quaternion >();

			// Bio types here are added in the reverse order of level 9, so type 8001 takes index 0
			// of this level's bio lists.
			bioPrimaryTypes.Add( 8001 );
			bioPositions.Add( new Vector3( -13.35898f, 0.5069401f, GameEngine.m_bioPositionZ ) );
			bioRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			bioPrimaryTypes.Add( 8000 );
			bioPositions.Add( new Vector3( 82.3015f, -0.7660868f, GameEngine.m_bioPositionZ ) );
			bioRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_bioPrimaryTypes.Add( bioPrimaryTypes );
			levelSystem.m_bioPositions.Add( bioPositions );
			levelSystem.m_bioRotations.Add( bioRotations );

			List< Vector3 >		rescuePositions  = new List< Vector3 >();
			List< Quaternion >	rescueRotations  = new List< Quaternion >();

			// This is the only level here with two rescue points. Both share y and z and differ
			// only in x, by 53 units, and their order fixes their indices in the rescue lists.
			rescuePositions.Add( new Vector3( 88.67587f, -2.096639f, GameEngine.m_rescuePositionZ ) );
			rescueRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );
			// Its rotation is added right after it, keeping rescuePositions and rescueRotations
			// the same length.
			rescuePositions.Add( new Vector3( 35.67587f, -2.096639f, GameEngine.m_rescuePositionZ ) );
			rescueRotations.Add( new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f ) );

			levelSystem.m_rescuePositions.Add( rescuePositions );
			levelSystem.m_rescueRotations.Add( rescueRotations );

			// Weather value 300 is used only by this level among those added here.
			levelSystem.m_weathers.Add( 300 );
			// This flag is the last Add of the level; after it, every per-level list has grown by
			// exactly one for this block.
			levelSystem.m_bMissionsCompleted.Add( false );
		}
	}
}
