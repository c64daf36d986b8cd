/*
 * Yes button of the not-enough-memory prompt: returns custom creation to its save state, plays the
 * coin sound, destroys the prompt and shows the close button again.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptNotEnoughMemoryButtonEvents : MonoBehaviour
{

    public void OnClickYes()
    {
        GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateSave, null);
        GameEngine.m_audioSystem.playCoinPicked();
        Destroy(this.transform.root.gameObject);
        GameEngine.m_customCreationSystem.m_GUI.showCloseButton();

    }

}
