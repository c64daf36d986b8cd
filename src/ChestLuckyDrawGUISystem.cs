/*
 * Drives the canvas named ChestLuckyDrawGUI: it lays out the canvas children, fills in localized
 * texts, toggles buttons and flips the video button's sprite. The class is not a MonoBehaviour, so
 * its owner must call Update each frame, and loadResources must run first or the animation assigns
 * null sprites. Every method finds the canvas and its children by name on each call, so renaming a
 * scene object breaks the matching method.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChestLuckyDrawGUISystem 
{ 
	public Sprite m_sprite_video_ads_0;
	public Sprite m_sprite_video_ads_1;
	/// <summary>
	/// Counts animateVideoAdsButton calls in a 60-call cycle.
	/// </summary>
	public int m_video_ads_anim_timer;
	 

	public void loadResources()
	{  
		m_sprite_video_ads_0=Resources.Load<Sprite>("button_video_to_coin");
		m_sprite_video_ads_1=Resources.Load<Sprite>("button_video_to_coin_2");
	}
	/// <summary>
	/// Puts the canvas origin half a button inside the bottom-left corner of the native resolution,
	/// then places each child in canvas-local units from there, using a 1.75-unit button as the
	/// measure.
	/// </summary>
	public void setupGUIPosition()
	{
		float button_width=1.75f;
		float button_height=1.75f;
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform;
		float canvas_position_x=-PixelPerfectCamera.nativeHalfResolution.x+button_width*0.5f;
		float canvas_position_y=-PixelPerfectCamera.nativeHalfResolution.y+button_height*0.5f;
		ui_canvas.GetComponent<RectTransform>().position=new Vector3(canvas_position_x,canvas_position_y,-10.0f);
		// Adds back the canvas offset: (-halfX+0.875)+(halfX-0.875)=0, so with an unscaled canvas
		// the background centres on world x=0, y=0.
		Vector3 background_position=new Vector3
		(PixelPerfectCamera.nativeHalfResolution.x-button_width*0.5f,
		 PixelPerfectCamera.nativeHalfResolution.y-button_height*0.5f,
		 0);
		ui_canvas.FindChild("Background").GetComponent<RectTransform>().localPosition=background_position;
		// Full native height minus 1.75*1.15 = 2.0125 units keeps the title near the top edge.
		Vector3 title_position=new Vector3
		(PixelPerfectCamera.nativeHalfResolution.x-button_width*0.5f,
		 PixelPerfectCamera.nativeResolution.y-button_height*1.15f,
		 0);
		ui_canvas.FindChild("Title").GetComponent<RectTransform>().localPosition=title_position;
		// Three buttons (5.25 units) right of the background's centre, at the same height.
		Vector3 new_item_position=new Vector3
		(PixelPerfectCamera.nativeHalfResolution.x+button_width*3.0f-button_width*0.5f,
			PixelPerfectCamera.nativeHalfResolution.y-button_height*0.5f,
			0);
		ui_canvas.FindChild("NewItem").GetComponent<RectTransform>().localPosition=new_item_position;
		Vector3 button_close_position=new Vector3
		(PixelPerfectCamera.nativeResolution.x-button_width*1.2f,
		 PixelPerfectCamera.nativeResolution.y-button_height*1.10f,
		 0);
		ui_canvas.FindChild("Button_Quit").GetComponent<RectTransform>().localPosition=
		button_close_position;
		// Fixed at (2.625, 0.7) from the canvas origin, so it stays at the bottom-left at any
		// resolution.
		Vector3 button_video_position=new Vector3
		(button_width*2.0f-button_width*0.5f,
		 button_height*0.4f,
		 0);
		ui_canvas.FindChild("Button_VideoToCoin").GetComponent<RectTransform>().localPosition=
		button_video_position;
		// Same x as the background, two buttons (3.5 units) lower.
		Vector3 button_buy_with_coin_position=new Vector3
		(PixelPerfectCamera.nativeHalfResolution.x-button_width*0.5f,
		 PixelPerfectCamera.nativeHalfResolution.y-button_height*2.0f-button_height*0.5f,
		 0); 
		ui_canvas.FindChild("Button_BuyWithCoin").GetComponent<RectTransform>().localPosition=
		button_buy_with_coin_position;
	}
	public void setTitleText(string content)
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform;
		Text title=ui_canvas.FindChild("Title").GetComponentInChildren<Text>();
		title.text=content;
		GameEngine.m_languageSystem.setLanguageFont(title);
	} 
	public void setCoinPriceText(string content)
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform;
		Text coin_price_text=ui_canvas.FindChild("Button_BuyWithCoin").GetComponentInChildren<Text>();
		coin_price_text.text=content;
		GameEngine.m_languageSystem.setLanguageFont(coin_price_text);
	} 
	/// <summary>
	/// Forces the LATIN font rather than the current language's font, for content such as the plain
	/// "500" price the main state passes.
	/// </summary>
	public void useDefaultEnglishFontForCointPriceText(string content)
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform;
		Text coin_price_text=ui_canvas.FindChild("Button_BuyWithCoin").GetComponentInChildren<Text>();
		coin_price_text.text=content;
		GameEngine.m_languageSystem.setLanguageFont(LanguageSystem.m_enum_language.LATIN,coin_price_text);
	}
	/// <summary>
	/// Disabling only the Canvas component hides everything while the GameObjects stay active, so
	/// GameObject.Find still locates them; the new-item text is also turned off, and showGUI does
	/// not turn it back on.
	/// </summary>
	public void hideGUI()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		ui_canvas.GetComponent<Canvas>().enabled=false;
		hideNewItemText();
	}
	public void showGUI()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform;  
		ui_canvas.GetComponent<Canvas>().enabled=true;
		updateVideoRewardsText();
	}
	/// <summary>
	/// Hides by disabling the Image, Button and child Text components; the GameObject itself stays
	/// active.
	/// </summary>
	public void hideBuyWithCoinButton()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		ui_canvas.FindChild("Button_BuyWithCoin").GetComponent<Image>().enabled=false;
		ui_canvas.FindChild("Button_BuyWithCoin").GetComponent<Button>().enabled=false;
		ui_canvas.FindChild("Button_BuyWithCoin").GetComponentInChildren<Text>().enabled=false;	
	}
	public void showBuyWithCoinButton()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		ui_canvas.FindChild("Button_BuyWithCoin").GetComponent<Image>().enabled=true;
		ui_canvas.FindChild("Button_BuyWithCoin").GetComponent<Button>().enabled=true; 
		Text coin_price_text=ui_canvas.FindChild("Button_BuyWithCoin").GetComponentInChildren<Text>();
		coin_price_text.enabled=true;
	}
	public void hideVideoToCoinButton()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		ui_canvas.FindChild("Button_VideoToCoin").GetComponent<Image>().enabled=false;
		ui_canvas.FindChild("Button_VideoToCoin").GetComponent<Button>().enabled=false; 
		ui_canvas.FindChild("Button_VideoToCoin").GetComponentInChildren<Text>().enabled=false;	
	}
	public void showVideoToCoinButton()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		ui_canvas.FindChild("Button_VideoToCoin").GetComponent<Image>().enabled=true;
		ui_canvas.FindChild("Button_VideoToCoin").GetComponent<Button>().enabled=true;
		ui_canvas.FindChild("Button_VideoToCoin").GetComponentInChildren<Text>().enabled=true; 
	}
	/// <summary>
	/// Switches only Image and Button, unlike the coin and video buttons, whose child Text is
	/// toggled too.
	/// </summary>
	public void hideCloseButton()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		ui_canvas.FindChild("Button_Quit").GetComponent<Image>().enabled=false;
		ui_canvas.FindChild("Button_Quit").GetComponent<Button>().enabled=false; 
	}
	public void showCloseButton()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		ui_canvas.FindChild("Button_Quit").GetComponent<Image>().enabled=true;
		ui_canvas.FindChild("Button_Quit").GetComponent<Button>().enabled=true;
	}
	public void hideNewItemText()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		ui_canvas.FindChild("NewItem").GetComponentInChildren<Text>().enabled=false; 	
	}
	public void showNewItemText()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		Text new_item = ui_canvas.FindChild("NewItem").GetComponentInChildren<Text>();
		new_item.text=GameEngine.m_languageSystem.getLuckyDrawNewItemText();  
		new_item.enabled=true;
		GameEngine.m_languageSystem.setLanguageFont(new_item);
	}
	/// <summary>
	/// Unlike hideCloseButton, leaves the Image enabled, so the button stays visible but ignores
	/// clicks.
	/// </summary>
	public void disableCloseButton()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		ui_canvas.FindChild("Button_Quit").GetComponent<Button>().enabled=false; 
	} 
	public void enableCloseButton()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		ui_canvas.FindChild("Button_Quit").GetComponent<Button>().enabled=true; 
	}
	public void updateVideoRewardsText()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		Text video_rewards = ui_canvas.FindChild("Button_VideoToCoin").GetComponentInChildren<Text>();
		video_rewards.text=GameEngine.m_languageSystem.getVideoRewardsText();
		GameEngine.m_languageSystem.setLanguageFont(video_rewards);
	}
	/// <summary>
	/// Calls 1-29 show sprite 0 and calls 30-59 show sprite 1; the 60th call resets the counter
	/// without touching the sprite, so the two frames alternate about every 30 calls, even while
	/// the button is hidden.
	/// </summary>
	public void animateVideoAdsButton()
	{
		Transform ui_canvas=GameObject.Find("ChestLuckyDrawGUI").transform; 
		Transform button=ui_canvas.FindChild("Button_VideoToCoin");
		m_video_ads_anim_timer++;
		if(m_video_ads_anim_timer<30)
		{
			button.GetComponent<Image>().sprite=m_sprite_video_ads_0;
		}
		else if(m_video_ads_anim_timer<60)
		{
			button.GetComponent<Image>().sprite=m_sprite_video_ads_1;
		}
		else
		{
			m_video_ads_anim_timer=0;
		}
	}
	/// <summary>
	/// An ordinary method, not a Unity message, since the class does not derive from MonoBehaviour.
	/// </summary>
	public void Update()
	{
		animateVideoAdsButton();
	}
}
