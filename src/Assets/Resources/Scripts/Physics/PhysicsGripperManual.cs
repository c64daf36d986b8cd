/*
 * Turns the grabber into a two-command gripper driven by trigger: operation 0 enters activate, and
 * any other value enters deactivate. Init tunes the sGrabberObject built by PhysicsGrabberManual,
 * binds the PhysicsGripperManualStateMachine handlers and starts in idle.
 */
using UnityEngine;

public class PhysicsGripperManual : PhysicsGrabberManual
{
  public PhysicsGripperManual()
  {
  }

  public override void Init(int primaryType, int physicsType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
  {
    // The connection directions passed in are ignored; a gripper always uses 4 and 0.
    primaryConnectionDirection = 4;
    secondaryConnectionDirection = 0;
    base.Init(primaryType, physicsType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
    // With 12 here, activate exec counts m_timerGrabbingAllowed up from 0 and turns grabbing off
    // from its thirteenth call on.
    this.m_grabber.setDurationGrabbingAllowed(12);
    this.m_grabber.setSpringFactor(9000f);
    this.m_grabber.setGrabbingCollisionEnabled(true);
    this.m_grabber.setGrabbingConnectionBreakForce(1E+11f);
    this.m_animator = this.transform.FindChild("Visual").GetComponentInChildren<Animator>();
    this.m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsGripperManualStateMachine.state_idle_entry);
    this.m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsGripperManualStateMachine.state_idle_exec);
    this.m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsGripperManualStateMachine.state_idle_exit);
    this.m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsGripperManualStateMachine.state_activate_entry);
    this.m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsGripperManualStateMachine.state_activate_exec);
    this.m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsGripperManualStateMachine.state_activate_exit);
    this.m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsGripperManualStateMachine.state_deactivate_entry);
    this.m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsGripperManualStateMachine.state_deactivate_exec);
    this.m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsGripperManualStateMachine.state_deactivate_exit);
    this.m_stateMachine.m_prevState = null;
    // The base grabber starts in deactivate, but the gripper starts in idle, whose handlers are
    // empty, so no release animation or sound plays during setup.
    this.m_stateMachine.m_currentState = this.m_stateIdle;
    this.m_stateMachine.entry(this.gameObject);
  }

  public override void trigger(int operationID)
  {
    // This is stored before the early returns, so the last operation ID is kept even when the
    // state does not change.
    this.m_operationID = operationID;
    if (operationID == 0)
    {
      // A repeat of the command already in force returns here without calling changeState. The
      // activate and deactivate entries reset the grab timer and drop connections, so these guards
      // keep a repeated press from reaching them through this method.
      if (this.m_stateMachine.m_currentState == this.m_stateActivate)
        return;
      this.m_stateMachine.changeState(this.m_stateActivate, this.gameObject);
    }
    else
    {
      if (this.m_stateMachine.m_currentState == this.m_stateDeactivate)
        return;
      this.m_stateMachine.changeState(this.m_stateDeactivate, this.gameObject);
    }
  }
}
