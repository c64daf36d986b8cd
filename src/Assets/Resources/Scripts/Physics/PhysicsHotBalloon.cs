/*
 * Configures a rope-launched balloon on top of PhysicsRopeObject. Init forces connection
 * directions 14 and 1, and sets the rope and end-effector masses, a firing duration of 3, a single
 * shot and a lift of 150. The state handlers later apply that lift upward to the end effector.
 * fire and detachRope add the launch and release sounds after the base behaviour, and the machine
 * starts in idle.
 */
using UnityEngine;

public class PhysicsHotBalloon : PhysicsRopeObject
{
  /// <summary>
  /// Size of the upward force set by activate entry; 150 gives Vector3.up * 150 = (0, 150, 0).
  /// </summary>
  public float m_floating_force;

  public PhysicsHotBalloon()
  {
  }

  public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
  {
    primaryConnectionDirection = 14;
    secondaryConnectionDirection = 1;
    base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
    this.setRopeMass(0.5f);
    this.setEndEffectorMass(0.2f);
    this.setFiringDuration(3);
    this.m_nShots = 1;
    this.m_floating_force = 150f;
    this.m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsHotBalloonStateMachine.state_idle_entry);
    this.m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsHotBalloonStateMachine.state_idle_exec);
    this.m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsHotBalloonStateMachine.state_idle_exit);
    this.m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsHotBalloonStateMachine.state_activate_entry);
    this.m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsHotBalloonStateMachine.state_activate_exec);
    this.m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsHotBalloonStateMachine.state_activate_exit);
    this.m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsHotBalloonStateMachine.state_deactivate_entry);
    this.m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsHotBalloonStateMachine.state_deactivate_exec);
    this.m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsHotBalloonStateMachine.state_deactivate_exit);
    this.m_stateMachine.m_prevState = null;
    this.m_stateMachine.m_currentState = this.m_stateIdle;
    this.m_stateMachine.entry(this.gameObject);
  }

  public override void fire()
  {
    // The base launch runs first and the sound follows. An AudioRopeObjectSystem must be on the
    // object, because the GetComponent result is used without a check.
    base.fire();
    AudioRopeObjectSystem component = this.GetComponent<AudioRopeObjectSystem>();
    component.playLaunch();
  }

  public override void detachRope()
  {
    // Release follows the same order: the rope is detached first, then the release sound plays,
    // with the same need for an AudioRopeObjectSystem.
    base.detachRope();
    AudioRopeObjectSystem component = this.GetComponent<AudioRopeObjectSystem>();
    component.playRelease();
  }
}
