/*
 * Gripper built on PhysicsGrabberSemiAuto that tunes the inherited m_grabber and animates through
 * the Animator under its "Visual" child. Init pins the primary connection to 4, sets the grabber's
 * window, spring, collision and break force, and starts in deactivate rather than idle. trigger
 * with id 0 enters activate. Activate entry plays "Activate" and, when the previous state was
 * deactivate, enables grabbing and plays the grab sound. Activate exec counts
 * m_timerGrabbingAllowed up to the duration and then enters deactivate, which releases held
 * objects, disables grabbing and plays "Deactivate". None of these handlers moves to idle.
 */
using System;
using UnityEngine;

public class PhysicsPlier : PhysicsGrabberSemiAuto
{
    public override void Init(int primaryType, int physicsType, int direction, UnityEngine.Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        primaryConnectionDirection = 4;
        secondaryConnectionDirection = 0;

        base.Init(primaryType, physicsType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        // The grab window is counted in physics steps; see activate exec.
        m_grabber.setDurationGrabbingAllowed(12);
        m_grabber.setSpringFactor(9000.0f);
        m_grabber.setGrabbingCollisionEnabled(true);
        m_grabber.setGrabbingConnectionBreakForce(10000.0f);

        // The "Visual" child must exist, because the animator is used without a null check in both
        // entry handlers.
        m_animator = transform.FindChild("Visual").GetComponentInChildren<Animator>();

        m_stateIdle.m_lpfnEntry = PhysicsPlierStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec = PhysicsPlierStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = PhysicsPlierStateMachine.state_idle_exit;

        m_stateActivate.m_lpfnEntry = PhysicsPlierStateMachine.state_activate_entry;
        m_stateActivate.m_lpfnExec = PhysicsPlierStateMachine.state_activate_exec;
        m_stateActivate.m_lpfnExit = PhysicsPlierStateMachine.state_activate_exit;

        m_stateDeactivate.m_lpfnEntry = PhysicsPlierStateMachine.state_deactivate_entry;
        m_stateDeactivate.m_lpfnExec = PhysicsPlierStateMachine.state_deactivate_exec;
        m_stateDeactivate.m_lpfnExit = PhysicsPlierStateMachine.state_deactivate_exit;

        m_stateMachine.m_prevState = null;
        // Starting in deactivate runs its entry at once, clearing the grabber and playing the
        // Deactivate animation so the gripper starts open.
        m_stateMachine.m_currentState = m_stateDeactivate;
        m_stateMachine.entry(gameObject);
    }

    public override void trigger(int operationID)
    {
        // Every id is stored, but only id 0 changes state.
        this.m_operationID = operationID;
        // grabbing
        if(operationID == 0)
        {
            // reactive grabber can latch between point of collisions during activation
            if(m_stateMachine.m_currentState == m_stateActivate)
            {
                // Grabbing is switched off here; activate entry turns it on again only when the
                // previous state is deactivate.
                m_grabber.setGrabbingEnabled(false);
            }

            m_stateMachine.changeState(m_stateActivate, gameObject);
        }
    }
}

public class PhysicsPlierStateMachine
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
        PhysicsPlier physicsObject = ((GameObject)buffer).GetComponent<PhysicsPlier>();
        // Reset on every entry, so a repeated trigger restarts the full window.
        physicsObject.m_grabber.m_timerGrabbingAllowed = 0;

        physicsObject.m_animator.Play("Activate");

        if(physicsObject.m_stateMachine.m_prevState == physicsObject.m_stateDeactivate)
        {
            physicsObject.m_grabber.setGrabbingEnabled(true);
            // The component itself is assumed present; only its audio source is checked.
            AudioGripperSystem _localAudioSystem = physicsObject.GetComponent<AudioGripperSystem>();

            if(_localAudioSystem.m_audioSource != null)
            {
                _localAudioSystem.playGrab();
            }

        }
    }

    public static void state_activate_exec(UnityEngine.Object buffer)
    {
        PhysicsPlier physicsObject = ((GameObject)buffer).GetComponent<PhysicsPlier>();

        // Example: with a duration of 12, execs 1 to 12 raise the timer from 0 to 12, and the 13th
        // exec switches to deactivate.
        if(physicsObject.m_grabber.m_timerGrabbingAllowed < physicsObject.m_grabber.m_durationGrabbingAllowed)
        {
            physicsObject.m_grabber.m_timerGrabbingAllowed++;
        }
        else
        {
            physicsObject.m_stateMachine.changeState(physicsObject.m_stateDeactivate, buffer);
            return;
        }
    }

    public static void state_activate_exit(UnityEngine.Object buffer)
    {
        PhysicsPlier physicsObject = ((GameObject)buffer).GetComponent<PhysicsPlier>();
    }

    public static void state_deactivate_entry(UnityEngine.Object buffer)
    {
        PhysicsPlier physicsObject = ((GameObject)buffer).GetComponent<PhysicsPlier>();
        physicsObject.m_grabber.m_timerGrabbingAllowed = 0;
        // Held objects are released before grabbing is disabled, so nothing stays attached while
        // the gripper is open.
        physicsObject.m_grabber.removeAllGrabberConnection();
        physicsObject.m_grabber.setGrabbingEnabled(false);

        physicsObject.m_animator.Play("Deactivate");
    }

    public static void state_deactivate_exec(UnityEngine.Object buffer)
    {

    }

    public static void state_deactivate_exit(UnityEngine.Object buffer)
    {
    }
}
