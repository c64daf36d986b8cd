/*
 * Builds and drives the loading screen: a canvas prefab with a logo background, message text,
 * progress frame, bar and cover. The state machine calls loadResources, createGUIPrefab and
 * showGUI first, then setPreLogo, which hides the progress parts and starts the bobbing,
 * sprite-flipping logo animation run by Update. setPostLogo later swaps in the main logo, fades it
 * in, shows the progress parts and stops that animation, while setProgressBar and setContentText
 * update the bar and message. Positions are derived from PixelPerfectCamera.nativeHalfResolution,
 * so that must already be calibrated.
 */
using UnityEngine;
using UnityEngine.UI;

public class PreloadingProgressGUISystem {
	public GameObject m_prefabGUI;
	
	/// <summary>
	/// Gates Update: true from setPreLogo until setPostLogo, even when no prefab exists.
	/// </summary>
	public bool m_bSetPrelogo = false;
	public bool m_bPreLogoFlyAway = false;
	/// <summary>
	/// Motor speed fed to the propeller sound, raised 0.01 per animation step up to 1.
	/// </summary>
	public float m_audioSpeed;
	
	public Sprite m_spriteLogoPre;
	public Sprite m_spriteLogoPre2;
	
	public Sprite m_spriteLogoPost;
	
	/// <summary>
	/// Counts animatePreLogo calls and drives the bobbing, flight speed and sprite flipping.
	/// </summary>
	public float m_anim_timer;
	
	public void loadResources(){
		m_spriteLogoPre = Resources.Load<Sprite>("appIcon_logo");
		m_spriteLogoPre2 = Resources.Load<Sprite>("appIcon_logo2");
		m_spriteLogoPost = Resources.Load<Sprite>("Logo");
	}
	
	public void setPreLogo(){
		if(m_prefabGUI!=null){
			//set Logo
			Transform bg = m_prefabGUI.transform.FindChild("Background");
			bg.GetComponent<Image>().sprite = m_spriteLogoPre;
			
			//set position
			float sizex = 1.75f;
			float sizey = 1.75f;
			Vector3 localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - sizex*0.5f, PixelPerfectCamera.nativeHalfResolution.y - sizey*0.20f, 0);
			bg.GetComponent<RectTransform>().localPosition = localPos;
			bg.GetComponent<RectTransform>().sizeDelta = new Vector2(6.0f, 6.0f);
			
			//set to hide
			hideProgressGUI();
			
			//set 
			m_prefabGUI.transform.FindChild("Content").transform.gameObject.SetActive(true); 
			
			//set author's name
			Text content = m_prefabGUI.transform.FindChild("Content").GetComponentInChildren<Text>();
			// Content is re-enabled just above after hideProgressGUI turned it off, so only the
			// author's name shows while frame, bar and cover stay hidden.
			content.text = GameEngine.m_languageSystem.getAuthorName();
			
			GameEngine.m_languageSystem.setLanguageFont(content);
		}
		
