/*
 * Handlers for the demo GUI's buttons: demo loads the demo, reset runs it again for interaction,
 * and quit leaves it. Quit unloads the level, idles the demo and controller machines, removes the
 * controllers and destroys the demo GUI, design grids and tutorial guides. It then either goes to
 * pre-level selection or rebuilds the previous design level from the stored blueprint.
 */
using UnityEngine;

public class DemoButtonEvents : MonoBehaviour
{
    public void OnClickDemo()
    {
        GameEngine.m_demoSystem.loadDemo();
    }

    public void OnClickReset()
    {
        GameEngine.m_demoSystem.runDemoForInteraction();
    }

    public void OnClickQuit()
    {
        // The level is unloaded before the machines are idled and the GUIs destroyed.
        GameEngine.m_worldLevelSystem.unloadLevel();

        GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateIdle, null);
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle, null);
        GameEngine.m_controllerSystem.removeAllControllers();
        GameEngine.m_demoSystem.m_GUI.destroyGUI();
        GameEngine.m_designerSystem.destroyDesignGrids();
        GameEngine.m_narratorSystem.hideNarrator();
        GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptControllerGuide.destroyGUI();

        // When m_bReturnToPreviousLevel is false, the previous world and level are only set and
        // the game goes to pre-level selection. unloadLevel runs again after that state change.
        if (!GameEngine.m_demoSystem.m_bReturnToPreviousLevel) {
            GameEngine.m_worldLevelSystem.setWorld(GameEngine.m_demoSystem.m_prevWorld);
            GameEngine.m_worldLevelSystem.setLevel(GameEngine.m_demoSystem.m_prevLevel);
            GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle, null);
            GameEngine.m_stateMachine.changeState(GameEngine.m_statePreLevelSelection, null);
            GameEngine.m_worldLevelSystem.unloadLevel();
        } else {
            // The camera returns to the default design position with no tracking target. Then the
            // previous level, its design grids and the blueprint's objects are rebuilt in that
            // order.
            GameEngine.m_firstTouchCameraPosition = GameEngine.m_defaultDesignCameraPosition;
            GameEngine.m_cameraTrackingTarget = null;
            GameEngine.m_worldLevelSystem.unloadLevel();
            GameEngine.m_worldLevelSystem.setWorld( GameEngine.m_demoSystem.m_prevWorld);
            GameEngine.m_worldLevelSystem.setLevel( GameEngine.m_demoSystem.m_prevLevel);
            GameEngine.m_worldLevelSystem.loadLevel();
            GameEngine.m_worldLevelSystem.loadLevelDesignGrids();
            CustomCreationDesignedSelectionSystem.buildCustomCreationFromBluePrint(GameEngine.m_demoSystem.m_prevBluePrint);

            GameEngine.m_stateMachine.changeState(GameEngine.m_stateDesignMode, null);

            // The simulation-only button appears in world 1, and only if the state change really
            // left the game in design mode.
            if (GameEngine.m_worldLevelSystem.m_currentWorld == 1 && GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateDesignMode) {
                GameEngine.m_mapEditorSystem.m_GUI.showSimulationButtonOnly();
            }

            // The three allow flags are set after the rebuild, so placing, rotating and controller
            // triggers are on in the restored design.
            GameEngine.m_bAllowDesignPlaceNewObject = true;
            GameEngine.m_bAllowDesignRotateObject = true;
            GameEngine.m_bAllowControllerTrigger = true;
        }
    }
}
