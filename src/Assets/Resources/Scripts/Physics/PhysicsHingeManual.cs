/*
 * Moves a joint-driven hinge one small step per trigger. Init forces connection directions 4 and
 * 1, binds the PhysicsHingeManualStateMachine handlers, starts in idle and clears
 * m_targetRotation. trigger records the operation and enters activate. The activate handlers step
 * the joint's target rotation, then pass through deactivate back to idle.
 */
using UnityEngine;

public class PhysicsHingeManual : PhysicsObject
{
  /// <summary>
  /// The last step in degrees about X: -2 for operation 0, 2 for operation 1, and 0 after Init.
  /// </summary>
  public float m_targetRotation;

  public PhysicsHingeManual()
  {
  }

  public override void Init(int primaryType, int physicsType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
  {
    primaryConnectionDirection = 4;
    secondaryConnectionDirection = 1;
    base.Init(primaryType, physicsType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
    this.m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsHingeManualStateMachine.state_idle_entry);
    this.m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsHingeManualStateMachine.state_idle_exec);
    this.m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsHingeManualStateMachine.state_idle_exit);
    this.m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsHingeManualStateMachine.state_activate_entry);
    this.m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsHingeManualStateMachine.state_activate_exec);
    this.m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsHingeManualStateMachine.state_activate_exit);
    this.m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsHingeManualStateMachine.state_deactivate_entry);
    this.m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsHingeManualStateMachine.state_deactivate_exec);
    this.m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsHingeManualStateMachine.state_deactivate_exit);
    this.m_stateMachine.m_prevState = null;
    this.m_stateMachine.m_currentState = this.m_stateIdle;
    this.m_stateMachine.entry(this.gameObject);
    this.m_targetRotation = 0.0f;
  }

  public override void trigger(int operationID)
  {
    // Set before changeState, because activate entry reads m_operationID to choose the direction.
    this.m_operationID = operationID;
    // Nothing checks the current state, so every call is passed on and each press is one more
    // step.
    this.m_stateMachine.changeState(this.m_stateActivate, this.gameObject);
  }
}
