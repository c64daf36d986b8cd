using UnityEngine;

public class PhysicsHingeSemiAutoStateMachine : MonoBehaviour
{
  public PhysicsHingeSemiAutoStateMachine()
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
    PhysicsHingeSemiAuto component = ((GameObject) buffer).GetComponent<PhysicsHingeSemiAuto>();
    ConfigurableJoint component1 = ((Component) ((Component) component).transform.FindChild("hinge")).GetComponent<ConfigurableJoint>();
    if (component.m_operationID == 0)
    {
      component.m_targetRotation = -2f;
      component1.targetRotation *= Quaternion.Euler(component.m_targetRotation, 0.0f, 0.0f);
      Vector3 eulerAngles = component1.targetRotation.eulerAngles;
      float num = component1.lowAngularXLimit.limit;
      if ((double) num < 0.0)
        num += 360f;
      if ((double) eulerAngles.y > 0.00999999977648258 && (double) eulerAngles.z > 0.00999999977648258)
        component1.targetRotation = Quaternion.Euler(num, 0.0f, 0.0f);
    }
    else if (component.m_operationID == 1)
    {
      component.m_targetRotation = 2f;
      component1.targetRotation *= Quaternion.Euler(component.m_targetRotation, 0.0f, 0.0f);
      Vector3 eulerAngles = component1.targetRotation.eulerAngles;
      float num = component1.highAngularXLimit.limit;
      if ((double) num < 0.0)
        num += 360f;
      if ((double) eulerAngles.y > 0.00999999977648258 && (double) eulerAngles.z > 0.00999999977648258)
        component1.targetRotation = Quaternion.Euler(num, 0.0f, 0.0f);
    }
    ((Component) component).GetComponent<Rigidbody>().WakeUp();
    AudioHingeSystem component2 = ((Component) ((Component) component).transform.root).GetComponent<AudioHingeSystem>();
    if ((Object) component2 == (Object) null)
      return;
    component2.speedUpMotor();
  }

  public static void state_activate_exec(Object buffer)
  {
    PhysicsObject component = ((GameObject) buffer).GetComponent<PhysicsObject>();
    component.m_stateMachine.changeState((State) component.m_stateDeactivate, buffer);
  }

  public static void state_activate_exit(Object buffer)
  {
  }

  public static void state_deactivate_entry(Object buffer)
  {
  }

  public static void state_deactivate_exec(Object buffer)
  {
    PhysicsObject component = ((GameObject) buffer).GetComponent<PhysicsObject>();
    ConfigurableJoint component1 = ((Component) ((Component) component).transform.FindChild("hinge")).GetComponent<ConfigurableJoint>();
    component1.targetRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
    component.m_stateMachine.changeState((State) component.m_stateIdle, buffer);
  }

  public static void state_deactivate_exit(Object buffer)
  {
  }
}
