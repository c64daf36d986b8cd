/*
 * Gives a grabber a set of spring-joint connections to the objects it touches. setGrabberTransform
 * puts an sGrabberContact on the touching transform, and that component forwards every collision
 * and trigger enter or stay to grabObject. While grabbing is enabled, grabObject first drops pairs
 * whose joint or object is gone, then adds a SpringJoint on the owner that connects to the
 * target's Rigidbody, using the spring, break force and collision settings in place at that
 * moment. m_grabbingObjects and m_grabbingJoints are parallel lists that every method changes
 * together, and the remove methods destroy the joints and clear the pairs.
 */
using UnityEngine;
using System.Collections.Generic;

// The grabbing part of a grabber (gripper, plier, suction cup, rope hook, lifebuoy):
// while grabbing is enabled, an object that touches the grabber transform is held
// by a spring joint on the owner; letting go destroys the joints.
public class sGrabberObject
{
    public GameObject m_grabberObject;
    public GameObject m_owner;
    public Transform m_grabberTransform;

    /// <summary>
    /// Index i of this list pairs with index i of m_grabbingJoints, and checkGrabberConnected and
    /// removeGrabberConnection find the joint by the object's IndexOf here.
    /// </summary>
    public List<GameObject> m_grabbingObjects;
    public List<SpringJoint> m_grabbingJoints;

    public bool m_bGrabbingEnabled;
    public bool m_bGrabbingCollisionEnabled;
    public float m_grabbingConnectionBreakForce;
    public float m_springFactor;

    public int m_durationGrabbingAllowed;
    public int m_timerGrabbingAllowed;

    public sGrabberObject(GameObject grabberObject)
    {
        m_grabberObject = grabberObject;
        // The owner receives the SpringJoints and starts as the grabber object itself; setOwner
        // only moves joints made afterwards.
        m_owner = grabberObject;
        m_grabberTransform = null;

        m_grabbingObjects = new List<GameObject>();
        m_grabbingJoints = new List<SpringJoint>();

        m_bGrabbingEnabled = false;
        m_bGrabbingCollisionEnabled = false;
        // With an infinite break force no joint breaks until a finite one is set, and with a
        // spring factor of 0 a joint made before setSpringFactor pulls with no spring force.
        m_grabbingConnectionBreakForce = Mathf.Infinity;
        m_springFactor = 0.0f;

        m_durationGrabbingAllowed = 0;
        m_timerGrabbingAllowed = 0;
    }

    /// <summary>
    /// Returns null for any PhysicsObject other than these three grabber types.
    /// </summary>
    public static sGrabberObject getGrabberObject(PhysicsObject grabber)
    {
        if (grabber is PhysicsGrabberManual)
        {
            return ((PhysicsGrabberManual)grabber).m_grabber;
        }
        else if (grabber is PhysicsRopeHook)
        {
            return ((PhysicsRopeHook)grabber).m_grabber;
        }
        else if (grabber is PhysicsRopeLifeBuoy)
        {
            return ((PhysicsRopeLifeBuoy)grabber).m_grabber;
        }

        return null;
    }

    public void setGrabberTransform(Transform grabberTransform)
    {
        m_grabberTransform = grabberTransform;

        // Reusing an existing component keeps one contact on the transform, now pointing at this
        // grabber.
        sGrabberContact contact = grabberTransform.GetComponent<sGrabberContact>();
        if (contact == null)
        {
            contact = grabberTransform.gameObject.AddComponent<sGrabberContact>();
        }
        contact.m_grabber = this;
    }

    public void setOwner(GameObject owner)
    {
        m_owner = owner;
    }

    public void setGrabbingEnabled(bool bEnabled)
    {
        m_bGrabbingEnabled = bEnabled;
    }

    public void setGrabbingCollisionEnabled(bool bEnabled)
    {
        m_bGrabbingCollisionEnabled = bEnabled;
    }

    public void setGrabbingConnectionBreakForce(float breakForce)
    {
        m_grabbingConnectionBreakForce = breakForce;
    }

