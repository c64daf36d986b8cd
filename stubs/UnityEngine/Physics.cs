// Stand-in for Unity's physics: bodies keep velocity, forces and joint settings; each fixed step moves
// the bodies by their velocity, forces and gravity. No contacts are solved: the host delivers contacts
// (EngineLoop.contact).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
    public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }
    public enum CollisionDetectionMode { Discrete = 0, Continuous = 1, ContinuousDynamic = 2 }
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126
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
        public bool detectCollisions = true;
        public bool freezeRotation;
        public float maxAngularVelocity = 7f;
        public Vector3 centerOfMass;
        public RigidbodyConstraints constraints;
        public RigidbodyInterpolation interpolation;
        public CollisionDetectionMode collisionDetectionMode;
        public int solverIterationCount = 6;
        public float sleepThreshold = 0.005f;
        internal Vector3 m_force;
        internal Vector3 m_torque;
        bool m_sleeping;

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public Vector3 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (mode == ForceMode.Force) m_force += force;
            else if (mode == ForceMode.Acceleration) m_force += force * mass;
            else if (mode == ForceMode.Impulse) velocity += force / mass;
            else velocity += force;
            m_sleeping = false;
        }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force)); }
        public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }
        public void AddTorque(Vector3 torque) { AddTorque(torque, ForceMode.Force); }
        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            if (mode == ForceMode.Force || mode == ForceMode.Acceleration) m_torque += torque;
            else angularVelocity += mode == ForceMode.Impulse ? torque / mass : torque;
        }
        public void AddRelativeTorque(Vector3 torque) { AddTorque(transform.TransformDirection(torque)); }
        public void AddRelativeTorque(Vector3 torque, ForceMode mode) { AddTorque(transform.TransformDirection(torque), mode); }
        public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForce(force); AddTorque(Vector3.Cross(position - worldCenterOfMass, force)); }
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) { AddForce(force, mode); }
        public void AddExplosionForce(float force, Vector3 position, float radius) { Vector3 d = transform.position - position; if (d.magnitude < radius) AddForce(d.normalized * force, ForceMode.Impulse); }
        public void MovePosition(Vector3 p) { transform.position = p; }
        public void MoveRotation(Quaternion r) { transform.rotation = r; }
        public void Sleep() { m_sleeping = true; velocity = Vector3.zero; angularVelocity = Vector3.zero; }
        public void WakeUp() { m_sleeping = false; }
        public bool IsSleeping() { return m_sleeping; }
        public Vector3 GetPointVelocity(Vector3 worldPoint) { return velocity + Vector3.Cross(angularVelocity, worldPoint - worldCenterOfMass); }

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

    public class PhysicMaterial : Object
    {
        public float bounciness;
        public float dynamicFriction = 0.6f;
        public float staticFriction = 0.6f;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public PhysicMaterial material;
        public PhysicMaterial sharedMaterial;
        public Rigidbody attachedRigidbody { get { Transform t = transform; while (t != null) { Rigidbody r = t.gameObject.GetComponent<Rigidbody>(); if (r != null) return r; t = t.parent; } return null; } }
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }

    public class BoxCollider : Collider { public Vector3 size = Vector3.one; public Vector3 center; }
    public class SphereCollider : Collider { public float radius = 0.5f; public Vector3 center; }
    public class CapsuleCollider : Collider { public float radius = 0.5f; public float height = 2f; public Vector3 center; public int direction = 1; }
    public class MeshCollider : Collider { public Mesh sharedMesh; public bool convex; }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
        public Collider thisCollider;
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
            relativeVelocity = body != null ? body.velocity : Vector3.zero;
            ContactPoint cp = new ContactPoint();
            cp.point = other.transform.position;
            cp.otherCollider = otherCollider;
            contacts = new ContactPoint[] { cp };
        }

        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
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
        public float targetPosition;
    }

    public struct JointLimits
    {
        public float min;
        public float max;
        public float bounciness;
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
    public enum JointProjectionMode { None = 0, PositionAndRotation = 1 }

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
        public bool enablePreprocessing = true;
        public float massScale = 1f;
        public float connectedMassScale = 1f;
    }

    public class FixedJoint : Joint { }

    public class HingeJoint : Joint
    {
        public JointMotor motor;
        public bool useMotor;
        public JointLimits limits;
        public bool useLimits;
        public JointSpring spring;
        public bool useSpring;
        public float angle { get { return transform.localEulerAngles.z; } }
        public float velocity { get { Rigidbody r = GetComponent<Rigidbody>(); return r != null ? r.angularVelocity.z * Mathf.Rad2Deg : 0f; } }
    }

    public class SpringJoint : Joint
    {
        public float spring = 2f;
        public float damper = 0.2f;
        public float minDistance;
        public float maxDistance;
        public float tolerance = 0.025f;
    }

    public class CharacterJoint : Joint { }

    public class ConfigurableJoint : Joint
    {
        public ConfigurableJointMotion xMotion, yMotion, zMotion;
        public ConfigurableJointMotion angularXMotion, angularYMotion, angularZMotion;
        public SoftJointLimit linearLimit;
        public SoftJointLimitSpring linearLimitSpring;
        public SoftJointLimit lowAngularXLimit, highAngularXLimit, angularYLimit, angularZLimit;
        public JointDrive xDrive, yDrive, zDrive, angularXDrive, angularYZDrive, slerpDrive;
        public Vector3 targetPosition;
        public Vector3 targetVelocity;
        public Quaternion targetRotation = Quaternion.identity;
        public Vector3 targetAngularVelocity;
        public Vector3 secondaryAxis = Vector3.up;
        public JointProjectionMode projectionMode;
        public float projectionDistance = 0.1f;
        public float projectionAngle = 180f;
        public bool configuredInWorldSpace;
        public bool swapBodies;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        public static int solverIterationCount = 6;
        public const int DefaultRaycastLayers = -5;
        static readonly HashSet<long> s_ignoredLayers = new HashSet<long>();

        public static void IgnoreCollision(Collider a, Collider b) { }
        public static void IgnoreCollision(Collider a, Collider b, bool ignore) { }
        public static void IgnoreLayerCollision(int a, int b) { IgnoreLayerCollision(a, b, true); }
        public static void IgnoreLayerCollision(int a, int b, bool ignore) { long k = ((long)System.Math.Min(a, b) << 32) | (uint)System.Math.Max(a, b); if (ignore) s_ignoredLayers.Add(k); else s_ignoredLayers.Remove(k); }
        public static bool GetIgnoreLayerCollision(int a, int b) { return s_ignoredLayers.Contains(((long)System.Math.Min(a, b) << 32) | (uint)System.Math.Max(a, b)); }

        // no contact geometry here: a ray meets a collider whose bounds it passes through
        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray.origin, ray.direction, out hit, maxDistance); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) { return Raycast(ray.origin, ray.direction, out hit, maxDistance); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(origin, direction, out hit, float.PositiveInfinity); }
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
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { RaycastHit h; return Raycast(origin, direction, out h, maxDistance); }

        internal static void step(float dt)
        {
            foreach (GameObject go in EngineLoop.sceneObjects())
            {
                foreach (Rigidbody r in go.GetComponents<Rigidbody>()) r.step(dt);
            }
        }
    }
}
