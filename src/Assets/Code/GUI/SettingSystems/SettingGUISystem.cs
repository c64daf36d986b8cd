/*
 * Drives the settings screen, a canvas looked up by the name "SettingGUI" on every call.
 * loadResources pulls the button sprites from Resources, and setupGUIPosition places the child
 * elements from PixelPerfectCamera's native resolution for each screen mode. showGUI enables the
 * canvas and fills in localized labels, updateButtonDisplay swaps sprites from GameEngine flags,
 * and Update flickers the rate button. loadResources has to run before updateButtonDisplay or
 * Update, or they assign null sprites. The class is not a MonoBehaviour, so Update only runs when
 * its owner calls it, and the rate timer is the only state kept between calls.
 */
using UnityEngine;
using UnityEngine.UI;


public class SettingGUISystem
{
	/// <summary>
	/// Shown on Button_Audio by updateButtonDisplay: the disabled sprite when
	/// GameEngine.m_bAudioEffect is false, the enabled one otherwise. Null until loadResources
	/// runs.
	/// </summary>
	public Sprite 	m_sprite_audio_enabled;
	public Sprite 	m_sprite_audio_disabled;

	/// <summary>
	/// Shown on Button_Performance by updateButtonDisplay: the high sprite when
	/// GameEngine.m_system_water_effect is false, the low one when it is true.
	/// </summary>
	public Sprite 	m_sprite_performance_high;
	public Sprite 	m_sprite_performance_low;

	/// <summary>
	/// Counter for animateRateButton, bumped once per call; it climbs to 50 and is then reset to 0,
	/// so one flicker cycle lasts 50 calls.
	/// </summary>
	public int 		m_rate_anim_timer;
	/// <summary>
	/// The two frames that animateRateButton alternates on Button_Rate.
	/// </summary>
	public Sprite 	m_sprite_button_rate_0;
	public Sprite 	m_sprite_button_rate_1;

	/// <summary>
	/// Each name must match a Sprite asset inside a Resources folder; if Resources.Load finds none
	/// it returns null and that field stays null.
	/// </summary>
	public void loadResources()
	{
		m_sprite_audio_enabled 	= Resources.Load<Sprite>("button_audio_active");
		m_sprite_audio_disabled = Resources.Load<Sprite>("button_audio_inactive");

		m_sprite_button_rate_0 	= Resources.Load<Sprite>("button_rate_0");
		m_sprite_button_rate_1 	= Resources.Load<Sprite>("button_rate_1");

		m_sprite_performance_low 	= Resources.Load<Sprite>("button_performance_low");
		m_sprite_performance_high 	= Resources.Load<Sprite>("button_performance_high");
	}

	/// <summary>
	/// Moves the root to the left-down corner, then gives each child a localPosition that adds the
	/// half resolution back, so child coordinates are measured from that corner. Only screen modes
	/// 1, 10 and 100 move the children; any other value leaves them where the scene placed them.
	/// </summary>
	public void setupGUIPosition()
	{
		// Layout units, not pixels: half of each, 0.875, is how far the root is inset from the
		// left and bottom edges.
		float buttonSize = 1.75f;
		float buttonHeightMargin = 1.75f;

		Transform transform = GameObject.Find("SettingGUI").transform;


		///////////////////
		// setting transform to left-down corner
		float posX = (-PixelPerfectCamera.nativeHalfResolution.x + (buttonSize*0.5f));
		// Worked example: with a native half resolution of (10, 6) the root lands at (-9.125,
		// -5.125).
		float posY = (-PixelPerfectCamera.nativeHalfResolution.y + (buttonHeightMargin*0.5f));
		transform.GetComponent<RectTransform>().position = new Vector3(posX, posY, -20.0f);

		// This undoes the root's offset, so with unit scale the background sits at world (0, 0);
		// with the example values above its local position is (9.125, 5.125).
		Vector3 vPosBackground = new Vector3( (PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*0.5f)), (PixelPerfectCamera.nativeHalfResolution.y - (buttonHeightMargin*0.5f)), 0.0f);
		transform.FindChild("Background").GetComponent<RectTransform>().localPosition = vPosBackground;

