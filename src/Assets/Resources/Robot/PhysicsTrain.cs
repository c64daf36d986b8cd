/*
 * A self-running train. Init forces connection directions 4 and 0, looks up six wheel bodies under
 * the root by name, caps each at an angular velocity of 40 and binds the states to
 * PhysicsTrainStateMachine. trigger is not overridden here. The handlers move the train out of
 * idle on their own, using the motor fields and the transition timer to drive the wheels.
 */
using UnityEngine;

public class PhysicsTrain : PhysicsObject {
	/// <summary>
	/// Counts down in exec calls while the train is in deactivate; the state handlers set it.
	/// </summary>
	public int m_transitionTimer;
	public int m_transitionDuration;

	/// <summary>
	/// Wheel transforms found in Init; the handlers apply torque to the first six.
	/// </summary>
	public Transform m_transformMotor1;
	public Transform m_transformMotor2;
	public Transform m_transformMotor3;
	public Transform m_transformMotor4;
	public Transform m_transformMotor5;
	public Transform m_transformMotor6;
	public Transform m_transformMotor7;
	public Transform m_transformMotor8;

	public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0) {
		
		primaryConnectionDirection = 4;
		secondaryConnectionDirection = 0;
		
		base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);


		// find out all wheels and change the max angular velocity
		m_transformMotor1 = transform.root.FindChild( "Wheel1" );
		m_transformMotor2 = transform.root.FindChild( "Wheel2" );
		m_transformMotor3 = transform.root.FindChild( "Wheel3" );
		m_transformMotor4 = transform.root.FindChild( "Wheel1b" );
		m_transformMotor5 = transform.root.FindChild( "Wheel2b" );
		m_transformMotor6 = transform.root.FindChild( "Wheel3b" );

		// Caps each wheel body at 40 radians per second, however much torque the handlers apply.
		m_transformMotor1.GetComponent<Rigidbody>().maxAngularVelocity = 40;
		m_transformMotor2.GetComponent<Rigidbody>().maxAngularVelocity = 40;
		m_transformMotor3.GetComponent<Rigidbody>().maxAngularVelocity = 40;
		m_transformMotor4.GetComponent<Rigidbody>().maxAngularVelocity = 40;		
		m_transformMotor5.GetComponent<Rigidbody>().maxAngularVelocity = 40;
		m_transformMotor6.GetComponent<Rigidbody>().maxAngularVelocity = 40;
		

		// state init		
		m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsTrainStateMachine.state_idle_entry);
		m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsTrainStateMachine.state_idle_exec);
		m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsTrainStateMachine.state_idle_exit);
		
		m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsTrainStateMachine.state_activate_entry);
		m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsTrainStateMachine.state_activate_exec);
		m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsTrainStateMachine.state_activate_exit);
		
		m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsTrainStateMachine.state_deactivate_entry);
		m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsTrainStateMachine.state_deactivate_exec);
		m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsTrainStateMachine.state_deactivate_exit);
		
		m_stateMachine.m_prevState = null;
		m_stateMachine.m_currentState = m_stateIdle;
		
		// Entry runs with the GameObject that the handlers cast back to PhysicsTrain.
		m_stateMachine.entry(this.gameObject);
	}


}
