/*
 * Builds and lays out the language selection canvas, with a return button and one button for each
 * of three languages. loadResources must run before the display methods, which set the button
 * sprites from the loaded active and inactive images. createGUIPrefab instantiates the canvas and
 * positions it. The display methods need that canvas to exist, because they do not check for null.
 * updateButtonDisplayActive keeps at most one language button highlighted.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageGUISystem 
{
	/// <summary>
	/// Codes for updateButtonDisplayActive, saying which button to highlight.
	/// </summary>
	public const int DISPLAY_ACTIVE_ENGLISH = 100;
	public const int DISPLAY_ACTIVE_CHINESE_SIMPLIFIED = 200;
	public const int DISPLAY_ACTIVE_CHINESE_TRADITIONAL = 300;

	public GameObject m_prefabGUI;

	public Sprite m_sprite_language_active;
	public Sprite m_sprite_language_inactive;

	public void loadResources()
	{
		m_sprite_language_active = Resources.Load<Sprite>("button_frame_active");
		m_sprite_language_inactive = Resources.Load<Sprite>("button_frame_inactive");
	}
	
	public void createGUIPrefab()
	{
		GameObject prefabGUI = Resources.Load<GameObject>("LanguageGUI");
		m_prefabGUI = GameObject.Instantiate(prefabGUI) as GameObject;
		m_prefabGUI.transform.position = Vector3.zero;
		m_prefabGUI.transform.rotation = Quaternion.identity;
		m_prefabGUI.GetComponent<Canvas>().worldCamera = GameEngine.m_CameraSecondary;
		
		setupGUIPosition();
	}

	public void setupGUIPosition()
	{
		float buttonWidth = 1.75f;
		float buttonHeight = 1.75f;
		
		Transform transform = m_prefabGUI.transform;
		
		// Places the canvas so that its origin sits half a button inside the bottom-left corner of
		// the native resolution; with 1.75-unit buttons the inset is 0.875 units.
		Vector3 canvasPos = new Vector3(-PixelPerfectCamera.nativeHalfResolution.x + (buttonWidth * 0.5f), 
		                                -PixelPerfectCamera.nativeHalfResolution.y + (buttonHeight * 0.5f), 
		                                -20.00f);
		transform.GetComponent<RectTransform>().position = canvasPos;
		
		// This offset mirrors the canvas inset, so the background's world position comes out at
		// the origin when the canvas is unscaled.
		Vector3 topLeft = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - (buttonWidth * 0.5f), 
		                              PixelPerfectCamera.nativeHalfResolution.y - (buttonHeight * 0.5f), 
		                              0.00f);
		transform.FindChild("Background").GetComponent<RectTransform>().localPosition = topLeft;

		// Screen modes 10 and 1 put the return button 1.5 button widths (2.625 units) in from the
		// right edge, and mode 100 puts it 2 widths (3.5 units) in. Any other mode leaves the
		// prefab's own position.
		if (GameEngine.m_system_screen_use_mode == 10)
		{
			Vector3 vBtnReturn = new Vector3(PixelPerfectCamera.nativeResolution.x - (buttonWidth * 1.50f), 
			                                 PixelPerfectCamera.nativeResolution.y - (buttonHeight *  1.20f), 
			                                 0.00f);
			transform.FindChild("Button_Return").GetComponent<RectTransform>().localPosition = vBtnReturn;
		}
		else if (GameEngine.m_system_screen_use_mode == 100)
		{
			Vector3 vBtnReturn = new Vector3(PixelPerfectCamera.nativeResolution.x - (buttonWidth * 2.00f), 
			                                 PixelPerfectCamera.nativeResolution.y - (buttonHeight *  1.20f), 
			                                 0.00f);
			transform.FindChild("Button_Return").GetComponent<RectTransform>().localPosition = vBtnReturn;
		}
		else if (GameEngine.m_system_screen_use_mode == 1)
		{
			Vector3 vBtnReturn = new Vector3(PixelPerfectCamera.nativeResolution.x - (buttonWidth * 1.50f), 
			                                 PixelPerfectCamera.nativeResolution.y - (buttonHeight *  1.20f), 
			                                 0.00f);
			transform.FindChild("Button_Return").GetComponent<RectTransform>().localPosition = vBtnReturn;
		}
		
		// The three language buttons share one x position and are stacked one button height apart.
		// Their y offsets are +0.875, -0.875 and -2.625 units around the half-resolution height.
		Vector3 pos_BtnEnglish = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - (buttonWidth * 0.50f), 
		                                     PixelPerfectCamera.nativeHalfResolution.y + (buttonHeight *  0.50f), 
		                                     0.00f);
		transform.FindChild("Button_English").GetComponent<RectTransform>().localPosition = pos_BtnEnglish;
		
		Vector3 pos_BtnChineseSimplified = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - (buttonWidth * 0.50f), 
		                                               PixelPerfectCamera.nativeHalfResolution.y - (buttonHeight *  0.50f), 
		                                               0.00f);
		transform.FindChild("Button_Chinese_Simplified").GetComponent<RectTransform>().localPosition = pos_BtnChineseSimplified;
		
		Vector3 pos_BtnChineseTraditional = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - (buttonWidth * 0.50f), 
		                                                PixelPerfectCamera.nativeHalfResolution.y - (buttonHeight *  1.50f), 
		                                                0.00f);
		transform.FindChild("Button_Chinese_Traditional").GetComponent<RectTransform>().localPosition = pos_BtnChineseTraditional;
		
	}
	
	public void hideGUI()
	{
		// Hiding disables only the Canvas, so the object and its layout stay in place for showGUI.
		if (m_prefabGUI == null) return;
		Transform transform = m_prefabGUI.transform;
		transform.GetComponent<Canvas>().enabled = false;
	}
	
	public void showGUI()
	{
		if (m_prefabGUI == null) return;
		Transform transform = m_prefabGUI.transform;
		transform.GetComponent<Canvas>().enabled = true;
	}
	
	public void destroyGUI()
	{
		if (m_prefabGUI == null) return;
		GameObject.Destroy(m_prefabGUI.gameObject);
	}

	/// <summary>
	/// Swaps the sprite on the English button; the two sibling methods do the same for the Chinese
	/// buttons.
	/// </summary>
	public void displayButtonEnglishActive(bool bActive)
	{
		Transform transform = m_prefabGUI.transform;

		if (bActive) 	
		{
			transform.FindChild("Button_English").GetComponent<Image>().sprite = m_sprite_language_active;
		}
		else
		{
			transform.FindChild("Button_English").GetComponent<Image>().sprite = m_sprite_language_inactive;
		}
	}

	public void displayButtonChineseSimplifiedActive(bool bActive)
	{
		Transform transform = m_prefabGUI.transform;
	
		if (bActive) 	
		{
			transform.FindChild("Button_Chinese_Simplified").GetComponent<Image>().sprite = m_sprite_language_active;
		}
		else
		{
			transform.FindChild("Button_Chinese_Simplified").GetComponent<Image>().sprite = m_sprite_language_inactive;
		}
	}

	public void displayButtonChineseTraditionalActive(bool bActive)
	{
		Transform transform = m_prefabGUI.transform;
	
		if (bActive) 	
		{
			transform.FindChild("Button_Chinese_Traditional").GetComponent<Image>().sprite = m_sprite_language_active;
		}
		else
		{
			transform.FindChild("Button_Chinese_Traditional").GetComponent<Image>().sprite = m_sprite_language_inactive;
		}
	}

	public void resetButtonDisplayInactive()
	{
		displayButtonEnglishActive(false);
		displayButtonChineseSimplifiedActive(false);
		displayButtonChineseTraditionalActive(false);
	}

	public void updateButtonDisplayActive(int activeType)
	{
		// Clears every button first, so an activeType matching none of the constants leaves all
		// three inactive.
		resetButtonDisplayInactive();

		if (activeType == DISPLAY_ACTIVE_ENGLISH)
		{
			displayButtonEnglishActive(true);
		}
		else if(activeType == DISPLAY_ACTIVE_CHINESE_SIMPLIFIED)
		{
			displayButtonChineseSimplifiedActive(true);
		}
		else if(activeType == DISPLAY_ACTIVE_CHINESE_TRADITIONAL)
		{
			displayButtonChineseTraditionalActive(true);
		}
	}
}
