/*
 * Radar part whose Init ignores the connection-direction arguments, fixing primary to 15 and
 * secondary to 0, then hands everything to PhysicsObject.Init.
 */
using UnityEngine;

public class PhysicsRadar : PhysicsObject
{
    public PhysicsRadar()
        : base()
    {
    }

    public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        primaryConnectionDirection = 15;
        secondaryConnectionDirection = 0;
        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
    }
}
