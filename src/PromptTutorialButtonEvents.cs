/*
 * Yes button of the tutorial prompt: advances the tutorial machine to its pending m_nextState,
 * plays the click sound and destroys the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptTutorialButtonEvents : MonoBehaviour
{


    public void OnClickYes()
    {
        GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateMachine.m_nextState, null);
        GameEngine.m_audioSystem.playButtonClick();
        Destroy(this.transform.root.gameObject);
    }
}
