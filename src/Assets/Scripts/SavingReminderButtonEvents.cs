/*
 * Button handlers for the saving reminder prompt. Yes moves the designer system into its
 * custom-creation save state. No clears the pending-changes flag and returns the game state
 * machine to the reward state if that was the previous state, or to the level-completed result
 * state otherwise. Both handlers play a sound and destroy the prompt's whole root object.
 */
using UnityEngine;

public class SavingReminderButtonEvents : MonoBehaviour
{
    //-----------------------------------------------------
    //- button event
    //-----------------------------------------------------
    public void OnClickYes()
    {
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateCustomCreationSave);

        //-- play some audio effect ---
        GameEngine.m_audioSystem.playButtonClick();

        Destroy(this.transform.root.gameObject);
    }

    //-----------------------------------------------------
    //- button event
    //-----------------------------------------------------
    public void OnClickNo()
    {
        GameEngine.m_savingReminderSystem.clearChanges();

        if (GameEngine.m_stateMachine.m_prevState == GameEngine.m_stateReward)
        {
            GameEngine.m_stateMachine.changeState(GameEngine.m_stateReward);
        }
        else
        {
            //-- back to the state before enter custom-level
            GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelCompletedShowResult);
        }

        GameEngine.m_audioSystem.playButtonClose();

        Destroy(this.transform.root.gameObject);
    }
}
