/*
 * Buttons of the save-overwrite prompt. Yes moves custom creation to its save-confirmed state with
 * the click sound; No returns it to the save state with the close sound. Both destroy the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptSaveButtonEvents : MonoBehaviour
{

    public void OnClickYes()
    {
        GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateSaveConfirmed, null);
        GameEngine.m_audioSystem.playButtonClick();
        Destroy(this.transform.root.gameObject);
    }
    public void OnClickNo()
    {
        GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateSave, null);
        GameEngine.m_audioSystem.playButtonClose();
        Destroy(this.transform.root.gameObject);
    }
}
