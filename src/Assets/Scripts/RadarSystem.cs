/*
 * Drives the radar arrow each frame. It scans the current world's objects for the first one whose
 * type maps to the bio physics type, then points the radar GUI at it, or hides the GUI when there
 * is none. Init must run before Update, because loadResources creates the radar GUI on the
 * secondary camera, positions it and starts it hidden.
 */
using UnityEngine;

public class RadarSystem
{
    public RadarGUISystem m_radarGUISystem;

    public RadarSystem()
    {

    }

    public void Init()
    {
        loadResources();
    }

    public void loadResources()
    {
        m_radarGUISystem = new RadarGUISystem(GameEngine.m_CameraSecondary);
        m_radarGUISystem.createGUIPrefab();
        m_radarGUISystem.setupGUIPosition();
        m_radarGUISystem.hideGUI();
    }

    public void radarTracking()
    {
        int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;

        bool bFoundTarget = false;
        Vector3 targetPosition = Vector3.zero;

        // Only the first bio object in list order is tracked, because the loop breaks on it.
        for (int i = 0; i < GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects.Count; i++)
        {
            int primaryType = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects[i].m_primaryType;
            int physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(primaryType);

            if (physicsType == DesignerSystem.PHYSICS_TYPE_BIO)
            {
                targetPosition = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_currentObjects[i].transform.position;
                bFoundTarget = true;
                break;
            }
        }

        if (bFoundTarget)
        {
            // showGUI runs before setTargetOrientation, so a target within 5 units, which hides
            // the GUI inside that call, leaves it hidden for the frame.
            m_radarGUISystem.showGUI();
            m_radarGUISystem.setTargetOrientation(targetPosition);
        }
        else
        {
            m_radarGUISystem.hideGUI();
        }
    }

    public void Update()
    {
        radarTracking();
    }
}
