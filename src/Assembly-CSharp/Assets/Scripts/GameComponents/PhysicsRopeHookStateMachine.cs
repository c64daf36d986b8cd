/*
 * Static state callbacks for PhysicsRopeHook, each receiving the owning GameObject. Activate entry
 * fires the rope and arms the grabber on the newly spawned end effector; activate exec advances
 * firing each tick; deactivate entry drops anything grabbed and detaches the rope. Idle and all
 * exit handlers are empty.
 */
using UnityEngine;
using System;

public class PhysicsRopeHookStateMachine
{
    public PhysicsRopeHookStateMachine()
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
        PhysicsRopeHook physics_hook = ((GameObject)buffer).GetComponent<PhysicsRopeHook>();

        // Must come first: fire instantiates the Chains object holding end_effector, which
        // getEndEffectorObject looks up below.
        physics_hook.fire();

        // Restarts the grab window and clears connections left from a previous shot before
        // grabbing is enabled.
        physics_hook.m_grabber.m_timerGrabbingAllowed = 0;
        physics_hook.m_grabber.removeAllGrabberConnection();
        physics_hook.m_grabber.setGrabbingEnabled(true);

        Transform endeffector_transform = physics_hook.getEndEffectorObject().transform;
        physics_hook.m_grabber.setGrabberTransform(endeffector_transform.transform);
        physics_hook.m_grabber.setOwner(endeffector_transform.gameObject);

        // Requires a BoxCollider on the end effector.
        endeffector_transform.GetComponent<BoxCollider>().enabled = true;
    }

    public static void state_activate_exec(UnityEngine.Object buffer)
    {
        PhysicsRopeHook physics_hook = ((GameObject)buffer).GetComponent<PhysicsRopeHook>();

        physics_hook.firing();
    }

    public static void state_activate_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_entry(UnityEngine.Object buffer)
    {
        PhysicsRopeHook physics_hook = ((GameObject)buffer).GetComponent<PhysicsRopeHook>();

        // Connections are removed and grabbing disabled before detachRope unparents the chains and
        // queues them for destruction.
        physics_hook.m_grabber.removeAllGrabberConnection();
        physics_hook.m_grabber.setGrabbingEnabled(false);

        physics_hook.detachRope();
    }

    public static void state_deactivate_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_exit(UnityEngine.Object buffer)
    {
    }
}
