/*
 * Sets up a bird: it finds the animator under "Visual", gives it a random playback speed and wires
 * the PhysicsBirdStateMachine handlers. The machine starts in idle, whose entry starts the flying
 * animation.
 */
using UnityEngine;

public class PhysicsBird : PhysicsObject {

	/// <summary>
	/// The target point for the current flight. Idle exec chooses it and activate entry uses it.
	/// </summary>
	public Vector3 m_destination;
	
	public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection=(int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE, int secondaryConnectionDirection=(int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE)
	{
		primaryConnectionDirection = (int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.LEFT;
		secondaryConnectionDirection = (int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE;

		base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

		// Cleared before the idle entry runs. The first real destination is chosen on the first
		// idle exec tick.
		m_destination = Vector3.zero;

		m_animator = base.transform.FindChild("Visual").GetComponentInChildren<Animator>();
		// A speed between 0.6 and 1 keeps several birds from flapping in step.
		m_animator.speed = Random.Range(0.6f, 1f);

		m_stateIdle.m_lpfnEntry = PhysicsBirdStateMachine.state_idle_entry;
		m_stateIdle.m_lpfnExec = PhysicsBirdStateMachine.state_idle_exec;
		m_stateIdle.m_lpfnExit = PhysicsBirdStateMachine.state_idle_exit;
		
		m_stateActivate.m_lpfnEntry = PhysicsBirdStateMachine.state_activate_entry;
		m_stateActivate.m_lpfnExec = PhysicsBirdStateMachine.state_activate_exec;
		m_stateActivate.m_lpfnExit = PhysicsBirdStateMachine.state_activate_exit;
		
		m_stateDeactivate.m_lpfnEntry = PhysicsBirdStateMachine.state_deactivate_entry;
		m_stateDeactivate.m_lpfnExec = PhysicsBirdStateMachine.state_deactivate_exec;
		m_stateDeactivate.m_lpfnExit = PhysicsBirdStateMachine.state_deactivate_exit;
		
		m_stateMachine.m_prevState = null;
		m_stateMachine.m_currentState = m_stateIdle;
		m_stateMachine.entry(this.gameObject);
	}
}
