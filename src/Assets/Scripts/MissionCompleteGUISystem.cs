using UnityEngine;
using UnityEngine.UI;

public class MissionCompleteButtonEvents : MonoBehaviour {
	public void OnClickNext() {
		// deactivate GUI
		GameEngine.m_missionCompleteGUISystem.hideGUI();
		GameEngine.m_worldLevelSystem.destroyAllChests();
		// unload world
		GameEngine.m_worldLevelSystem.unloadLevel();
		
		GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle, null);
		
		// play audio
		GetComponent<AudioButtonClick>().play();
		
		// edit mode level -> replay current level
		if(GameEngine.m_worldLevelSystem.m_currentWorld == 1) {
			OnClickReplay();
		}
		// game mode level -> load next level
		else {
			// destroy all designers stuff in the map
			GameEngine.m_designerSystem.DestroyAllDesignedObjects();
			GameEngine.m_designerSystem.clearMap();
			GameEngine.m_controllerSystem.removeAllControllers();
			
			// check unlocked item rewards
			if(GameEngine.m_unlockItemRewardSystem.isNewItemUnlocked() == true) {
				// this will trigger next level after player press 'next' button in the showUnlockedItemGUI
				GameEngine.m_unlockItemRewardSystem.readyNextLevel();
				GameEngine.m_stateMachine.changeState(GameEngine.m_stateShowUnlockedMapItemState, null);
				return;
			}
			else {
				// load next level
				GameEngine.m_worldLevelSystem.nextLevel();		
			}
		}
		
		GameEngine.m_weatherBGMSystem.playWeatherBGM(GameEngine.m_environmentSystem.m_current_weather);
	}
	
	public void OnClickReplay() {
		// deactivate GUI
		GameEngine.m_missionCompleteGUISystem.hideGUI();
		
		// reload level and destroy all chests
		GameEngine.m_worldLevelSystem.m_stateMachine.changeState(GameEngine.m_worldLevelSystem.m_stateReloadLevel, null);
		GameEngine.m_worldLevelSystem.destroyAllChests();
		
		// load design data
		GameEngine.m_designerSystem.loadMapFromSavedData(
			GameEngine.m_tempSavedCreationObject,
			0, 0
		);
		
		GameEngine.m_controllerSystem.reattachControllerToAllObjects();
		
		GameEngine.m_designerSystem.DestroyAllDesignedObjects();
		
		// play audio
		GetComponent<AudioButtonClick>().play();

		// show item unlock
		if(GameEngine.m_unlockItemRewardSystem.isNewItemUnlocked() == true) {
			GameEngine.m_unlockItemRewardSystem.readyRepeatLevel();
			GameEngine.m_stateMachine.changeState(GameEngine.m_stateShowUnlockedMapItemState, null);			
		}
		else {
			// start level again
			GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelInstruction, null);
		}
		
	}
	
	public void OnClickRate() {
		#if UNITY_ANDROID
		Application.OpenURL( "https://play.google.com/store/apps/details?id=com.Elbetra.littlerescuemachine" );
		#endif
		
		// play audio
		GetComponent<AudioButtonClick>().play();
	}
	
}

public class MissionCompleteGUISystem {
	public float m_animPosition;
	public Sprite m_sprite_button_rate_0;
	public Sprite m_sprite_button_rate_1;
	public int m_rate_anim_timer;
	
	public void loadResources() {
		m_sprite_button_rate_0 = Resources.Load<Sprite>( "button_rate_0" );
		m_sprite_button_rate_1 = Resources.Load<Sprite>( "button_rate_1" );
	}
	
	
	public void setupGUIPosition() {
		float cellWidth = 1.75f;
		float cellHeight = 1.75f;
		
		
		Transform prefab_GUI = GameObject.Find("MissionCompleteGUI").transform;
		
		float buttonX = -PixelPerfectCamera.nativeHalfResolution.x + cellWidth*0.5f;
		float buttonY = -PixelPerfectCamera.nativeHalfResolution.y + cellHeight*0.5f;
		
		
		// screen position
		(prefab_GUI.GetComponent<RectTransform>()).position = 
			new Vector3( buttonX, buttonY, -15f );
		
		// background
		Vector3 tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y - cellHeight*0.75f,
				0f
			);
		
		( prefab_GUI.FindChild("Background").GetComponent<RectTransform>() ).localPosition = tempPosition;
		
