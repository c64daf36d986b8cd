/*
 * Builds a jittered grid water mesh with side walls as a child CustomPolygon and animates its
 * heights in FixedUpdate. createWaterSurface lays out non-indexed triangles, giving each triangle
 * three vertices of its own. It records in m_sharedIndex which grid point each vertex follows, or
 * -1 for wall vertices below the surface. m_lowerSurfaceDegree holds a sine phase per grid point,
 * and simulateWave advances these phases and sets each mapped vertex's height from GameEngine's
 * sin table. createWaterSurface has to run before FixedUpdate or Destroy, since both use
 * m_lowerSurface.
 */
using UnityEngine;

public class WaterSurface : MonoBehaviour
{
	// Constants
	public const float WAVE_MAX_DEGREE = 2 * Mathf.PI;

	// Members
	private int m_width;				// Overall width of the Water Surface (total number of grids)
	/// <summary>
	/// Both m_width and m_height count grid points, so each side has one fewer cell; m_width is
	/// also the row stride in grid point indices.
	/// </summary>
	private int m_height;				// Overall height of the Water Surface (total number of grids)
	private float m_borderHeight = .0f; // Border height

	public CustomPolygon m_upperSurface;
	public CustomPolygon m_lowerSurface;
	public CustomPolygon m_waterBorder;

	// Buffers
	public int[] m_lowerSurfaceDegree;
	/// <summary>
	/// For each vertex of the built mesh, the grid point index x + z*m_width it follows, or -1 for
	/// a vertex whose height is left alone.
	/// </summary>
	public int[] m_sharedIndex;
	public int[] m_sharedBorderIndex;

	public void createLowQualityWaterSurface(Vector3 position, float borderHeight) 
	{
		// A 2×2 grid of points gives a single cell of 133.20 by 49.95 units, with 6 surface and 24
		// wall vertices.
		float defaultWidth = 133.20f;
		float defaultHeight = 49.95f;

		createWaterSurface(2, 2, position, defaultWidth, defaultHeight, borderHeight);
	}

