/*
 * Runs the gripper. Activate drops any held connections, opens a short grab window, and plays the
 * grab animation and sound. Deactivate drops connections, shuts grabbing off and plays the
 * release. The grab-window timer lives on the gripper's sGrabberObject.
 */
using UnityEngine;

public class PhysicsGripperManualStateMachine
{
  public PhysicsGripperManualStateMachine()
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
    PhysicsGripperManual gripper = ((GameObject) buffer).GetComponent<PhysicsGripperManual>();
    // Reset first, so each activation gets the full window counted in activate exec.
    gripper.m_grabber.m_timerGrabbingAllowed = 0;
    gripper.m_grabber.removeAllGrabberConnection();
    gripper.m_grabber.setGrabbingEnabled(true);
    gripper.m_animator.Play("Activate");
    AudioGripperSystem audioGripper = gripper.GetComponent<AudioGripperSystem>();
    // The grab sound is optional; without an AudioGripperSystem the method ends after the
    // animation.
    if (audioGripper == null)
      return;
    audioGripper.playGrab();
  }

  public static void state_activate_exec(Object buffer)
  {
    PhysicsGripperManual gripper = ((GameObject) buffer).GetComponent<PhysicsGripperManual>();
    // Trace with a duration of 12: calls one to twelve raise the timer from 0 to 12. From the
    // thirteenth call on, grabbing is disabled on every call until the state changes.
    if (gripper.m_grabber.m_timerGrabbingAllowed < gripper.m_grabber.m_durationGrabbingAllowed)
    {
      ++gripper.m_grabber.m_timerGrabbingAllowed;
    }
    else
    {
      gripper.m_grabber.setGrabbingEnabled(false);
    }
  }

  public static void state_activate_exit(Object buffer)
  {
  }

  public static void state_deactivate_entry(Object buffer)
  {
    PhysicsGripperManual gripper = ((GameObject) buffer).GetComponent<PhysicsGripperManual>();
    gripper.m_grabber.m_timerGrabbingAllowed = 0;
    gripper.m_grabber.removeAllGrabberConnection();
    gripper.m_grabber.setGrabbingEnabled(false);
    gripper.m_animator.Play("Deactivate");
    // Release needs an AudioGripperSystem on the gripper object, because the GetComponent result
    // is used directly.
    AudioGripperSystem audioGripper = gripper.GetComponent<AudioGripperSystem>();
    audioGripper.playRelease();
  }

  public static void state_deactivate_exec(Object buffer)
  {
  }

  public static void state_deactivate_exit(Object buffer)
  {
  }
}