    public void setSpringFactor(float springFactor)
    {
        m_springFactor = springFactor;
    }

    public void setDurationGrabbingAllowed(int duration)
    {
        m_durationGrabbingAllowed = duration;
    }

    // called by the contact of the grabber transform with another object
    public void grabObject(GameObject target)
    {
        // While disabled, contacts are ignored and broken pairs are not pruned; because stay
        // callbacks repeat, an object already touching is grabbed on a physics step after
        // enabling.
        if (!m_bGrabbingEnabled)
        {
            return;
        }

        // connections broken by too much force are gone
        for (int i = 0; i < m_grabbingJoints.Count; i++)
        {
            // A joint Unity destroyed for exceeding its break force, or a destroyed target,
            // compares equal to null; both entries go and i steps back so the shifted element is
            // checked, e.g. with 3 pairs and pair 1 broken, old pair 2 moves to index 1 and is
            // visited next.
            if (m_grabbingJoints[i] == null || m_grabbingObjects[i] == null)
            {
                m_grabbingJoints.RemoveAt(i);
                m_grabbingObjects.RemoveAt(i);
                i--;
            }
        }

        // never the grabber itself, its own rope, or what it already holds
        if (target.transform.IsChildOf(m_grabberObject.transform) || m_grabbingObjects.Contains(target))
        {
            return;
        }

        Rigidbody targetBody = target.GetComponent<Rigidbody>();
        // Without a Rigidbody nothing is grabbed, since a joint with no connectedBody would tie
        // the owner to a fixed point in the world.
        if (targetBody == null)
        {
            return;
        }

        // Settings are copied into the joint now, so later setter calls leave existing joints
        // unchanged.
        SpringJoint joint = m_owner.AddComponent<SpringJoint>();
        joint.connectedBody = targetBody;
        joint.spring = m_springFactor;
        joint.breakForce = m_grabbingConnectionBreakForce;
        joint.enableCollision = m_bGrabbingCollisionEnabled;

        m_grabbingObjects.Add(target);
        m_grabbingJoints.Add(joint);
    }

    public bool checkGrabberConnected(GameObject target)
    {
        int index = m_grabbingObjects.IndexOf(target);
        if (index < 0)
        {
            return false;
        }

        // False both for an object never held and for one whose joint has broken; a broken pair
        // stays listed until the next grabObject or a remove.
        return m_grabbingJoints[index] != null;
    }

    public void removeGrabberConnection(GameObject target)
    {
        int index = m_grabbingObjects.IndexOf(target);
        if (index < 0)
        {
            return;
        }

        // The joint may already be gone after breaking; the pair is removed from both lists either
        // way.
        if (m_grabbingJoints[index] != null)
        {
            Object.Destroy(m_grabbingJoints[index]);
        }

        m_grabbingObjects.RemoveAt(index);
        m_grabbingJoints.RemoveAt(index);
    }

    public void removeAllGrabberConnection()
    {
        for (int i = 0; i < m_grabbingJoints.Count; i++)
        {
            if (m_grabbingJoints[i] != null)
            {
                Object.Destroy(m_grabbingJoints[i]);
            }
        }

        m_grabbingObjects.Clear();
        m_grabbingJoints.Clear();
    }
}

// Sits on the grabber transform and hands its contacts to the grabber.
public class sGrabberContact : MonoBehaviour
{
    /// <summary>
    /// Must be set before any contact, as setGrabberTransform does.
    /// </summary>
    public sGrabberObject m_grabber;

    /// <summary>
    /// Enter and stay both forward; the repeated calls are filtered by grabObject's Contains check.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        m_grabber.grabObject(collision.gameObject);
    }

    void OnCollisionStay(Collision collision)
    {
        m_grabber.grabObject(collision.gameObject);
    }

    void OnTriggerEnter(Collider collideObject)
    {
        m_grabber.grabObject(collideObject.gameObject);
    }

    void OnTriggerStay(Collider collideObject)
    {
        m_grabber.grabObject(collideObject.gameObject);
    }
}
