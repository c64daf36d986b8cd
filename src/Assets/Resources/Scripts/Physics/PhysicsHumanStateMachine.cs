using UnityEngine;
using UnityEngine.UI;

public class PhysicsHumanStateMachine
{
  public PhysicsHumanStateMachine()
  {
  }

  public static void state_idle_entry(Object buffer)
  {
    PhysicsHuman component = ((GameObject) buffer).GetComponent<PhysicsHuman>();
    component.m_animator.Play("Help");
    component.m_transitionDuration = 120;
    component.m_transitionTimer = component.m_transitionDuration;
  }

  public static void state_idle_exec(Object buffer)
  {
    PhysicsHuman component = ((GameObject) buffer).GetComponent<PhysicsHuman>();
    if (GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateRunSimulation)
    {
      component.hideHelpIcon();
    }
    else
    {
      --component.m_transitionTimer;
      if (component.m_transitionTimer == 100)
      {
		component.showHelpIcon();
		((Component) component.m_helpCanvas).GetComponentInChildren<Image>().sprite = component.m_sprite_help_0;
      }

      if (component.m_transitionTimer == 20)
		component.hideHelpIcon();

      ((Component) component.m_helpCanvas).transform.rotation = Quaternion.identity;
    }

    if (component.m_transitionTimer >= 0)
      return;
    component.m_transitionTimer = component.m_transitionDuration;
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
