/*
 * A thruster part. Init forces connection directions 11 and 4, runs the PhysicsPropellerBase setup
 * and binds the states to PhysicsThrusterStateMachine before entering idle. trigger ignores the
 * operation and starts a thrust pulse only from idle. The handlers return the thruster to idle
 * after each pulse, so triggers that arrive during a pulse are dropped.
 */
using UnityEngine;

public class PhysicsThruster : PhysicsPropellerBase {
	public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0) {
		
		primaryConnectionDirection = 11;
		secondaryConnectionDirection = 4;
		
		base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

		// state init		
		m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsThrusterStateMachine.state_idle_entry);
		m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsThrusterStateMachine.state_idle_exec);
		m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsThrusterStateMachine.state_idle_exit);
		
		m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsThrusterStateMachine.state_activate_entry);
		m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsThrusterStateMachine.state_activate_exec);
		m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsThrusterStateMachine.state_activate_exit);
		
		m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsThrusterStateMachine.state_deactivate_entry);
		m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsThrusterStateMachine.state_deactivate_exec);
		m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsThrusterStateMachine.state_deactivate_exit);
		
		m_stateMachine.m_prevState = null;
		m_stateMachine.m_currentState = m_stateIdle;
		
		// The handlers receive this GameObject as their buffer.
		m_stateMachine.entry(this.gameObject);
	}

	public override void trigger(int operationID) {

		// Only idle can start a pulse; calls made in activate or deactivate have no effect.
		if( this.m_stateMachine.m_currentState == this.m_stateIdle ) {
			m_stateMachine.changeState(this.m_stateActivate, this.gameObject);
		}
	}
}
