/*
 * A semi-automatic suction cup. Init uses the same connection directions and grabber settings as
 * the manual cup except for a softer spring, then binds the states to
 * PhysicsSuctionCupSemiAutoStateMachine and enters idle. trigger can only start a grab; the
 * release comes from the activate handler once the grab timer runs out.
 */
using UnityEngine;

public class PhysicsSuctionCupSemiAuto : PhysicsGrabberSemiAuto {
	public override void Init(int primaryType, int physicsType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0) {
		
		primaryConnectionDirection = 4;
		secondaryConnectionDirection = 0;
		
		base.Init(primaryType, physicsType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
		
		base.m_grabber.setDurationGrabbingAllowed (24);
		// This spring is softer than the manual cup's 9000.
		base.m_grabber.setSpringFactor (3000);

		base.m_grabber.setGrabbingCollisionEnabled (true);
		base.m_grabber.setGrabbingConnectionBreakForce (1000.0f);
		
		// state init		
		m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsSuctionCupSemiAutoStateMachine.state_idle_entry);
		m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsSuctionCupSemiAutoStateMachine.state_idle_exec);
		m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsSuctionCupSemiAutoStateMachine.state_idle_exit);
		
		m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsSuctionCupSemiAutoStateMachine.state_activate_entry);
		m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsSuctionCupSemiAutoStateMachine.state_activate_exec);
		m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsSuctionCupSemiAutoStateMachine.state_activate_exit);
		
		m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsSuctionCupSemiAutoStateMachine.state_deactivate_entry);
		m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsSuctionCupSemiAutoStateMachine.state_deactivate_exec);
		m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsSuctionCupSemiAutoStateMachine.state_deactivate_exit);
		
		m_stateMachine.m_prevState = null;
		m_stateMachine.m_currentState = m_stateIdle;
		
		// Entry runs only after all the handlers are bound, so the idle handlers exist when it
		// calls them.
		m_stateMachine.entry(this.gameObject);
	}
	
	public override void trigger(int operationID) {
		
		m_operationID = operationID;
		
		// Any operation other than 0 is stored but ignored. Triggering 0 from deactivate starts a
		// new grab with a reset timer. Triggering during activate does nothing, so it cannot
		// extend a running grab.
		if( m_operationID == 0) {
			if( m_stateMachine.m_currentState != m_stateActivate ) {
				m_stateMachine.changeState(m_stateActivate, this.gameObject);
			}
		}
	}
}
