/*
 * Static handlers for the idle, activate and deactivate states of a rope parachute. Each handler
 * gets the GameObject that carries the PhysicsRopeParachute component as its buffer. Entering
 * activate fires the rope, and while a rope is firing, each activate exec ramps up a braking force
 * against the root body's velocity. Entering deactivate detaches the rope.
 */
using UnityEngine;

public class PhysicsRopeParachuteStateMachine {
	//========================================================================================================
	//================================================= idle =================================================

	public static void state_idle_entry(Object buffer) {
	}

	public static void state_idle_exec(Object buffer) {
	}

	public static void state_idle_exit(Object buffer) {
	}

	//========================================================================================================
	//================================================= activate =================================================
	
	public static void state_activate_entry(Object buffer) {
		// The buffer must be a GameObject, or this cast throws.
		GameObject object3d = (GameObject)buffer;
		PhysicsRopeParachute physicsRopeParachute = object3d.GetComponent<PhysicsRopeParachute>();

		// activate the rope
		physicsRopeParachute.fire();

	}
	
	public static void state_activate_exec(Object buffer) {
		GameObject object3d = (GameObject)buffer;		
		PhysicsRopeParachute physicsRopeParachute = object3d.GetComponent<PhysicsRopeParachute>();

		bool isARopeFiring = physicsRopeParachute.firing();
		// When no rope is firing nothing is written here, so the end effector's ConstantForce
		// keeps whatever force it was last given.
		if( isARopeFiring ) {

			GameObject currentEndEffector = physicsRopeParachute.getEndEffectorObject();
		
			// get the body's velocity
			Vector3 bodyVelocity = currentEndEffector.transform.root.GetComponent<Rigidbody>().velocity;

			// apply parachute force in the opposite direction
			physicsRopeParachute.m_accumulateParachuteForceTimer += 0.5f;
			// The timer grows by 0.5 per exec call and is clamped, so the ramp stops at full
			// strength.
			if( physicsRopeParachute.m_accumulateParachuteForceTimer > physicsRopeParachute.m_accumulateParachuteForceDuration ) {
				physicsRopeParachute.m_accumulateParachuteForceTimer = physicsRopeParachute.m_accumulateParachuteForceDuration;
			}

			// Example: with a duration of 10 and the inverse field at 0.1, the fourth call gives a
			// timer of 2 and a tRatio of 0.2. From the twentieth call on, the timer stays at 10
			// and tRatio stays at 1.
			float tRatio = physicsRopeParachute.m_accumulateParachuteForceTimer * physicsRopeParachute.m_inverse_accumulateParachuteForceDuration;
			// Velocity comes from the root's Rigidbody, but the force goes on the end effector's
			// ConstantForce, scaled by speed, ramp and maximum.
			currentEndEffector.GetComponent<ConstantForce>().force = -bodyVelocity * tRatio * physicsRopeParachute.m_accumulateParachuteForceMax;
		}
		
	}
	
	public static void state_activate_exit(Object buffer) {	
	}

	//========================================================================================================
	//================================================= deactivate =================================================

	public static void state_deactivate_entry(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsRopeParachute physicsRopeParachute = object3d.GetComponent<PhysicsRopeParachute>();

		physicsRopeParachute.detachRope();
	}
	
	public static void state_deactivate_exec(Object buffer) {
		
	}
	
	public static void state_deactivate_exit(Object buffer) {
		
	}

}
