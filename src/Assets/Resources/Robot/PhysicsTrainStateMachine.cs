/*
 * Handlers for the train's states, each given the train's GameObject. Idle exec goes straight to
 * activate, whose entry enables a ConstantForce on each of six wheels and gives it a fixed torque.
 * Deactivate entry zeroes those torques and draws a random wait. Deactivate exec counts the wait
 * down and re-enters activate, so once deactivated the train resumes driving after a random pause.
 */
using UnityEngine;

public class PhysicsTrainStateMachine {
	//========================================================================================================
	//================================================= idle =================================================

	public static void state_idle_entry(Object buffer) {
		
	}

	public static void state_idle_exec(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsTrain train = object3d.GetComponent<PhysicsTrain>();
		// The first exec after entry leaves idle, so the train starts driving without any trigger.
		train.m_stateMachine.changeState(train.m_stateActivate, buffer);		

	}	

	public static void state_idle_exit(Object buffer) {	

	}

	//========================================================================================================
	//================================================= activate =================================================
	
	public static void state_activate_entry(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsTrain train = object3d.GetComponent<PhysicsTrain>();

		// reset max timer
		train.m_transitionTimer = 180;

		// activate all the wheels
		float torqueValue = 5000;
		// This is 5000 along the world Z axis, because ConstantForce.torque is in world space,
		// unlike relativeTorque.
		Vector3 torqueForce = torqueValue * Vector3.forward;
		// Each ConstantForce is enabled here; deactivate leaves it enabled and only zeroes its
		// torque. Every wheel gets the same torque vector.
		train.m_transformMotor1.GetComponent<ConstantForce>().enabled = true;
		train.m_transformMotor1.GetComponent<ConstantForce>().torque = torqueForce;

		train.m_transformMotor2.GetComponent<ConstantForce>().enabled = true;
		train.m_transformMotor2.GetComponent<ConstantForce>().torque = torqueForce;

		train.m_transformMotor3.GetComponent<ConstantForce>().enabled = true;
		train.m_transformMotor3.GetComponent<ConstantForce>().torque = torqueForce;

		train.m_transformMotor4.GetComponent<ConstantForce>().enabled = true;
		train.m_transformMotor4.GetComponent<ConstantForce>().torque = torqueForce;

		train.m_transformMotor5.GetComponent<ConstantForce>().enabled = true;
		train.m_transformMotor5.GetComponent<ConstantForce>().torque = torqueForce;

		train.m_transformMotor6.GetComponent<ConstantForce>().enabled = true;
		train.m_transformMotor6.GetComponent<ConstantForce>().torque = torqueForce;



	}
	
	public static void state_activate_exec(Object buffer) {
		
	}
	
	public static void state_activate_exit(Object buffer) {	

	}

	//========================================================================================================
	//================================================= deactivate =================================================

	public static void state_deactivate_entry(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsTrain train = object3d.GetComponent<PhysicsTrain>();
	
		// turn off all the wheels
		train.m_transformMotor1.GetComponent<ConstantForce>().torque = Vector3.zero;
		// With every wheel's torque at zero, the wheels coast on their own momentum.
		train.m_transformMotor2.GetComponent<ConstantForce>().torque = Vector3.zero;
		train.m_transformMotor3.GetComponent<ConstantForce>().torque = Vector3.zero;
		train.m_transformMotor4.GetComponent<ConstantForce>().torque = Vector3.zero;
		train.m_transformMotor5.GetComponent<ConstantForce>().torque = Vector3.zero;
		train.m_transformMotor6.GetComponent<ConstantForce>().torque = Vector3.zero;

		// reset timer
		train.m_transitionTimer = Random.Range(60,240);

	}
	
	/// <summary>
	/// Deactivate entry set the timer with integer Random.Range(60, 240), which yields 60 to 239.
	/// Example: a timer of 60 drops by one on each call and reaches 0 on the 60th, which re-enters
	/// activate and restores the torque.
	/// </summary>
	public static void state_deactivate_exec(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsTrain train = object3d.GetComponent<PhysicsTrain>();

		// The > 0 check stops any further counting once the timer is used up.
		if( train.m_transitionTimer > 0 ) {
			train.m_transitionTimer--;
			if( train.m_transitionTimer <= 0 ) {
				train.m_stateMachine.changeState(train.m_stateActivate, buffer);	
			}
		}

	}
	
	public static void state_deactivate_exit(Object buffer) { 

	}



}
