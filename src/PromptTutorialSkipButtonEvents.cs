/*
 * Yes button of the tutorial-skip prompt: marks the tutorial as skipped and sets the tutorial
 * machine to idle. It then restores the design or simulation interface according to the current
 * game state, destroys the narrator GUI, plays the close sound and destroys the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptTutorialSkipButtonEvents : MonoBehaviour
{

    public void OnClickYes()
    {
        GameEngine.m_bSkipTutorial = true;
        GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateIdle, null);

        // In design mode the designer and controller machines also drop to idle and the controller
        // GUI is hidden; in simulation only the menu buttons change.
        if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateDesignMode)
        {
            GameEngine.m_menuGUISystem.showMenuForDesignerState();
            GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle, null);
            GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle, null);
            GameEngine.m_controllerGUISystem.hideGUI();
        }
        else if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateRunSimulation)
        {
            GameEngine.m_menuGUISystem.hideMenuGUIForSimulation();
            GameEngine.m_menuGUISystem.showSimPauseButton();
            GameEngine.m_menuGUISystem.showButtonRecorder();
        }

        GameEngine.m_narratorSystem.m_gui.destroyGUI();
        GameEngine.m_audioSystem.playButtonClose();
        Destroy(this.transform.root.gameObject);


    }

}
