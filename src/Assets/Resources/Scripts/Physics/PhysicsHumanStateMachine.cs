/*
 * Plays the help animation and blinks a help icon on a timer while the game is running the
 * simulation. Outside the simulation the icon is hidden and the timer holds. Activate and
 * deactivate do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PhysicsHumanStateMachine
{
  public PhysicsHumanStateMachine()
  {
  }

  public static void state_idle_entry(Object buffer)
  {
    PhysicsHuman human = ((GameObject) buffer).GetComponent<PhysicsHuman>();
    human.m_animator.Play("Help");
    human.m_transitionDuration = 120;
    human.m_transitionTimer = human.m_transitionDuration;
  }

  public static void state_idle_exec(Object buffer)
  {
    PhysicsHuman human = ((GameObject) buffer).GetComponent<PhysicsHuman>();
    // GameEngine's machine is compared with its run-simulation state; in any other state the
    // countdown pauses.
    if (GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateRunSimulation)
    {
      human.hideHelpIcon();
    }
    else
    {
      --human.m_transitionTimer;
      // Starting from 120, the icon appears after 20 exec calls, at 100, and is hidden again at
      // 20, so it shows for 80 calls.
      if (human.m_transitionTimer == 100)
      {
		human.showHelpIcon();
		human.m_helpCanvas.GetComponentInChildren<Image>().sprite = human.m_sprite_help_0;
      }

      if (human.m_transitionTimer == 20)
		human.hideHelpIcon();

      // Reset to identity on every tick so the icon stays upright while the body rotates.
      human.m_helpCanvas.transform.rotation = Quaternion.identity;
    }

    // The timer reaches -1 after 121 running calls and is reset to 120, so the cycle repeats every
    // 121 calls.
    if (human.m_transitionTimer >= 0)
      return;
    human.m_transitionTimer = human.m_transitionDuration;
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
