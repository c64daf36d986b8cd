/*
 * Life-buoy variant of the rope launcher: like the hook it arms a grabber on the end effector, but
 * it allows a single shot and its activate handler gives the end effector an upward constant
 * force. Init fixes connection directions to 14 and 1, sets masses and a 6-tick firing duration,
 * configures the grabber, then replaces the base state handlers with
 * PhysicsRopeLifeBuoyStateMachine ones and re-enters idle.
 */
using UnityEngine;

public class PhysicsRopeLifeBuoy : PhysicsRopeObject
{
    public sGrabberObject m_grabber;
    public float m_floating_force;

    public PhysicsRopeLifeBuoy()
        : base()
    {
    }

    public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        primaryConnectionDirection = 14;
        secondaryConnectionDirection = 1;
        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        setRopeMass(0.05f);
        setEndEffectorMass(0.1f);

        setFiringDuration(6);

        // Overwrites the masses set just above, so the rope links end up at 0.1 and the end
        // effector at 0.5.
        setRopeMass(0.1f);
        setEndEffectorMass(0.5f);
        // One shot: trigger(0) drops this to 0 on firing and switches to the empty base model,
        // unless m_bInfinityShots is set.
        m_nShots = 1;
        // Magnitude of the upward force the activate handler applies to the end effector.
        m_floating_force = 10.0f;

        m_grabber = new sGrabberObject(transform.gameObject);
        m_grabber.setDurationGrabbingAllowed(12);
        m_grabber.setSpringFactor(9000.0f);
        m_grabber.setGrabbingCollisionEnabled(true);
        m_grabber.setGrabbingConnectionBreakForce(4000.0f);

        // Replaces the handlers base.Init installed; base.Init had already entered idle once with
        // the base handler.
        m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsRopeLifeBuoyStateMachine.state_idle_entry);
        m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsRopeLifeBuoyStateMachine.state_idle_exec);
        m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsRopeLifeBuoyStateMachine.state_idle_exit);

        m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsRopeLifeBuoyStateMachine.state_activate_entry);
        m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsRopeLifeBuoyStateMachine.state_activate_exec);
        m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsRopeLifeBuoyStateMachine.state_activate_exit);

        m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsRopeLifeBuoyStateMachine.state_deactivate_entry);
        m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsRopeLifeBuoyStateMachine.state_deactivate_exec);
        m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsRopeLifeBuoyStateMachine.state_deactivate_exit);

        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(this.gameObject);
    }

    public override void fire()
    {
        base.fire();

        // Requires an AudioRopeObjectSystem on this object.
        AudioRopeObjectSystem aops = GetComponent<AudioRopeObjectSystem>();
        aops.playLaunch();
    }

    public override void detachRope()
    {
        base.detachRope();

        AudioRopeObjectSystem aops = GetComponent<AudioRopeObjectSystem>();
        aops.playRelease();
    }
}