	// Create simple Water Surface : overall square object divided into grids and shared vertices
	public void createWaterSurface(int width, int height, Vector3 position, float gridWidth, float gridHeight, float borderHeight)
	{
		m_width = width; // Square object
		m_height = height; // Square object

		// Border vertices = [ (width-1) + (height-1) ] x 2 x borderHeight x 6(2 triangles + 1 shared triangle = 6 vertices)
		int borderVertexCount = 1 * 2 * 2 * ( (width - 1) + (height - 1) ) * 3;

		// Surface vertices = [ (width-1) x (height-1) ] x 6(2 triangles = 6 vertices)
		int surfaceVertexCount = (width - 1) * (height - 1) * 2 * 3;

		// Combined
		int totalVertexCount = surfaceVertexCount + borderVertexCount;
		// Each vertex fills exactly one triangle slot, so the triangle list has as many entries as
		// vertices and simply runs 0..n-1.
		int totalTriangleCount = totalVertexCount;

		int totalSubPolygon = 1;

		// Buffers for Creating Customized Polygon
		Vector3[] vertices = new Vector3[totalVertexCount];
		int[] triangleList = new int[totalTriangleCount];
		Vector2[] uv = new Vector2[totalVertexCount];
		Color[] colors = new Color[totalVertexCount];
		m_sharedIndex = new int[totalVertexCount];

		Material[] materials = new Material[totalSubPolygon];
		materials[0] = Resources.Load<Material>("WaterMaterial");

		// Construct vertices (face-up)
		int vertexBufferIndex = 0;
		int sharedIndexBufferIndex = 0;
		for (int x = 0; x < (width - 1); x++)
		{
			for (int z = 0; z < (height - 1); z++)
			{
				Vector3 vecTL = position + new Vector3(x * gridWidth, 0, z * gridHeight);
				Vector3 vecTR = position + new Vector3((x+1) * gridWidth, 0, z * gridHeight);
				Vector3 vecBR = position + new Vector3((x+1) * gridWidth, 0, (z+1) * gridHeight);
				Vector3 vecBL = position + new Vector3(x * gridWidth, 0, (z+1) * gridHeight);

				// Grid point indices run along x first with stride m_width, so neighbouring cells
				// get the same index at a common corner even though each cell writes its own
				// vertex copies.
				int indexTL = x + (z * m_width);
				int indexTR = (x+1) + (z * m_width);
				int indexBR = (x+1) + ((z+1) * m_width);
				int indexBL = x + ((z+1) * m_width);

				// Simple Jittering
				float jittering_limit = Random.Range(0.1f, 0.2f);
				vecTL += (Vector3.back * jittering_limit + Vector3.left * jittering_limit);
				vecTR += (Vector3.back * jittering_limit + Vector3.right * jittering_limit);
				vecBR += (Vector3.forward * jittering_limit + Vector3.right * jittering_limit);
				vecBL += (Vector3.forward * jittering_limit + Vector3.left * jittering_limit);

				float borderWideFactor = 0.01f;

				// TR and BL each get two copies 0.01 apart in x; the first triangle uses the
				// right-hand copies and the second the left-hand ones, so the two halves overlap
				// along their diagonal.
				Vector3 vecTRright = vecTR + (Vector3.right * borderWideFactor);
				Vector3 vecTRleft = vecTR + (Vector3.left * borderWideFactor);
				Vector3 vecBLright = vecBL + (Vector3.right * borderWideFactor);
				Vector3 vecBLleft = vecBL + (Vector3.left * borderWideFactor);

				// The corner order within each triangle sets which side it faces; the wall loops
				// below use their own orders, so swapping two entries there flips a triangle.
				vertices[vertexBufferIndex++] = vecTL;
				vertices[vertexBufferIndex++] = vecBLright;
				vertices[vertexBufferIndex++] = vecTRright;

				vertices[vertexBufferIndex++] = vecBLleft;
				vertices[vertexBufferIndex++] = vecBR;
				vertices[vertexBufferIndex++] = vecTRleft;

				// These entries mirror the six vertices just written, position for position, which
				// simulateWave relies on.
				m_sharedIndex[sharedIndexBufferIndex++] = indexTL;
				m_sharedIndex[sharedIndexBufferIndex++] = indexBL;
				m_sharedIndex[sharedIndexBufferIndex++] = indexTR;

				m_sharedIndex[sharedIndexBufferIndex++] = indexBL;
				m_sharedIndex[sharedIndexBufferIndex++] = indexBR;
				m_sharedIndex[sharedIndexBufferIndex++] = indexTR;
			}
		}	

		// Construct vertices (Border for the Left Wall)
		int x_left_border = 0;
		for (int z = 0; z < (height - 1); z++)
		{
			Vector3 vecTL = position + new Vector3(x_left_border * gridWidth, 0, z * gridHeight);
			Vector3 vecTR = position + new Vector3((x_left_border+1) * gridWidth, 0, z * gridHeight);
			Vector3 vecBR = position + new Vector3((x_left_border+1) * gridWidth, 0, (z+1) * gridHeight);
			Vector3 vecBL = position + new Vector3(x_left_border * gridWidth, 0, (z+1) * gridHeight);

			int indexTL = x_left_border + (z * m_width);
			int indexTR = (x_left_border+1) + (z * m_width);
			int indexBR = (x_left_border+1) + ((z+1) * m_width);
			int indexBL = x_left_border + ((z+1) * m_width);

			// Wall bottoms drop borderHeight straight down and map to -1, so the wave never moves
			// them while the top edge follows the surface.
			Vector3 vecTLdown = vecTL + (Vector3.down * borderHeight);
			Vector3 vecBLdown = vecBL + (Vector3.down * borderHeight);

			vertices[vertexBufferIndex++] = vecTL;
			vertices[vertexBufferIndex++] = vecTLdown;
			vertices[vertexBufferIndex++] = vecBL;

			vertices[vertexBufferIndex++] = vecBL;
			vertices[vertexBufferIndex++] = vecTLdown;
			vertices[vertexBufferIndex++] = vecBLdown;

			m_sharedIndex[sharedIndexBufferIndex++] = indexTL;
			m_sharedIndex[sharedIndexBufferIndex++] = -1;
			m_sharedIndex[sharedIndexBufferIndex++] = indexBL;

			m_sharedIndex[sharedIndexBufferIndex++] = indexBL;
			m_sharedIndex[sharedIndexBufferIndex++] = -1;
			m_sharedIndex[sharedIndexBufferIndex++] = -1;
		}

		// Construct vertices (Border for the Right Wall)
		int x_right_border = m_width - 1;
		for (int z = 0; z < (height - 1); z++)
		{
			Vector3 vecTL = position + new Vector3(x_right_border * gridWidth, 0, z * gridHeight);
			Vector3 vecTR = position + new Vector3((x_right_border+1) * gridWidth, 0, z * gridHeight);
			Vector3 vecBR = position + new Vector3((x_right_border+1) * gridWidth, 0, (z+1) * gridHeight);
			Vector3 vecBL = position + new Vector3(x_right_border * gridWidth, 0, (z+1) * gridHeight);

			int indexTL = x_right_border + (z * m_width);
			int indexTR = (x_right_border+1) + (z * m_width);
			int indexBR = (x_right_border+1) + ((z+1) * m_width);
			int indexBL = x_right_border + ((z+1) * m_width);

			Vector3 vecTLdown = vecTL + (Vector3.down * borderHeight);
			Vector3 vecBLdown = vecBL + (Vector3.down * borderHeight);

			vertices[vertexBufferIndex++] = vecBL;
			vertices[vertexBufferIndex++] = vecTLdown;
			vertices[vertexBufferIndex++] = vecTL;

			vertices[vertexBufferIndex++] = vecBLdown;
			vertices[vertexBufferIndex++] = vecTLdown;
			vertices[vertexBufferIndex++] = vecBL;


			m_sharedIndex[sharedIndexBufferIndex++] = indexBL;
			m_sharedIndex[sharedIndexBufferIndex++] = -1;
			m_sharedIndex[sharedIndexBufferIndex++] = indexTL;

			m_sharedIndex[sharedIndexBufferIndex++] = -1;
			m_sharedIndex[sharedIndexBufferIndex++] = -1;
			m_sharedIndex[sharedIndexBufferIndex++] = indexBL;
		}

		// Construct vertices (Border for the Top Wall)
		int z_top_border = 0;
		for (int x = 0; x < (width - 1); x++)
		{
			Vector3 vecTL = position + new Vector3(x * gridWidth, 0, z_top_border * gridHeight);
			Vector3 vecTR = position + new Vector3((x+1) * gridWidth, 0, z_top_border * gridHeight);
			Vector3 vecBR = position + new Vector3((x+1) * gridWidth, 0, (z_top_border+1) * gridHeight);
			Vector3 vecBL = position + new Vector3(x * gridWidth, 0, (z_top_border+1) * gridHeight);

			int indexTL = x + (z_top_border * m_width);
			int indexTR = (x+1) + (z_top_border * m_width);
			int indexBR = (x+1) + ((z_top_border+1) * m_width);
			int indexBL = x + ((z_top_border+1) * m_width);

			Vector3 vecTLdown = vecTL + (Vector3.down * borderHeight);
			Vector3 vecTRdown = vecTR + (Vector3.down * borderHeight);

			vertices[vertexBufferIndex++] = vecTR;
			vertices[vertexBufferIndex++] = vecTLdown;
			vertices[vertexBufferIndex++] = vecTL;

			vertices[vertexBufferIndex++] = vecTRdown;
			vertices[vertexBufferIndex++] = vecTLdown;
			vertices[vertexBufferIndex++] = vecTR;

			m_sharedIndex[sharedIndexBufferIndex++] = indexTR;
			m_sharedIndex[sharedIndexBufferIndex++] = -1;
			m_sharedIndex[sharedIndexBufferIndex++] = indexTL;

			m_sharedIndex[sharedIndexBufferIndex++] = -1;
			m_sharedIndex[sharedIndexBufferIndex++] = -1;
			m_sharedIndex[sharedIndexBufferIndex++] = indexTR;
		}

		// Construct vertices (Border for the Bottom Wall)
		int z_bottom_border = height - 1;
		for (int x = 0; x < (width - 1); x++)
		{
			Vector3 vecTL = position + new Vector3(x * gridWidth, 0, z_bottom_border * gridHeight);
			Vector3 vecTR = position + new Vector3((x+1) * gridWidth, 0, z_bottom_border * gridHeight);
			Vector3 vecBR = position + new Vector3((x+1) * gridWidth, 0, (z_bottom_border+1) * gridHeight);
			Vector3 vecBL = position + new Vector3(x * gridWidth, 0, (z_bottom_border+1) * gridHeight);

			int indexTL = x + (z_bottom_border * m_width);
			int indexTR = (x+1) + (z_bottom_border * m_width);
			int indexBR = (x+1) + ((z_bottom_border+1) * m_width);
			int indexBL = x + ((z_bottom_border+1) * m_width);

			Vector3 vecTLdown = vecTL + (Vector3.down * borderHeight);
			Vector3 vecTRdown = vecTR + (Vector3.down * borderHeight);

			vertices[vertexBufferIndex++] = vecTL;
			vertices[vertexBufferIndex++] = vecTLdown;
			vertices[vertexBufferIndex++] = vecTR;

			vertices[vertexBufferIndex++] = vecTR;
			vertices[vertexBufferIndex++] = vecTLdown;
			vertices[vertexBufferIndex++] = vecTRdown;

			m_sharedIndex[sharedIndexBufferIndex++] = indexTL;
			m_sharedIndex[sharedIndexBufferIndex++] = -1;
			m_sharedIndex[sharedIndexBufferIndex++] = indexTR;

			m_sharedIndex[sharedIndexBufferIndex++] = indexTR;
			m_sharedIndex[sharedIndexBufferIndex++] = -1;
			m_sharedIndex[sharedIndexBufferIndex++] = -1;
		}

		// Create array to hold triangle indices
		for (int i = 0; i < totalTriangleCount; i++) {
			triangleList[i] = i;
		}

		float first_r = Random.Range(0.0f,0.4f);
		float first_g = Random.Range(0.7f, 0.85f);
		float first_b = Random.Range(0.9f,1.0f);
		float first_a = Random.Range(0.3f,0.5f);

		// Each Subpolygon's Colors
		int firstSubpolygonSize = surfaceVertexCount;
		// A new colour is drawn at the start of each triangle (every third vertex), so each
		// triangle is flat-coloured; vertices past surfaceVertexCount belong to the walls and use
		// a lower green range.
		for (int i = 0; i < totalVertexCount; i++)
		{
			if ((i%3) == 0) {
				first_r = Random.Range(0.0f,0.2f);
				first_g = Random.Range(0.6f, 0.75f);
				first_b = Random.Range(0.9f,1.0f);
				first_a = Random.Range(0.3f,0.4f);
				if( i >= firstSubpolygonSize) {
					first_r = Random.Range(0.0f,0.2f);
					first_g = Random.Range(0.5f, 0.6f);
					first_b = Random.Range(0.95f,1.0f);
					first_a = Random.Range(0.25f, 0.4f);
				}
			}
			colors[i] = new Color(first_r, first_g, first_b, first_a);
		}

		// Create GameObject and Customized Polygon
		GameObject o = new GameObject();
		o.name = "lower_water_surface";

		o.transform.SetParent(transform);
		// The child sits 0.05 below this object, and the vertex positions, including the position
		// argument, are local to it.
		o.transform.localPosition = Vector3.down * 0.05f;

		m_lowerSurface = o.gameObject.AddComponent<CustomPolygon>();
		m_lowerSurface.createPolygon(totalVertexCount, totalTriangleCount, totalSubPolygon, vertices, triangleList, colors, materials);

		// Save off to buffers
		int totalSharedIndexCount = m_width * m_height;
		// One phase per grid point, random in 0..359, so the points start out of step.
		m_lowerSurfaceDegree = new int[totalSharedIndexCount];
		for (int i = 0; i < totalSharedIndexCount; i++)
			m_lowerSurfaceDegree[i] = Random.Range(0, 360);
	}