		m_bSetPrelogo = true;
	}
	
	public void setPostLogo(){
		if(m_prefabGUI!=null){
			//set Logo
			Transform bg = m_prefabGUI.transform.FindChild("Background");
			bg.GetComponent<Image>().sprite = m_spriteLogoPost;
		
			//set position
			float sizex = 1.75f;
			float sizey = 1.75f;
			Vector3 localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - sizex*0.5f, PixelPerfectCamera.nativeHalfResolution.y - sizey*2.0f, 0);
			bg.GetComponent<RectTransform>().localPosition = localPos;
			bg.GetComponent<RectTransform>().sizeDelta = new Vector2(20.0f, 12.0f);
			//set fade-in
			bg.GetComponent<Image>().CrossFadeAlpha(1.0f, 0.5f, true);
			
			//set fade-in
			Transform content = m_prefabGUI.transform.FindChild("Content");
			// Both the logo and this text fade to full alpha over 0.5 seconds regardless of time
			// scale, undoing the fade-out applied during fly-away.
			content.GetComponent<Text>().CrossFadeAlpha(1.0f, 0.5f, true);
			
			//set to show
			showProgressGUI();
		}
		
		// Clearing the flag stops Update from running animatePreLogo.
		m_bSetPrelogo = false;
	}
 
	public void createGUIPrefab(){
		GameObject prefabItem = Resources.Load<GameObject>("PreloadingProgressGUI");
		
		m_prefabGUI = (GameObject)MonoBehaviour.Instantiate (prefabItem);
		m_prefabGUI.transform.position = Vector3.zero;
		m_prefabGUI.transform.rotation = Quaternion.identity;
			
		m_prefabGUI.GetComponent<Canvas>().worldCamera = GameEngine.m_CameraSecondary;
		
		AudioPropellerSystem audioPropellerSystem = m_prefabGUI.transform.FindChild("Background").GetComponent<AudioPropellerSystem>();
		// The propeller sound plays through the AudioSource on the prefab's root.
		audioPropellerSystem.m_audioSource = m_prefabGUI.transform.root.GetComponent<AudioSource>();
		
		
		if(audioPropellerSystem!=null){
			audioPropellerSystem.m_audioClip = Resources.Load<AudioClip>("Audio/airpropeller");
		}
		
		setupGUIPosition();	
	}
	
	/// <summary>
	/// The root sits at the lower-left corner plus half a 1.75 tile and each child gets a local
	/// offset of plus half resolution, so the two cancel. With unit root scale, a child k tiles
	/// down lands at x 0, y 0.875 - 1.75k: the background (k 2) at -2.625, content and cover (k
	/// 2.5) at -3.5, frame and bar (k 3) at -4.375.
	/// </summary>
	public void setupGUIPosition(){
		float sizex = 1.75f;
		float sizey = 1.75f;
		
		Transform root = m_prefabGUI.transform;

		//resize and reposition root, for the background
		root.GetComponent<RectTransform>().position = new Vector3(-PixelPerfectCamera.nativeHalfResolution.x + sizex*0.5f, -PixelPerfectCamera.nativeHalfResolution.y + sizey*0.5f, -4);
		
		//reposition content
		Vector3 localPosC = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - sizex*0.5f, PixelPerfectCamera.nativeHalfResolution.y - sizey*2.5f, 0);
		root.FindChild("Content").GetComponent<RectTransform>().localPosition = localPosC;
		
		//reposition progressframe
		Vector3 localPosP = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - sizex*0.5f, PixelPerfectCamera.nativeHalfResolution.y - sizey*3.0f, 0);
		root.FindChild("ProgressFrame").GetComponent<RectTransform>().localPosition = localPosP;
		
		//reposition progressbar
		float progressBarOffset = -3.5f;
		// The bar alone is shifted 3.5 units left of the frame's centre line, at the frame's
		// height.
		Vector3 localPosPB = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - sizex*0.5f + progressBarOffset, PixelPerfectCamera.nativeHalfResolution.y - sizey*3.0f, 0);
		root.FindChild("ProgressBar").GetComponent<RectTransform>().localPosition = localPosPB;
		
		//reposition background
		Vector3 localPosBG = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - sizex*0.5f, PixelPerfectCamera.nativeHalfResolution.y - sizey*2.0f, 0);
		root.FindChild("Background").GetComponent<RectTransform>().localPosition = localPosBG;
		
		//reposition cover
		Vector3 localPosC2 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - sizex*0.5f, PixelPerfectCamera.nativeHalfResolution.y - sizey*2.5f, 0);
		root.FindChild("Cover").GetComponent<RectTransform>().localPosition = localPosC2;

	}
	
	public void setContentText(string text){
		Transform root = m_prefabGUI.transform;
		Text item = root.FindChild("Content").GetComponent<Text>();
		item.text = text;
		GameEngine.m_languageSystem.setLanguageFont(item);		
	}
	
	public void hideGUI(){
		if(m_prefabGUI==null){
			return;
		}
		Transform root = m_prefabGUI.transform;
		// Disabling the Canvas hides everything without destroying it, so showGUI can bring it
		// back.
		root.GetComponent<Canvas>().GetComponent<Canvas>().enabled = false;
	}
	
	/// <summary>
	/// Unlike hideGUI and showGUI, this and showProgressGUI assume the prefab has been created.
	/// </summary>
	public void hideProgressGUI(){
		Transform root = m_prefabGUI.transform;
		root.FindChild ("Content").transform.gameObject.SetActive(false);
		root.FindChild ("ProgressFrame").transform.gameObject.SetActive(false);
		root.FindChild ("ProgressBar").transform.gameObject.SetActive(false);
		root.FindChild ("Cover").transform.gameObject.SetActive(false);
	}
	
	public void showProgressGUI(){
		Transform root = m_prefabGUI.transform;
		root.FindChild ("Content").transform.gameObject.SetActive(true);
		root.FindChild ("ProgressFrame").transform.gameObject.SetActive(true);
		root.FindChild ("ProgressBar").transform.gameObject.SetActive(true);
		root.FindChild ("Cover").transform.gameObject.SetActive(true);
	}
	
	public void showGUI(){
		if(m_prefabGUI==null){
			return;
		}
		Transform root = m_prefabGUI.transform;
		root.GetComponent<Canvas>().GetComponent<Canvas>().enabled = true;		
	}
	
	public void destroyGUI(){
		if(m_prefabGUI==null){
			return;
		}
		MonoBehaviour.Destroy(m_prefabGUI.gameObject);
	}
	
	public void setProgressBar(float progress){
		Transform root = m_prefabGUI.transform;
		Transform progressBar = root.FindChild ("ProgressBar");
		
		// Progress is the horizontal scale: 0.5 gives a half-width bar, 1 the full width.
		progressBar.GetComponent<RectTransform>().localScale = new Vector3 (progress, 1, 1);	
	}
	
	public void setPreLogoFlyAway(bool bEnabled){
		m_bPreLogoFlyAway = bEnabled;
	}
	
	public void animatePreLogo(){
		m_anim_timer +=1;
		
		Transform root = m_prefabGUI.transform;
		Transform bg = m_prefabGUI.transform.FindChild("Background");
		
		float sizex = 1.75f;
		float sizey = 1.75f;
		
		if(!m_bPreLogoFlyAway){
			//let the logo flow slowly and regularly
			bg.transform.position = 0.5f * Vector3.up * Mathf.Sin(m_anim_timer*0.08f);
		}else{
			//fly away! 
			bg.transform.position += Vector3.up * m_anim_timer*0.00045f; 
			
			//set fade-out
			bg.GetComponent<Image>().CrossFadeAlpha(0.0f, 0.5f, true);
			
			//set fade-out
			Transform content = m_prefabGUI.transform.FindChild("Content");
			content.GetComponent<Text>().CrossFadeAlpha(0.0f, 0.5f, true);
		}

		int timer = (int)m_anim_timer;
		// Sprites alternate every two calls: timers 0 and 1 mod 4 show the first logo, 2 and 3 the
		// second.
		int modTimer = timer%4;
		
		if(modTimer < 2){
			if(m_prefabGUI!=null){
				//set Logo
				Transform item = m_prefabGUI.transform.FindChild("Background");
				bg.GetComponent<Image>().sprite = m_spriteLogoPre;
			}
		}else{
			if(m_prefabGUI!=null){
				//set Logo
				Transform item = m_prefabGUI.transform.FindChild("Background");
				bg.GetComponent<Image>().sprite = m_spriteLogoPre2;
			}
		}
		
		// Reaches 1 after 100 calls and stays there.
		m_audioSpeed +=0.01f;
		if(m_audioSpeed > 1.0f){
			m_audioSpeed = 1.0f;
		}
		
		AudioPropellerSystem audioPropellerSystem = m_prefabGUI.transform.FindChild("Background").GetComponent<AudioPropellerSystem>();
		audioPropellerSystem.setVolume(1.5f);
		audioPropellerSystem.setMotorSpeed(m_audioSpeed);
	}
	
	/// <summary>
	/// Not a MonoBehaviour, so this runs only when the preloading state's exec calls it.
	/// </summary>
	public void Update(){
		if(m_bSetPrelogo){
			animatePreLogo();
		}
	}

}
