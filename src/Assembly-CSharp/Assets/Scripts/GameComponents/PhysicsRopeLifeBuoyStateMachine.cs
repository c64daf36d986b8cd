/*
 * Static state callbacks for PhysicsRopeLifeBuoy. Activate entry fires, arms the grabber on the
 * new end effector and applies the floating force; activate exec advances firing each tick;
 * deactivate entry detaches the rope. Unlike the hook's handlers, deactivation does not clear
 * grabber connections or disable grabbing.
 */
using UnityEngine;
using System;

public class PhysicsRopeLifeBuoyStateMachine
{
    public PhysicsRopeLifeBuoyStateMachine()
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
        PhysicsRopeLifeBuoy physics_hook = ((GameObject)buffer).GetComponent<PhysicsRopeLifeBuoy>();

        physics_hook.fire();

        // Restarts the grab window and clears earlier connections before grabbing is enabled.
        physics_hook.m_grabber.m_timerGrabbingAllowed = 0;
        physics_hook.m_grabber.removeAllGrabberConnection();
        physics_hook.m_grabber.setGrabbingEnabled(true);

        Transform endeffector_transform = physics_hook.getEndEffectorObject().transform;
        physics_hook.m_grabber.setGrabberTransform(endeffector_transform.transform);
        physics_hook.m_grabber.setOwner(endeffector_transform.gameObject);

        endeffector_transform.GetComponent<BoxCollider>().enabled = true;

        // The ConstantForce exists only after fire added it to end_effector; with m_floating_force
        // 10 the applied force is (0, 10, 0).
        Vector3 floating_force = Vector3.up * physics_hook.m_floating_force;
        physics_hook.setEndEffectorConstantForce(floating_force);
    }

    public static void state_activate_exec(UnityEngine.Object buffer)
    {
        PhysicsRopeLifeBuoy physics_hook = ((GameObject)buffer).GetComponent<PhysicsRopeLifeBuoy>();

        physics_hook.firing();
    }

    public static void state_activate_exit(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_entry(UnityEngine.Object buffer)
    {
        PhysicsRopeLifeBuoy physics_hook = ((GameObject)buffer).GetComponent<PhysicsRopeLifeBuoy>();

        // Unparents the chains and queues them for destruction; the grabber is left as it is.
        physics_hook.detachRope();
    }

    public static void state_deactivate_exec(UnityEngine.Object buffer)
    {
    }

    public static void state_deactivate_exit(UnityEngine.Object buffer)
    {
    }
}
