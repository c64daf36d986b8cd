/*
 * Drives a wheel motor by switching the torque of a ConstantForce on the object's m_transformMotor
 * between a random spin and zero. Idle passes straight on to activate, and activate's entry picks
 * a torque about the forward axis. Deactivate clears the torque and waits a random number of exec
 * calls before it re-enters activate. The handlers share m_transitionTimer on the
 * PhysicsFerrisWheelManual component of the GameObject passed as buffer.
 */
using UnityEngine;

public class PhysicsFerrisWheelManualStateMachine
{
  public PhysicsFerrisWheelManualStateMachine()
  {
  }

  public static void state_idle_entry(Object buffer)
  {
    PhysicsFerrisWheelManual physicsObject = ((GameObject) buffer).GetComponent<PhysicsFerrisWheelManual>();
    physicsObject.m_transitionTimer = 0;
  }

  public static void state_idle_exec(Object buffer)
  {
    PhysicsFerrisWheelManual physicsObject = ((GameObject) buffer).GetComponent<PhysicsFerrisWheelManual>();
    // Idle lasts one exec call, because the first tick hands over to activate.
    physicsObject.m_stateMachine.changeState(physicsObject.m_stateActivate, buffer);
  }

  public static void state_idle_exit(Object buffer)
  {
  }

  public static void state_activate_entry(Object buffer)
  {
    PhysicsFerrisWheelManual physicsObject = ((GameObject) buffer).GetComponent<PhysicsFerrisWheelManual>();
    physicsObject.m_transitionTimer = 5;
    // The int overload of Random.Range excludes its maximum, so this gives 0 to 199 and the
    // strong-force branch below has a 1 in 200 chance.
    float _randTimer = (float) UnityEngine.Random.Range(0, 200);
    float _randForce = UnityEngine.Random.Range(100f, 500f);
    if ((double) _randTimer == 0.0)
      _randForce = UnityEngine.Random.Range(1000f, 5000f);
    // Range(0, 2) yields 0 or 1, so the spin direction is a coin toss.
    if (UnityEngine.Random.Range(0, 2) == 0)
      _randForce *= -1f;
    Vector3 _force = _randForce * Vector3.forward;
    physicsObject.m_transformMotor.GetComponent<ConstantForce>().enabled = true;
    physicsObject.m_transformMotor.GetComponent<ConstantForce>().torque = _force;
  }

  public static void state_activate_exec(Object buffer)
  {
  }

  public static void state_activate_exit(Object buffer)
  {
  }

  public static void state_deactivate_entry(Object buffer)
  {
    PhysicsFerrisWheelManual physicsObject = ((GameObject) buffer).GetComponent<PhysicsFerrisWheelManual>();
    physicsObject.m_transformMotor.GetComponent<ConstantForce>().torque = Vector3.zero;
    // Between 180 and 599 exec calls pass before activate is entered again. The ConstantForce
    // stays enabled here; only its torque is zeroed.
    physicsObject.m_transitionTimer = UnityEngine.Random.Range(180, 600);
  }

  public static void state_deactivate_exec(Object buffer)
  {
    PhysicsFerrisWheelManual physicsObject = ((GameObject) buffer).GetComponent<PhysicsFerrisWheelManual>();
    if (physicsObject.m_transitionTimer <= 0)
      return;
    --physicsObject.m_transitionTimer;
    if (physicsObject.m_transitionTimer > 0)
      return;
    physicsObject.m_stateMachine.changeState(physicsObject.m_stateActivate, buffer);
  }

  public static void state_deactivate_exit(Object buffer)
  {
  }
}
