/*
 * A plain wheel part. Init forces connection directions 1 and 0, sets a target spin rate of 20,
 * caps the Rigidbody's angular velocity at that rate and binds the states to
 * PhysicsWheelStateMachine before entering idle. trigger stores the operation and switches to
 * activate on every call, with no check of the current state.
 */
using UnityEngine;

public class PhysicsWheel : PhysicsObject {
	/// <summary>
	/// Used as the Rigidbody's maxAngularVelocity cap; Init sets it to 20, slower than the super
	/// wheel's 50.
	/// </summary>
	public float m_targetRotationSpeed;
	//--------------

	public override void Init(int primaryType, int physicsType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0) {

		primaryConnectionDirection = 1;
		secondaryConnectionDirection = 0;

		m_targetRotationSpeed = 20.0f;

		base.Init(primaryType, physicsType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
		this.transform.GetComponent<Rigidbody>().maxAngularVelocity = m_targetRotationSpeed;

		// state init		
		m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsWheelStateMachine.state_idle_entry);
		m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsWheelStateMachine.state_idle_exec);
		m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsWheelStateMachine.state_idle_exit);
		
		m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsWheelStateMachine.state_activate_entry);
		m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsWheelStateMachine.state_activate_exec);
		m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsWheelStateMachine.state_activate_exit);
		
		m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsWheelStateMachine.state_deactivate_entry);
		m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsWheelStateMachine.state_deactivate_exec);
		m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsWheelStateMachine.state_deactivate_exit);
		
		m_stateMachine.m_prevState = null;
		m_stateMachine.m_currentState = m_stateIdle;
		
		m_stateMachine.entry(this.gameObject);
	}

	public override void trigger(int operationID) {

		// Stored before changeState, so it is already set when the activate entry handler runs.
		m_operationID = operationID;
		m_stateMachine.changeState(m_stateActivate, this.gameObject);

	}
}
