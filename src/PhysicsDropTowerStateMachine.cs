/*
 * Launches a drop tower ride. Activate entry applies a random upward force to the ride for 10
 * ticks, and then deactivate sets that force to zero. The machine then stays in deactivate until
 * the trigger activates it again.
 */
using UnityEngine;

public class PhysicsDropTowerStateMachine {
	public static void state_idle_entry(Object buffer)
	{
		
	}
	
	public static void state_idle_exec(Object buffer)
	{
		
	}
	
	public static void state_idle_exit(Object buffer)
	{
		
	}
	
	public static void state_activate_entry(Object buffer)
	{
		PhysicsDropTower _buffer = ((GameObject)buffer).GetComponent<PhysicsDropTower>();
		_buffer.m_transitionTimer = 10;
		
		// The integer overload returns 0 to 99, so the strong launch range is used on about one
		// activation in 100.
		float _valueGuaranteeTimer = Random.Range(0, 100);
		float _value = Random.Range(30000f, 45000f);
		if(_valueGuaranteeTimer == 0)
		{
			_value = Random.Range(85000f, 350000f);
		}
		// Applied as a relative force, so the push is along the ride's own up axis.
		Vector3 _relativeForce = _value * Vector3.up;
		
		_buffer.m_transformRide.GetComponent<ConstantForce>().enabled = true;
		_buffer.m_transformRide.GetComponent<ConstantForce>().relativeForce = _relativeForce;
	}
	
	public static void state_activate_exec(Object buffer)
	{
		PhysicsDropTower _buffer = ((GameObject)buffer).GetComponent<PhysicsDropTower>();
		if(_buffer.m_transitionTimer > 0)
		{
			_buffer.m_transitionTimer--;
			// After 10 exec ticks the force is removed in deactivate entry. The component stays
			// enabled.
			if(_buffer.m_transitionTimer <= 0)
			{
				_buffer.m_stateMachine.changeState(_buffer.m_stateDeactivate, buffer);
			}
		}
	}
	
	public static void state_activate_exit(Object buffer)
	{
		
	}
	
	public static void state_deactivate_entry(Object buffer)
	{
		PhysicsDropTower _buffer = ((GameObject)buffer).GetComponent<PhysicsDropTower>();
		_buffer.m_transformRide.GetComponent<ConstantForce>().relativeForce = Vector3.zero;
	}
	
	public static void state_deactivate_exec(Object buffer)
	{
		
	}
	
	public static void state_deactivate_exit(Object buffer)
	{
		
	}
}