	/// <summary>
	/// Reads the mesh vertices, rewrites y for each mapped vertex and writes the array back; this
	/// relies on the mesh keeping the vertex order from createWaterSurface, since m_sharedIndex is
	/// read at the same positions.
	/// </summary>
	private void simulateWave(CustomPolygon surface, int[] surfaceDegree, int waveSpeed, float waveAmplitude)
	{
		Vector3[] oldVertices = surface.GetComponent<MeshFilter>().mesh.vertices;	
		int oldVertexCount = surface.GetComponent<MeshFilter>().mesh.vertexCount;

		Vector3 oldVector;

		int bufferSharedIndex = 0;
		for (int i = 0; i < oldVertexCount; i++)
		{
			oldVector = oldVertices[i];

			// Down-angled Vertices don't have shared index
			bufferSharedIndex = m_sharedIndex[i];
			if (bufferSharedIndex < 0)
				continue;

			// The phase advances once per vertex that maps to the point, not once per point. In
			// the 2×2 grid point 0 is referenced by 3 vertices and the others by 5, so they move 3
			// or 5 degrees per call, and vertices of one point end up one step apart. The single
			// subtraction keeps the phase in 0..359 only while each step is under 360.
			surfaceDegree[bufferSharedIndex] += waveSpeed;
			if(surfaceDegree[bufferSharedIndex] >= 360)
				surfaceDegree[bufferSharedIndex] -= 360;

			// y is replaced rather than offset, so the height a vertex was built with is
			// discarded.
			oldVector.y = waveAmplitude * GameEngine.m_sinTable[surfaceDegree[bufferSharedIndex]];
			oldVertices[i] = oldVector;
		}

		surface.GetComponent<MeshFilter>().mesh.vertices = oldVertices;
	}

	void FixedUpdate()
	{
		// With speed 1, a grid point referenced by 5 vertices advances 5 degrees per fixed step.
		int waveSpeed = 1;
		float waveAmplitude = 0.25f;

		// Simulate each waterSurface wave
		simulateWave(m_lowerSurface, m_lowerSurfaceDegree, waveSpeed, waveAmplitude);

	}

	/// <summary>
	/// m_lowerSurface is set only by createWaterSurface, so that must have run before this removes
	/// the child object.
	/// </summary>
	public void Destroy() {
		// Destroy unnecessary objects
		DestroyImmediate(m_lowerSurface.gameObject);	
	}
}
