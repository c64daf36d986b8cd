/*
 * Railway part whose Init fixes connection directions to primary 4 and secondary 0 whatever the
 * caller passes, runs the base setup, sets break force and torque to 50000, and caches the
 * lower-case "visual" child transform.
 */
using UnityEngine;

public class PhysicsRailway : PhysicsObject
{
    public float m_breakForce;
    public float m_breakTorque;
    public Transform m_transformRailway;

    public PhysicsRailway()
        : base()
    {
    }

    public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        primaryConnectionDirection = 4;
        secondaryConnectionDirection = 0;
        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        m_breakForce = 50000;
        m_breakTorque = 50000;

        m_transformRailway = transform.FindChild("visual");
    }
}
