/*
 * Groups PhysicsObject sub-parts in one list, which the constructor creates empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class CompositePhysicsObject
{
    public List<PhysicsObject> m_subParts;

    public CompositePhysicsObject()
    {
        m_subParts = new List<PhysicsObject>();
    }
}
