/*
 * Flies a bird between random points. Idle exec picks a destination and switches to activate.
 * Activate entry turns the bird and sets its velocity toward that point, and activate exec returns
 * to idle once the bird is close. That makes the bird pick a new point on the next tick.
 */
using UnityEngine;

public class PhysicsBirdStateMachine {

	public static void state_idle_entry(Object buffer)
	{
		PhysicsBird _buffer = ((GameObject)buffer).GetComponent<PhysicsBird>();
		_buffer.m_animator.Play("Fly");
	}
	
	public static void state_idle_exec(Object buffer)
	{
		PhysicsBird _buffer = ((GameObject)buffer).GetComponent<PhysicsBird>();
		float _x = Random.Range(-70f, 120f);
		float _y = Random.Range(0f, 30f);
		// The integer overload yields 0 or 1, which the branches map to a depth of -100 or 100.
		float _z = Random.Range(0, 2);
		if(_z == 0)
		{
			_z = -100;
		}
		else if(_z == 1)
		{
			_z = 100;
		}
		_buffer.m_destination = new Vector3(_x, _y, _z);
		_buffer.m_stateMachine.changeState(_buffer.m_stateActivate, buffer);
	}
	
	public static void state_idle_exit(Object buffer)
	{

	}
	
	public static void state_activate_entry(Object buffer)
	{
		PhysicsBird _buffer = ((GameObject)buffer).GetComponent<PhysicsBird>();
		_buffer.m_animator.Play("Fly");
		Vector3 _direction1 = _buffer.m_destination - _buffer.transform.position;
		_direction1.Normalize();
		Vector3 _direction2 = Vector3.forward;
		// The vertical part is dropped, so the bird turns only about the vertical axis while its
		// velocity still climbs or descends.
		Vector3 _direction3 = new Vector3(_direction1.x, 0, _direction1.z);
		_buffer.GetComponent<Rigidbody>().transform.rotation = Quaternion.identity;
		_buffer.GetComponent<Rigidbody>().transform.rotation = Quaternion.FromToRotation(_direction2, _direction3);
		// The velocity is set only once per flight, at 5 units per second along the full
		// normalised direction.
		_buffer.GetComponent<Rigidbody>().velocity = _direction1 * 5;
	}
	
	public static void state_activate_exec(Object buffer)
	{
		PhysicsBird _buffer = ((GameObject)buffer).GetComponent<PhysicsBird>();
		// A squared distance of 100 means the bird must be within 10 units of the destination.
		if((_buffer.transform.position - _buffer.m_destination).sqrMagnitude <= 100)
		{
			_buffer.m_stateMachine.changeState(_buffer.m_stateIdle, buffer);
			return;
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
