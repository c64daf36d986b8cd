/*
 * Keeps per-cell data for a rectangular grid (display, behavior, occupancy and object arrays) and
 * a smaller window of tile GameObjects that scrolls over it. The constructor clamps the view
 * center so the window fits inside the map, and creates viewWidth × viewHeight tiles once. After
 * that, viewMap clamps each new center and calls expandTile for each axis that changed. expandTile
 * reuses the row or column of tiles that left the view by moving it to the opposite edge, so no
 * new tiles are created. m_listViewIndexX/Z record which tile slot sits at each on-screen
 * position, and the virtual renderMapAt is the hook a subclass uses to draw map data onto a reused
 * tile.
 */
using System.Collections.Generic;
using UnityEngine;

public class TileMap
{
    /// <summary>
    /// Direction codes passed to expandTile; any other value makes expandTile do nothing.
    /// </summary>
    public const int	TILE_DIRECTION_ZFORWARD = 1;
    public const int	TILE_DIRECTION_ZBACKWARD = 2;
    public const int	TILE_DIRECTION_XFORWARD = 3;
    public const int	TILE_DIRECTION_XBACKWARD = 4;

    /// <summary>
    /// World size of one cell; expandTile multiplies a grid index by these to place tiles, so grid
    /// index 12 becomes world coordinate 240.
    /// </summary>
    public const float	GRID_WIDTH = 20.0f;
    public const float	GRID_HEIGHT = 20.0f;

    /// <summary>
    /// Static, so it is shared by every TileMap and reloaded by each constructor.
    /// </summary>
    public static GameObject    m_prefabTile;

    public int  m_mapWidth;
    public int  m_mapHeight;
    public int  m_controlMinWidth;
    public int  m_controlMaxWidth;
    public int  m_controlMinHeight;
    public int  m_controlMaxHeight;
    public int  m_viewWidth;
    public int  m_viewHeight;
    public int  m_boundaryMinWidth;
    public int  m_boundaryMaxWidth;
    /// <summary>
    /// Current view center in grid cells; viewMap compares a requested center against these to
    /// decide whether to scroll.
    /// </summary>
    public int  m_gridX;
    public int  m_gridZ;
    /// <summary>
    /// Rotating order of tile slots 0..viewWidth-1 (and 0..viewHeight-1 for Z): entry k is the
    /// m_platform slot shown k places from the low edge of the view.
    /// </summary>
    public List<int>    m_listViewIndexX;
    public List<int>    m_listViewIndexZ;

    /// <summary>
    /// Indexed [x, z] and sized mapWidth × mapHeight.
    /// </summary>
    public int[,] m_mapDisplay;
    public int[,] m_mapBehavior;
    public bool[,] m_mapOccupied;

    /// <summary>
    /// Sized to the whole map, but the constructor fills only the first viewWidth × viewHeight
    /// slots, and every later access uses view slot indices.
    /// </summary>
    public GameObject[,] m_platform;

    public int  m_level;
    public int[,] m_mapObject;

    public TileMap(int mapWidth, int mapHeight, int viewWidth, int viewHeight, int viewGridX, int viewGridZ, int boundaryMinWidth, int boundaryMaxWidth)
    {
        m_mapWidth = mapWidth;
        m_mapHeight = mapHeight;
        m_viewWidth = viewWidth;
        m_viewHeight = viewHeight;
        m_boundaryMinWidth = boundaryMinWidth;
        m_boundaryMaxWidth = boundaryMaxWidth;

        m_mapDisplay = new int[m_mapWidth, m_mapHeight];
        m_mapBehavior = new int[m_mapWidth, m_mapHeight];
        m_mapOccupied = new bool[m_mapWidth, m_mapHeight];

        m_platform = new GameObject[m_mapWidth, m_mapHeight];

        m_level = 0;

        m_gridX = viewGridX;
        m_gridZ = viewGridZ;
        // Clamp example with viewWidth 10 and mapWidth 50: a gridX of 2 becomes 5, and a gridX of
        // 48 (48 + 5 > 50) becomes 50 - 5 - 1 = 44.
        if (m_gridX - m_viewWidth / 2 < 0)
        {
            m_gridX = m_viewWidth / 2;
        }
        if (m_gridX + m_viewWidth / 2 > m_mapWidth)
        {
            m_gridX = m_mapWidth - m_viewWidth / 2 - 1;
        }
        if (m_gridZ - m_viewHeight / 2 < 0)
        {
            m_gridZ = m_viewHeight / 2;
        }
        if (m_gridZ + m_viewHeight / 2 > m_mapHeight)
        {
            m_gridZ = m_mapHeight - m_viewHeight / 2 - 1;
        }

        m_listViewIndexX = new List<int>();
        m_listViewIndexZ = new List<int>();

        // Starts as the identity order; expandTile rotates these lists rather than moving entries
        // in m_platform.
        for (int i = 0; i < m_viewWidth; ++i)
        {
            m_listViewIndexX.Add(i);
        }
        for (int i = 0; i < m_viewHeight; ++i)
        {
            m_listViewIndexZ.Add(i);
        }

        m_prefabTile = Resources.Load<GameObject>("Tile");

        // The only place tiles are instantiated; scrolling later repositions these same objects.
        for (int i = 0; i < m_viewWidth; ++i)
        {
            for (int j = 0; j < m_viewHeight; ++j)
            {
                m_platform[i, j] = (GameObject)GameObject.Instantiate(m_prefabTile);
                m_platform[i, j].tag = "Tile";

                Transform platformTransform = m_platform[i, j].transform.FindChild("collider");
            }
        }

    }
    public virtual void createLevel(int level)
    {
    }

