/*
 * Supplies static entry, exec and exit callbacks for a physics wheel's idle, activate and
 * deactivate states, each given the wheel's GameObject as buffer. Activation wakes the body and
 * motors the child wheel joint at a signed target speed, then on its first exec hands over to
 * deactivation, whose exec releases the motor on every tick.
 */
using UnityEngine;

public class PhysicsWheelStateMachine : MonoBehaviour {
	public static void state_idle_entry(Object buffer){
	}
	
	public static void state_idle_exec(Object buffer){
	}
	
	public static void state_idle_exit(Object buffer){
	}
	
	public static void state_activate_entry(Object buffer){
		PhysicsWheel pw = ((GameObject)buffer).GetComponent<PhysicsWheel>();
		pw.GetComponent<Rigidbody>().WakeUp();
		
		ConfigurableJoint configJointX = pw.transform.FindChild("wheel").GetComponent<ConfigurableJoint>();
		
		var jointDrive = new JointDrive();
		jointDrive.mode = JointDriveMode.Velocity;
		jointDrive.positionSpring = 1000.0f;
		jointDrive.positionDamper = 200.0f;
		jointDrive.maximumForce = 2000.0f;
		configJointX.angularXDrive = jointDrive;
		
		// Operation 0 spins forward and 1 backward; any other ID leaves the joint's previous
		// target velocity in place.
		if(pw.m_operationID == 0){
			configJointX.targetAngularVelocity = new Vector3(pw.m_targetRotationSpeed, 0, 0);
		}else if(pw.m_operationID == 1){
			configJointX.targetAngularVelocity = new Vector3(-pw.m_targetRotationSpeed, 0, 0);
		}
		
		AudioMotorSystem audioMotorSystem = pw.GetComponent<AudioMotorSystem>();
		// The integer overload excludes the upper bound, so this yields 0 or 1 and the motor
		// speed-up sound plays on about half of activations.
		int randomIndex = Random.Range(0, 1+1);
		if(randomIndex==0){
			audioMotorSystem.speedUpMotor();
		}
	}
	
	public static void state_activate_exec(Object buffer){
		PhysicsObject physicsObject = ((GameObject)buffer).GetComponent<PhysicsObject>();
		physicsObject.m_stateMachine.changeState(physicsObject.m_stateDeactivate, buffer);
	}
	
	public static void state_activate_exit(Object buffer){
	}

	public static void state_deactivate_entry(Object buffer){
	}
	
	public static void state_deactivate_exec(Object buffer){
		PhysicsWheel pw = ((GameObject)buffer).GetComponent<PhysicsWheel>();
		ConfigurableJoint configJointX = pw.transform.FindChild("wheel").GetComponent<ConfigurableJoint>();
		var jointDrive = new JointDrive();
		jointDrive.mode = JointDriveMode.None;
		configJointX.angularXDrive = jointDrive;
		configJointX.targetAngularVelocity = Vector3.zero;
	}
	
	public static void state_deactivate_exit(Object buffer){

	}
}
