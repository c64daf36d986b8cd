/*
 * Handles the two buttons of the prompt that asks whether to abort GIF recording. Yes leaves the
 * simulation for design mode; No unpauses the game and restores the simulation buttons and
 * controller panel. Both then destroy the prompt's root object and play the close sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptAbortGIFRecordingButtonEvents : MonoBehaviour
{

    public void OnClickYes()
    {
        MenuButtonEvent.ReturnToDesignFromSimulation();

        Destroy(base.transform.root.gameObject);
        GameEngine.m_audioSystem.playButtonClose();
    }
    public void OnClickNo()
    {
        GameEngine.pauseGame(false);

        GameEngine.m_menuGUISystem.showSimPauseButton();
        GameEngine.m_menuGUISystem.showButtonRecorder();
        GameEngine.m_menuGUISystem.showButtonGamePause();

        GameEngine.m_controllerGUISystem.showControllerPanelGUI();

        Destroy(base.transform.root.gameObject);
        GameEngine.m_audioSystem.playButtonClose();
    }
}
