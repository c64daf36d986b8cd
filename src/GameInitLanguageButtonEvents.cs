/*
 * Handles the button clicks on the language-selection screen. Each language button stores its
 * choice in the language system and moves the highlight to that button. The play button raises a
 * locally saved counter, switches the game state machine to preloading and tears the screen down.
 * Every click ends with the shared button sound.
 */
using UnityEngine;

public class GameInitLanguageButtonEvents : MonoBehaviour
{
    public void OnClickButtonPlay ()
    {
        updateLanguagePromptRequest();

        GameEngine.m_stateMachine.changeState(GameEngine.m_statePreloading, null);
        GameEngine.m_gameInitLanguageGUISystem.destroyGUI();

        GameEngine.m_audioSystem.playButtonClick();
    }

    public void OnClickEnglish ()
    {
        GameEngine.m_languageSystem.setLanguage(LanguageSystem.LANGUAGE_ENGLISH);
        GameEngine.m_gameInitLanguageGUISystem.updateButtonDisplayActive(LanguageSystem.LANGUAGE_ENGLISH);

        GameEngine.m_audioSystem.playButtonClick();
    }

    public void OnClickChineseSimplified ()
    {
        GameEngine.m_languageSystem.setLanguage(LanguageSystem.LANGUAGE_CHINESE_SIMPLIFIED);
        GameEngine.m_gameInitLanguageGUISystem.updateButtonDisplayActive(LanguageSystem.LANGUAGE_CHINESE_SIMPLIFIED);

        GameEngine.m_audioSystem.playButtonClick();
    }

    public void OnClickChineseTraditional ()
    {
        GameEngine.m_languageSystem.setLanguage(LanguageSystem.LANGUAGE_CHINESE_TRADITIONAL);
        GameEngine.m_gameInitLanguageGUISystem.updateButtonDisplayActive(LanguageSystem.LANGUAGE_CHINESE_TRADITIONAL);

        GameEngine.m_audioSystem.playButtonClick();
    }

    public void updateLanguagePromptRequest ()
    {
        // Reads the stored integer, adds one and writes it back, so each press of play raises the
        // saved count by one (for example 2 becomes 3).
        int tmp_localSavedRequestNumber = GameEngine.loadLocalData_GameInitLanguagePreference();
        tmp_localSavedRequestNumber += 1;

        GameEngine.saveLocalData_LanguagePromptsNumber(tmp_localSavedRequestNumber);
    }
}