    public virtual void loadLevel(int level, int bgnX, int bgnZ, int pathLength, int minX, int maxX, float deviationRate)
    {
    }

    public virtual void renderMapAt(int viewRowIndex, int viewColIndex, int mapRowIndex, int mapColIndex)
    {
    }

    public void viewMap(int gridX, int gridZ)
    {

        // Same clamping as the constructor, except that the upper tests use >=. With mapWidth 50
        // and viewWidth 10, a gridX of 45 is pulled back to 44.
        if (gridX - m_viewWidth / 2 < 0)
        {
            gridX = m_viewWidth / 2;
        }
        if (gridX + m_viewWidth / 2 >= m_mapWidth)
        {
            gridX = m_mapWidth - m_viewWidth / 2 - 1;
        }

        if (gridZ - m_viewHeight / 2 < 0)
        {
            gridZ = m_viewHeight / 2;
        }
        if (gridZ + m_viewHeight / 2 >= m_mapHeight)
        {
            gridZ = m_mapHeight - m_viewHeight / 2 - 1;
        }

        // Only the sign of the change matters, so one column moves per call however far gridX
        // moved. m_gridX is updated first because expandTile reads the field to compute the new
        // edge position.
        if (gridX != m_gridX)
        {
            if (gridX > m_gridX)
            {
                m_gridX = gridX;
                expandTile(TileMap.TILE_DIRECTION_XFORWARD, gridX, gridZ);
            }
            else
            {
                m_gridX = gridX;
                expandTile(TileMap.TILE_DIRECTION_XBACKWARD, gridX, gridZ);
            }
        }

        if (gridZ != m_gridZ)
        {
            if (gridZ > m_gridZ)
            {
                m_gridZ = gridZ;
                expandTile(TileMap.TILE_DIRECTION_ZFORWARD, gridX, gridZ);
            }
            else
            {
                m_gridZ = gridZ;
                expandTile(TileMap.TILE_DIRECTION_ZBACKWARD, gridX, gridZ);
            }
        }  

    } // viewMap(int gridX, int gridZ) 

