/*
 * Cycles an air racer between bursts of spin and pauses. Idle moves to activate at once. Activate
 * applies a random torque for 20 ticks, then deactivate removes it and waits 180 to 599 ticks
 * before activating again. The loop never returns to idle.
 */
using UnityEngine;

public class PhysicsAirRacerStateMachine {

	public static void state_idle_entry(Object buffer)
	{

	}
	
	public static void state_idle_exec(Object buffer)
	{
		PhysicsAirRacer _buffer = ((GameObject)buffer).GetComponent<PhysicsAirRacer>();
		_buffer.m_stateMachine.changeState(_buffer.m_stateActivate, buffer);
	}
	
	public static void state_idle_exit(Object buffer)
	{

	}
	
	public static void state_activate_entry(Object buffer)
	{
		PhysicsAirRacer _buffer = ((GameObject)buffer).GetComponent<PhysicsAirRacer>();
		_buffer.m_transitionTimer = 20;
		
		// The integer overload returns 0 to 199, so the stronger torque range is used on about one
		// activation in 200.
		float _valueGuaranteeTimer = Random.Range(0, 200);
		float _value = Random.Range(25000f, 45000f);
		if(_valueGuaranteeTimer == 0)
		{
			_value = Random.Range(80000f, 200000f);
		}
		
		// The integer overload returns 0 or 1, so the spin direction is reversed half the time.
		int _random = Random.Range(0, 2);
		if(_random == 0)
		{
			_value *= -1;
		}
		Vector3 _relativeForce = _value * Vector3.forward;
		
		// The component stays enabled from here on; later pauses only set its torque to zero.
		_buffer.m_transformMotor.GetComponent<ConstantForce>().enabled = true;
		_buffer.m_transformMotor.GetComponent<ConstantForce>().torque = _relativeForce;
	}
	
	public static void state_activate_exec(Object buffer)
	{
		PhysicsAirRacer _buffer = ((GameObject)buffer).GetComponent<PhysicsAirRacer>();
		if(_buffer.m_transitionTimer > 0)
		{
			_buffer.m_transitionTimer--;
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
		PhysicsAirRacer _physicsAirRacer = ((GameObject)buffer).GetComponent<PhysicsAirRacer>();
		_physicsAirRacer.m_transformMotor.GetComponent<ConstantForce>().torque = Vector3.zero;
		
		// The integer upper bound is exclusive, so the pause lasts 180 to 599 exec ticks.
		_physicsAirRacer.m_transitionTimer = Random.Range(180, 600);
	}
	
	public static void state_deactivate_exec(Object buffer)
	{
		PhysicsAirRacer _buffer = ((GameObject)buffer).GetComponent<PhysicsAirRacer>();
		if(_buffer.m_transitionTimer > 0)
		{
			_buffer.m_transitionTimer--;
			if(_buffer.m_transitionTimer <= 0)
			{
				_buffer.m_stateMachine.changeState(_buffer.m_stateActivate, buffer);
			}
		}
	}
	
	public static void state_deactivate_exit(Object buffer)
	{

	}
}
