/*
 * Drives an air propeller object through idle, activate and deactivate states, with each handler
 * receiving the propeller's GameObject as the buffer. The propeller force changes only when the
 * activate entry runs: it goes up or down by an amount set by m_operationID and is then clamped.
 * That force sets the animator speed, the size of the ConstantForce and, on each activate tick,
 * the motor sound. When the force reaches zero, the deactivate state clears the force and returns
 * the propeller to idle.
 */
using UnityEngine;

public class PhysicsAirPropellerStateMachine : MonoBehaviour {
	
	public static void state_idle_entry(Object buffer)
	{
		PhysicsAirPropeller _physicsAirPropeller = ((GameObject)buffer).GetComponent<PhysicsAirPropeller>();

		// The animation is put on its Activate clip but frozen at speed 0, so an idle propeller
		// shows a still frame and does not spin.
		if(!_physicsAirPropeller.m_animator.GetCurrentAnimatorStateInfo(0).IsName("Activate"))
		{
			_physicsAirPropeller.m_animator.Play("Activate");
		}
		_physicsAirPropeller.m_animator.speed = 0;
	}
	
	public static void state_idle_exec(Object buffer)
	{

	}
	
	public static void state_idle_exit(Object buffer)
	{

	}
	
	public static void state_activate_entry(Object buffer)
	{
		PhysicsAirPropeller _physicsAirPropeller = ((GameObject)buffer).GetComponent<PhysicsAirPropeller>();

		// Woken so that the new constant force acts at once, even if the body was sleeping.
		_physicsAirPropeller.GetComponent<Rigidbody>().WakeUp();

		if(_physicsAirPropeller.m_operationID == 0) //Increase
		{
			_physicsAirPropeller.m_propellerForce += _physicsAirPropeller.m_propellerForceSpeed;
		}
		else if(_physicsAirPropeller.m_operationID == 1) //Decrease
		{
			// Decreasing uses three times the step. Example: with step 10 and max 100, a force of
			// 95 rises to 105 and is clamped to 100, while a decrease from 100 drops it to 70.
			_physicsAirPropeller.m_propellerForce -= _physicsAirPropeller.m_propellerForceSpeed * 3;
		}

		if(_physicsAirPropeller.m_propellerForce <= 0)
		{
			// The state change comes before the force is zeroed, and this method keeps running
			// afterwards, so the lines below then see a force of 0, which gives an animator speed
			// of 0 and a zero force.
			_physicsAirPropeller.m_stateMachine.changeState(_physicsAirPropeller.m_stateDeactivate, buffer);
			_physicsAirPropeller.m_propellerForce = 0;
		}
		else if(_physicsAirPropeller.m_propellerForce > _physicsAirPropeller.m_propellerMaxForce)
		{
			_physicsAirPropeller.m_propellerForce = _physicsAirPropeller.m_propellerMaxForce;
		}

		if(!_physicsAirPropeller.m_animator.GetCurrentAnimatorStateInfo(0).IsName("Activate"))
		{
			_physicsAirPropeller.m_animator.Play("Activate");
		}
		// The ratio runs from 0 to 1, so a force of 70 of 100 plays the spin at 0.7 speed.
		_physicsAirPropeller.m_animator.speed = _physicsAirPropeller.m_propellerForce / _physicsAirPropeller.m_propellerMaxForce;

		ConstantForce _constantForce = _physicsAirPropeller.GetComponent<ConstantForce>();
		// The direction only chooses a unit axis in the body's local space; the force size comes
		// from the multiply below.
		if(_physicsAirPropeller.m_direction == DesignerSystem.DIRECTION_UP) //Up
		{
			_constantForce.relativeForce = Vector3.up;
		}
		else if(_physicsAirPropeller.m_direction == DesignerSystem.DIRECTION_DOWN) //Down
		{
			_constantForce.relativeForce = Vector3.down;
		}
		else if(_physicsAirPropeller.m_direction == DesignerSystem.DIRECTION_LEFT) //Left
		{
			_constantForce.relativeForce = Vector3.left;
		}
		else if(_physicsAirPropeller.m_direction == DesignerSystem.DIRECTION_RIGHT) //Right
		{
			_constantForce.relativeForce = Vector3.right;
		}
		_constantForce.relativeForce *= _physicsAirPropeller.m_propellerForce;
	}
	
	public static void state_activate_exec(Object buffer)
	{
		PhysicsAirPropeller _physicsAirPropeller = ((GameObject)buffer).GetComponent<PhysicsAirPropeller>();

		// The ratio is recomputed on every tick, so the motor sound follows any force change made
		// by a later activate entry.
		float _motorSpeedModifer = _physicsAirPropeller.m_propellerForce / _physicsAirPropeller.m_propellerMaxForce;
		
		AudioPropellerSystem _audioPropellerSystem = _physicsAirPropeller.GetComponent<AudioPropellerSystem>();
		_audioPropellerSystem.setMotorSpeed(_motorSpeedModifer);
	}
	
	public static void state_activate_exit(Object buffer)
	{

	}
	
	public static void state_deactivate_entry(Object buffer)
	{

	}
	
	public static void state_deactivate_exec(Object buffer)
	{
		PhysicsAirPropeller _physicsAirPropeller = ((GameObject)buffer).GetComponent<PhysicsAirPropeller>();
		ConstantForce _constantForce = _physicsAirPropeller.GetComponent<ConstantForce>();

		// The force is cleared in exec rather than entry, so it happens on the first tick after
		// the switch. The next activate entry then starts counting from zero.
		_physicsAirPropeller.m_propellerForce = 0;
		_constantForce.relativeForce = Vector3.zero;

		_physicsAirPropeller.m_stateMachine.changeState(_physicsAirPropeller.m_stateIdle, buffer);
	}
	
	public static void state_deactivate_exit(Object buffer)
	{

	}
}
