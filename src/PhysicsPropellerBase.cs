/*
 * Propeller base that installs handlers that are all empty and re-enters idle, so it does nothing
 * on its own. Its trigger moves to activate only from idle; because no handler ever leaves
 * activate, every later trigger has no effect.
 */
using System;
using UnityEngine;

public class PhysicsPropellerBase : PhysicsObject
{
    /// <summary>
    /// C# picks default arguments from the call's static type: through this class both defaults are
    /// 0, through a PhysicsObject reference they are 15 and 0. Both are passed on unchanged.
    /// </summary>
    public override void Init(int primaryType, int secondaryType, int direction, UnityEngine.Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        m_stateIdle.m_lpfnEntry = PhysicsPropellerBaseStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec = PhysicsPropellerBaseStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = PhysicsPropellerBaseStateMachine.state_idle_exit;
                     
        m_stateActivate.m_lpfnEntry = PhysicsPropellerBaseStateMachine.state_activate_entry;
        m_stateActivate.m_lpfnExec = PhysicsPropellerBaseStateMachine.state_activate_exec;
        m_stateActivate.m_lpfnExit = PhysicsPropellerBaseStateMachine.state_activate_exit;
                     
        m_stateDeactivate.m_lpfnEntry = PhysicsPropellerBaseStateMachine.state_deactivate_entry;
        m_stateDeactivate.m_lpfnExec = PhysicsPropellerBaseStateMachine.state_deactivate_exec;
        m_stateDeactivate.m_lpfnExit = PhysicsPropellerBaseStateMachine.state_deactivate_exit;

        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(gameObject);
    }

    public override void trigger(int operationID)
    {
        // The guard makes only the first trigger count while the object is idle.
        if(m_stateMachine.m_currentState == m_stateIdle)
        {
            m_stateMachine.changeState(m_stateActivate, gameObject);
        }
    }

}

/// <summary>
/// Derives from MonoBehaviour but is used only through its static methods, which need no instance.
/// </summary>
public class PhysicsPropellerBaseStateMachine : MonoBehaviour
{
    public static void state_idle_entry(UnityEngine.Object buffer)
    {
    }

    public static void state_idle_exec(UnityEngine.Object buffer)
    {

    }

    public static void state_idle_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_activate_entry(UnityEngine.Object buffer)
    {

    }

    public static void state_activate_exec(UnityEngine.Object buffer)
    {

    }

    public static void state_activate_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_entry(UnityEngine.Object buffer)
    {

    }

    public static void state_deactivate_exec(UnityEngine.Object buffer)
    {

    }

    public static void state_deactivate_exit(UnityEngine.Object buffer)
    {
    }
}
