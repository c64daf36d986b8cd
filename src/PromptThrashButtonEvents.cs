/*
 * Buttons of the trash prompt, which acts only in the map editor or design game states. In the map
 * editor, Yes moves the editor's machine to its pending m_nextState and No moves it back to its
 * m_prevState, and both show the editor GUI and item list again. No in design mode re-enters that
 * state and restores its menu and item list. Yes always plays the destroy-all sound and No the
 * close sound, and both destroy the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptThrashButtonEvents : MonoBehaviour
{

    public void OnClickYes()
    {
        if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateMapEditor)
        {
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateMachine.m_nextState, null);

            GameEngine.m_mapEditorSystem.showGUI();
            GameEngine.m_mapEditorSystem.m_itemSelectionSystem.showItemDisplayList();

            // The item frame is shown only when the list holds at least one item; an empty list
            // hides it.
            if (GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_displayList.Count > 0)
            {
                GameEngine.m_mapEditorSystem.m_GUI.showItemFrame();
            }
            else
            {
                GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();
            }
        }

        Destroy(this.transform.root.gameObject);
        GameEngine.m_audioSystem.playDestroyAllDesignedComponents();
    }
    public void OnClickNo()
    {
        if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateMapEditor)
        {
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateMachine.m_prevState, null);

            GameEngine.m_mapEditorSystem.showGUI();
            GameEngine.m_mapEditorSystem.m_itemSelectionSystem.showItemDisplayList();

            if (GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_displayList.Count > 0)
            {
                GameEngine.m_mapEditorSystem.m_GUI.showItemFrame();
            }
            else
            {
                GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();
            }
        } else if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateDesignMode)
        {

            // Re-enters design mode, then rebuilds its menu and item list, using the same
            // empty-list frame rule as the editor branch.
            GameEngine.m_stateMachine.changeState(GameEngine.m_stateDesignMode, null);
            GameEngine.m_menuGUISystem.showMenuForDesignerState();

            GameEngine.m_itemSelectionSystem.showItemDisplayList();
            if (GameEngine.m_itemSelectionSystem.m_displayList.Count > 0)
            {
                GameEngine.m_menuGUISystem.showItemDisplayFrame();
            }
            else
            {
                GameEngine.m_menuGUISystem.hideItemDisplayFrame();
            }
        }

        GameEngine.m_audioSystem.playButtonClose();
        Destroy(this.transform.root.gameObject);
    }
}
