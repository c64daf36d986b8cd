/*
 * Runs a chest opener. Idle switches to activate on the first tick. Activate exec then scans every
 * platform object of the world level system on each tick and opens any closed chest near the
 * opener.
 */
using UnityEngine;

public class PhysicsChestOpenerStateMachine {
	public static void state_idle_entry(Object buffer)
	{
		
	}
	
	public static void state_idle_exec(Object buffer)
	{
		PhysicsChestOpener _buffer = ((GameObject)buffer).GetComponent<PhysicsChestOpener>();
		// A null buffer is passed here; the activate entry ignores its buffer.
		_buffer.m_stateMachine.changeState(_buffer.m_stateActivate, null);
	}
	
	public static void state_idle_exit(Object buffer)
	{
		
	}

	public static void state_activate_entry(Object buffer)
	{
		
	}
	
	public static void state_activate_exec(Object buffer)
	{
		PhysicsChestOpener _buffer = ((GameObject)buffer).GetComponent<PhysicsChestOpener>();

		bool _bFirstActivate = false;

		int _currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		for(int _i = 0; _i < GameEngine.m_worldLevelSystem.m_platformObjects.Count; _i++)
		{
			// Every entry in m_platformObjects is read as a PhysicsChest.
			PhysicsChest _physicsObject = GameEngine.m_worldLevelSystem.m_platformObjects[_i].GetComponent<PhysicsChest>();

			// Chests that are already open are skipped, so each is opened and paid once.
			if(_physicsObject.m_stateMachine.m_currentState == _physicsObject.m_stateActivate)
			{
				continue;
			}

			Vector3 _vectorDistance = _buffer.transform.position - _physicsObject.transform.position;
			// The squared limit 90 is a radius of about 9.49 units.
			if(_vectorDistance.sqrMagnitude < 90f)
			{
				_physicsObject.m_stateMachine.changeState(_physicsObject.m_stateActivate, _physicsObject.gameObject);
				_bFirstActivate = true;
			}
		}
		// The effect is spawned once per tick, however many chests opened on that tick.
		if(_bFirstActivate)
		{
			GameEngine.m_particleSystem.spawnChestOpenerActivate(_buffer.transform.position);
		}
	}
	
	public static void state_activate_exit(Object buffer)
	{
		
	}
	
	public static void state_deactivate_entry(Object buffer)
	{
		
	}
	
	public static void state_deactivate_exec(Object buffer)
	{
		
	}
	
	public static void state_deactivate_exit(Object buffer)
	{
		
	}
}
