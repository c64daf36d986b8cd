/*
 * Handlers for the semi-automatic suction cup, each given the cup's GameObject. Activate enables
 * grabbing. On each exec it shakes the Visual child, speeds up the audio and counts the grabber
 * timer up to the allowed duration, then switches itself to deactivate. Deactivate disables
 * grabbing, recenters the visual and removes connections on every exec until trigger activates the
 * cup again.
 */
using UnityEngine;

public class PhysicsSuctionCupSemiAutoStateMachine : MonoBehaviour {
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
		PhysicsSuctionCupSemiAuto suctionCup = object3d.GetComponent<PhysicsSuctionCupSemiAuto>();

		// Unlike the manual cup, old connections are not cleared here; deactivate exec removes
		// them instead.
		suctionCup.m_grabber.m_timerGrabbingAllowed = 0;
		suctionCup.m_grabber.setGrabbingEnabled (true);
		
	}
	
	public static void state_activate_exec(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsSuctionCupSemiAuto suctionCup = object3d.GetComponent<PhysicsSuctionCupSemiAuto>();

		// audio. speed up motor
		AudioSuctionSystem audioSystem = suctionCup.GetComponent<AudioSuctionSystem>();
		// This variant requires an AudioSuctionSystem, since the result is used without a null
		// check.
		audioSystem.speedUpMotor();

		// move the visual up and down
		float randomX = Random.Range( -0.05f, 0.05f);
		float randomY = Random.Range( -0.05f, 0.05f);
		Vector3 visualOffset = new Vector3( randomX,randomY , 0);
		suctionCup.transform.FindChild("Visual").transform.localPosition = visualOffset;

		// With the duration of 24 set in Init, exec calls 1 to 24 raise the timer from 0 to 24.
		// Call 25 sees 24 >= 24 and switches to deactivate.
		if( suctionCup.m_grabber.m_timerGrabbingAllowed >= suctionCup.m_grabber.m_durationGrabbingAllowed ) {	
			suctionCup.m_stateMachine.changeState( suctionCup.m_stateDeactivate, buffer);
			
		} else {
			suctionCup.m_grabber.m_timerGrabbingAllowed++;
		}
		
		
	}
	
	public static void state_activate_exit(Object buffer) {	
		
	}
	
	//========================================================================================================
	//================================================= deactivate =================================================
	
	public static void state_deactivate_entry(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsSuctionCupSemiAuto suctionCup = object3d.GetComponent<PhysicsSuctionCupSemiAuto>();

		suctionCup.m_grabber.setGrabbingEnabled (false);
		suctionCup.transform.FindChild("Visual").transform.localPosition = Vector3.zero;
	}
	
	public static void state_deactivate_exec(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsSuctionCupSemiAuto suctionCup = object3d.GetComponent<PhysicsSuctionCupSemiAuto>();

		// remove connections
		suctionCup.m_grabber.removeAllGrabberConnection();
		
	}
	
	public static void state_deactivate_exit(Object buffer) {
		
	}
	
}