		// screenshot
		tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y - cellHeight*0.45f,
				0f
			);
		
		( prefab_GUI.FindChild("ScreenShot").GetComponent<RectTransform>() ).localPosition = tempPosition;
		
		// title
		tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y + cellHeight*2.5f,
				0f
			);
		
		( prefab_GUI.FindChild("Title").GetComponent<RectTransform>() ).localPosition = tempPosition;
		
		// achievement
		tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y + cellHeight*0f,
				0f
			);
		
		( prefab_GUI.FindChild("Achievement").GetComponent<RectTransform>() ).localPosition = tempPosition;
		
		// replay button
		tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x - cellWidth*1.05f - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y - cellHeight*2.0f,
				0f
			);
		
		( prefab_GUI.FindChild("Button_Replay").GetComponent<RectTransform>() ).localPosition = tempPosition;
		
		// rate button
		tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x + cellWidth*0f - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y - cellHeight*2.0f,
				0f
			);
		
		( prefab_GUI.FindChild("Button_Rate").GetComponent<RectTransform>() ).localPosition = tempPosition;
		
		// next button
		tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x + cellWidth*1.05f - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y - cellHeight*2.0f,
				0f
			);
		
		( prefab_GUI.FindChild("Button_Next").GetComponent<RectTransform>() ).localPosition = tempPosition;
	}
	
	
	
	public void setTitleText(string content) {
		Transform prefab_GUI = GameObject.Find("MissionCompleteGUI").transform;
		
		Text text = prefab_GUI.FindChild("Title").GetComponentInChildren<Text>();
		
		text.text = content;
		
		GameEngine.m_languageSystem.setLanguageFont(text);
	}
	
	
	public void setAchievementText(string content) {
		Transform prefab_GUI = GameObject.Find("MissionCompleteGUI").transform;
		
		Text text = prefab_GUI.FindChild("Achievement").GetComponentInChildren<Text>();
		
		text.text = content;
		
		GameEngine.m_languageSystem.setLanguageFont(text);
	}
	
	public void setScreenShot(Texture2D tex) {
		Transform prefab_GUI = GameObject.Find("MissionCompleteGUI").transform.FindChild("ScreenShot");
		
		int n = tex.width * tex.height;
		
		Color[] colors = tex.GetPixels();
		
		for(int i = 0; i < colors.Length; i++) {
			float c = (colors[i].r + colors[i].g + colors[i].b) * 0.333f;
			colors[i] = new Color(c,c,c,1);
		}

		
		tex.SetPixels(colors);
		tex.Apply();
		
		float textureWidth = GameEngine.m_screenshot_renderer.m_width;
		float textureHeight = GameEngine.m_screenshot_renderer.m_height;
		
		if(textureWidth > tex.width) {
			textureWidth = tex.width;
		}
		
		if(textureHeight > tex.height) {
			textureHeight = tex.height;
		}
		
		Image img = (prefab_GUI).GetComponent<Image>();
		img.sprite = Sprite.Create(tex, new Rect(0,0, textureWidth,textureHeight), new Vector2(0.5f,0.5f) );
	}
	
	
	public void hideGUI() {
		Transform prefab_GUI = GameObject.Find("MissionCompleteGUI").transform;
		
		(prefab_GUI).GetComponent<Canvas>().enabled = false;
	}
	
	public void initiateAnimation() {
		m_animPosition = 3f;
		Transform prefab_GUI = GameObject.Find("MissionCompleteGUI").transform;
		
		prefab_GUI.position = new Vector3(-10000f,-10000f,-15f);
	}
	
	public void execAnimation() {
		Transform prefab_GUI = GameObject.Find("MissionCompleteGUI").transform;
		
		m_animPosition -= 0.05f;
		
		if(m_animPosition < 1f) {
			m_animPosition = 1f;
		}
		
		float cellWidth = 1.75f;
		float cellHeight = 1.75f;
		
		float buttonX = -PixelPerfectCamera.nativeHalfResolution.x + cellWidth*0.5f;
		float buttonY = -PixelPerfectCamera.nativeHalfResolution.y + cellHeight*0.5f;
		
		buttonX = buttonX * m_animPosition;
		
		// screen position
		prefab_GUI.position = new Vector3( buttonX, buttonY, -15f );
		
		// animate rate button
		animateRateButton();
	}
	
	public void showGUI() {
		Transform prefab_GUI = GameObject.Find("MissionCompleteGUI").transform;
		
		(prefab_GUI).GetComponent<Canvas>().enabled = true;
		
		
		// title
		string title = GameEngine.m_languageSystem.getMissionCompletedTitleText();
		setTitleText( title );
	}
	
	
	public void animateRateButton() {
		Transform prefab_GUI = GameObject.Find("MissionCompleteGUI").transform.FindChild("Button_Rate");
		
		m_rate_anim_timer++;
		
		if(m_rate_anim_timer < 25) {
			(prefab_GUI).GetComponent<Image>().sprite = m_sprite_button_rate_0;
		}
		else if(m_rate_anim_timer < 50) {
			(prefab_GUI).GetComponent<Image>().sprite = m_sprite_button_rate_1;
		}
		else {
			m_rate_anim_timer = 0;
		}
	}

}
