/*
 * Sets up a collectible chest that starts in the deactivate state, showing the closed animation.
 * It wires the PhysicsChestStateMachine handlers. trigger and the chest collider both move it to
 * activate, which pays out m_value and later destroys the chest.
 */
using UnityEngine;

public class PhysicsChest : PhysicsObject {
	public int m_chestType;
	/// <summary>
	/// The amount paid on opening. The activate entry sets it to 0 after paying.
	/// </summary>
	public int m_value;
	/// <summary>
	/// Set to 20 by activate entry and counted down by activate exec.
	/// </summary>
	public int m_timerDestroy;
	/// <summary>
	/// Set and cleared by the chest collider's enter and exit callbacks.
	/// </summary>
	public bool m_bCollisionTriggered;
	
	public override void Init(int primaryType, int physicsType, int direction, Vector3 relativeForce, int primaryConnectionDirection=(int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE, int secondaryConnectionDirection=(int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE)
	{
		primaryConnectionDirection = (int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE;
		secondaryConnectionDirection = (int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE;

		// Reset before base.Init so a reused chest does not carry over an old countdown.
		m_timerDestroy = 0;

		base.Init(primaryType, physicsType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

		m_animator = base.transform.FindChild("Visual").GetComponentInChildren<Animator>();

		m_stateIdle.m_lpfnEntry = PhysicsChestStateMachine.state_idle_entry;
		m_stateIdle.m_lpfnExec = PhysicsChestStateMachine.state_idle_exec;
		m_stateIdle.m_lpfnExit = PhysicsChestStateMachine.state_idle_exit;
		
		m_stateActivate.m_lpfnEntry = PhysicsChestStateMachine.state_activate_entry;
		m_stateActivate.m_lpfnExec = PhysicsChestStateMachine.state_activate_exec;
		m_stateActivate.m_lpfnExit = PhysicsChestStateMachine.state_activate_exit;
		
		m_stateDeactivate.m_lpfnEntry = PhysicsChestStateMachine.state_deactivate_entry;
		m_stateDeactivate.m_lpfnExec = PhysicsChestStateMachine.state_deactivate_exec;
		m_stateDeactivate.m_lpfnExit = PhysicsChestStateMachine.state_deactivate_exit;
		
		m_stateMachine.m_prevState = null;
		// Starts in deactivate, not idle, so that entry plays the closed animation.
		m_stateMachine.m_currentState = m_stateDeactivate;
		m_stateMachine.entry(this.gameObject);
	}
	
	public override void trigger(int operationID)
	{
		m_operationID = operationID;
		// Unlike the collider path, this does not check whether the chest is already active before
		// changing state.
		m_stateMachine.changeState(m_stateActivate, gameObject);
	}
	
	public void setValue(int value)
	{
		m_value = value;
	}
}
