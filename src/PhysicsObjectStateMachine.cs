/*
 * Default handlers that PhysicsObject.Init wires into the idle, activate and deactivate states.
 * Every one is empty, so a part that keeps them never changes state on its own. Subclasses replace
 * them with their own handler sets.
 */
using System;
using UnityEngine;

public class PhysicsObjectStateMachine
{
    /// <summary>
    /// buffer is the owning GameObject, as passed by PhysicsObject when it calls entry and exec.
    /// </summary>
    public static void state_idle_entry(UnityEngine.Object buffer)
    {
    }

    public static void state_idle_exec(UnityEngine.Object buffer)
    {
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
