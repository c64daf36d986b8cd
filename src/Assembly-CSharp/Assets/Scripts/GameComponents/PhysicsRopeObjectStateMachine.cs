/*
 * Default static state callbacks installed by PhysicsRopeObject.Init. Entering activate fires the
 * rope, each activate tick advances firing, and entering deactivate detaches the rope; idle and
 * all exit handlers are empty. Subclasses replace these with their own handler classes.
 */
using UnityEngine;
using System;

public class PhysicsRopeObjectStateMachine
{
    public PhysicsRopeObjectStateMachine()
    {
    }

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
        PhysicsRopeObject physics_ropeobject = ((GameObject)buffer).GetComponent<PhysicsRopeObject>();

        physics_ropeobject.fire();
    }

    public static void state_activate_exec(UnityEngine.Object buffer)
    {
        PhysicsRopeObject physics_ropeobject = ((GameObject)buffer).GetComponent<PhysicsRopeObject>();

        // The completion flag is ignored; once the duration is reached, further calls change
        // nothing.
        physics_ropeobject.firing();
    }

    public static void state_activate_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_entry(UnityEngine.Object buffer)
    {
        PhysicsRopeObject physics_ropeobject = ((GameObject)buffer).GetComponent<PhysicsRopeObject>();
        physics_ropeobject.detachRope();
    }

    public static void state_deactivate_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_exit(UnityEngine.Object buffer)
    {
    }
}
