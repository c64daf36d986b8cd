/*
 * Keeps a radar GUI pointed at the level's chest. loadResources builds the GUI on the secondary
 * camera, places it and hides it. Each frame, Update scans the level's platform objects for the
 * first one whose type maps to the chest physics type. If one is found, the radar is shown and
 * aimed at it; otherwise it is hidden.
 */
using UnityEngine;

public class ChestRadarSystem
{
    public ChestRadarGUISystem m_chestRadarGUISystem;

    public ChestRadarSystem()
    {

    }

    public void Init()
    {
        loadResources();
    }

    public void loadResources()
    {
        m_chestRadarGUISystem = new ChestRadarGUISystem(GameEngine.m_CameraSecondary);
        m_chestRadarGUISystem.createGUIPrefab();
        m_chestRadarGUISystem.setupGUIPosition();

        m_chestRadarGUISystem.hideGUI();
    }

    public void radarTracking()
    {
        int world = GameEngine.m_worldLevelSystem.m_currentWorld;

        bool bFound = false;
        Vector3 targetPosition = Vector3.zero;

        for (int i = 0; i < GameEngine.m_worldLevelSystem.m_platformObjects.Count; i++)
        {
            // Each platform object must carry a PhysicsObject component, since its primary type is
            // read directly.
            int objectType = GameEngine.m_worldLevelSystem.m_platformObjects[i].GetComponent<PhysicsObject>().m_primaryType;
            int physicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(objectType);

            //if the object in the level is the target chest
            if (physicsType == DesignerSystem.PHYSICS_TYPE_CHEST)
            {
                targetPosition = GameEngine.m_worldLevelSystem.m_platformObjects[i].transform.position;

                bFound = true;

                break;
            }
        }

        if (bFound)
        {
            // showGUI comes before setTargetOrientation, which may hide the radar again when the
            // chest is close.
            m_chestRadarGUISystem.showGUI();
            m_chestRadarGUISystem.setTargetOrientation(targetPosition);
        }
        else
        {
            m_chestRadarGUISystem.hideGUI();
        }
    }

    public void Update()
    {
        radarTracking();
    }
}
