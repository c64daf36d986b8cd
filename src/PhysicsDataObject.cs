/*
 * Holds a grid cell, body type and direction as four plain integers set by the constructor.
 */
using UnityEngine;

public class PhysicsDataObject {
	public int m_gridX, m_gridY, m_primaryBodyType, m_direction;
	
	public PhysicsDataObject(int gridX, int gridY, int bodyType, int direction)
	{
		m_gridX = gridX;
		m_gridY = gridY;
		m_primaryBodyType = bodyType;
		m_direction = direction;
	}
}
