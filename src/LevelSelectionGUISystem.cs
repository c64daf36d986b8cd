/// <summary>
/// Manages the level-selection canvas, a scene object named LevelSelectionGUI, through plain
/// methods called by its owner. loadResources fetches the two video-button sprites,
/// setupGUIPosition lays out the child widgets from the native camera resolution, and the show/hide
/// and set-text methods toggle or fill individual children. Each method that touches the canvas
/// finds it by name again on every call, so the object must be present and active in the scene
/// whenever any of them runs. Widgets are hidden by disabling their Image, Button and Text
/// components rather than deactivating GameObjects, which keeps them findable. loadResources must
/// run before the first Update, because animateVideoAdsButton swaps the button sprite between the
/// two loaded fields on each call.
/// </summary>
public class LevelSelectionGUISystem
{
	//------------------------------------------------------
	public UnityEngine.Sprite m_sprite_video_ads_0;
	/// <summary>
	/// Second frame of the video button animation; it is shown while the counter is 20 to 39, and
	/// m_sprite_video_ads_0 while it is 1 to 19.
	/// </summary>
	public UnityEngine.Sprite m_sprite_video_ads_1;
	/// <summary>
	/// Counts animateVideoAdsButton calls, not elapsed time, so the animation speed follows the
	/// owner's update rate; it starts at 0 by default and wraps after reaching 40.
	/// </summary>
	public int m_video_ads_anim_timer;
	//------------------------------------------------------
	public LevelSelectionGUISystem() {
	
	}
	//------------------------------------------------------
	public void loadResources() {
		// Resources.Load returns null when no sprite of this name exists in a Resources folder,
		// and the animation would then assign a null sprite to the button Image.
		m_sprite_video_ads_0 = UnityEngine.Resources.Load <UnityEngine.Sprite>("button_video_to_coin");
		m_sprite_video_ads_1 = UnityEngine.Resources.Load <UnityEngine.Sprite>("button_video_to_coin_2");
	}
	//------------------------------------------------------
	public void setupGUIPosition() {
		// Both spacing units are in world units, and every offset below is a multiple of 1.75,
		// e.g. 1.75 * 0.2 = 0.35 for the bottom row height.
		float gridSize = 1.75f;
		float headerFooterHeightOffset = 1.75f;

		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		// The canvas is anchored half a cell inside the bottom-left corner of the native view:
		// with a native half width of 10, xpos = -10 + 0.875 = -9.125.
		float xpos = -PixelPerfectCamera.nativeHalfResolution.x + gridSize * 0.5f;
		float ypos = -PixelPerfectCamera.nativeHalfResolution.y + headerFooterHeightOffset * 0.5f;
		// This sets a world position, while the children below use localPosition, so their offsets
		// are measured from this corner point.
		labelTransform.GetComponent<UnityEngine.RectTransform> ().position = new UnityEngine.Vector3 (xpos, ypos, -4f);

		// Prev and next sit 3.15 units either side of the title: title x = half.x - 0.875, prev =
		// half.x - 4.025, next = half.x + 2.275, all at y = 0.35; with unit canvas scale the
		// title's local x cancels the canvas offset and lands at world x 0.
		UnityEngine.Vector3 prev_world_pos = new UnityEngine.Vector3 (PixelPerfectCamera.nativeHalfResolution.x - gridSize*1.8f - gridSize * 0.5f, headerFooterHeightOffset*0.2f, 0f);
		UnityEngine.Vector3 next_world_pos = new UnityEngine.Vector3 (PixelPerfectCamera.nativeHalfResolution.x + gridSize*1.8f - gridSize * 0.5f, headerFooterHeightOffset*0.2f, 0f);
		UnityEngine.Vector3 worldtitle_pos = new UnityEngine.Vector3 (PixelPerfectCamera.nativeHalfResolution.x - gridSize * 0.5f, headerFooterHeightOffset*0.2f, 0f);
		// The two right-hand buttons share x = full width - 1.925 - 0.875 = width - 2.8 and stack
		// at y = 2.1 and y = 4.375.
		UnityEngine.Vector3 buy_ticket_pos = new UnityEngine.Vector3 (PixelPerfectCamera.nativeResolution.x - gridSize*1.1f - gridSize * 0.5f, headerFooterHeightOffset*1.2f, 0f);
		UnityEngine.Vector3 video_to_coin_pos = new UnityEngine.Vector3 (PixelPerfectCamera.nativeResolution.x - gridSize*1.1f - gridSize * 0.5f, headerFooterHeightOffset*2.5f, 0f);
		// The left column uses x = 0.7, with map editor, achievement and leaderboard at y = 0.35,
		// 2.8 and 4.9.
		UnityEngine.Vector3 mapeditor_shortcut = new UnityEngine.Vector3 (gridSize*0.4f, headerFooterHeightOffset*0.2f, 0f);
		UnityEngine.Vector3 achievement_pos = new UnityEngine.Vector3 (gridSize*0.4f, headerFooterHeightOffset*1.6f, 0f);
		UnityEngine.Vector3 leaderboard_pos = new UnityEngine.Vector3 (gridSize*0.4f, headerFooterHeightOffset*2.8f, 0f);

		// FindChild returns null for a child name it cannot find, so a renamed widget makes the
		// following GetComponent call throw.
		labelTransform.FindChild ("Button_PrevWorld").GetComponent<UnityEngine.RectTransform> ().localPosition = prev_world_pos;
		labelTransform.FindChild ("Button_NextWorld").GetComponent<UnityEngine.RectTransform> ().localPosition = next_world_pos;
		labelTransform.FindChild ("WorldTitle").GetComponent<UnityEngine.RectTransform> ().localPosition = worldtitle_pos;
		labelTransform.FindChild ("Button_BuyTicket").GetComponent<UnityEngine.RectTransform> ().localPosition = buy_ticket_pos;
		labelTransform.FindChild ("Button_VideoToCoin").GetComponent<UnityEngine.RectTransform> ().localPosition = video_to_coin_pos;
		labelTransform.FindChild ("Button_MapEditor_Shortcut").GetComponent<UnityEngine.RectTransform> ().localPosition = mapeditor_shortcut;
		labelTransform.FindChild ("Button_Achievement").GetComponent<UnityEngine.RectTransform> ().localPosition = achievement_pos;
		labelTransform.FindChild ("Button_Leaderboard").GetComponent<UnityEngine.RectTransform> ().localPosition = leaderboard_pos;
	}
	//------------------------------------------------------
	public void setWorldTitleText (string content) {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		// GetComponentInChildren checks WorldTitle itself before its descendants and returns the
		// first Text found.
		UnityEngine.UI.Text text = labelTransform.FindChild ("WorldTitle").GetComponentInChildren<UnityEngine.UI.Text>();
		text.text = content;
		// The font is applied after the text, so each new title goes through the language system's
		// font choice.
		GameEngine.m_languageSystem.setLanguageFont(text);
	}
	//------------------------------------------------------
	public void setTicketPriceText (string content) {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		// Unlike the title and map editor label, no language font is applied here, so the price
		// keeps whatever font the Text already has.
		UnityEngine.UI.Text text = labelTransform.FindChild ("Button_BuyTicket").GetComponentInChildren<UnityEngine.UI.Text>();
		text.text = content;
	}
	//------------------------------------------------------
	public void hideGUI() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		// Disabling the Canvas component stops rendering of the whole panel while the GameObject
		// stays active, which matters because GameObject.Find only returns active objects and
		// every other method here looks the panel up by name.
		labelTransform.GetComponent<UnityEngine.Canvas> ().enabled = false;
	}
	//------------------------------------------------------
	public void showGUI() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		labelTransform.GetComponent<UnityEngine.Canvas> ().enabled = true;
		// The video reward label is refreshed on every show, so it reflects the language system's
		// current text even if the language changed while the panel was hidden.
		updateVideoRewardsText ();
	}
	//------------------------------------------------------
	public void hideBuyTicketButton() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		// Hiding turns off the Image, the Button and the label Text separately: a disabled Button
		// ignores clicks, and the GameObject stays active so a later show call can find it.
		labelTransform.FindChild ("Button_BuyTicket").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		labelTransform.FindChild ("Button_BuyTicket").GetComponent<UnityEngine.UI.Button> ().enabled = false;
		labelTransform.FindChild ("Button_BuyTicket").GetComponentInChildren<UnityEngine.UI.Text> ().enabled = false;
	}
	//------------------------------------------------------
	public void showBuyTicketButton() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		labelTransform.FindChild ("Button_BuyTicket").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		labelTransform.FindChild ("Button_BuyTicket").GetComponent<UnityEngine.UI.Button> ().enabled = true;
		labelTransform.FindChild ("Button_BuyTicket").GetComponentInChildren<UnityEngine.UI.Text> ().enabled = true;
	}
	//------------------------------------------------------
	public void showMapEditorShortcutButton() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		labelTransform.FindChild ("Button_MapEditor_Shortcut").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		labelTransform.FindChild ("Button_MapEditor_Shortcut").GetComponent<UnityEngine.UI.Button> ().enabled = true;
		labelTransform.FindChild ("Button_MapEditor_Shortcut").GetComponentInChildren<UnityEngine.UI.Text> ().enabled = true;
	}
	//------------------------------------------------------
	public void hideMapEditorShortcutButton() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		labelTransform.FindChild ("Button_MapEditor_Shortcut").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		labelTransform.FindChild ("Button_MapEditor_Shortcut").GetComponent<UnityEngine.UI.Button> ().enabled = false;
		labelTransform.FindChild ("Button_MapEditor_Shortcut").GetComponentInChildren<UnityEngine.UI.Text> ().enabled = false;
	}
	//------------------------------------------------------
	public void hidePrevWorldButton() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		// The world arrows only have their Image and Button toggled; no label Text is touched for
		// them.
		labelTransform.FindChild ("Button_PrevWorld").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		labelTransform.FindChild ("Button_PrevWorld").GetComponent<UnityEngine.UI.Button> ().enabled = false;
	}
	//------------------------------------------------------
	public void showPrevWorldButton() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		labelTransform.FindChild ("Button_PrevWorld").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		labelTransform.FindChild ("Button_PrevWorld").GetComponent<UnityEngine.UI.Button> ().enabled = true;
	}
	//------------------------------------------------------
	public void hideWorldTitle() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		// The title has no Button component, so only its background Image and its Text are
		// toggled.
		labelTransform.FindChild ("WorldTitle").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		labelTransform.FindChild ("WorldTitle").GetComponentInChildren<UnityEngine.UI.Text> ().enabled = false;
	}
	//------------------------------------------------------
	public void showWorldTitle() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		labelTransform.FindChild ("WorldTitle").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		UnityEngine.UI.Text text = labelTransform.FindChild ("WorldTitle").GetComponentInChildren<UnityEngine.UI.Text> ();
		text.enabled = true;
		// The font is reapplied when the title reappears, matching setWorldTitleText.
		GameEngine.m_languageSystem.setLanguageFont(text);
	}
	//------------------------------------------------------
	public void setMapEditorShortcutText (string content) {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		UnityEngine.UI.Text text = labelTransform.FindChild ("Button_MapEditor_Shortcut").GetComponentInChildren<UnityEngine.UI.Text> ();
		text.text = content;
		// Setting the label also enables its Text, so calling this after
		// hideMapEditorShortcutButton makes the text visible while the Image and Button stay off.
		text.enabled = true;
		GameEngine.m_languageSystem.setLanguageFont(text);
	}
	//------------------------------------------------------
	public void hideNextWorldButton() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		labelTransform.FindChild ("Button_NextWorld").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		labelTransform.FindChild ("Button_NextWorld").GetComponent<UnityEngine.UI.Button> ().enabled = false;
	}
	//------------------------------------------------------
	public void showNextWorldButton() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		labelTransform.FindChild ("Button_NextWorld").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		labelTransform.FindChild ("Button_NextWorld").GetComponent<UnityEngine.UI.Button> ().enabled = true;
	}
	//------------------------------------------------------
	public void hideVideoToCoinButton() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		labelTransform.FindChild ("Button_VideoToCoin").GetComponent<UnityEngine.UI.Image> ().enabled = false;
		labelTransform.FindChild ("Button_VideoToCoin").GetComponent<UnityEngine.UI.Button> ().enabled = false;
		labelTransform.FindChild ("Button_VideoToCoin").GetComponentInChildren<UnityEngine.UI.Text> ().enabled = false;
	}
	//------------------------------------------------------
	public void showVideoToCoinButton() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		labelTransform.FindChild ("Button_VideoToCoin").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		labelTransform.FindChild ("Button_VideoToCoin").GetComponent<UnityEngine.UI.Button> ().enabled = true;
		labelTransform.FindChild ("Button_VideoToCoin").GetComponentInChildren<UnityEngine.UI.Text> ().enabled = true;
	}
	//------------------------------------------------------
	public void updateVideoRewardsText() {
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		UnityEngine.UI.Text text = labelTransform.FindChild ("Button_VideoToCoin").GetComponentInChildren<UnityEngine.UI.Text>();
		// The label content comes entirely from the language system; showGUI calls this each time
		// the panel is shown.
		text.text = GameEngine.m_languageSystem.getVideoRewardsText();
		GameEngine.m_languageSystem.setLanguageFont(text);
	}
	//-------------------------------------------------------------
	public void animateVideoAdsButton() {
		// Both lookups run on every call, so this depends on the panel and Button_VideoToCoin
		// existing each time it is called.
		UnityEngine.Transform labelTransform = UnityEngine.GameObject.Find ("LevelSelectionGUI").transform;
		UnityEngine.Transform button = labelTransform.FindChild ("Button_VideoToCoin");

		// Trace from 0: calls 1-19 assign sprite 0, calls 20-39 assign sprite 1, and call 40
		// resets the counter without assigning, so sprite 1 stays for 21 calls and the cycle is 40
		// calls long.
		m_video_ads_anim_timer++;

		if (m_video_ads_anim_timer < 20)
			button.GetComponent<UnityEngine.UI.Image>().sprite = m_sprite_video_ads_0;
		else if (m_video_ads_anim_timer < 40) 
			button.GetComponent<UnityEngine.UI.Image>().sprite = m_sprite_video_ads_1;
		else {
			// Resetting to 0 rather than 1 means the next call increments to 1 and falls back into
			// the sprite 0 branch.
			m_video_ads_anim_timer = 0;
		}
	}
	//------------------------------------------------------
	public void Update () {
		// The class is not a MonoBehaviour, so Unity never calls this Update by itself; the owner
		// must call it once per tick to drive the animation.
		animateVideoAdsButton ();
	}
	//------------------------------------------------------
}
