/*
 * Handles the quit prompt's buttons by branching on the game state machine. Yes tears down any
 * map-editor content, whether current or pending, stops the tutorial and moves to pre-level
 * selection. No restores the screen that was showing under the prompt. Both end by hiding the
 * shared quit prompt through closePrompt rather than destroying it, because that prompt is a scene
 * object found by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptQuitButtonEvents : MonoBehaviour
{
    public void OnClickYes()
    {
        if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateMapEditor)
        {
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateIdle, null);
            GameEngine.m_mapEditorSystem.removeAllObjects();
            GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
        }
        else if (GameEngine.m_stateMachine.m_nextState == GameEngine.m_stateMapEditor)
        {
            GameEngine.m_mapEditorSystem.removeAllObjects();
            GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();

            GameEngine.m_tutorialSystem.m_promptActionGuide.destroyGUI();
            GameEngine.m_stateMachine.m_nextState = null;
        }

        GameEngine.m_tutorialSystem.m_stateMachine.changeState(GameEngine.m_tutorialSystem.m_stateIdle, null);
        GameEngine.m_stateMachine.changeState(GameEngine.m_statePreLevelSelection, null);
        closePrompt();
        GameEngine.m_audioSystem.playButtonClick();
    }
    public void OnClickNo()
    {
        if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateMapEditor)
        {
            GameEngine.m_mapEditorSystem.showGUI();

            GameEngine.m_mapEditorSystem.m_itemSelectionSystem.destroyItemDisplayList();
            GameEngine.m_mapEditorSystem.m_GUI.hideItemDisplayName();
            GameEngine.m_mapEditorSystem.m_GUI.hideItemFrame();
            GameEngine.m_mapEditorSystem.m_GUI.hideButtonBuy();
            GameEngine.m_mapEditorSystem.m_stateMachine.changeState(GameEngine.m_mapEditorSystem.m_stateIdle, null);
            GameEngine.m_mapEditorSystem.m_GUI.resetButtonDisplayInactive();
        } else if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateDesignMode)
        {
            // Changes to the current design state again, then raises the tutorial's setting-return
            // event for the current world and level.
            GameEngine.m_stateMachine.changeState(GameEngine.m_stateDesignMode, null);
            int worldID = GameEngine.m_worldLevelSystem.m_currentWorld;
            int levelID = GameEngine.m_worldLevelSystem.m_currentLevel;
            GameEngine.m_tutorialSystem.triggerSettingReturnEvent(worldID, levelID);
        } else if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateSetting)
        {
            // Same re-entry and tutorial event as the design branch, here for the setting state.
            GameEngine.m_stateMachine.changeState(GameEngine.m_stateSetting, null);
            int worldID = GameEngine.m_worldLevelSystem.m_currentWorld;
            int levelID = GameEngine.m_worldLevelSystem.m_currentLevel;
            GameEngine.m_tutorialSystem.triggerSettingReturnEvent(worldID, levelID);
        }

        closePrompt();
        GameEngine.m_audioSystem.playButtonClose();
    }
    /// <summary>
    /// Hides the prompt rather than destroying it, so the same object can be shown again.
    /// </summary>
    public void closePrompt()
    {
        GameEngine.m_promptQuitGUISystem.hideGUI();

    }
}
