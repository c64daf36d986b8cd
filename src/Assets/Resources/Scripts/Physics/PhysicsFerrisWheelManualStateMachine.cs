using UnityEngine;

public class PhysicsFerrisWheelManualStateMachine
{
  public PhysicsFerrisWheelManualStateMachine()
  {
  }

  public static void state_idle_entry(Object buffer)
  {
    PhysicsFerrisWheelManual ptr = ((GameObject) buffer).GetComponent<PhysicsFerrisWheelManual>();
    ptr.m_transitionTimer = 0;
  }

  public static void state_idle_exec(Object buffer)
  {
    PhysicsFerrisWheelManual manual = ((GameObject) buffer).GetComponent<PhysicsFerrisWheelManual>();
    manual.m_stateMachine.changeState((State) manual.m_stateActivate, buffer);
  }

  public static void state_idle_exit(Object buffer)
  {
  }

  public static void state_activate_entry(Object buffer)
  {
    PhysicsFerrisWheelManual manual = ((GameObject) buffer).GetComponent<PhysicsFerrisWheelManual>();
    manual.m_transitionTimer = 5;
    float num = (float) UnityEngine.Random.Range(0, 200);
    float num1 = UnityEngine.Random.Range(100f, 500f);
    if ((double) num == 0.0)
      num1 = UnityEngine.Random.Range(1000f, 5000f);
    if (UnityEngine.Random.Range(0, 2) == 0)
      num1 *= -1f;
    Vector3 vector3 = num1 * Vector3.forward;
    ((Behaviour) ((Component) manual.m_transformMotor).GetComponent<ConstantForce>()).enabled = true;
    ((Component) manual.m_transformMotor).GetComponent<ConstantForce>().torque = vector3;
  }

  public static void state_activate_exec(Object buffer)
  {
  }

  public static void state_activate_exit(Object buffer)
  {
  }

  public static void state_deactivate_entry(Object buffer)
  {
    PhysicsFerrisWheelManual ptr = ((GameObject) buffer).GetComponent<PhysicsFerrisWheelManual>();
    ((Component) ptr.m_transformMotor).GetComponent<ConstantForce>().torque = Vector3.zero;
    ptr.m_transitionTimer = UnityEngine.Random.Range(180, 600);
  }

  public static void state_deactivate_exec(Object buffer)
  {
    PhysicsFerrisWheelManual manual = ((GameObject) buffer).GetComponent<PhysicsFerrisWheelManual>();
    if (manual.m_transitionTimer <= 0)
      return;
    --manual.m_transitionTimer;
    if (manual.m_transitionTimer > 0)
      return;
    manual.m_stateMachine.changeState((State) manual.m_stateActivate, buffer);
  }

  public static void state_deactivate_exit(Object buffer)
  {
  }
}
