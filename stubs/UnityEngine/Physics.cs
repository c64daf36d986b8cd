// Stand-in for Unity's physics: bodies keep velocity, forces and joint settings; each fixed step moves
// the bodies by their velocity, forces and gravity. No contacts are solved: the host delivers contacts
// (EngineLoop.contact).
namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotation = 112
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public bool useGravity = true;
        public bool isKinematic;
        public bool freezeRotation;
        public float maxAngularVelocity = 7f;
        public RigidbodyConstraints constraints;
        internal Vector3 m_force;
        internal Vector3 m_torque;
        bool m_sleeping;

        public void WakeUp() { m_sleeping = false; }

        // one fixed step: forces, gravity and drag change the velocity, the velocity moves the body
        internal void step(float dt)
        {
            if (isKinematic || m_sleeping || !gameObject.activeInHierarchy)
            {
                m_force = Vector3.zero;
                m_torque = Vector3.zero;
                return;
            }
            foreach (ConstantForce cf in gameObject.GetComponents<ConstantForce>())
            {
                if (!cf.enabled) continue;
                m_force += cf.force + transform.TransformDirection(cf.relativeForce);
                m_torque += cf.torque + transform.TransformDirection(cf.relativeTorque);
            }
            Vector3 acc = m_force / mass;
            if (useGravity) acc += Physics.gravity;
            velocity += acc * dt;
            velocity *= Mathf.Clamp01(1f - drag * dt);
            angularVelocity += m_torque / mass * dt;
            angularVelocity *= Mathf.Clamp01(1f - angularDrag * dt);
            if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
            if (freezeRotation || (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation) angularVelocity = Vector3.zero;
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0f;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0f;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0f;
            transform.position += velocity * dt;
            float angle = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
            if (angle > 0f) transform.rotation = Quaternion.AngleAxis(angle, angularVelocity) * transform.rotation;
            m_force = Vector3.zero;
            m_torque = Vector3.zero;
        }
    }

    public class ConstantForce : Behaviour
    {
        public Vector3 force;
        public Vector3 relativeForce;
        public Vector3 torque;
        public Vector3 relativeTorque;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        /// <summary>
        /// These bounds are centred on the object's position and sized by its world scale, whatever
        /// the collider's shape, size or centre; Unity's Collider.bounds encloses the real collider
        /// in world space.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }

    public class BoxCollider : Collider { public Vector3 size = Vector3.one; }
    public class SphereCollider : Collider { }
    public class CapsuleCollider : Collider { }
    public class MeshCollider : Collider { public Mesh sharedMesh; public bool convex; }

    public struct ContactPoint
    {
        public Vector3 point;
        public Collider otherCollider;
    }

    public class Collision
    {
        public Collider collider;
        public Vector3 relativeVelocity;
        public ContactPoint[] contacts;

        public Collision(GameObject other, Collider otherCollider)
        {
            collider = otherCollider;
            Rigidbody body = other.GetComponent<Rigidbody>();
            // Here relativeVelocity is only the other body's velocity, or zero without a
            // Rigidbody; Unity gives the relative velocity of the two colliding objects.
            relativeVelocity = body != null ? body.velocity : Vector3.zero;
            ContactPoint cp = new ContactPoint();
            // The one contact point here is the other object's position, where Unity gives points
            // on the touching surfaces.
            cp.point = other.transform.position;
            cp.otherCollider = otherCollider;
            contacts = new ContactPoint[] { cp };
        }

        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public Collider collider;
    }

    public struct JointMotor
    {
        public float targetVelocity;
        public float force;
        public bool freeSpin;
    }

    public struct JointSpring
    {
        public float spring;
        public float damper;
    }

    public struct SoftJointLimit
    {
        public float limit;
        public float bounciness;
        public float contactDistance;
    }

    public struct SoftJointLimitSpring
    {
        public float spring;
        public float damper;
    }

    public struct JointDrive
    {
        public float positionSpring;
        public float positionDamper;
        public float maximumForce;
        public JointDriveMode mode;
    }

    public enum JointDriveMode { None = 0, Position = 1, Velocity = 2, PositionAndVelocity = 3 }
    public enum ConfigurableJointMotion { Locked = 0, Limited = 1, Free = 2 }

    // a joint keeps its settings and its connected body
    public class Joint : Component
    {
        public Rigidbody connectedBody;
        public Vector3 anchor;
        public Vector3 connectedAnchor;
        public Vector3 axis = Vector3.right;
        public bool autoConfigureConnectedAnchor = true;
        public float breakForce = float.PositiveInfinity;
        public float breakTorque = float.PositiveInfinity;
        public bool enableCollision;
    }

    public class HingeJoint : Joint
    {
        public JointMotor motor;
        public bool useMotor;
        public JointSpring spring;
        public bool useSpring;
    }

    public class SpringJoint : Joint
    {
        public float spring = 2f;
        public float damper = 0.2f;
    }

    public class ConfigurableJoint : Joint
    {
        public ConfigurableJointMotion xMotion, yMotion, zMotion;
        public ConfigurableJointMotion angularXMotion, angularYMotion, angularZMotion;
        public SoftJointLimit linearLimit;
        public SoftJointLimitSpring linearLimitSpring;
        public SoftJointLimit lowAngularXLimit, highAngularXLimit;
        public JointDrive xDrive, angularXDrive;
        public Vector3 targetPosition;
        public Vector3 targetVelocity;
        public Quaternion targetRotation = Quaternion.identity;
        public Vector3 targetAngularVelocity;
        public Vector3 secondaryAxis = Vector3.up;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        // no contact geometry here: a ray meets a collider whose bounds it passes through
        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray.origin, ray.direction, out hit, maxDistance); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            float best = maxDistance;
            bool found = false;
            direction = direction.normalized;
            foreach (GameObject go in EngineLoop.sceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    if (!c.enabled) continue;
                    Bounds b = c.bounds;
                    // t projects the bounds centre onto the ray, so a hit lies at the centre's
                    // depth: a ray from the origin along +z meets a box of size 1 at (0,0,5) at
                    // distance 5, where Unity reports 4.5 at its near face; the normal is also the
                    // reversed ray, not the surface normal.
                    float t = Vector3.Dot(b.center - origin, direction);
                    if (t < 0f || t > best) continue;
                    if (!b.Contains(origin + direction * t)) continue;
                    best = t;
                    found = true;
                    hit.collider = c;
                    hit.distance = t;
                    hit.point = origin + direction * t;
                    hit.normal = -direction;
                }
            }
            return found;
        }

        /// <summary>
        /// Joints are not applied in this step, and breakForce never breaks them; Unity's joints
        /// constrain and can break the bodies.
        /// </summary>
        internal static void step(float dt)
        {
            foreach (GameObject go in EngineLoop.sceneObjects())
            {
                foreach (Rigidbody r in go.GetComponents<Rigidbody>()) r.step(dt);
            }
        }
    }
}
