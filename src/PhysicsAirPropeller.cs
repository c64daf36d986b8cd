/*
 * Sets up a propeller as a state machine with idle, activate and deactivate states whose callbacks
 * live in PhysicsAirPropellerStateMachine, then starts it in idle. Init forces both connection
 * directions to 4 whatever the caller passes and zeroes the current force before base.Init.
 * trigger records the operation and switches to activate.
 */
using UnityEngine;

public class PhysicsAirPropeller : PhysicsPropellerBase
{
	public float m_propellerForceSpeed;
	public float m_propellerForce;
	public float m_propellerMaxForce;
	
	// Use this for initialization
	public override void Init( int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0 )
	{
		primaryConnectionDirection		= 4;
		secondaryConnectionDirection	= 4;
		
		m_propellerForceSpeed	= 2.0f;
		m_propellerForce		= 0;
		m_propellerMaxForce		= 80.0f;
	
		base.Init( primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection ,secondaryConnectionDirection );
		
		m_animator	= transform.FindChild("Visual").GetComponentInChildren<Animator>();
		
		//state
		m_stateIdle.m_lpfnEntry			= PhysicsAirPropellerStateMachine.state_idle_entry;
		m_stateIdle.m_lpfnExec			= PhysicsAirPropellerStateMachine.state_idle_exec;
		m_stateIdle.m_lpfnExit			= PhysicsAirPropellerStateMachine.state_idle_exit;
		
		m_stateActivate.m_lpfnEntry		= PhysicsAirPropellerStateMachine.state_activate_entry;
		m_stateActivate.m_lpfnExec		= PhysicsAirPropellerStateMachine.state_activate_exec;
		m_stateActivate.m_lpfnExit		= PhysicsAirPropellerStateMachine.state_activate_exit;
		
		m_stateDeactivate.m_lpfnEntry	= PhysicsAirPropellerStateMachine.state_deactivate_entry;
		m_stateDeactivate.m_lpfnExec	= PhysicsAirPropellerStateMachine.state_deactivate_exec;
		m_stateDeactivate.m_lpfnExit	= PhysicsAirPropellerStateMachine.state_deactivate_exit;
		
		// With no previous state, entry runs the idle entry callback once for this GameObject.
		m_stateMachine.m_prevState		= null;
		m_stateMachine.m_currentState	= m_stateIdle;
		m_stateMachine.entry( this.gameObject );
	}
	
	// ---------------------
	public override void trigger( int operationID )
	{
		// Stored before changeState, so it is already set when the activate state's callbacks run.
		m_operationID = operationID;
		m_stateMachine.changeState( m_stateActivate , this.gameObject );
	}
}
