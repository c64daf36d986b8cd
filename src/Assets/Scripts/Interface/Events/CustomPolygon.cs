/*
 * Builds a mesh from the given vertices, triangle indices and per-vertex data, then attaches a
 * MeshRenderer and MeshFilter to its own object. One overload takes UV coordinates and the other
 * takes vertex colours. The three counts are only stored in fields and do not size any array.
 */
using UnityEngine;

public class CustomPolygon : MonoBehaviour
{
    public int m_nVertices = 0;
    public int m_nIndices = 0;
    public int m_nMaterials = 0;

    /// <summary>
    /// indices are read as a triangle list, three per triangle. Normals and bounds are recalculated
    /// only after vertices, triangles and UVs are set.
    /// </summary>
    public void createPolygon(
        int nVertices,
        int nIndices,
        int nMaterials,
        Vector3[] vertices,
        int[] indices,
        Vector2[] uvCoords,
        Material[] materials
    )
    {
        m_nVertices = nVertices;
        m_nIndices = nIndices;
        m_nMaterials = nMaterials;

        Mesh msh = new Mesh();
        msh.vertices = vertices;
        msh.triangles = indices;
        msh.uv = uvCoords;
        msh.RecalculateNormals();
        msh.RecalculateBounds();

        var mr = gameObject.AddComponent(typeof(MeshRenderer)) as MeshRenderer;
        mr.materials = materials;

        var mf = gameObject.AddComponent(typeof(MeshFilter)) as MeshFilter;
        mf.mesh = msh;
    }

    /// <summary>
    /// Same steps as the UV overload, with per-vertex colours set instead of UVs.
    /// </summary>
    public void createPolygon(
        int nVertices,
        int nIndices,
        int nMaterials,
        Vector3[] vertices,
        int[] indices,
        Color[] colors,
        Material[] materials
    )
    {
        m_nVertices = nVertices;
        m_nIndices = nIndices;
        m_nMaterials = nMaterials;

        Mesh msh = new Mesh();
        msh.vertices = vertices;
        msh.triangles = indices;
        msh.colors = colors;
        msh.RecalculateNormals();
        msh.RecalculateBounds();

        var mr = gameObject.AddComponent(typeof(MeshRenderer)) as MeshRenderer;
        mr.materials = materials;

        var mf = gameObject.AddComponent(typeof(MeshFilter)) as MeshFilter;
        mf.mesh = msh;
    }
}
