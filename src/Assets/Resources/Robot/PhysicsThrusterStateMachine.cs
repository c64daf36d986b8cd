/*
 * Handlers for a one-pulse thruster, each given the thruster's GameObject. Activate entry sets the
 * ConstantForce's local force from m_direction, plays audio and emits one particle. Activate exec
 * moves to deactivate, and deactivate exec zeroes the force and goes back to idle. A pulse
 * therefore runs idle, activate, deactivate, idle, with no waiting in between.
 */
using UnityEngine;

public class PhysicsThrusterStateMachine {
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
		GameObject object3d = (GameObject)buffer;
		PhysicsObject physicsObject = object3d.GetComponent<PhysicsObject>();
		
		physicsObject.GetComponent<Rigidbody>().WakeUp();
		ConstantForce constantForce = physicsObject.GetComponent<ConstantForce>();
		
		// m_direction 0 is up, 1 right, 2 down and 3 left, all in the object's local frame because
		// relativeForce is used. Any other value leaves relativeForce as it was.
		if( physicsObject.m_direction == 0 ) {			
			constantForce.relativeForce = Vector3.up;
			
		} else if (physicsObject.m_direction == 2 ) {			
			constantForce.relativeForce = Vector3.down;
			
		} else if (physicsObject.m_direction == 3 ) {			
			constantForce.relativeForce = Vector3.left;		

		} else if (physicsObject.m_direction == 1 ) {
			
			constantForce.relativeForce = Vector3.right;		
		}	
			
		// Scales the unit vector to a length of 280, so direction 2 gives (0, -280, 0).
		constantForce.relativeForce *= 280;

		AudioThrusterSystem audioSystem = physicsObject.GetComponent<AudioThrusterSystem> ();
		// Requires an AudioThrusterSystem on this object.
		audioSystem.speedUpMotor ();
		
		// particles
		ParticleFx particleSystem = physicsObject.transform.FindChild("Visual").FindChild("Particle").GetComponentInChildren<ParticleFx>();
		// The ParticleFx is found under Visual and then Particle, so both children must exist.
		particleSystem.EmitParticle( 1 );
		
	}
	
	public static void state_activate_exec(Object buffer) {
		PhysicsObject physicsObject = ((GameObject)buffer).GetComponent<PhysicsObject>();
		// This moves on at the first exec, so the force lasts only until deactivate exec clears
		// it.
		physicsObject.m_stateMachine.changeState(physicsObject.m_stateDeactivate, buffer);		
	}
	
	public static void state_activate_exit(Object buffer) {
		
	}
	
	//========================================================================================================
	//================================================= deactivate =================================================
	
	public static void state_deactivate_entry(Object buffer) {
		
	}
	
	public static void state_deactivate_exec(Object buffer) {
		PhysicsObject physicsObject = ((GameObject)buffer).GetComponent<PhysicsObject>();
		
		ConstantForce constantForce = physicsObject.GetComponent<ConstantForce>();
		// Thrust is cleared before returning to idle, so the thruster pushes only between activate
		// entry and this call.
		constantForce.relativeForce = Vector3.zero;
		
		physicsObject.m_stateMachine.changeState(physicsObject.m_stateIdle, buffer);		

	}
	
	public static void state_deactivate_exit(Object buffer) { 

	}
}
