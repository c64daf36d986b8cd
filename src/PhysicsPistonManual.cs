/*
 * Manual piston that moves a ConfigurableJoint target one fixed step along X per trigger. trigger
 * stores the operation id and enters activate. Activate entry moves m_targetPosition by
 * m_pistonSpeed, to the left for id 0 or to the right for id 1, clamps x to [-0.5, 0.5] and writes
 * it to the "press" child's joint. It then wakes the rigidbody and speeds up the audio motor if
 * present. On the following physics steps, activate exec passes to deactivate, and deactivate exec
 * returns to idle, so each trigger yields one step.
 */
using System;
using UnityEngine;

public class PhysicsPistonManual : PhysicsObject
{
    /// <summary>
    /// Starts fully extended at x = 0.5; only x is ever changed, so y and z stay 0.
    /// </summary>
    public Vector3 m_targetPosition;
    public Vector3 m_targetVelocity;
    /// <summary>
    /// At 0.1 per trigger, ten presses of id 0 carry the target from 0.5 to -0.5.
    /// </summary>
    public float m_pistonSpeed;

    public override void Init(int primaryType, int physicsType, int direction, UnityEngine.Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        // Assigned before base.Init because the base never touches these fields, while it does
        // store the connection values.
        primaryConnectionDirection = 14;
        secondaryConnectionDirection = 1;
        m_targetPosition = Vector3.right * 0.5f;
        m_targetVelocity = Vector3.zero;
        m_pistonSpeed = 0.1f;

        base.Init(primaryType, physicsType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        m_stateIdle.m_lpfnEntry = PhysicsPistonManualStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec = PhysicsPistonManualStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = PhysicsPistonManualStateMachine.state_idle_exit;

        m_stateActivate.m_lpfnEntry = PhysicsPistonManualStateMachine.state_activate_entry;
        m_stateActivate.m_lpfnExec = PhysicsPistonManualStateMachine.state_activate_exec;
        m_stateActivate.m_lpfnExit = PhysicsPistonManualStateMachine.state_activate_exit;

        m_stateDeactivate.m_lpfnEntry = PhysicsPistonManualStateMachine.state_deactivate_entry;
        m_stateDeactivate.m_lpfnExec = PhysicsPistonManualStateMachine.state_deactivate_exec;
        m_stateDeactivate.m_lpfnExit = PhysicsPistonManualStateMachine.state_deactivate_exit;

        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(gameObject);
    }

    public override void trigger(int operationID)
    {
        // The id is stored for activate entry to read; ids other than 0 and 1 leave the position
        // unchanged but still rewrite the joint and wake the body.
        m_operationID = operationID;
        m_stateMachine.changeState(m_stateActivate, gameObject);
    }

}

public class PhysicsPistonManualStateMachine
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
        PhysicsPistonManual physicsObject = ((GameObject)buffer).GetComponent<PhysicsPistonManual>();
        ConfigurableJoint jointPress = physicsObject.transform.FindChild("press").GetComponent<ConfigurableJoint>();

        if (physicsObject.m_operationID == 0)
        {
            // Example: from 0.5 one press with id 0 gives 0.4.
            physicsObject.m_targetPosition += Vector3.left * physicsObject.m_pistonSpeed;
        }
        else if(physicsObject.m_operationID == 1)
        {
            physicsObject.m_targetPosition += Vector3.right * physicsObject.m_pistonSpeed;
        }

        // Example: at -0.45, id 0 gives -0.55, which is clamped to -0.5, so the travel stops at
        // both ends.
        if(physicsObject.m_targetPosition.x > 0.5f)
        {
            physicsObject.m_targetPosition = new Vector3(0.5f, 0, 0);
        }
        else if(physicsObject.m_targetPosition.x < -0.5f)
        {
            physicsObject.m_targetPosition = new Vector3(-0.5f, 0, 0);
        }

        jointPress.targetPosition = physicsObject.m_targetPosition;

        // Waking the body lets the new joint target act even if the rigidbody had gone to sleep.
        physicsObject.GetComponent<Rigidbody>().WakeUp();

        // The audio component is optional; a missing one is skipped.
        AudioPistonSystem _localAudioPiston = physicsObject.GetComponent<AudioPistonSystem>();

        if (_localAudioPiston != null)
        {
            _localAudioPiston.speedUpMotor();
        }

    }

    public static void state_activate_exec(UnityEngine.Object buffer)
    {
        PhysicsPistonManual physicsObject = ((GameObject)buffer).GetComponent<PhysicsPistonManual>();

        // Leaves activate on the first exec after entry, so all the work happens in entry.
        physicsObject.m_stateMachine.changeState(physicsObject.m_stateDeactivate, buffer);

    }

    public static void state_activate_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_entry(UnityEngine.Object buffer)
    {

    }

    public static void state_deactivate_exec(UnityEngine.Object buffer)
    {
        PhysicsPistonManual physicsObject = ((GameObject)buffer).GetComponent<PhysicsPistonManual>();

        ConfigurableJoint jointPress = physicsObject.transform.FindChild("press").GetComponent<ConfigurableJoint>();
        Transform connectorTransform = physicsObject.transform.FindChild("press").transform;
        Vector3 pos = (Quaternion.Inverse(connectorTransform.rotation) * connectorTransform.localPosition);

        // Returns to idle, where it waits for the next trigger.
        physicsObject.m_stateMachine.changeState(physicsObject.m_stateIdle, buffer);
        physicsObject.GetComponent<Rigidbody>().WakeUp();
    }

    public static void state_deactivate_exit(UnityEngine.Object buffer)
    {
    }
}
