/*
 * Data holder for a creation: map size, camera tracking cell, slot index, parts as
 * PhysicsDataObject entries and controller bindings. Clear zeroes the numbers and empties both
 * lists in place, skipping a list that was never assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomCreationDataObject
{
    public int m_mapWidth;
    public int m_mapHeight;

    public int m_trackingX;
    public int m_trackingY;

    public int m_slotIndex;

    public List<PhysicsDataObject> m_dataObjects;

    public List<ControllerSystem.ControllerPair> m_controllerPairs;

    public CustomCreationDataObject()
    {
        
    }

    public void Clear()
    {
        m_mapWidth = 0;
        m_mapHeight = 0;
        m_slotIndex = 0;
        m_trackingX = 0;
        m_trackingY = 0;

        if(m_dataObjects != null)
        {
            m_dataObjects.Clear();
        }

        if(m_controllerPairs != null)
        {
            m_controllerPairs.Clear();
        }
        
    }
}
