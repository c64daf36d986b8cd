/*
 * Drives a swinging motor through a self-running cycle of idle, activate and deactivate, with no
 * trigger needed. Init pins the primary connection to 4, installs this file's handlers and finds
 * the spindle transform under the root. Idle hands over to activate on its first exec. Activate
 * applies a random torque through the spindle's ConstantForce for 5 physics steps. Deactivate
 * zeroes that torque and waits 300 to 599 steps before activating again. m_transitionTimer is the
 * one countdown that both timed states share.
 */
using System;
using UnityEngine;

public class PhysicsPirateShip : PhysicsObject
{
    /// <summary>
    /// Counts physics steps, since exec runs from FixedUpdate.
    /// </summary>
    public int m_transitionTimer;
    public int m_transitionDuration;
    public Transform m_transformMotor;

    public override void Init(int primaryType, int secondaryType, int direction, UnityEngine.Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        primaryConnectionDirection = 4;
        secondaryConnectionDirection = 0;

        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        // Handlers are replaced on the State objects base.Init just created, so they must be
        // assigned after that call.
        m_stateIdle.m_lpfnEntry = PhysicsPirateShipStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec = PhysicsPirateShipStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = PhysicsPirateShipStateMachine.state_idle_exit;

        m_stateActivate.m_lpfnEntry = PhysicsPirateShipStateMachine.state_activate_entry;
        m_stateActivate.m_lpfnExec = PhysicsPirateShipStateMachine.state_activate_exec;
        m_stateActivate.m_lpfnExit = PhysicsPirateShipStateMachine.state_activate_exit;

        m_stateDeactivate.m_lpfnEntry = PhysicsPirateShipStateMachine.state_deactivate_entry;
        m_stateDeactivate.m_lpfnExec = PhysicsPirateShipStateMachine.state_deactivate_exec;
        m_stateDeactivate.m_lpfnExit = PhysicsPirateShipStateMachine.state_deactivate_exit;

        // Re-entering idle runs this class's idle entry; the one base.Init ran was the default.
        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(gameObject);

        // The root must have a direct child with this name, because activate entry and deactivate
        // entry dereference the result.
        m_transformMotor = transform.root.FindChild("PirateShip_Spindle");

    }
}

public class PhysicsPirateShipStateMachine
{
    public static void state_idle_entry(UnityEngine.Object buffer)
    {
    }

    public static void state_idle_exec(UnityEngine.Object buffer)
    {
        // This fires on the first physics step, so the swinging starts one step after Init and the
        // ship stays idle for no longer.
        PhysicsPirateShip physicsObject = ((GameObject)buffer).GetComponent<PhysicsPirateShip>();
        physicsObject.m_stateMachine.changeState(physicsObject.m_stateActivate, buffer);
    }

    public static void state_idle_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_activate_entry(UnityEngine.Object buffer)
    {
        PhysicsPirateShip physicsObject = ((GameObject)buffer).GetComponent<PhysicsPirateShip>();

        // The torque is held for 5 physics steps before deactivate removes it.
        physicsObject.m_transitionTimer = 5;
        // Both arguments are ints, so the int overload returns 0 to 199 with the maximum excluded,
        // giving a 1 in 200 chance of 0.
        float _randTimer = UnityEngine.Random.Range(0, 200);
        // The float overload includes both ends, so the normal push lies between 80000 and 150000.
        float _randForce = UnityEngine.Random.Range(80000f, 150000f);

        if (_randTimer == 0)
        {
            // On the 1-in-200 case a much larger push of 600000 to 900000 is used instead.
            _randForce = UnityEngine.Random.Range(600000f, 900000f);
        }

        // Returns 0 or 1, so the direction is flipped with an even chance.
        int _randDir = UnityEngine.Random.Range(0, 2);

        if(_randDir == 0)
        {
            _randForce *= -1;
        }

        // ConstantForce.torque is in world space, so the push is about the world Z axis.
        Vector3 _force = _randForce * Vector3.forward;

        // Enabled on every activation; deactivate only zeroes the torque and leaves the component
        // enabled.
        physicsObject.m_transformMotor.GetComponent<ConstantForce>().enabled = true;
        physicsObject.m_transformMotor.GetComponent<ConstantForce>().torque = _force;
    }

    public static void state_activate_exec(UnityEngine.Object buffer)
    {
        PhysicsPirateShip physicsObject = ((GameObject)buffer).GetComponent<PhysicsPirateShip>();

        // Example: entry sets 5, and each exec subtracts 1; the fifth exec reaches 0 and switches
        // to deactivate.
        if (physicsObject.m_transitionTimer > 0)
        {
            physicsObject.m_transitionTimer--;

            if (physicsObject.m_transitionTimer <= 0)
            {
                physicsObject.m_stateMachine.changeState(physicsObject.m_stateDeactivate, buffer);
            }
        }

    }

    public static void state_activate_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_entry(UnityEngine.Object buffer)
    {
        PhysicsPirateShip physicsObject = ((GameObject)buffer).GetComponent<PhysicsPirateShip>();
        physicsObject.m_transformMotor.GetComponent<ConstantForce>().torque = Vector3.zero;

        // Int overload, so the pause lasts 300 to 599 steps, the maximum excluded.
        physicsObject.m_transitionTimer = UnityEngine.Random.Range(300, 600);
    }

    public static void state_deactivate_exec(UnityEngine.Object buffer)
    {
        PhysicsPirateShip physicsObject = ((GameObject)buffer).GetComponent<PhysicsPirateShip>();

        // The guard keeps the timer from going below zero, and entry always sets it above zero
        // first.
        if (physicsObject.m_transitionTimer > 0)
        {
            physicsObject.m_transitionTimer--;

            if (physicsObject.m_transitionTimer <= 0)
            {
                physicsObject.m_stateMachine.changeState(physicsObject.m_stateActivate, buffer);
            }
        }
    }

    public static void state_deactivate_exit(UnityEngine.Object buffer)
    {

    }
}
