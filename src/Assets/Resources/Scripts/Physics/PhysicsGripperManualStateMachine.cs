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
    PhysicsGripperManual component = ((GameObject) buffer).GetComponent<PhysicsGripperManual>();
    component.m_grabber.m_timerGrabbingAllowed = 0;
    component.m_grabber.removeAllGrabberConnection();
    component.m_grabber.setGrabbingEnabled(true);
    component.m_animator.Play("Activate");
    AudioGripperSystem component1 = ((Component) component).GetComponent<AudioGripperSystem>();
    if ((Object) component1 == (Object) null)
      return;
    component1.playGrab();
  }

  public static void state_activate_exec(Object buffer)
  {
    PhysicsGripperManual component = ((GameObject) buffer).GetComponent<PhysicsGripperManual>();
    if (component.m_grabber.m_timerGrabbingAllowed < component.m_grabber.m_durationGrabbingAllowed)
    {
      ++component.m_grabber.m_timerGrabbingAllowed;
    }
    else
    {
      component.m_grabber.setGrabbingEnabled(false);
    }
  }

  public static void state_activate_exit(Object buffer)
  {
  }

  public static void state_deactivate_entry(Object buffer)
  {
    PhysicsGripperManual component = ((GameObject) buffer).GetComponent<PhysicsGripperManual>();
    component.m_grabber.m_timerGrabbingAllowed = 0;
    component.m_grabber.removeAllGrabberConnection();
    component.m_grabber.setGrabbingEnabled(false);
    component.m_animator.Play("Deactivate");
    AudioGripperSystem component1 = ((Component) component).GetComponent<AudioGripperSystem>();
    component1.playRelease();
  }

  public static void state_deactivate_exec(Object buffer)
  {
  }

  public static void state_deactivate_exit(Object buffer)
  {
  }
}
