/*
 * Closes the file-saved prompt. In the saving-reminder game state it resets the designer and
 * custom-creation systems to idle, clears and hides the creation GUI, and then moves the game on;
 * in any other state it returns custom creation to its save state and shows the close button
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptFileSavedButtonEvents : MonoBehaviour
{

    public void OnClickYes()
    {
        if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateSavingReminder)
        {
            GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle, null);
            GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateIdle, null);

            GameEngine.m_customCreationSystem.destroyItemDisplayList();
            GameEngine.m_customCreationSystem.hideGUI();

            GameEngine.m_audioSystem.playButtonClose();
            Destroy(this.transform.root.gameObject);

            // Goes to the reward state when that was the state before the reminder, and to the
            // level-completed result screen in every other case.
            if (GameEngine.m_stateMachine.m_prevState == GameEngine.m_stateReward)
            {
                GameEngine.m_stateMachine.changeState(GameEngine.m_stateReward, null);
            }
            else
            {
                GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelCompletedShowResult, null);
            }
        }
        else
        {
            GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateSave, null);
            GameEngine.m_audioSystem.playButtonClose();
            Destroy(this.transform.root.gameObject);
            GameEngine.m_customCreationSystem.m_GUI.showCloseButton();
        }
    }
}