		///////////////////
		// normal screen
		if(GameEngine.m_system_screen_use_mode == 1)
		{
			// Mode 1 brackets the half-height line: the header sits one margin (1.75) above it and
			// the description one margin below.
			Vector3 vCreditsPos = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*0.5f)), (PixelPerfectCamera.nativeHalfResolution.y + (buttonHeightMargin*1.0f)), 0.0f);
			transform.FindChild("CreditsHeader").GetComponent<RectTransform>().localPosition = vCreditsPos;

			Vector3 vCreditsPos2 = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*0.5f)), (PixelPerfectCamera.nativeHalfResolution.y - (buttonHeightMargin*1.0f)), 0.0f);
			transform.FindChild("CreditsDescription").GetComponent<RectTransform>().localPosition = vCreditsPos2;

			// Full resolution minus two sizes puts Return near the top-right corner, while Quit's
			// x of 1.5 sizes keeps it near the left edge at the same height.
			Vector3 vPosButtonReturn = new Vector3((PixelPerfectCamera.nativeResolution.x - (buttonSize*2.0f)), (PixelPerfectCamera.nativeResolution.y - (buttonHeightMargin*2.0f)), 0.0f);
			transform.FindChild("Button_Return").GetComponent<RectTransform>().localPosition = vPosButtonReturn;

			Vector3 vPosButtonQuit = new Vector3((buttonSize*1.5f), (PixelPerfectCamera.nativeResolution.y - (buttonHeightMargin*2.0f)), 0.0f);
			transform.FindChild("Button_Quit").GetComponent<RectTransform>().localPosition = vPosButtonQuit;

			// The seven bottom buttons share one height of 2.625 and are centred on the
			// half-width, with offsets from -4.25 to +3.25 sizes in steps of 1.25 sizes (2.1875
			// units); for example, Audio sits 5.25 units left of the half-width.
			Vector3 vPosButtonRestoreIAP = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*4.25f)), (buttonHeightMargin*1.5f), 0.0f);
			transform.FindChild("Button_RestoreIAP").GetComponent<RectTransform>().localPosition = vPosButtonRestoreIAP;

			Vector3 vPosButton_Audio = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*3.0f)), (buttonHeightMargin*1.5f), 0.0f);
			transform.FindChild("Button_Audio").GetComponent<RectTransform>().localPosition = vPosButton_Audio;

			Vector3 vPosButton_Language = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*1.75f)), (buttonHeightMargin*1.5f), 0.0f);
			transform.FindChild("Button_Language").GetComponent<RectTransform>().localPosition = vPosButton_Language;

			Vector3 vPosButtonRate = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*0.5f)), (buttonHeightMargin*1.5f), 0.0f);
			transform.FindChild("Button_Rate").GetComponent<RectTransform>().localPosition = vPosButtonRate;

			Vector3 vPosButton_Performance = new Vector3((PixelPerfectCamera.nativeHalfResolution.x + (buttonSize*0.75f)), (buttonHeightMargin*1.5f), 0.0f);
			transform.FindChild("Button_Performance").GetComponent<RectTransform>().localPosition = vPosButton_Performance;

			Vector3 vPosButton_Facebook = new Vector3((PixelPerfectCamera.nativeHalfResolution.x + (buttonSize*2.0f)), (buttonHeightMargin*1.5f), 0.0f);
			transform.FindChild("Button_Facebook").GetComponent<RectTransform>().localPosition = vPosButton_Facebook;

			Vector3 vPosButton_Twitter= new Vector3((PixelPerfectCamera.nativeHalfResolution.x + (buttonSize*3.25f)), (buttonHeightMargin*1.5f), 0.0f);
			transform.FindChild("Button_Twitter").GetComponent<RectTransform>().localPosition = vPosButton_Twitter;
		}

		else if(GameEngine.m_system_screen_use_mode == 10)
		{
			// Modes 10 and 100 anchor the credits from the top edge (2.3 and 4.0 margins down) and
			// put Return and Quit 1.2 margins below it. They lower the bottom row to 0.7 margins
			// (1.225) and keep the horizontal spacing of mode 1.
			Vector3 vCreditsPos = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*0.5f)), (PixelPerfectCamera.nativeResolution.y - (buttonHeightMargin*2.3f)), 0.0f);
			transform.FindChild("CreditsHeader").GetComponent<RectTransform>().localPosition = vCreditsPos;

			Vector3 vCreditsPos2 = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*0.5f)), (PixelPerfectCamera.nativeResolution.y - (buttonHeightMargin*4.0f)), 0.0f);
			transform.FindChild("CreditsDescription").GetComponent<RectTransform>().localPosition = vCreditsPos2;

			Vector3 vPosButtonReturn = new Vector3((PixelPerfectCamera.nativeResolution.x - (buttonSize*1.5f)), (PixelPerfectCamera.nativeResolution.y - (buttonHeightMargin*1.2f)), 0.0f);
			transform.FindChild("Button_Return").GetComponent<RectTransform>().localPosition = vPosButtonReturn;

			Vector3 vPosButtonQuit = new Vector3((buttonSize*1.0f), (PixelPerfectCamera.nativeResolution.y - (buttonHeightMargin*1.2f)), 0.0f);
			transform.FindChild("Button_Quit").GetComponent<RectTransform>().localPosition = vPosButtonQuit;

			Vector3 vPosButtonRestoreIAP = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*4.25f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_RestoreIAP").GetComponent<RectTransform>().localPosition = vPosButtonRestoreIAP;

			Vector3 vPosButton_Audio = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*3.0f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Audio").GetComponent<RectTransform>().localPosition = vPosButton_Audio;

			Vector3 vPosButton_Language = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*1.75f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Language").GetComponent<RectTransform>().localPosition = vPosButton_Language;

			Vector3 vPosButtonRate = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*0.5f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Rate").GetComponent<RectTransform>().localPosition = vPosButtonRate;

			Vector3 vPosButton_Performance = new Vector3((PixelPerfectCamera.nativeHalfResolution.x + (buttonSize*0.75f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Performance").GetComponent<RectTransform>().localPosition = vPosButton_Performance;

			Vector3 vPosButton_Facebook = new Vector3((PixelPerfectCamera.nativeHalfResolution.x + (buttonSize*2.0f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Facebook").GetComponent<RectTransform>().localPosition = vPosButton_Facebook;

			Vector3 vPosButton_Twitter= new Vector3((PixelPerfectCamera.nativeHalfResolution.x + (buttonSize*3.25f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Twitter").GetComponent<RectTransform>().localPosition = vPosButton_Twitter;
		}

		else if(GameEngine.m_system_screen_use_mode == 100)
		{
			// Same formulas as the mode 10 branch, so a layout change for either of these modes
			// has to be copied to the other.
			Vector3 vCreditsPos = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*0.5f)), (PixelPerfectCamera.nativeResolution.y - (buttonHeightMargin*2.3f)), 0.0f);
			transform.FindChild("CreditsHeader").GetComponent<RectTransform>().localPosition = vCreditsPos;

			Vector3 vCreditsPos2 = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*0.5f)), (PixelPerfectCamera.nativeResolution.y - (buttonHeightMargin*4.0f)), 0.0f);
			transform.FindChild("CreditsDescription").GetComponent<RectTransform>().localPosition = vCreditsPos2;

			Vector3 vPosButtonReturn = new Vector3((PixelPerfectCamera.nativeResolution.x - (buttonSize*1.5f)), (PixelPerfectCamera.nativeResolution.y - (buttonHeightMargin*1.2f)), 0.0f);
			transform.FindChild("Button_Return").GetComponent<RectTransform>().localPosition = vPosButtonReturn;

			Vector3 vPosButtonQuit = new Vector3((buttonSize*1.0f), (PixelPerfectCamera.nativeResolution.y - (buttonHeightMargin*1.2f)), 0.0f);
			transform.FindChild("Button_Quit").GetComponent<RectTransform>().localPosition = vPosButtonQuit;


			Vector3 vPosButtonRestoreIAP = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*4.25f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_RestoreIAP").GetComponent<RectTransform>().localPosition = vPosButtonRestoreIAP;

			Vector3 vPosButton_Audio = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*3.0f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Audio").GetComponent<RectTransform>().localPosition = vPosButton_Audio;

			Vector3 vPosButton_Language = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*1.75f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Language").GetComponent<RectTransform>().localPosition = vPosButton_Language;

			Vector3 vPosButtonRate = new Vector3((PixelPerfectCamera.nativeHalfResolution.x - (buttonSize*0.5f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Rate").GetComponent<RectTransform>().localPosition = vPosButtonRate;

			Vector3 vPosButton_Performance = new Vector3((PixelPerfectCamera.nativeHalfResolution.x + (buttonSize*0.75f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Performance").GetComponent<RectTransform>().localPosition = vPosButton_Performance;

			Vector3 vPosButton_Facebook = new Vector3((PixelPerfectCamera.nativeHalfResolution.x + (buttonSize*2.0f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Facebook").GetComponent<RectTransform>().localPosition = vPosButton_Facebook;

			Vector3 vPosButton_Twitter= new Vector3((PixelPerfectCamera.nativeHalfResolution.x + (buttonSize*3.25f)), (buttonHeightMargin*0.7f), 0.0f);
			transform.FindChild("Button_Twitter").GetComponent<RectTransform>().localPosition = vPosButton_Twitter;
		}
	}

	/// <summary>
	/// GetComponentInChildren also checks CreditsHeader itself and takes the first Text it finds;
	/// if there is none, the assignment throws.
	/// </summary>
	public void setCreditsHeader(string content)
	{
		Transform transform_cg = GameObject.Find("SettingGUI").transform;
		Text link_string = transform_cg.FindChild("CreditsHeader").GetComponentInChildren<Text>();
		link_string.text = content;
	}

	/// <summary>
	/// Same lookup as setCreditsHeader, on CreditsDescription.
	/// </summary>
	public void setCreditsDescription(string content)
	{
		Transform transform_cg = GameObject.Find("SettingGUI").transform;
		Text link_string = transform_cg.FindChild("CreditsDescription").GetComponentInChildren<Text>();
		link_string.text = content;
	}

	/// <summary>
	/// Only the Canvas component is turned off, so the SettingGUI object stays active and
	/// GameObject.Find, which skips inactive objects, still finds it in later calls.
	/// </summary>
	public void hideGUI()
	{
		Transform transform_cg = GameObject.Find("SettingGUI").transform;
		transform_cg.GetComponent<Canvas>().enabled = false;
	}

	/// <summary>
	/// Every label is fetched again from the language system each time the screen is shown, so a
	/// language change shows up on the next showGUI call.
	/// </summary>
	public void showGUI()
	{
		Transform transform_cg = GameObject.Find("SettingGUI").transform;
		transform_cg.GetComponent<Canvas>().enabled = true;

		Text exitButtonText = transform_cg.FindChild("Button_Quit").GetComponentInChildren<Text>();
		exitButtonText.text = GameEngine.m_languageSystem.getExitText();

		GameEngine.m_languageSystem.setLanguageFont( exitButtonText );	

		Text audioButtonText = transform_cg.FindChild("Button_Audio").GetComponentInChildren<Text>();
		audioButtonText.text = GameEngine.m_languageSystem.getAudioFxText();

		GameEngine.m_languageSystem.setLanguageFont( audioButtonText );

		Text languageButtonText = transform_cg.FindChild("Button_Language").GetComponentInChildren<Text>();
		languageButtonText.text = GameEngine.m_languageSystem.getLanguageText();

		GameEngine.m_languageSystem.setLanguageFont( languageButtonText );	

		Text rateButtonText = transform_cg.FindChild("Button_Rate").GetComponentInChildren<Text>();
		rateButtonText.text = GameEngine.m_languageSystem.getRateText();

		GameEngine.m_languageSystem.setLanguageFont( rateButtonText );

		Text facebookButtonText = transform_cg.FindChild("Button_Facebook").GetComponentInChildren<Text>();
		facebookButtonText.text = GameEngine.m_languageSystem.getFacebookText();

		GameEngine.m_languageSystem.setLanguageFont( facebookButtonText );

		Text twitterButtonText = transform_cg.FindChild("Button_Twitter").GetComponentInChildren<Text>();
		twitterButtonText.text = GameEngine.m_languageSystem.getTwitterText();

		GameEngine.m_languageSystem.setLanguageFont( twitterButtonText );

		Text restoreIAPButtonText = transform_cg.FindChild("Button_RestoreIAP").GetComponentInChildren<Text>();
		restoreIAPButtonText.text = GameEngine.m_languageSystem.getRestorePurchasedText();

		GameEngine.m_languageSystem.setLanguageFont( restoreIAPButtonText );

		Text performanceButtonText = transform_cg.FindChild("Button_Performance").GetComponentInChildren<Text>();
		performanceButtonText.text = GameEngine.m_languageSystem.getPerformanceText();

		GameEngine.m_languageSystem.setLanguageFont( performanceButtonText );
	}

	/// <summary>
	/// Update does not call this, so after audio or the water effect is toggled the caller has to
	/// call it to refresh both sprites.
	/// </summary>
	public void updateButtonDisplay()
	{
		Transform transform_cg = GameObject.Find("SettingGUI").transform;

		////////////////////////////////////
		// audio button
		Image uguiImage_Audio = transform_cg.FindChild("Button_Audio").GetComponent<Image>();

		if(GameEngine.m_bAudioEffect == false)
		{
			uguiImage_Audio.sprite = m_sprite_audio_disabled;			
		}
		else
		{
			uguiImage_Audio.sprite = m_sprite_audio_enabled;			
		}

		////////////////////////////////////
		// performance button
		Image uguiImage_Performance = transform_cg.FindChild("Button_Performance").GetComponent<Image>();

		if(GameEngine.m_system_water_effect == false)
		{
			uguiImage_Performance.sprite = m_sprite_performance_high;			
		}
		else
		{
			uguiImage_Performance.sprite = m_sprite_performance_low;			
		}
	}

	/// <summary>
	/// Trace: the timer is bumped before the checks, so calls 1–24 show frame 0 and calls 25–49
	/// show frame 1. Call 50 only resets the timer, so frame 1 stays for that call too and frame 0
	/// returns on call 51.
	/// </summary>
	public void animateRateButton()
	{
		Transform transform_cg = GameObject.Find("SettingGUI").transform.FindChild("Button_Rate");

		m_rate_anim_timer++;

		if(m_rate_anim_timer < 25)
		{
			transform_cg.GetComponent<Image>().sprite = m_sprite_button_rate_0;
		}

		else if(m_rate_anim_timer < 50)
		{
			transform_cg.GetComponent<Image>().sprite = m_sprite_button_rate_1;
		}

		else
		{
			m_rate_anim_timer = 0;
		}
	}
			
	#region Update
	/// <summary>
	/// Advances only the rate button flicker; sprite refreshes and layout need their own calls.
	/// </summary>
	public void  Update () 
	{
		animateRateButton();
	}			
	#endregion

}
