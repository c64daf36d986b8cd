/*
 * Builds and drives the map editor's on-screen button panel. loadResources fills paired active and
 * inactive sprites from Resources, then instantiates the GUI prefab, binds its Canvas to the
 * secondary camera and lays out each named child on a grid of 1.75-unit cells. After that, callers
 * turn groups of controls on and off by enabling or disabling their Button, Image and Text
 * components. They mark the current tool or grid size by swapping each button's sprite within its
 * active/inactive pair. Every child is found by name under the single instance held in
 * m_prefabGUI, which all methods share. Update pulses the buy button's scale, and an owner must
 * call it each frame because this class is not a MonoBehaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapEditorGUISystem
{
	/// <summary>
	/// Tool codes for updateButtonDisplayActive. Values 1 to 4 pick what gets placed, 100 to 130
	/// pick an editing mode, and 1000 picks the simulation button. Each code maps to exactly one
	/// button to highlight.
	/// </summary>
	public const int DISPLAY_ACTIVE_TERRAIN 		= 1;
	public const int DISPLAY_ACTIVE_PEOPLE 			= 2;
	public const int DISPLAY_ACTIVE_RESCUE_POINT 	= 3;
	public const int DISPLAY_ACTIVE_PLATFORM 		= 4;
	
	public const int DISPLAY_ACTIVE_DESTROY 	= 100;
	public const int DISPLAY_ACTIVE_MOVE 		= 110;
	public const int DISPLAY_ACTIVE_ROTATE 		= 120;
	public const int DISPLAY_ACTIVE_CURSOR 		= 130;

	/// <summary>
	/// Grid-size codes sit in their own range because updateGridButtonDisplayActive highlights them
	/// separately from the tool. Passing one of these to updateButtonDisplayActive matches no
	/// branch and leaves every tool button inactive.
	/// </summary>
	public const int DISPLAY_ACTIVE_GRID_5X5 	= 200;
	public const int DISPLAY_ACTIVE_GRID_7X7 	= 210;
	public const int DISPLAY_ACTIVE_GRID_9X9 	= 220;
	public const int DISPLAY_ACTIVE_GRID_11X11 	= 230;
	public const int DISPLAY_ACTIVE_GRID_13X13 	= 240;
	
	public const int DISPLAY_ACTIVE_SIMULATION 	= 1000;
	
	
	/// <summary>
	/// Active/inactive sprite pairs. The display methods swap a button's Image.sprite between the
	/// two halves of its pair, and all five grid buttons share the one grid pair.
	/// </summary>
	public Sprite m_sprite_button_terrain_active;
	public Sprite m_sprite_button_terrain_inactive;

	public Sprite m_sprite_button_people_active;
	public Sprite m_sprite_button_people_inactive;
	
	public Sprite m_sprite_button_destroy_active;
	public Sprite m_sprite_button_destroy_inactive;
	
	public Sprite m_sprite_button_thrash_active;
	public Sprite m_sprite_button_thrash_inactive;
	
	public Sprite m_sprite_button_cursor_active;
	public Sprite m_sprite_button_cursor_inactive;
	
	public Sprite m_sprite_button_move_active;
	public Sprite m_sprite_button_move_inactive;
	
	public Sprite m_sprite_button_rotate_active;
	public Sprite m_sprite_button_rotate_inactive;

	public Sprite m_sprite_button_grid_active;
	public Sprite m_sprite_button_grid_inactive;
	
	public Sprite m_sprite_button_rescue_active;
	public Sprite m_sprite_button_rescue_inactive;
	
	public Sprite m_sprite_button_simulation_active;
	public Sprite m_sprite_button_simulation_inactive;
	
	public Sprite m_sprite_button_platform_active;
	public Sprite m_sprite_button_platform_inactive;
	
	/// <summary>
	/// The live instance of the GUI prefab, not the asset itself, and every child lookup goes
	/// through its transform. It is null until createGUIPrefab runs, which is why most methods
	/// return early on null.
	/// </summary>
	public GameObject m_prefabGUI;
	/// <summary>
	/// Pulse phase in radians for the buy button. It starts at the float default of 0 and each
	/// Update call that passes the guards adds 0.1.
	/// </summary>
	public float m_animationDegree;

	/// <summary>
	/// Entry point. It loads every sprite by resource name and only then builds the GUI, so the
	/// sprites exist before any display method can assign them. Resources.Load yields null for a
	/// missing asset, which would later leave that button with no sprite.
	/// </summary>
	public void loadResources()
	{
		m_sprite_button_terrain_active 			= Resources.Load<Sprite>( "button_terrain_active" );
		m_sprite_button_terrain_inactive	 	= Resources.Load<Sprite>( "button_terrain_inactive" );
		m_sprite_button_people_active 			= Resources.Load<Sprite>( "button_people_active" );
		m_sprite_button_people_inactive 		= Resources.Load<Sprite>( "button_people_inactive" );
		m_sprite_button_rescue_active 			= Resources.Load<Sprite>( "button_flag_active" );
		m_sprite_button_rescue_inactive 		= Resources.Load<Sprite>( "button_flag_inactive" );
		m_sprite_button_destroy_active 			= Resources.Load<Sprite>( "button_destroy_active" );
		m_sprite_button_destroy_inactive 		= Resources.Load<Sprite>( "button_destroy" );
		m_sprite_button_thrash_inactive 		= Resources.Load<Sprite>( "button_thrash" );
		m_sprite_button_move_active 			= Resources.Load<Sprite>( "button_move_active" );
		m_sprite_button_move_inactive 			= Resources.Load<Sprite>( "button_move_inactive" );
		m_sprite_button_cursor_active 			= Resources.Load<Sprite>( "button_cursor_active" );
		m_sprite_button_cursor_inactive 		= Resources.Load<Sprite>( "button_cursor_inactive" );
		m_sprite_button_rotate_active 			= Resources.Load<Sprite>( "button_rotate_active" );
		m_sprite_button_rotate_inactive 		= Resources.Load<Sprite>( "button_rotate_inactive" );
		m_sprite_button_grid_active 			= Resources.Load<Sprite>( "button_operation_active" );
		m_sprite_button_grid_inactive 			= Resources.Load<Sprite>( "button_operation_inactive" );
		m_sprite_button_simulation_active 		= Resources.Load<Sprite>( "button_map_editor_return" );
		m_sprite_button_simulation_inactive 	= Resources.Load<Sprite>( "button_secretmessage_play" );
		m_sprite_button_platform_active 		= Resources.Load<Sprite>( "button_platform_active" );
		m_sprite_button_platform_inactive 		= Resources.Load<Sprite>( "button_platform_inactive" );
		
		// Each call instantiates another GUI copy, and m_prefabGUI then refers only to the newest
		// one.
		createGUIPrefab();
	}
	
	/// <summary>
	/// Instantiates the panel at the world origin with no rotation, then positions its children.
	/// setupGUIPosition must run after m_prefabGUI is assigned because it reads that field.
	/// </summary>
	public void createGUIPrefab()
	{
		GameObject obj = Resources.Load<GameObject>( "MapEditorGUI" );
		
		// Instantiate clones the loaded asset. If no "MapEditorGUI" asset exists, obj is null and
		// the clone fails.
		m_prefabGUI = Object.Instantiate( obj );
		m_prefabGUI.transform.position = Vector3.zero;
		m_prefabGUI.transform.rotation = Quaternion.identity;
		// The canvas renders and receives pointer events through this camera, so the panel follows
		// the secondary camera rather than the main one.
		m_prefabGUI.GetComponent<Canvas>().worldCamera = GameEngine.m_CameraSecondary;
		
		setupGUIPosition();
	}
	
	/// <summary>
	/// Places children in the root's local coordinates, measured in cells of scale units (1.75).
	/// Positions are built from PixelPerfectCamera's native resolution W by H and its halves, so
	/// the layout follows that resolution rather than the device screen. Children not named here
	/// keep their prefab positions.
	/// </summary>
	public void setupGUIPosition()
	{
		float scale = 1.75f;
		
		Transform trans = m_prefabGUI.transform;
		
		// Shifts the root by minus half the resolution on x and y, plus half a cell (0.875). This
		// way a child centered at local (0,0) sits fully inside the corner instead of being cut in
		// half by the edge.
		Vector3 upLeftAnchor = new Vector3( -PixelPerfectCamera.nativeHalfResolution.x + scale * 0.5f, -PixelPerfectCamera.nativeHalfResolution.y + scale * 0.5f, -4.0f );
		trans.GetComponent<RectTransform>().position = upLeftAnchor;
		
		Vector3 pos, localPos;
		
		// 上部左側選項按鈕
		pos = new Vector3( 0, 0, 0 );
		// The four placement tools sit one cell apart in a single row, at x = 0, 1.75, 3.5 and
		// 5.25, in the same order as DISPLAY_ACTIVE_TERRAIN through PLATFORM.
		localPos = pos;
		trans.FindChild("Button_Terrain").GetComponent<RectTransform>().localPosition = localPos;
		
		pos = new Vector3( scale * 1, 0, 0 );
		localPos = pos;
		trans.FindChild("Button_People").GetComponent<RectTransform>().localPosition = localPos;
		
		pos = new Vector3( scale * 2, 0, 0 );
		localPos = pos;
		trans.FindChild("Button_RescuePoint").GetComponent<RectTransform>().localPosition = localPos;
		
		pos = new Vector3( scale * 3, 0, 0 );
		localPos = pos;
		trans.FindChild("Button_Platform").GetComponent<RectTransform>().localPosition = localPos;
		
		// Only developer builds get a drawn and clickable code-generation button. The GameObject
		// stays active either way; only its drawing and clicking are switched.
		if ( GameEngine._DeveloperVersion )
		{
			trans.FindChild("Button_GenerateCode").GetComponent<Button>().enabled = true;
			trans.FindChild("Button_GenerateCode").GetComponent<Image>().enabled = true;
		}
		else
		{
			trans.FindChild("Button_GenerateCode").GetComponent<Button>().enabled = false;
			trans.FindChild("Button_GenerateCode").GetComponent<Image>().enabled = false;
		}
		
		// 直式左鄰
		pos = new Vector3( scale * 0.30f, PixelPerfectCamera.nativeResolution.y - scale * 2, 0 );
		localPos = pos;
		trans.FindChild("Button_GenerateCode").GetComponent<RectTransform>().localPosition = localPos;
		
		
		// 繪製終止選項按鈕
		pos = new Vector3( PixelPerfectCamera.nativeResolution.x - scale * 2, PixelPerfectCamera.nativeResolution.y - scale * 1, 0 );
		localPos = pos;
		trans.FindChild("Button_Destroy").GetComponent<RectTransform>().localPosition = localPos;
		
		// 垃圾桶
		pos = new Vector3( PixelPerfectCamera.nativeResolution.x - scale * 1, PixelPerfectCamera.nativeResolution.y - scale, 0 );
		localPos = pos;
		trans.FindChild("Button_Thrash").GetComponent<RectTransform>().localPosition = localPos;
		
		// 購買選擇按鈕
		if ( GameEngine.m_system_screen_use_mode == 10 )
		{
			pos = new Vector3( PixelPerfectCamera.nativeHalfResolution.x - scale * 0.5f, scale * 1, -20 );
			localPos = pos;
			trans.FindChild("Button_Buy").GetComponent<RectTransform>().localPosition = localPos;
		}
		else if ( GameEngine.m_system_screen_use_mode == 100 )
		{
			pos = new Vector3( PixelPerfectCamera.nativeHalfResolution.x - scale * 0.5f, scale * 1, -20 );
			localPos = pos;
			trans.FindChild("Button_Buy").GetComponent<RectTransform>().localPosition = localPos;
		}
		else if ( GameEngine.m_system_screen_use_mode == 1 )
		{
			pos = new Vector3( PixelPerfectCamera.nativeHalfResolution.x - scale * 0.5f, scale * 1, -20 );
			localPos = pos;
			trans.FindChild("Button_Buy").GetComponent<RectTransform>().localPosition = localPos;
		}
		
		// The y = 0 row on the right runs Cursor at W - 8.75, Move at W - 7, Rotate at W - 5.25,
		// then Setting at W - 3.5 and Exit at W - 1.75. That is five consecutive cells ending at
		// the edge cell.
		pos = new Vector3( PixelPerfectCamera.nativeResolution.x - scale * 5, 0, 0 );
		localPos = pos;
		trans.FindChild("Button_Cursor").GetComponent<RectTransform>().localPosition = localPos;
		
		pos = new Vector3( PixelPerfectCamera.nativeResolution.x - scale * 4, 0, 0 );
		localPos = pos;
		trans.FindChild("Button_Move").GetComponent<RectTransform>().localPosition = localPos;
		
		pos = new Vector3( PixelPerfectCamera.nativeResolution.x - scale * 3, 0, 0 );
		localPos = pos;
		trans.FindChild("Button_Rotate").GetComponent<RectTransform>().localPosition = localPos;
		
		// 橫向中下側ItemDisplay
		pos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - scale * 0.5f, scale * 1.25f, 0 );
		localPos = pos;
		trans.FindChild("Frame_ItemDisplay").GetComponent<RectTransform>().localPosition = localPos;
		
		// 設定按鈕
		pos = new Vector3( PixelPerfectCamera.nativeResolution.x - scale * 2, 0.0f, 0 );
		localPos = pos;
		trans.FindChild("Button_Setting").GetComponent<RectTransform>().localPosition = localPos;
		
		// 出場按鈕
		pos = new Vector3( PixelPerfectCamera.nativeResolution.x - scale * 1, 0.0f, 0 );
		localPos = pos;
		trans.FindChild("Button_Exit").GetComponent<RectTransform>().localPosition = localPos;
		
		// blockW of 5 gives x = 2.5 - 0.5 = 2.0, with y two cells up at 3.5.
		float blockW = 5.0f;
		pos = new Vector3( blockW/2 - 0.5f, scale * 2, 0 );
		localPos = pos;
		trans.FindChild("ItemNameDisplay").GetComponent<RectTransform>().localPosition = localPos;
		
		// 模擬進行按鈕
		float w = 1.5f;
		pos = new Vector3( PixelPerfectCamera.nativeHalfResolution.x - w * 3.25f, PixelPerfectCamera.nativeResolution.y - scale * 1, 0 );
		localPos = pos;
		trans.FindChild("Button_Simulation").GetComponent<RectTransform>().localPosition = localPos;
		
		// 格線按鈕
		pos = new Vector3( PixelPerfectCamera.nativeHalfResolution.x - w * 2, PixelPerfectCamera.nativeResolution.y - scale * 1, 0 );
		localPos = pos;
		trans.FindChild("Button_Grid5x5").GetComponent<RectTransform>().localPosition = localPos;
		
		pos = new Vector3( PixelPerfectCamera.nativeHalfResolution.x - w * 1, PixelPerfectCamera.nativeResolution.y - scale * 1, 0 );
		localPos = pos;
		trans.FindChild("Button_Grid7x7").GetComponent<RectTransform>().localPosition = localPos;
		
		pos = new Vector3( PixelPerfectCamera.nativeHalfResolution.x + w * 0, PixelPerfectCamera.nativeResolution.y - scale * 1, 0 );
		localPos = pos;
		trans.FindChild("Button_Grid9x9").GetComponent<RectTransform>().localPosition = localPos;
		
		pos = new Vector3( PixelPerfectCamera.nativeHalfResolution.x + w * 1, PixelPerfectCamera.nativeResolution.y - scale * 1, 0 );
		localPos = pos;
		trans.FindChild("Button_Grid11x11").GetComponent<RectTransform>().localPosition = localPos;
		
		pos = new Vector3( PixelPerfectCamera.nativeHalfResolution.x + w * 2, PixelPerfectCamera.nativeResolution.y - scale * 1, 0 );
		localPos = pos;
		trans.FindChild("Button_Grid13x13").GetComponent<RectTransform>().localPosition = localPos;
	}
	
	/// <summary>
	/// Switches to a view where only Simulation is drawn and clickable. showGUI runs first to turn
	/// on the canvas and every control, then each other control is turned off; the reverse order
	/// would leave them all on. Button_Buy is touched by neither method, so its state carries over.
	/// </summary>
	public void showSimulationButtonOnly()
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform;
		
		showGUI();
		
		// 模擬進行按鈕
		trans.FindChild("Button_Simulation").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Simulation").GetComponent<Image>().enabled = true;
		
		// 上部左側選項按鈕
		trans.FindChild("Button_Terrain").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Terrain").GetComponent<Image>().enabled = false;
		
		trans.FindChild("Button_People").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_People").GetComponent<Image>().enabled = false;
		
		trans.FindChild("Button_RescuePoint").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_RescuePoint").GetComponent<Image>().enabled = false;
		
		trans.FindChild("Button_Platform").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Platform").GetComponent<Image>().enabled = false;
		
		trans.FindChild("Button_GenerateCode").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_GenerateCode").GetComponent<Image>().enabled = false;
		
		// 物件名稱選單
		trans.FindChild("ItemNameDisplay").GetComponent<Image>().enabled = false;
		// GetComponentInChildren also searches the object itself, so this disables the first Text
		// found on ItemNameDisplay or beneath it.
		trans.FindChild("ItemNameDisplay").GetComponentInChildren<Text>().enabled = false;
		
		// 下部右側選項按鈕
		trans.FindChild("Button_Thrash").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Thrash").GetComponent<Image>().enabled = false;
		
		trans.FindChild("Button_Destroy").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Destroy").GetComponent<Image>().enabled = false;
		
		// 設定按鈕
		trans.FindChild("Button_Setting").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Setting").GetComponent<Image>().enabled = false;
		
		// 出場按鈕
		trans.FindChild("Button_Exit").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Exit").GetComponent<Image>().enabled = false;
		
		trans.FindChild("Button_Cursor").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Cursor").GetComponent<Image>().enabled = false;
		
		trans.FindChild("Button_Move").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Move").GetComponent<Image>().enabled = false;
		
		trans.FindChild("Button_Rotate").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Rotate").GetComponent<Image>().enabled = false;
		
		trans.FindChild("Button_Grid5x5").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Grid5x5").GetComponent<Image>().enabled = false;
		// Grid buttons carry a Text label, which must be hidden too or the size label would stay
		// on screen without its button.
		trans.FindChild("Button_Grid5x5").GetComponentInChildren<Text>().enabled = false;
		
		trans.FindChild("Button_Grid7x7").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Grid7x7").GetComponent<Image>().enabled = false;
		trans.FindChild("Button_Grid7x7").GetComponentInChildren<Text>().enabled = false;
		
		trans.FindChild("Button_Grid9x9").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Grid9x9").GetComponent<Image>().enabled = false;
		trans.FindChild("Button_Grid9x9").GetComponentInChildren<Text>().enabled = false;
		
		trans.FindChild("Button_Grid11x11").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Grid11x11").GetComponent<Image>().enabled = false;
		trans.FindChild("Button_Grid11x11").GetComponentInChildren<Text>().enabled = false;
		
		trans.FindChild("Button_Grid13x13").GetComponent<Button>().enabled = false;
		trans.FindChild("Button_Grid13x13").GetComponent<Image>().enabled = false;
		trans.FindChild("Button_Grid13x13").GetComponentInChildren<Text>().enabled = false;
		
		trans.FindChild("Frame_ItemDisplay").GetComponent<Image>().enabled = false;
	}
	
	/// <summary>
	/// Hides the whole panel by disabling only the Canvas. The per-control enabled flags underneath
	/// are left as they were.
	/// </summary>
	public void hideGUI()
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform;
		
		m_prefabGUI.GetComponent<Canvas>().enabled = false;
	}
	
	/// <summary>
	/// Re-enables the canvas and every control except Button_Buy, undoing showSimulationButtonOnly.
	/// The code-generation button again follows the developer flag, matching setupGUIPosition.
	/// </summary>
	public void showGUI()
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform;
		
		m_prefabGUI.GetComponent<Canvas>().enabled = true;
		
		// 模擬進行按鈕
		trans.FindChild("Button_Simulation").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Simulation").GetComponent<Image>().enabled = true;
		
		// 上部左側選項按鈕
		trans.FindChild("Button_Terrain").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Terrain").GetComponent<Image>().enabled = true;
		
		trans.FindChild("Button_People").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_People").GetComponent<Image>().enabled = true;
		
		trans.FindChild("Button_RescuePoint").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_RescuePoint").GetComponent<Image>().enabled = true;
		
		trans.FindChild("Button_Platform").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Platform").GetComponent<Image>().enabled = true;
		
		if ( GameEngine._DeveloperVersion )
		{
			trans.FindChild("Button_GenerateCode").GetComponent<Button>().enabled = true;
			trans.FindChild("Button_GenerateCode").GetComponent<Image>().enabled = true;
		}
		else
		{
			trans.FindChild("Button_GenerateCode").GetComponent<Button>().enabled = false;
			trans.FindChild("Button_GenerateCode").GetComponent<Image>().enabled = false;
		}
		
		// 下部右側選項按鈕
		trans.FindChild("Button_Thrash").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Thrash").GetComponent<Image>().enabled = true;
		
		trans.FindChild("Button_Destroy").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Destroy").GetComponent<Image>().enabled = true;
		
		// 設定按鈕
		trans.FindChild("Button_Setting").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Setting").GetComponent<Image>().enabled = true;
		
		// 出場按鈕
		trans.FindChild("Button_Exit").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Exit").GetComponent<Image>().enabled = true;
		
		trans.FindChild("Button_Cursor").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Cursor").GetComponent<Image>().enabled = true;
		
		trans.FindChild("Button_Move").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Move").GetComponent<Image>().enabled = true;
		
		trans.FindChild("Button_Rotate").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Rotate").GetComponent<Image>().enabled = true;
		
		trans.FindChild("Button_Grid5x5").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Grid5x5").GetComponent<Image>().enabled = true;
		trans.FindChild("Button_Grid5x5").GetComponentInChildren<Text>().enabled = true;
		
		trans.FindChild("Button_Grid7x7").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Grid7x7").GetComponent<Image>().enabled = true;
		trans.FindChild("Button_Grid7x7").GetComponentInChildren<Text>().enabled = true;
		
		trans.FindChild("Button_Grid9x9").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Grid9x9").GetComponent<Image>().enabled = true;
		trans.FindChild("Button_Grid9x9").GetComponentInChildren<Text>().enabled = true;
		
		trans.FindChild("Button_Grid11x11").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Grid11x11").GetComponent<Image>().enabled = true;
		trans.FindChild("Button_Grid11x11").GetComponentInChildren<Text>().enabled = true;
		
		trans.FindChild("Button_Grid13x13").GetComponent<Button>().enabled = true;
		trans.FindChild("Button_Grid13x13").GetComponent<Image>().enabled = true;
		trans.FindChild("Button_Grid13x13").GetComponentInChildren<Text>().enabled = true;
		
		// Frame and name display are turned on together here, the same pairing showItemFrame uses.
		trans.FindChild("Frame_ItemDisplay").GetComponent<Image>().enabled = true;
		trans.FindChild("ItemNameDisplay").GetComponent<Image>().enabled = true;
		trans.FindChild("ItemNameDisplay").GetComponentInChildren<Text>().enabled = true;
	}
	
	/// <summary>
	/// Object.Destroy takes effect at the end of the frame. After that, Unity's overloaded null
	/// comparison reports m_prefabGUI as null, so the null-guarded methods return early.
	/// </summary>
	public void destroyGUI()
	{
		if ( m_prefabGUI == null ) return;
		
		Object.Destroy( m_prefabGUI.gameObject );
	}
	
	/// <summary>
	/// Writes the price into the first Text on Button_Buy or below it. Screen mode does not matter
	/// here; setupGUIPosition only moves the button.
	/// </summary>
	public void setCoinPriceText( string str )
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Buy").GetComponentInChildren<Text>().text = str;
	}
	
	/// <summary>
	/// Replaces the label under ItemNameDisplay. It does not change visibility; showItemDisplayName
	/// and hideItemDisplayName handle that.
	/// </summary>
	public void setItemDisplayName( string str )
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("ItemNameDisplay").GetComponentInChildren<Text>().text = str;
	}
	
	/// <summary>
	/// The buy button's visibility is set only here and in showButtonBuy. Its Button flag also
	/// gates the pulse in Update, so hiding it freezes the animation at whatever scale it last had.
	/// </summary>
	public void hideButtonBuy()
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform.FindChild("Button_Buy");
		
		trans.GetComponent<Image>().enabled = false;
		trans.GetComponent<Button>().enabled = false;
		trans.GetComponentInChildren<Text>().enabled = false;
	}
	
	public void showButtonBuy()
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform.FindChild("Button_Buy");
		
		trans.GetComponent<Image>().enabled = true;
		trans.GetComponent<Button>().enabled = true;
		trans.GetComponentInChildren<Text>().enabled = true;
	}
	
	public void hideItemDisplayName()
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("ItemNameDisplay").GetComponent<Image>().enabled = false;
		trans.FindChild("ItemNameDisplay").GetComponentInChildren<Text>().enabled = false;
	}
	
	public void showItemDisplayName()
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("ItemNameDisplay").GetComponent<Image>().enabled = true;
		trans.FindChild("ItemNameDisplay").GetComponentInChildren<Text>().enabled = true;
	}
	
	/// <summary>
	/// Hiding the frame also hides the name display, so the label never shows without its frame;
	/// showItemFrame mirrors this.
	/// </summary>
	public void hideItemFrame()
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Frame_ItemDisplay").GetComponent<Image>().enabled = false;
		hideItemDisplayName();
	}
	
	public void showItemFrame()
	{
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Frame_ItemDisplay").GetComponent<Image>().enabled = true;
		showItemDisplayName();
	}
	
	// 顯示按鈕選擇狀態
	public void displayButtonTerrainActive()
	{
		// The display methods have no null guard. They must run after createGUIPrefab and before
		// destroyGUI completes, or reading m_prefabGUI.transform throws.
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Terrain").GetComponent<Image>().sprite = m_sprite_button_terrain_active;
	}
	
	public void displayButtonTerrainInactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Terrain").GetComponent<Image>().sprite = m_sprite_button_terrain_inactive;
	}
	
	public void displayButtonPeopleActive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_People").GetComponent<Image>().sprite = m_sprite_button_people_active;
	}
	
	public void displayButtonPeopleInactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_People").GetComponent<Image>().sprite = m_sprite_button_people_inactive;
	}
	
	public void displayButtonCursorActive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Cursor").GetComponent<Image>().sprite = m_sprite_button_cursor_active;
	}
	
	public void displayButtonCursorInactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Cursor").GetComponent<Image>().sprite = m_sprite_button_cursor_inactive;
	}
	
	public void displayButtonMoveActive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Move").GetComponent<Image>().sprite = m_sprite_button_move_active;
	}
	
	public void displayButtonMoveInactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Move").GetComponent<Image>().sprite = m_sprite_button_move_inactive;
	}
	
	public void displayButtonRotateActive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Rotate").GetComponent<Image>().sprite = m_sprite_button_rotate_active;
	}
	
	public void displayButtonRotateInactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Rotate").GetComponent<Image>().sprite = m_sprite_button_rotate_inactive;
	}
	
	public void displayButtonDestroyActive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Destroy").GetComponent<Image>().sprite = m_sprite_button_destroy_active;
	}
	
	public void displayButtonDestroyInactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Destroy").GetComponent<Image>().sprite = m_sprite_button_destroy_inactive;
	}
	
	public void displayButtonRescuePointActive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_RescuePoint").GetComponent<Image>().sprite = m_sprite_button_rescue_active;
	}
	
	public void displayButtonRescuePointInactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_RescuePoint").GetComponent<Image>().sprite = m_sprite_button_rescue_inactive;
	}
	
	public void displayButtonPlatformActive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Platform").GetComponent<Image>().sprite = m_sprite_button_platform_active;
	}
	
	public void displayButtonPlatformInactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Platform").GetComponent<Image>().sprite = m_sprite_button_platform_inactive;
	}
	
	/// <summary>
	/// Thrash has only an inactive setter, and no tool code in updateButtonDisplayActive highlights
	/// it. Resetting keeps it on its inactive sprite.
	/// </summary>
	public void displayButtonThrashInactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Thrash").GetComponent<Image>().sprite = m_sprite_button_thrash_inactive;
	}
	
	public void displayButtonGrid5x5Active()
	{
		Transform trans = m_prefabGUI.transform;
		
		// All grid buttons share m_sprite_button_grid_active, so which one looks selected depends
		// on which button received it last after a reset.
		trans.FindChild("Button_Grid5x5").GetComponent<Image>().sprite = m_sprite_button_grid_active;
	}
	
	public void displayButtonGrid5x5Inactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Grid5x5").GetComponent<Image>().sprite = m_sprite_button_grid_inactive;
	}
	
	public void displayButtonGrid7x7Active()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Grid7x7").GetComponent<Image>().sprite = m_sprite_button_grid_active;
	}
	
	public void displayButtonGrid7x7Inactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Grid7x7").GetComponent<Image>().sprite = m_sprite_button_grid_inactive;
	}
	
	public void displayButtonGrid9x9Active()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Grid9x9").GetComponent<Image>().sprite = m_sprite_button_grid_active;
	}
	
	public void displayButtonGrid9x9Inactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Grid9x9").GetComponent<Image>().sprite = m_sprite_button_grid_inactive;
	}
	
	public void displayButtonGrid11x11Active()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Grid11x11").GetComponent<Image>().sprite = m_sprite_button_grid_active;
	}
	
	public void displayButtonGrid11x11Inactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Grid11x11").GetComponent<Image>().sprite = m_sprite_button_grid_inactive;
	}
	
	public void displayButtonGrid13x13Active()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Grid13x13").GetComponent<Image>().sprite = m_sprite_button_grid_active;
	}
	
	public void displayButtonGrid13x13Inactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Grid13x13").GetComponent<Image>().sprite = m_sprite_button_grid_inactive;
	}
	
	public void displayButtonSimulationActive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Simulation").GetComponent<Image>().sprite = m_sprite_button_simulation_active;
	}
	
	public void displayButtonSimulationInactive()
	{
		Transform trans = m_prefabGUI.transform;
		
		trans.FindChild("Button_Simulation").GetComponent<Image>().sprite = m_sprite_button_simulation_inactive;
	}
	
	/// <summary>
	/// Returns the ten tool-related buttons to their inactive sprites. Grid buttons are excluded so
	/// that changing tools does not clear the grid selection.
	/// </summary>
	public void resetButtonDisplayInactive()
	{
		displayButtonTerrainInactive();
		displayButtonPeopleInactive();
		displayButtonRescuePointInactive();
		displayButtonPlatformInactive();
		displayButtonDestroyInactive();
		displayButtonThrashInactive();
		displayButtonCursorInactive();
		displayButtonMoveInactive();
		displayButtonRotateInactive();
		displayButtonSimulationInactive();
	}
	
	/// <summary>
	/// Highlights at most one tool: everything is reset first, then the matching button is set. For
	/// example, 110 (DISPLAY_ACTIVE_MOVE) resets all ten and sets Move active, while 200 or any
	/// unknown value leaves all of them inactive. Without the reset, the previous tool would stay
	/// lit beside the new one.
	/// </summary>
	public void updateButtonDisplayActive( int activeType )
	{
		resetButtonDisplayInactive();
		
		if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_TERRAIN )
			displayButtonTerrainActive();
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_PEOPLE )
			displayButtonPeopleActive();
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_RESCUE_POINT )
			displayButtonRescuePointActive();
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_PLATFORM )
			displayButtonPlatformActive();

		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_DESTROY )
			displayButtonDestroyActive();
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_CURSOR )
			displayButtonCursorActive();
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_MOVE )
			displayButtonMoveActive();
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_ROTATE )
			displayButtonRotateActive();
		
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_SIMULATION )
			displayButtonSimulationActive();
	}
	
	public void resetGridButtonDisplayInactive()
	{
		displayButtonGrid5x5Inactive();
		displayButtonGrid7x7Inactive();
		displayButtonGrid9x9Inactive();
		displayButtonGrid11x11Inactive();
		displayButtonGrid13x13Inactive();
	}
	
	/// <summary>
	/// Same reset-then-set pattern for the five grid sizes. For example, 220 lights only 9x9, and a
	/// tool code lights none.
	/// </summary>
	public void updateGridButtonDisplayActive( int activeType )
	{
		resetGridButtonDisplayInactive();
		
		if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_GRID_5X5 )
			displayButtonGrid5x5Active();
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_GRID_7X7 )
			displayButtonGrid7x7Active();
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_GRID_9X9 )
			displayButtonGrid9x9Active();
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_GRID_11X11 )
			displayButtonGrid11x11Active();
		else if ( activeType == MapEditorGUISystem.DISPLAY_ACTIVE_GRID_13X13 )
			displayButtonGrid13x13Active();
	}
	
	// 購買按鈕的心跳效果
	public void Update()
	{
		// Each call adds 0.1 to the phase and sets the scale to 1 + 0.1 * sin(phase), so the
		// button swings between 0.9 and 1.1 times its size. A full cycle is 2π / 0.1, about 63
		// calls, so the speed depends on how often the owner calls this.
		if ( m_prefabGUI == null ) return;
		
		Transform trans = m_prefabGUI.transform.FindChild("Button_Buy");
		// Returns while the buy button is disabled, which freezes both the phase and the current
		// scale.
		if ( trans.GetComponent<Button>().enabled == false ) return;
		
		m_animationDegree += 0.1f;
		// The phase is already positive after the first increment from 0, so this branch runs on
		// every call that gets this far.
		if ( m_animationDegree > 0 )
		{
			trans.localScale = Vector3.one * Mathf.Sin( m_animationDegree ) * 0.1f + Vector3.one;
		}
		
	}
}
