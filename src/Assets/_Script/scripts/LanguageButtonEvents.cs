/*
 * Click handlers for the language screen buttons. Each language button sets the game language,
 * highlights its own button and plays a click. Quit returns to the settings state and plays the
 * close sound.
 */
using UnityEngine;

public class LanguageButtonEvents : MonoBehaviour {

	public void  OnClickButtonQuit()
	{
		// The null second argument is what changeState receives from this screen.
		GameEngine.m_stateMachine.changeState(GameEngine.m_stateSetting, null);
		GameEngine.m_audioSystem.playButtonClose ();
	}

	public void OnClickEnglish()
	{
		GameEngine.m_languageSystem.setLanguage(LanguageSystem.LANGUAGE_ENGLISH);
		GameEngine.m_languageSystem.m_GUI.updateButtonDisplayActive(LanguageGUISystem.DISPLAY_ACTIVE_ENGLISH);
		GameEngine.m_audioSystem.playButtonClick ();
	}

	public void OnClickChineseSimplified()
	{
		GameEngine.m_languageSystem.setLanguage(LanguageSystem.LANGUAGE_CHINESE_SIMPLIFIED);
		GameEngine.m_languageSystem.m_GUI.updateButtonDisplayActive(LanguageGUISystem.DISPLAY_ACTIVE_CHINESE_SIMPLIFIED);
		GameEngine.m_audioSystem.playButtonClick ();
	}

	public void OnClickChineseTraditional()
	{
		GameEngine.m_languageSystem.setLanguage(LanguageSystem.LANGUAGE_CHINESE_TRADITIONAL);
		GameEngine.m_languageSystem.m_GUI.updateButtonDisplayActive(LanguageGUISystem.DISPLAY_ACTIVE_CHINESE_TRADITIONAL);
		GameEngine.m_audioSystem.playButtonClick ();
	}
	
}
