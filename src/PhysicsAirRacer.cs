/*
 * Sets up an air racer whose motor is the "support" child of the root object. It then wires the
 * PhysicsAirRacerStateMachine handlers into the three states and starts the machine in idle.
 */
using UnityEngine;

public class PhysicsAirRacer : PhysicsObject {
	public int m_transitionTimer;
	public int m_transitionDuration;
	/// <summary>
	/// Holds the ConstantForce whose torque the state machine turns on and off.
	/// </summary>
	public Transform m_transformMotor;
	
	public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection=(int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE, int secondaryConnectionDirection=(int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE)
	{
		// The passed connector sides are ignored. The racer always uses a left primary connector
		// and no secondary one.
		primaryConnectionDirection = (int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.LEFT;
		secondaryConnectionDirection = (int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE;
		base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

		m_transformMotor = base.transform.root.FindChild("support");

		m_stateIdle.m_lpfnEntry = PhysicsAirRacerStateMachine.state_idle_entry;
		m_stateIdle.m_lpfnExec = PhysicsAirRacerStateMachine.state_idle_exec;
		m_stateIdle.m_lpfnExit = PhysicsAirRacerStateMachine.state_idle_exit;
		
		m_stateActivate.m_lpfnEntry = PhysicsAirRacerStateMachine.state_activate_entry;
		m_stateActivate.m_lpfnExec = PhysicsAirRacerStateMachine.state_activate_exec;
		m_stateActivate.m_lpfnExit = PhysicsAirRacerStateMachine.state_activate_exit;
		
		m_stateDeactivate.m_lpfnEntry = PhysicsAirRacerStateMachine.state_deactivate_entry;
		m_stateDeactivate.m_lpfnExec = PhysicsAirRacerStateMachine.state_deactivate_exec;
		m_stateDeactivate.m_lpfnExit = PhysicsAirRacerStateMachine.state_deactivate_exit;
		
		m_stateMachine.m_prevState = null;
		// The handlers are assigned before entry runs, so the idle entry called here is the
		// racer's own.
		m_stateMachine.m_currentState = m_stateIdle;
		m_stateMachine.entry(this.gameObject);
	}
}
