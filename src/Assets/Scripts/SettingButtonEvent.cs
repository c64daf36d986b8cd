/*
 * Click handlers for the settings screen; each works on shared GameEngine state and plays a button
 * sound. Quit shows the quit prompt, hides the menus and settings, puts the designer into idle
 * and, unless the tutorial is skipped, sends the tutorial back to its previous state. Performance
 * toggles water and shadow effects together and rebuilds the water surface, and Audio toggles
 * sound. Return moves the game state machine to its stored next state. The rest restore purchases,
 * enter the language state or open social pages.
 */
using UnityEngine;

public class SettingButtonEvent : MonoBehaviour
{
    //-----------------------------------------------------
    public void OnClickQuit()
    {
        //-- sync game-state with tutorial state.

        GameEngine.m_promptQuitGUISystem.showGUI();

        GameEngine.m_settingGUISystem.updateButtonDisplay();

        GameEngine.m_menuGUISystem.hideAllMenuGUI();
        GameEngine.m_settingGUISystem.hideGUI();

        //--- hide the design-items in the item-list ---
        if (GameEngine.m_stateMachine.m_prevState == GameEngine.m_stateMapEditor)
        {
            // The editor's item displays and action guide are hidden only when settings were
            // opened from the map editor.
            GameEngine.m_mapEditorSystem.m_itemSelectionSystem.hideItemDisplayList();
            GameEngine.m_tutorialSystem.m_promptActionGuide.hideGUI();
        }

        GameEngine.m_bFixedUpdate = false;

        GameEngine.m_promptQuitGUISystem.showGUI();

        GameEngine.m_menuGUISystem.hideAllMenuGUI();

        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle);

        if (!GameEngine.m_bSkipTutorial)
        {
            // The tutorial state machine is returned to its own previous state before the skip
            // prompt appears.
            GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateMachine.m_prevState);
            GameEngine.m_tutorialSystem.showSkipPrompt();
        }

        //-- play some audio effect -- 
        this.GetComponent<AudioButtonClick>().play();
    }

    //-----------------------------------------------------
    public void OnClickRestoreIAP()
    {
        GameEngine.m_storeIAP.restoreTransactions();
        GameEngine.m_settingGUISystem.updateButtonDisplay();

        //-- play some audio effect ---
        this.GetComponent<AudioButtonClick>().play();
    }

    //-----------------------------------------------------
    public void OnClickLanguage()
    {
        GameEngine.m_settingGUISystem.updateButtonDisplay();

        //-- play some audio effect ---
        this.GetComponent<AudioButtonClick>().play();

        GameEngine.m_stateMachine.changeState(GameEngine.m_stateLanguage);
    }

    //-----------------------------------------------------
    public void OnClickPerformance()
    {
        // Water and shadow always hold the same value, so a single toggle switches both.
        if (!GameEngine.m_system_water_effect)
        {
            GameEngine.m_system_water_effect = true;
            GameEngine.m_system_shadow_effect = true;
        }
        else
        {
            GameEngine.m_system_water_effect = false;
            GameEngine.m_system_shadow_effect = false;
        }

        // The surface's own Destroy runs before DestroyImmediate removes it; createWaterSurface
        // then builds a replacement that uses the new setting, which is then saved locally.
        GameEngine.m_waterSurface.Destroy();
        DestroyImmediate(GameEngine.m_waterSurface);

        GameEngine.createWaterSurface();
        GameEngine.adjustShadowEffect();

        GameEngine.m_settingGUISystem.updateButtonDisplay();
        GameEngine.m_settingGUISystem.showGUI();

        GameEngine.saveLocalData_WaterEffect();

        //-- play some audio effect ---
        this.GetComponent<AudioButtonClick>().play();
    }

    //-----------------------------------------------------
    public void OnClickAudio()
    {
        // Turning audio on restarts the weather music for the current weather and fades the music
        // in; turning it off stops all audio.
        if (!GameEngine.m_bAudioEffect)
        {
            GameEngine.m_bAudioEffect = true;

            GameEngine.m_weatherBGMSystem.playWeatherBGM(GameEngine.m_environmentSystem.m_current_weather);
            GameEngine.m_musicBGMSystem.setFadeInEffect();
        }
        else
        {
            GameEngine.m_bAudioEffect = false;

            GameEngine.stopAllAudio();
        }

        GameEngine.m_settingGUISystem.updateButtonDisplay();

        //-- play some audio effect ---
        this.GetComponent<AudioButtonClick>().play();
    }

    //-----------------------------------------------------
    public void OnClickReturn()
    {
        // World and level are read before changeState, so the tutorial event receives the values
        // as they stood before the transition.
        int world = GameEngine.m_worldLevelSystem.m_currentWorld;
        int level = GameEngine.m_worldLevelSystem.m_currentLevel;

        GameEngine.m_stateMachine.changeState(GameEngine.m_stateMachine.m_nextState);
        GameEngine.m_settingGUISystem.updateButtonDisplay();

        //-- synch. tutorial state ---
        GameEngine.m_tutorialSystem.triggerSettingReturnEvent(world, level);

        // m_nextState is checked after changeState; in world 1, returning into pre-design mode
        // shows only the simulation button.
        if (world == 1 && GameEngine.m_stateMachine.m_nextState == GameEngine.m_statePreDesignMode)
        {
            GameEngine.m_mapEditorSystem.m_GUI.showSimulationButtonOnly();
        }

        GameEngine.m_audioSystem.playButtonClose();
    }

    //-----------------------------------------------------
    public void OnClickFacebook()
    {
        //-- link to the game's Facebook page ---
        Application.OpenURL("https://www.facebook.com/examplegamepage");

        //-- play some audio effect ---
        this.GetComponent<AudioButtonClick>().play();
    }

    //-----------------------------------------------------
    public void OnClickTwitter()
    {
        //-- link to the game's Twitter account ---
        Application.OpenURL("https://www.twitter.com/examplestudio");

        //-- play some audio effect ---
        this.GetComponent<AudioButtonClick>().play();
    }
}
