using UnityEngine;

public class PixelPerfectCamera:MonoBehaviour {
	public static float defaultPixelToUnits = 1.0f;
	public static float pixelsToUnits = 1.0f;
	public static float inversePixelsToUnits = 1.0f;
	public static float scale = 1.0f;
	/// <summary>
	/// The y value of 10 is the fixed visible height in units. x is derived from the screen aspect.
	/// </summary>
	public static Vector2 nativeResolution = new Vector2(0, 10f);
	public static Vector2 nativeHalfResolution;
	public static Vector2 cursorToPixelRatio;
	public bool m_bUseHorizontalResolutionAsBase = false;
	public static float defaultCameraSize;
	public static Camera camera;

	/// <summary>
	/// All fields are static, so the last camera to recalibrate sets them for every caller.
	/// </summary>
	void Awake () {
		recalibrateCameraParams(m_bUseHorizontalResolutionAsBase);
	}

	public void recalibrateCameraParams(bool bUseHorizontalResolutionBase){
		camera = GetComponent<Camera> ();
		// A perspective camera leaves every static untouched.
		if (camera.orthographic) {
			// With the horizontal base, scale, pixelsToUnits and nativeResolution.x keep their
			// previous values, and x starts at 0.
			if(!bUseHorizontalResolutionBase){
				// For example, a 1920x1080 screen gives scale 108, orthographicSize 540/108 = 5
				// and nativeResolution.x about 17.78.
				scale = (float)Screen.height / nativeResolution.y;
				pixelsToUnits = defaultPixelToUnits * scale;
				inversePixelsToUnits = 1 / pixelsToUnits;
				
				camera.orthographicSize = ((float)Screen.height/2.0f) / pixelsToUnits;
				nativeResolution.x = ((float)Screen.width / (float)Screen.height) * nativeResolution.y;
			}
			
			nativeHalfResolution = nativeResolution * 0.5f;
			
			//These two variables are used to return the mouse position to the proper in-game
			//space regardless of the resolution the pixel perfect camera is scaling to
			float cursorToPixelRatioX = nativeResolution.x / ((float)Screen.width);
			// At 1080 rows this is 10/1080, which equals inversePixelsToUnits when
			// defaultPixelToUnits is 1.
			float cursorToPixelRatioY = nativeResolution.y / ((float)Screen.height);
			cursorToPixelRatio = new Vector2 (cursorToPixelRatioX, cursorToPixelRatioY);

			//We keep track of the default camera size in the case where the camera size is adjusted (such as in the editor)
			//We use a ratio of the manipulated size with the default size to calculate the manipulated cursor position
			defaultCameraSize = camera.orthographicSize;
		}
	}

	//Take a vector2 in "unit" space and turn it into "pixel" space
	//Used to turn positions into grid coordinates
	public static Vector2 toPixelCoord(Vector2 pixelWorldCoord){
		float px = pixelWorldCoord.x + nativeHalfResolution.x;
		// The origin moves to the top-left and y grows downward. For example, world (0,0) becomes
		// (8.89,5) on a 16:9 screen.
		float py = nativeHalfResolution.y - pixelWorldCoord.y;
		return new Vector2 (px, py);
	}
	
	//take a vector2 in "pixel" space and turn it into "unit" space
	public static Vector3 toWorldPosition(Vector2 pixelCoord){
		// The origin moves to the center, and y is not flipped here.
		float px = pixelCoord.x - nativeHalfResolution.x;
		float py = pixelCoord.y - nativeHalfResolution.y;
		Vector3 worldPosition = new Vector3 (px, py, 0);
		return worldPosition;
	}
	
	public static Vector3 toWorldPosition(Vector3 pixelCoord){
		float px = pixelCoord.x - nativeHalfResolution.x;
		float py = pixelCoord.y - nativeHalfResolution.y;
		Vector3 worldPosition = new Vector3 (px, py, pixelCoord.z);
		return worldPosition;
	}

	//Old function used to turn a GUI GLOBAL coord into a "world" coordinate
	public static Vector3 guiToPixelWorldCoord(Vector3 guiPosition){
		float px = guiPosition.x * cursorToPixelRatio.x;
		float py = guiPosition.y * cursorToPixelRatio.y;
		// The Vector2 converts to a Vector3 with z = 0.
		return new Vector2 (px, py);
	}
	
	//New function used to turn a GUI GLOBAL coord into a "world" coordinate
	public static Vector2 cursorToPixelCoord(Vector2 cursor){
		float px = cursor.x * cursorToPixelRatio.x;
		float py = cursor.y * cursorToPixelRatio.y;
		// Cursor y grows upward from the bottom, so it is flipped to grow downward from the top.
		py = (nativeResolution.y - py);
		Vector2 worldPos = new Vector2 (px, py);
		return worldPos;
	}
	
	public static Vector3 cursorToWorldPosition(float orthographicSize, Vector2 cursor, float z = 0f){
		float px = cursor.x - Screen.width * 0.5f;
		float py = cursor.y - Screen.height * 0.5f;
		// Zooming out to size 10 from a default of 5 doubles the offsets. If no orthographic
		// recalibration ran, defaultCameraSize is 0 and the result is infinite or NaN.
		float cameraCorrection = orthographicSize / defaultCameraSize;
		// For example, 100 pixels right of center at pixelsToUnits 108 gives about 0.93 units.
		px *= inversePixelsToUnits * cameraCorrection;
		py *= inversePixelsToUnits * cameraCorrection;
		Vector3 worldPos = new Vector3 (px, py, z);
		return worldPos;
	}
	
	public static Vector3 cursorToWorldProjection(Vector2 cursor, float z, float cameraZoomSize){
		float px = cursor.x - Screen.width * 0.5f;
		float py = cursor.y - Screen.height * 0.5f;
		px *= cursorToPixelRatio.x;
		py *= cursorToPixelRatio.y;
		float cameraCorrection = cameraZoomSize / defaultCameraSize;
		px *= cameraCorrection;
		py *= cameraCorrection;
		
		Vector3 worldPos = new Vector3 (px, py, z);
		return worldPos;
	}
}
