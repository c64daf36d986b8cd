using UnityEngine;

/// <summary>
/// Handlers for the super wheel's states, each given the wheel's GameObject. Activate entry turns
/// the ConfigurableJoint on the child named wheel into a velocity drive at the target speed.
/// Activate exec passes straight to deactivate, whose exec switches the drive off on each call. The
/// wheel is therefore driven only briefly after each trigger that re-enters activate.
/// </summary>
public class PhysicsSuperWheelStateMachine : MonoBehaviour {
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
		PhysicsSuperWheel superWheel = object3d.GetComponent<PhysicsSuperWheel>();
		// Wakes a sleeping body so the new drive takes effect.
		superWheel.GetComponent<Rigidbody>().WakeUp();

		ConfigurableJoint joint = superWheel.transform.FindChild("wheel").GetComponent<ConfigurableJoint>();
		JointDrive motor;
		motor = new JointDrive();
		motor.mode = JointDriveMode.Velocity;
		motor.positionSpring = 1000.0f;
		motor.positionDamper = 200.0f; 
		motor.maximumForce = 10000.0f;
		joint.angularXDrive = motor;

		// Operation 0 spins positively around the joint's X axis and 1 spins negatively. Any other
		// value leaves the previous target velocity in place.
		if( superWheel.m_operationID == 0 ) {
			joint.targetAngularVelocity = new Vector3( superWheel.m_targetRotationSpeed, 0,0 );
		} else if( superWheel.m_operationID == 1 ) {
			joint.targetAngularVelocity = new Vector3( -superWheel.m_targetRotationSpeed, 0,0 );		
		}

		// Audio speed up motor
		AudioMotorSystem audioSystem = superWheel.GetComponent<AudioMotorSystem>();
		// Random.Range with ints excludes the upper bound, so randNum is 0 or 1 and the motor
		// sound speeds up on about half of activations. An AudioMotorSystem is required.
		int randNum = Random.Range(0,2);
		if( randNum == 0 ) {
			audioSystem.speedUpMotor();
		}
	
	}
	
	public static void state_activate_exec(Object buffer) {
		// Looked up as PhysicsObject, which PhysicsSuperWheel derives from.
		PhysicsObject physicsObject = ((GameObject)buffer).GetComponent<PhysicsObject>();
		physicsObject.m_stateMachine.changeState(physicsObject.m_stateDeactivate, buffer);		
	}
	
	public static void state_activate_exit(Object buffer) {	
	}
	
	//========================================================================================================
	//================================================= deactivate =================================================
	
	public static void state_deactivate_entry(Object buffer) {
		
	}
	
	public static void state_deactivate_exec(Object buffer) {
		GameObject object3d = (GameObject)buffer;
		PhysicsSuperWheel superWheel = object3d.GetComponent<PhysicsSuperWheel>();
		
		ConfigurableJoint joint = superWheel.transform.FindChild("wheel").GetComponent<ConfigurableJoint>();
		JointDrive motor;
		motor = new JointDrive();
		// Mode None with default values releases the drive, and zeroing the target leaves the
		// wheel to spin freely.
		motor.mode = JointDriveMode.None;
		joint.angularXDrive = motor;
		
		joint.targetAngularVelocity = Vector3.zero;
		
	}
	
	public static void state_deactivate_exit(Object buffer) {
		
	}
	
}
