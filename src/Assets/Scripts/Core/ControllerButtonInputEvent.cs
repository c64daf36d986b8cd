/*
 * Handles the controller input panel's buttons. Choosing an operation stores its ID and moves the
 * controller system into input selection, where ControllerButtonEvent binds the next pressed
 * controller button. The other handlers close the panel back to part preselection or switch to
 * input deletion, and each action plays its sound.
 */
using UnityEngine;

public class ControllerButtonInputEvent : MonoBehaviour
{
    public string m_btnName;
    public int m_operationID;

    // Use this for initialization
    void Start()
    {
        m_btnName = this.transform.name;
    }

    public void OnClick()
    {
        GameEngine.m_controllerSystem.m_controllerSelectedOperationID = m_operationID;
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateSelectInput);

        // These tutorial events are sent only while the tutorial state machine is not idle, and
        // only for operation IDs 0 and 1.
        if (GameEngine.m_tutorialSystem.m_stateMachine.m_currentState != GameEngine.m_tutorialSystem.m_stateIdle)
        {
            if (m_operationID == 0)
            {
                GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.INPUT_START);
            }
            else
            if (m_operationID == 1)
            {
                GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.INPUT_START_DEIVE);
            }
        }

        GameEngine.m_audioSystem.playControllerSet();
    }

    public void OnClickCloseControllerInputPrimaryPanel()
    {
        // Closing returns the controller system to part preselection and swaps the controller GUI
        // for the designer menu.
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_statePreSelectParts);
        GameEngine.m_controllerGUISystem.hideGUI();
        GameEngine.m_menuGUISystem.showMenuForDesignerState();

        if(!GameEngine.m_bSkipTutorial)
            GameEngine.m_tutorialSystem.triggerInputEvent(TutorialSystem.INPUT_CONTROLLER_PANEL_CLOSE);

        GameEngine.m_audioSystem.playButtonClose();
    }

    public void OnClickDelete()
    {
        // Changes are flagged for the saving reminder as soon as delete mode is entered.
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateDeleteInput);

        if(!GameEngine.m_bSkipTutorial)
            GameEngine.m_tutorialSystem.triggerInputEvent(5400);

        GameEngine.m_savingReminderSystem.notifyChanges();

        GameEngine.m_audioSystem.playDestroyAllDesignedComponents();
    }
}
