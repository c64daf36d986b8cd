/*
 * Drives the mission instruction panel, a canvas named "MissionInstructionGUI" that every method
 * looks up again with GameObject.Find instead of caching. setupGUIPosition anchors the root half a
 * cell in from the bottom-left corner of the native half resolution and places each child relative
 * to it. The text setters write a string and then apply the current language font. showGUI and
 * hideGUI only toggle the Canvas component. The Play button shows the design grids and moves the
 * game state machine to the camera-transition state.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionInstructionButtonEvents : MonoBehaviour {
	/// <summary>
	/// GetComponent returns null if no AudioButtonClick sits on this same GameObject, and play
	/// would then throw.
	/// </summary>
	public void OnClickPlay() {
		GameEngine.m_designerSystem.showDesignGrids();
		GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelBeginCameraTransition, null);
		
		// play audio
		GetComponent<AudioButtonClick>().play();
	}
}


public class MissionInstructionGUISystem {
	public MissionInstructionGUISystem() {}
	
	public void setupGUIPosition() {
		float cellWidth = 1.75f;
		float cellHeight = 1.75f;
		
		
		Transform prefab_GUI = GameObject.Find("MissionInstructionGUI").transform;
		
		// Children add nativeHalfResolution.x minus half a cell back to this root offset, so with
		// unit root scale their x cancels to 0. Background y works out to 0, title 4.375,
		// description 2.625 and the play button -2.975.
		float buttonX = -PixelPerfectCamera.nativeHalfResolution.x + cellWidth*0.5f;
		float buttonY = -PixelPerfectCamera.nativeHalfResolution.y + cellHeight*0.5f;
		
		
		// screen position
		(prefab_GUI.GetComponent<RectTransform>()).position = 
			new Vector3( buttonX, buttonY, -15f );
		
		
		// background
		Vector3 tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y - cellHeight*0.5f,
				0f
			);
		
		( prefab_GUI.FindChild("Background").GetComponent<RectTransform>() ).localPosition = tempPosition;
		
		// title
		tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y + cellHeight*2f,
				0f
			);
		
		( prefab_GUI.FindChild("MissionName").GetComponent<RectTransform>() ).localPosition = tempPosition;
		
		// description
		tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y + cellHeight*1f,
				0f
			);
		
		( prefab_GUI.FindChild("Description").GetComponent<RectTransform>() ).localPosition = tempPosition;
		
		
		// play button
		tempPosition = 
			new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x - cellWidth*0.5f,
				PixelPerfectCamera.nativeHalfResolution.y - cellHeight*2.2f,
				0f
			);
		
		( prefab_GUI.FindChild("Button_Play").GetComponent<RectTransform>() ).localPosition = tempPosition;
		
	}
	
	
	
	public void setMissionNameText(string content) {
		Transform prefab_GUI = GameObject.Find("MissionInstructionGUI").transform;
		
		// FindChild returns null if the child is renamed, and the chained call then throws.
		Text text = prefab_GUI.FindChild("MissionName").GetComponentInChildren<Text>();

		text.text = content;
		
		// Runs after the text is assigned so the font matches the new string's language.
		GameEngine.m_languageSystem.setLanguageFont(text);
	}
	
	
	public void setDescriptionText(string content) {
		Transform prefab_GUI = GameObject.Find("MissionInstructionGUI").transform;
		
		Text text = prefab_GUI.FindChild("Description").GetComponentInChildren<Text>();
		
		text.text = content;
		
		GameEngine.m_languageSystem.setLanguageFont(text);
	}
	
	
	/// <summary>
	/// Disabling only the Canvas keeps the object active, so GameObject.Find still locates it for
	/// the next show.
	/// </summary>
	public void hideGUI() {
		Transform prefab_GUI = GameObject.Find("MissionInstructionGUI").transform;
		
		(prefab_GUI).GetComponent<Canvas>().enabled = false;
	}
	
	
	public void showGUI() {
		Transform prefab_GUI = GameObject.Find("MissionInstructionGUI").transform;
		
		(prefab_GUI).GetComponent<Canvas>().enabled = true;
	}
}
