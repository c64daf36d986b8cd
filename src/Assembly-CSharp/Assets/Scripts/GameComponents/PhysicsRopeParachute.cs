/*
 * Parachute variant of the rope launcher, with no grabber, a heavier rope (0.3) and end effector
 * (0.5), a 6-tick firing duration and PhysicsRopeParachuteStateMachine handlers replacing the base
 * ones. It holds a force-accumulation timer, duration and maximum, with the timer reset on each
 * fire. detachRope strips the end effector's ConstantForce before the base detach and then plays
 * the release sound.
 */
using UnityEngine;

public class PhysicsRopeParachute : PhysicsRopeObject
{
    /// <summary>
    /// Reset to 0 on each fire; measured against m_accumulateParachuteForceDuration.
    /// </summary>
    public float m_accumulateParachuteForceTimer;
    public float m_accumulateParachuteForceDuration;
    public float m_inverse_accumulateParachuteForceDuration;
    public float m_accumulateParachuteForceMax;

    public PhysicsRopeParachute()
        : base()
    {
    }

    public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        primaryConnectionDirection = 14;
        secondaryConnectionDirection = 1;
        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        setRopeMass(0.3f);
        setEndEffectorMass(0.5f);

        m_accumulateParachuteForceDuration = 20.0f;
        // Cached reciprocal, 1 / 20 = 0.05, so a timer can be scaled by multiplying rather than
        // dividing.
        m_inverse_accumulateParachuteForceDuration = 1.0f / m_accumulateParachuteForceDuration;

        // Cap value of 10 for the accumulated force.
        m_accumulateParachuteForceMax = 10.0f;

        setFiringDuration(6);

        // Replaces the handlers base.Init installed; base.Init had already entered idle once with
        // the base handler.
        m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsRopeParachuteStateMachine.state_idle_entry);
        m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsRopeParachuteStateMachine.state_idle_exec);
        m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsRopeParachuteStateMachine.state_idle_exit);

        m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsRopeParachuteStateMachine.state_activate_entry);
        m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsRopeParachuteStateMachine.state_activate_exec);
        m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsRopeParachuteStateMachine.state_activate_exit);

        m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsRopeParachuteStateMachine.state_deactivate_entry);
        m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsRopeParachuteStateMachine.state_deactivate_exec);
        m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsRopeParachuteStateMachine.state_deactivate_exit);

        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(this.gameObject);
    }

    public override void fire()
    {
        // Reset before base.fire so each new shot starts accumulating from zero.
        m_accumulateParachuteForceTimer = 0.0f;

        base.fire();

        AudioRopeObjectSystem aops = GetComponent<AudioRopeObjectSystem>();
        aops.playLaunch();
    }

    public override void detachRope()
    {
        // Must precede base.detachRope, which unparents Chains so getEndEffectorObject can no
        // longer reach the end effector through Visual.
        GameObject endeffector_object = getEndEffectorObject();
        Destroy(endeffector_object.GetComponent<ConstantForce>());

        base.detachRope();

        AudioRopeObjectSystem aops = GetComponent<AudioRopeObjectSystem>();
        aops.playRelease();
    }
}
