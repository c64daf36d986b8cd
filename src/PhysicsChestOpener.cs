/*
 * Sets up a chest opener with a fixed bottom-right primary connector and no secondary connector.
 * It wires the PhysicsChestOpenerStateMachine handlers and starts in idle. Idle passes control to
 * activate on its first tick.
 */
using UnityEngine;

public class PhysicsChestOpener : PhysicsObject {

	public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection=(int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE, int secondaryConnectionDirection=(int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE)
	{
		// The passed connector sides are ignored.
		primaryConnectionDirection = (int)PHYSICSOBJECT_CONNECTORSIDE.RIGHT_BOTTOM;
		secondaryConnectionDirection = (int)PHYSICSOBJECT_CONNECTORSIDE.NONE;
		base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
		
		m_stateIdle.m_lpfnEntry = PhysicsChestOpenerStateMachine.state_idle_entry;
		m_stateIdle.m_lpfnExec = PhysicsChestOpenerStateMachine.state_idle_exec;
		m_stateIdle.m_lpfnExit = PhysicsChestOpenerStateMachine.state_idle_exit;
		
		m_stateActivate.m_lpfnEntry = PhysicsChestOpenerStateMachine.state_activate_entry;
		m_stateActivate.m_lpfnExec = PhysicsChestOpenerStateMachine.state_activate_exec;
		m_stateActivate.m_lpfnExit = PhysicsChestOpenerStateMachine.state_activate_exit;
		
		m_stateDeactivate.m_lpfnEntry = PhysicsChestOpenerStateMachine.state_deactivate_entry;
		m_stateDeactivate.m_lpfnExec = PhysicsChestOpenerStateMachine.state_deactivate_exec;
		m_stateDeactivate.m_lpfnExit = PhysicsChestOpenerStateMachine.state_deactivate_exit;
		
		m_stateMachine.m_prevState = null;
		m_stateMachine.m_currentState = m_stateIdle;
		m_stateMachine.entry(this.gameObject);
	}
}
