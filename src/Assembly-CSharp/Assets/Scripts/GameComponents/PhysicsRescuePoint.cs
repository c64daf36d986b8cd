/*
 * Rescue point part whose floating icon is driven by PhysicsRescuePointStateMachine. Init fixes
 * connection directions, binds the idle, activate and deactivate states to that class's static
 * handlers, starts the machine in idle, caches the Canvas and loads two icon sprites. The idle
 * handlers read the canvas, sprites and timer kept on this component every tick, so the canvas
 * lookup must be done before the first exec.
 */
using UnityEngine;

public class PhysicsRescuePoint : PhysicsObject
{
    public Canvas m_rescueCanvas;
    /// <summary>
    /// Sine-table index in 0..359, stepped by the idle exec handler.
    /// </summary>
    public int m_transitionTimer;
    public int m_transitionDuration;
    public Sprite m_sprite_rescue_0;
    public Sprite m_sprite_rescue_1;

    public PhysicsRescuePoint()
        : base()
    {
    }

    public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        primaryConnectionDirection = 4;
        secondaryConnectionDirection = 0;
        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsRescuePointStateMachine.state_idle_entry);
        m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsRescuePointStateMachine.state_idle_exec);
        m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsRescuePointStateMachine.state_idle_exit);

        m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsRescuePointStateMachine.state_activate_entry);
        m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsRescuePointStateMachine.state_activate_exec);
        m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsRescuePointStateMachine.state_activate_exit);

        m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsRescuePointStateMachine.state_deactivate_entry);
        m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsRescuePointStateMachine.state_deactivate_exec);
        m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsRescuePointStateMachine.state_deactivate_exit);

        // Idle entry runs at once and only resets m_transitionTimer, so it does not yet need the
        // canvas looked up below.
        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(this.gameObject);

        // First Canvas on this object or its children; show, hide and the bobbing offset all act
        // on it.
        m_rescueCanvas = GetComponentInChildren<Canvas>();

        loadResources();
    }

    public void loadResources()
    {
        // Loaded by name from a Resources folder; the as-cast leaves null if the asset is missing
        // or not a Sprite.
        m_sprite_rescue_0 = (Resources.Load("rescue_icon_0", typeof(Sprite)) as Sprite);
        m_sprite_rescue_1 = (Resources.Load("rescue_icon_1", typeof(Sprite)) as Sprite);
    }

    public void showRescueIcon()
    {
        m_rescueCanvas.enabled = true;
    }

    public void hideRescueIcon()
    {
        m_rescueCanvas.enabled = false;
    }
}
