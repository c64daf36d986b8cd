/*
 * Handles the narrator overlay. The Yes button moves the narrator near the top of the screen,
 * shows the small dialog with the touched text, sets action and mood timings with a random mood,
 * and plays the coin sound. NarratorGUISystem builds on PromptGUISystem: it caches three child
 * transforms once the base has created the prefab and clears them on destroy. The dialog show and
 * hide methods then do nothing before creation or after destruction.
 */
using UnityEngine;
using UnityEngine.UI;


public class NarratorButtonEvents : MonoBehaviour {
	public void OnClickYes() {
		float cellWidth = 1.75f;
		float cellHeight = 1.75f;
		float marginX = 8.5f;
		
		
		// change narrator place
		Vector3 newNarratorPosition = new Vector3(
			PixelPerfectCamera.nativeHalfResolution.x - (marginX)*0.5f - cellWidth*0.5f,
			PixelPerfectCamera.nativeResolution.y - (cellHeight)*0.5f ,
			0f
		);
		
		// The position is built in native-resolution space, x = hx - 5.125 and y half a cell below
		// nativeResolution.y, and then converted to world space.
		newNarratorPosition = PixelPerfectCamera.toWorldPosition(newNarratorPosition);
		// The converted z is discarded and replaced with -110.
		newNarratorPosition = new Vector3(
			newNarratorPosition.x,
			newNarratorPosition.y,
			-110f
		);
		
		GameEngine.m_narratorSystem.showNarratorAt( newNarratorPosition );
		
		
		string text = GameEngine.m_languageSystem.getTouchedNarratorText();
		
		GameEngine.m_narratorSystem.showDialogSmall( text );
		GameEngine.m_narratorSystem.setActionDuration(4);
		GameEngine.m_narratorSystem.setActionLoop(64);
		
		GameEngine.m_narratorSystem.setMoodDuration(480);
		
		// The integer Range excludes its maximum, so this yields 0 or 1 and exactly one mood
		// branch runs.
		int moodType = Random.Range(0, 2);
		
		if( moodType == 0 ) {
			GameEngine.m_narratorSystem.setMoodType(600); // + minded
		}
		else if( moodType == 1 ) {
			GameEngine.m_narratorSystem.setMoodType(500); // + touched
		}
			
		GameEngine.m_narratorSystem.setActionType(2); // get RICH
		
		GameEngine.m_audioSystem.playCoinPicked();
	}
}

public class NarratorGUISystem : PromptGUISystem {
	public Transform m_dialogSmall = null;
	public Transform m_dialogBig = null;
	public Transform m_narrator = null;
	
	public NarratorGUISystem(Camera camera) {
		base.Init("NarratorGUI", camera);
	}

	/// <summary>
	/// The base call must come first, since it creates m_prefabGUI and the lookups search its
	/// children.
	/// </summary>
	public override void createGUIPrefab() {
		base.createGUIPrefab();
		
		m_dialogBig = m_prefabGUI.transform.FindChild("DialogBig");
		m_dialogSmall = m_prefabGUI.transform.FindChild("DialogSmall");
		m_narrator = m_prefabGUI.transform.FindChild("Narrator");
	}
	
	/// <summary>
	/// Clearing the references makes the show and hide dialog methods skip their work instead of
	/// touching destroyed objects.
	/// </summary>
	public override void destroyGUI() {
		base.destroyGUI();
		
		m_dialogBig = null;
		m_dialogSmall = null;
		m_narrator = null;
	}

	/// <summary>
	/// Enables both the bubble image and its text, because the matching hide method turns off both.
	/// </summary>
	public void showDialogSmall(string text) {
		if( m_dialogSmall != null ) {
			m_dialogSmall.GetComponent<Image>().enabled = true;
			
			Text component = m_dialogSmall.GetComponentInChildren<Text>();
			component.enabled = true;
			component.text = text;
			
			// set language font
			GameEngine.m_languageSystem.setLanguageFont(component);
		}
	}
	
	public void hideDialogSmall() {
		if( m_dialogSmall != null ) {
			m_dialogSmall.GetComponent<Image>().enabled = false;
			
			m_dialogSmall.GetComponentInChildren<Text>().enabled = false;
		}
	}
	
	public void showDialogBig(string text) {
		if( m_dialogBig != null ) {
			m_dialogBig.GetComponent<Image>().enabled = true;
			
			Text component = m_dialogBig.GetComponentInChildren<Text>();
			component.enabled = true;
			component.text = text;
			
			// set language font
			GameEngine.m_languageSystem.setLanguageFont(component);
		}
	}
	
	public void hideDialogBig() {
		if( m_dialogBig != null ) {
			m_dialogBig.GetComponent<Image>().enabled = false;
			
			m_dialogBig.GetComponentInChildren<Text>().enabled = false;
		}
	}
}
