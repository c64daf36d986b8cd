/*
 * Launches the balloon on activate, keeps it firing on each tick, and detaches the rope on
 * deactivate. Idle does nothing.
 */
using UnityEngine;

public class PhysicsHotBalloonStateMachine
{
  public PhysicsHotBalloonStateMachine()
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
    PhysicsHotBalloon component = ((GameObject) buffer).GetComponent<PhysicsHotBalloon>();
    // fire runs first, then the end effector gets a constant upward force equal to
    // m_floating_force.
    component.fire();
    component.setEndEffectorConstantForce(Vector3.up * component.m_floating_force);
  }

  public static void state_activate_exec(Object buffer)
  {
    PhysicsHotBalloon component = ((GameObject) buffer).GetComponent<PhysicsHotBalloon>();
    // Called on every exec tick while activate lasts; nothing in these handlers leaves activate.
    component.firing();
  }

  public static void state_activate_exit(Object buffer)
  {
  }

  public static void state_deactivate_entry(Object buffer)
  {
    PhysicsHotBalloon component = ((GameObject) buffer).GetComponent<PhysicsHotBalloon>();
    component.detachRope();
  }

  public static void state_deactivate_exec(Object buffer)
  {
  }

  public static void state_deactivate_exit(Object buffer)
  {
  }
}
