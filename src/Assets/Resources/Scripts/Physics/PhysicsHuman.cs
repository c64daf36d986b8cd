/*
 * Sets up a character that calls for help. Init fixes connection directions 4 and 0, gives its
 * Animator a random speed, binds the PhysicsHumanStateMachine handlers and enters idle, then
 * fetches the help canvas and loads the help sprites. The idle handlers use the animator, canvas
 * and sprites and share m_transitionTimer and m_transitionDuration with this class. showHelpIcon
 * and hideHelpIcon only toggle the canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class PhysicsHuman : PhysicsObject
{
  public Canvas m_helpCanvas;
  /// <summary>
  /// Counts down by one per idle exec while the simulation runs, through a 121-call cycle.
  /// </summary>
  public int m_transitionTimer;
  public int m_transitionDuration;
  public Sprite m_sprite_help_0;
  public Sprite m_sprite_help_1;

  public PhysicsHuman()
  {
  }

  public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
  {
    primaryConnectionDirection = 4;
    secondaryConnectionDirection = 0;
    base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
    // Must be found before the entry below, because idle entry plays the "Help" animation on it.
    this.m_animator = this.transform.FindChild("Visual").GetComponentInChildren<Animator>();
    // Drawn from the float range 1.5 to 3.5, so humans placed together animate out of step.
    this.m_animator.speed = UnityEngine.Random.Range(1.5f, 3.5f);
    this.m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsHumanStateMachine.state_idle_entry);
    this.m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsHumanStateMachine.state_idle_exec);
    this.m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsHumanStateMachine.state_idle_exit);
    this.m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsHumanStateMachine.state_activate_entry);
    this.m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsHumanStateMachine.state_activate_exec);
    this.m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsHumanStateMachine.state_activate_exit);
    this.m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsHumanStateMachine.state_deactivate_entry);
    this.m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsHumanStateMachine.state_deactivate_exec);
    this.m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsHumanStateMachine.state_deactivate_exit);
    this.m_stateMachine.m_prevState = null;
    this.m_stateMachine.m_currentState = this.m_stateIdle;
    this.m_stateMachine.entry(this.gameObject);
    // Fetched after entry, which is enough because only idle exec uses the canvas, not idle entry.
    this.m_helpCanvas = this.GetComponentInChildren<Canvas>();
    this.loadResources();
  }

  public void loadResources()
  {
    // Resources.Load returns null when no Sprite of that name is found in a Resources folder, and
    // the icon would then show no sprite.
    this.m_sprite_help_0 = Resources.Load<Sprite>("help_icon_0");
    this.m_sprite_help_1 = Resources.Load<Sprite>("help_icon_1");
  }

  public void showHelpIcon()
  {
    this.m_helpCanvas.enabled = true;
  }

  public void hideHelpIcon()
  {
    this.m_helpCanvas.enabled = false;
  }
}
