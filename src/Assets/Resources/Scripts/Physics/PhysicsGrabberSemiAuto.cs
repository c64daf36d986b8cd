/*
 * Reuses the whole PhysicsGrabberManual setup, grabber and animator included, then replaces its
 * nine handlers with those of PhysicsGrabberSemiAutoStateMachine.
 */
using UnityEngine;

public class PhysicsGrabberSemiAuto : PhysicsGrabberManual
{
  public PhysicsGrabberSemiAuto()
  {
  }

  public override void Init(int primaryType, int physicsType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
  {
    // base.Init has already put the machine in deactivate and run its entry with the manual
    // handlers. The lines below rebind the handlers and repeat that start, so the semi-auto
    // handlers take over.
    base.Init(primaryType, physicsType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
    this.m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsGrabberSemiAutoStateMachine.state_idle_entry);
    this.m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsGrabberSemiAutoStateMachine.state_idle_exec);
    this.m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsGrabberSemiAutoStateMachine.state_idle_exit);
    this.m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsGrabberSemiAutoStateMachine.state_activate_entry);
    this.m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsGrabberSemiAutoStateMachine.state_activate_exec);
    this.m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsGrabberSemiAutoStateMachine.state_activate_exit);
    this.m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsGrabberSemiAutoStateMachine.state_deactivate_entry);
    this.m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsGrabberSemiAutoStateMachine.state_deactivate_exec);
    this.m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsGrabberSemiAutoStateMachine.state_deactivate_exit);
    this.m_stateMachine.m_prevState = null;
    this.m_stateMachine.m_currentState = this.m_stateDeactivate;
    // Entry therefore runs twice during Init, once for each handler set, both times in the
    // deactivate state.
    this.m_stateMachine.entry(this.gameObject);
  }
}
