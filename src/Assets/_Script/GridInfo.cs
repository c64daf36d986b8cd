/*
 * Plain record of a grid cell's X, Y and Z position and its integer value.
 */
using UnityEngine;

public class GridInfo
{
	public int m_gridX;
	public int m_gridY;
	public int m_gridZ;
	
	public int m_value;

	public GridInfo(int x, int y, int z, int value)
	{
		m_gridX = x;
		m_gridY = y;
		m_gridZ = z;
		m_value = value;
	}
}
