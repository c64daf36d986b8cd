/*
 * Holds the nine state handlers bound by PhysicsGrabberManual. Every one of them is empty, so
 * entering, running or leaving a state does nothing for this grabber.
 */
using UnityEngine;

/// <summary>
/// Only the static methods are used, bound as delegates, so no instance is needed.
/// </summary>
public class PhysicsGrabberManualStateMachine
{
  public PhysicsGrabberManualStateMachine()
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
  }

  public static void state_activate_exec(Object buffer)
  {
  }

  public static void state_activate_exit(Object buffer)
  {
  }

  public static void state_deactivate_entry(Object buffer)
  {
  }

  public static void state_deactivate_exec(Object buffer)
  {
  }

  public static void state_deactivate_exit(Object buffer)
  {
  }
}
