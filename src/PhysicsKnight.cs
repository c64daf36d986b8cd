/*
 * Three part types that pin their connection directions to 15 (primary) and 0 (secondary),
 * ignoring what the caller passes, and then run the shared PhysicsObject setup. None of them
 * replaces the default state handlers, so their behaviour is that of the base class. Armor and
 * glove reset the state machine to idle and call entry again after base.Init; boot relies on the
 * reset that base.Init already performed.
 */
using UnityEngine;

public class PhysicsKnightArmor : PhysicsObject
{
    public override void Init(int primaryType, int secondaryType, int direction, UnityEngine.Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        // Both arguments are overwritten before use, so the defaults in this signature and any
        // caller values have no effect.
        primaryConnectionDirection = 15;
        secondaryConnectionDirection = 0;

        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        // base.Init has already done this same reset, so the idle entry handler runs a second time
        // here.
        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(gameObject);
    }
}

public class PhysicsKnightGlove : PhysicsObject
{
    public override void Init(int primaryType, int secondaryType, int direction, UnityEngine.Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        primaryConnectionDirection = 15;
        secondaryConnectionDirection = 0;

        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(gameObject);
    }
}


public class PhysicsKnightBoot : PhysicsObject
{
    public override void Init(int primaryType, int secondaryType, int direction, UnityEngine.Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        primaryConnectionDirection = 15;
        secondaryConnectionDirection = 0;

        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
    }
}
