/*
 * Piston variant that reuses the manual piston's fields and joint, but drives target velocity as
 * well as position and retracts on its own. Init runs the manual Init, raises m_pistonSpeed to 5
 * and installs this file's handlers. trigger ignores its argument and enters activate, reading
 * whatever m_operationID already holds, which is 0 after Init. With id 0 the target moves 5 to the
 * left and is clamped at -0.5. On the next step it passes to deactivate, whose exec drives the
 * target back to the right and returns to idle once x exceeds 0.5.
 */
using System;
using UnityEngine;

public class PhysicsPistonSemiAuto : PhysicsPistonManual
{
    public override void Init(int primaryType, int physicsType, int direction, UnityEngine.Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        primaryConnectionDirection = 14;
        secondaryConnectionDirection = 1;

        base.Init(primaryType, physicsType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        // Set after base.Init, because the manual Init assigns 0.1 to this field.
        m_pistonSpeed = 5.0f;

        m_stateIdle.m_lpfnEntry = PhysicsPistonSemiAutoStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec = PhysicsPistonSemiAutoStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = PhysicsPistonSemiAutoStateMachine.state_idle_exit;

        m_stateActivate.m_lpfnEntry = PhysicsPistonSemiAutoStateMachine.state_activate_entry;
        m_stateActivate.m_lpfnExec = PhysicsPistonSemiAutoStateMachine.state_activate_exec;
        m_stateActivate.m_lpfnExit = PhysicsPistonSemiAutoStateMachine.state_activate_exit;

        m_stateDeactivate.m_lpfnEntry = PhysicsPistonSemiAutoStateMachine.state_deactivate_entry;
        m_stateDeactivate.m_lpfnExec = PhysicsPistonSemiAutoStateMachine.state_deactivate_exec;
        m_stateDeactivate.m_lpfnExit = PhysicsPistonSemiAutoStateMachine.state_deactivate_exit;

        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(gameObject);
    }

    public override void trigger(int operationID)
    {
        // operationID is not stored, unlike the manual piston, so the direction in activate entry
        // comes from the previously stored m_operationID.
        m_stateMachine.changeState(m_stateActivate, gameObject);
    }
}

public class PhysicsPistonSemiAutoStateMachine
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
        PhysicsPistonSemiAuto physicsObject = ((GameObject)buffer).GetComponent<PhysicsPistonSemiAuto>();
        ConfigurableJoint jointPress = physicsObject.transform.FindChild("press").GetComponent<ConfigurableJoint>();

        if (physicsObject.m_operationID == 0)
        {
            physicsObject.m_targetPosition += Vector3.left * physicsObject.m_pistonSpeed;
            // Position accumulates, while velocity is replaced outright on each activation.
            physicsObject.m_targetVelocity = Vector3.left * physicsObject.m_pistonSpeed;
        }
        else if (physicsObject.m_operationID == 1)
        {
            physicsObject.m_targetPosition += Vector3.right * physicsObject.m_pistonSpeed ;
            physicsObject.m_targetVelocity = Vector3.right * physicsObject.m_pistonSpeed;
        }

        // Example: 0.5 - 5 = -4.5, clamped to -0.5, so one activation reaches full travel.
        if (physicsObject.m_targetPosition.x > 0.5f)
        {
            physicsObject.m_targetPosition = new Vector3(0.5f, 0, 0);
        }
        else if (physicsObject.m_targetPosition.x < -0.5f)
        {
            physicsObject.m_targetPosition = new Vector3(-0.5f, 0, 0);
        }

        jointPress.targetPosition = physicsObject.m_targetPosition;
        jointPress.targetVelocity = physicsObject.m_targetVelocity;

        physicsObject.GetComponent<Rigidbody>().WakeUp();

        AudioPistonSystem _localAudioPiston = physicsObject.GetComponent<AudioPistonSystem>();

        if (_localAudioPiston != null)
        {
            _localAudioPiston.speedUpMotor();
        }

    }

    public static void state_activate_exec(UnityEngine.Object buffer)
    {
        // Looked up as the base type because only the shared state fields are needed here.
        PhysicsObject physicsObject = ((GameObject)buffer).GetComponent<PhysicsObject>();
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
        PhysicsPistonSemiAuto physicsObject = ((GameObject)buffer).GetComponent<PhysicsPistonSemiAuto>();

        ConfigurableJoint jointPress = physicsObject.transform.FindChild("press").GetComponent<ConfigurableJoint>();
        Transform connectorTransform = physicsObject.transform.FindChild("press").transform;
        Vector3 pos = (Quaternion.Inverse(connectorTransform.rotation) * connectorTransform.localPosition);

        // Each exec adds 10 to the target. Example: from -0.5 it becomes 9.5 on the first
        // deactivate step, which is clamped to 0.5 and returns to idle at once.
        physicsObject.m_targetPosition += Vector3.right * physicsObject.m_pistonSpeed * 2;
        physicsObject.m_targetVelocity = Vector3.right * physicsObject.m_pistonSpeed;

        if (physicsObject.m_targetPosition.x > 0.5f)
        {
            physicsObject.m_targetPosition = new Vector3(0.5f, 0, 0);
            // The state change comes before the joint writes, so the clamped position and the
            // rightward velocity are still applied on this step.
            physicsObject.m_stateMachine.changeState(physicsObject.m_stateIdle, buffer);
        }

        jointPress.targetPosition = physicsObject.m_targetPosition;
        // Velocity stays at 5 to the right after returning to idle, since no idle handler resets
        // it.
        jointPress.targetVelocity = physicsObject.m_targetVelocity;


        // The body is woken and the motor sound sped up on every deactivate step, not only on the
        // first.
        physicsObject.GetComponent<Rigidbody>().WakeUp();

        AudioPistonSystem _localAudioPiston = physicsObject.GetComponent<AudioPistonSystem>();

        if(_localAudioPiston != null)
        {
            _localAudioPiston.speedUpMotor();
        }

    }

    public static void state_deactivate_exit(UnityEngine.Object buffer)
    {
    }
}
