/*
 * Handlers for the manual suction cup's states, each given the cup's GameObject. Entering activate
 * resets the grabber timer, drops old connections and enables grabbing. Each activate exec then
 * jitters the Visual child and speeds up the suction audio. Entering deactivate drops connections,
 * disables grabbing and recenters the visual. No handler here changes state, so leaving activate
 * depends only on trigger.
 */
using UnityEngine;

public class PhysicsSuctionCupManualStateMachine : MonoBehaviour {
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
		PhysicsSuctionCupManual suctionCup = object3d.GetComponent<PhysicsSuctionCupManual>();

		// Connections are cleared before grabbing is enabled, so each activation starts with
		// nothing held.
		suctionCup.m_grabber.m_timerGrabbingAllowed = 0;
		suctionCup.m_grabber.removeAllGrabberConnection();
		suctionCup.m_grabber.setGrabbingEnabled (true);
		
	}
	
	public static void state_activate_exec(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsSuctionCupManual suctionCup = object3d.GetComponent<PhysicsSuctionCupManual>();

		// move the visual up and down
		float randomX = Random.Range( -0.05f, 0.05f);
		// Each call picks a fresh offset within plus or minus 0.05 on X and Y, so the visual
		// shakes for as long as the state lasts.
		float randomY = Random.Range( -0.05f, 0.05f);
		Vector3 visualOffset = new Vector3( randomX,randomY , 0);
		// Requires a direct child named Visual.
		suctionCup.transform.FindChild("Visual").transform.localPosition = visualOffset;

		// audio. speed up motor
		AudioSuctionSystem audioSystem = suctionCup.GetComponent<AudioSuctionSystem>();
		// Audio is optional here; without an AudioSuctionSystem the cup still works, just
		// silently.
		if( audioSystem != null ) {
			audioSystem.speedUpMotor();
		}		
	}
	
	public static void state_activate_exit(Object buffer) {	
		
	}
	
	//========================================================================================================
	//================================================= deactivate =================================================
	
	public static void state_deactivate_entry(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsSuctionCupManual suctionCup = object3d.GetComponent<PhysicsSuctionCupManual>();

		suctionCup.m_grabber.m_timerGrabbingAllowed = 0;
		suctionCup.m_grabber.removeAllGrabberConnection();
		suctionCup.m_grabber.setGrabbingEnabled (false);

		// Resetting to zero undoes the last random offset left by activate exec.
		suctionCup.transform.FindChild("Visual").transform.localPosition = Vector3.zero;
	}
	
	public static void state_deactivate_exec(Object buffer) {
		
	}
	
	public static void state_deactivate_exit(Object buffer) {
		
	}
	
}