    /// <summary>
    /// Rotates the index list so the slot on the trailing edge becomes the leading edge. It then
    /// moves that row or column of tiles to the new edge along the given axis and calls renderMapAt
    /// for each tile with the map cell now under it. For example, XFORWARD turns [0,1,2,3] into
    /// [1,2,3,0] and moves slot 0's tiles to x = (m_gridX + viewWidth/2) * GRID_WIDTH.
    /// </summary>
    public void expandTile(int direction, int gridX, int gridZ)
    {
        if (direction == TileMap.TILE_DIRECTION_ZFORWARD)
        {
            int tileLimitIndexZ = gridZ + m_viewWidth / 2;
            // The front slot is the trailing low-Z edge; it moves to the back to become the new
            // high-Z edge.
            int indexOnLimitIndexZ = m_listViewIndexZ[0];
            m_listViewIndexZ.RemoveAt(0);
            m_listViewIndexZ.Add(indexOnLimitIndexZ);

            int thisTileColInView = m_listViewIndexZ[m_listViewIndexZ.Count - 1];

            // Uses the field m_gridZ, which viewMap has already set to the new center.
            float limitPosZ = (m_gridZ + m_viewHeight / 2) * TileMap.GRID_HEIGHT;

            for (int x = 0; x < m_viewWidth; ++x)
            {
                int tileRowInView = m_listViewIndexX[x];
                Vector3 posTile = m_platform[tileRowInView, thisTileColInView].transform.position;
                posTile = new Vector3(posTile.x, posTile.y, limitPosZ);
                m_platform[tileRowInView, thisTileColInView].transform.position = posTile;

                // The map column runs from gridX - viewWidth/2 to gridX + viewWidth/2 - 1 as x
                // goes from 0 to viewWidth-1, and the map row is the new leading Z edge.
                renderMapAt(tileRowInView, thisTileColInView, gridX + x - m_viewWidth / 2, gridZ + m_viewHeight / 2);
            }
        }
        else if (direction == TileMap.TILE_DIRECTION_ZBACKWARD)
        {
            int tileLimitIndexZ = gridZ - m_viewHeight / 2;

            // When the new low edge would fall below the map, the method returns before rotating
            // the list or moving any tile.
            if (tileLimitIndexZ < 0)
            {
                return;
            }

            int indexOnLimitIndexZ = m_listViewIndexZ[m_listViewIndexZ.Count - 1];
            m_listViewIndexZ.RemoveAt(m_listViewIndexZ.Count - 1);
            m_listViewIndexZ.Insert(0, indexOnLimitIndexZ);

            int thisTileColInView = m_listViewIndexZ[0];

            float limitPosZ = (m_gridZ - m_viewHeight / 2) * TileMap.GRID_HEIGHT;

            for (int x = 0; x < m_viewWidth; ++x)
            {
                int tileRowInView = m_listViewIndexX[x];
                Vector3 posTile = this.m_platform[tileRowInView, thisTileColInView].transform.position;
                posTile = new Vector3(posTile.x, posTile.y, limitPosZ);
                this.m_platform[tileRowInView, thisTileColInView].transform.position = posTile;
                renderMapAt(tileRowInView, thisTileColInView, gridX + x - m_viewWidth / 2, gridZ - m_viewHeight / 2);
            }
        }
        else if (direction == TileMap.TILE_DIRECTION_XFORWARD)
        {
            // Same rotation as ZFORWARD, but along X, and moves the whole column of viewHeight
            // tiles.
            int indexOnLimitIndexX = m_listViewIndexX[0];
            m_listViewIndexX.RemoveAt(0);
            m_listViewIndexX.Add(indexOnLimitIndexX);

            int thisTileRowInView = m_listViewIndexX[m_listViewIndexX.Count - 1];

            float limitPosX = (m_gridX + m_viewWidth / 2) * TileMap.GRID_WIDTH;

            for (int z = 0; z < m_viewHeight; ++z)
            {
                int tileColInView = m_listViewIndexZ[z];
                Vector3 posTile = this.m_platform[thisTileRowInView, tileColInView].transform.position;
                posTile = new Vector3(limitPosX, posTile.y, posTile.z);
                this.m_platform[thisTileRowInView, tileColInView].transform.position = posTile;
                renderMapAt(thisTileRowInView, tileColInView, gridX + m_viewWidth / 2, gridZ + z - m_viewHeight / 2);
            }
        }
        else if (direction == TileMap.TILE_DIRECTION_XBACKWARD)
        {
            // The back slot (high-X edge) is inserted at the front, so it becomes the new low-X
            // edge.
            int indexOnLimitIndexX = m_listViewIndexX[m_listViewIndexX.Count - 1];
            m_listViewIndexX.RemoveAt(m_listViewIndexX.Count - 1);
            m_listViewIndexX.Insert(0, indexOnLimitIndexX);

            int thisTileRowInView = m_listViewIndexX[0];

            float limitPosX = (m_gridX - m_viewWidth / 2) * TileMap.GRID_WIDTH;

            for (int z = 0; z < m_viewHeight; ++z)
            {
                int tileColInView = m_listViewIndexZ[z];
                Vector3 posTile = this.m_platform[thisTileRowInView, tileColInView].transform.position;
                posTile = new Vector3(limitPosX, posTile.y, posTile.z);
                this.m_platform[thisTileRowInView, tileColInView].transform.position = posTile;
                renderMapAt(thisTileRowInView, tileColInView, gridX - m_viewWidth / 2, gridZ + z - m_viewHeight / 2);
            }
        }
    } // expandTile(int direction, int gridX, int gridZ)

    /// <summary>
    /// Writes outside the map are ignored.
    /// </summary>
    public virtual void setMapBehavior(int gridIndexX, int gridIndexZ, int value)
    {
        if (gridIndexX < 0 || gridIndexZ < 0 || gridIndexX >= m_mapWidth || gridIndexZ >= m_mapHeight)
        {
            return;
        }
        this.m_mapBehavior[gridIndexX, gridIndexZ] = value;
    }
    public int getMapBehavior(int gridIndexX, int gridIndexZ)
    {
        // An out-of-range cell reads as -1.
        if (gridIndexX < 0 || gridIndexZ < 0 || gridIndexX >= m_mapWidth || gridIndexZ >= m_mapHeight)
        {
            return -1;
        }
        return m_mapBehavior[gridIndexX, gridIndexZ];
    }

    public bool getMapOccupied(int gridIndexX, int gridIndexZ)
    {
        // An out-of-range cell reads as unoccupied.
        if (gridIndexX < 0 || gridIndexZ < 0 || gridIndexX >= m_mapWidth || gridIndexZ >= m_mapHeight)
        {
            return false;
        }
        return m_mapOccupied[gridIndexX, gridIndexZ];
    }

    /// <summary>
    /// Applies the flag to every cell on the path; cells outside the map are skipped, not rejected.
    /// </summary>
    public void setOccupied(List<GridInfo> path, bool bOccupied)
    {
        for (int i = 0; i < path.Count; ++i)
        {
            int gridX = path[i].m_gridX;
            int gridZ = path[i].m_gridZ;

            if (gridX < 0 || gridZ < 0 || gridX >= m_mapWidth || gridZ >= m_mapHeight)
            {
                continue;
            }

            m_mapOccupied[gridX, gridZ] = bOccupied;
        }
    }

    public void setOccupied(int gridX, int gridZ, bool bOccupied)
    {
        if (gridX < 0 || gridZ < 0 || gridX >= m_mapWidth || gridZ >= m_mapHeight)
        {
            return;
        }

        m_mapOccupied[gridX, gridZ] = bOccupied;
    }

} // TileMap
