/*
 * Steps the target rotation of the "hinge" child's ConfigurableJoint by 2 degrees about X per
 * activation: toward the low limit for operation 0 and toward the high limit for operation 1.
 * Activate and deactivate each last one exec call, so one trigger runs activate, then deactivate,
 * then returns to idle. These handlers never reset the target, so the steps accumulate.
 */
using UnityEngine;

public class PhysicsHingeManualStateMachine
{
  public PhysicsHingeManualStateMachine()
  {
  }

  public static void state_idle_entry(Object buffer)
  {
  }

  public static void state_idle_exec(Object buffer)
  {
  }

  public static void state_idle_exit(Object buffer)
  {
  }

  public static void state_activate_entry(Object buffer)
  {
    PhysicsHingeManual hinge = ((GameObject) buffer).GetComponent<PhysicsHingeManual>();
    ConfigurableJoint hingeJoint = hinge.transform.FindChild("hinge").GetComponent<ConfigurableJoint>();
    if (hinge.m_operationID == 0)
    {
      hinge.m_targetRotation = -2f;
      // Multiplying composes the step onto the current target, so repeated triggers add up; for
      // example, three operation-0 presses from identity give -6 degrees.
      hingeJoint.targetRotation *= Quaternion.Euler(hinge.m_targetRotation, 0.0f, 0.0f);
      Vector3 eulerAngles = hingeJoint.targetRotation.eulerAngles;
      float limitAngle = hingeJoint.lowAngularXLimit.limit;
      // A limit below zero is shifted into the 0 to 360 range that eulerAngles uses. A low limit
      // of -45 becomes 315, and Euler(315, 0, 0) is the same turn as -45 about X.
      if ((double) limitAngle < 0.0)
        limitAngle += 360f;
      // A pure X turn reads back with y and z at 0. When both are above 0.01, Unity is no longer
      // reporting the angle as pure X, as happens beyond 90 degrees, and the target is then set to
      // the limit.
      if ((double) eulerAngles.y > 0.00999999977648258 && (double) eulerAngles.z > 0.00999999977648258)
        hingeJoint.targetRotation = Quaternion.Euler(limitAngle, 0.0f, 0.0f);
    }
    else if (hinge.m_operationID == 1)
    {
      hinge.m_targetRotation = 2f;
      hingeJoint.targetRotation *= Quaternion.Euler(hinge.m_targetRotation, 0.0f, 0.0f);
      Vector3 eulerAngles = hingeJoint.targetRotation.eulerAngles;
      float limitAngle = hingeJoint.highAngularXLimit.limit;
      if ((double) limitAngle < 0.0)
        limitAngle += 360f;
      if ((double) eulerAngles.y > 0.00999999977648258 && (double) eulerAngles.z > 0.00999999977648258)
        hingeJoint.targetRotation = Quaternion.Euler(limitAngle, 0.0f, 0.0f);
    }
    // Woken so that the changed drive target acts even on a sleeping rigidbody.
    hinge.GetComponent<Rigidbody>().WakeUp();
    AudioHingeSystem audioHinge = hinge.transform.root.GetComponent<AudioHingeSystem>();
    // The speed-up sound comes from the root object and is optional.
    if (audioHinge == null)
      return;
    audioHinge.speedUpMotor();
  }

  public static void state_activate_exec(Object buffer)
  {
    // GetComponent<PhysicsObject> also finds subclasses, so this handler works for any hinge
    // derived from it.
    PhysicsObject physicsObject = ((GameObject) buffer).GetComponent<PhysicsObject>();
    physicsObject.m_stateMachine.changeState(physicsObject.m_stateDeactivate, buffer);
  }

  public static void state_activate_exit(Object buffer)
  {
  }

  public static void state_deactivate_entry(Object buffer)
  {
  }

  public static void state_deactivate_exec(Object buffer)
  {
    PhysicsObject physicsObject = ((GameObject) buffer).GetComponent<PhysicsObject>();
    physicsObject.m_stateMachine.changeState(physicsObject.m_stateIdle, buffer);
  }

  public static void state_deactivate_exit(Object buffer)
  {
  }
}
