/// <summary>
/// Holds one map's objects as three parallel lists, where index i of m_primaryType, m_position and
/// m_rotation describes the same object, plus the map size; Clear resets the size to zero and
/// empties all three lists.
/// </summary>
public class MapDataInfo {
	//-----------------------------------------------
	public System.Collections.Generic.List<int> m_primaryType;
	public System.Collections.Generic.List<UnityEngine.Vector3> m_position;
	public System.Collections.Generic.List<UnityEngine.Quaternion> m_rotation;
	public int m_mapWidth;
	public int m_mapHeight;
	//-----------------------------------------------
	public MapDataInfo() {
		m_primaryType = new System.Collections.Generic.List<int>();
		m_position = new System.Collections.Generic.List<UnityEngine.Vector3>();	
		m_rotation = new System.Collections.Generic.List<UnityEngine.Quaternion>();
		m_mapWidth = 0;
		m_mapHeight = 0;
	}
	//-----------------------------------------------
	public void Clear() {
		m_mapWidth = 0;
		m_mapHeight = 0;
		// The lists are emptied in place, so any code holding these list references sees them
		// empty too.
		m_primaryType.Clear();
		m_position.Clear();
		m_rotation.Clear();
	}
	//-----------------------------------------------
}
