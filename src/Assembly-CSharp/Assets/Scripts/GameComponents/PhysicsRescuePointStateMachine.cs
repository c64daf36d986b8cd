/*
 * Static state callbacks for PhysicsRescuePoint; each receives the owning GameObject and fetches
 * the component itself. Only idle does work: entry resets the timer, and exec, once per tick,
 * shows the icon only while the engine is in its run-simulation state, bobs the canvas along a
 * sine curve and alternates the icon sprite. Activate and deactivate handlers are empty.
 */
using UnityEngine;
using System;

public class PhysicsRescuePointStateMachine
{
    public PhysicsRescuePointStateMachine()
    {
    }

    public static void state_idle_entry(UnityEngine.Object buffer)
    {
        PhysicsRescuePoint physics_rescuepoint = ((GameObject)buffer).GetComponent<PhysicsRescuePoint>();

        physics_rescuepoint.m_transitionTimer = 0;
    }

    public static void state_idle_exec(UnityEngine.Object buffer)
    {
        PhysicsRescuePoint physics_rescuepoint = ((GameObject)buffer).GetComponent<PhysicsRescuePoint>();

        if (GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateRunSimulation)
        {
            physics_rescuepoint.hideRescueIcon();
        }
        else
        {
            physics_rescuepoint.showRescueIcon();
        }

        // Advances 2 per tick and wraps to stay in 0..359 for the table lookup; e.g. 358 + 2 = 360
        // wraps to 0, so one full bob takes 180 ticks.
        physics_rescuepoint.m_transitionTimer += 2;

        if (physics_rescuepoint.m_transitionTimer >= 360)
        {
            physics_rescuepoint.m_transitionTimer -= 360;
        }

        float sin_value = GameEngine.m_sinTable[physics_rescuepoint.m_transitionTimer];

        // Vertical offset is the table value scaled by 0.25 along local up.
        physics_rescuepoint.m_rescueCanvas.transform.localPosition = Vector3.up * sin_value * 0.25f;

        // The timer is always even, so timer % 36 runs 0, 2, ..., 34 and both 0 and 12 are
        // reached: sprite 0 at timer 0, 36, 72..., sprite 1 at 12, 48, 84..., so sprite 0 shows
        // for 6 ticks, then sprite 1 for 12.
        int sin_value_index = physics_rescuepoint.m_transitionTimer % 36;
        if (sin_value_index == 0)
        {
            physics_rescuepoint.m_rescueCanvas.GetComponentInChildren<UnityEngine.UI.Image>().sprite = physics_rescuepoint.m_sprite_rescue_0;
        }
        else if (sin_value_index == 12)
        {
            physics_rescuepoint.m_rescueCanvas.GetComponentInChildren<UnityEngine.UI.Image>().sprite = physics_rescuepoint.m_sprite_rescue_1;
        }
    }

    public static void state_idle_exit(UnityEngine.Object buffer)
    {

    }

    public static void state_activate_entry(UnityEngine.Object buffer)
    {
    }

    public static void state_activate_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_activate_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_entry(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_exit(UnityEngine.Object buffer)
    {
    }
}
