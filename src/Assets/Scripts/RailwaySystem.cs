/*
 * Keeps the railway pieces of the current level in static lists, spawns a support base at each
 * piece, and joins pieces whose end connectors overlap with configurable joints. Pieces are
 * registered through addRailwayObject. buildSupportBase then creates the supports, and
 * establishRailwaySystem tests every unordered pair of pieces once through
 * createConnectionIfRequired. establishRailwaySystem returns early until buildSupportBase has
 * created the support list, so that call order matters. destroyAll empties both lists and destroys
 * the spawned supports but keeps the lists allocated.
 */
using UnityEngine;
using System.Collections.Generic;

public class RailwaySystem
{
    /// <summary>
    /// Set by loadResources from the Railway_Support resource; buildSupportBase instantiates it.
    /// </summary>
    public static GameObject m_prefabSupportBase;
    /// <summary>
    /// Railway pieces registered for the current level; null until the first addRailwayObject call.
    /// </summary>
    public static List<PhysicsRailway> m_currentLevelRailwayObjects;
    /// <summary>
    /// Supports spawned by buildSupportBase, one per piece on each call; establishRailwaySystem
    /// treats a non-null list as the sign that supports exist.
    /// </summary>
    public static List<GameObject> m_currentSupportBaseObjects;

    public RailwaySystem()
    {
        
    }

    public static void loadResources()
    {
        m_prefabSupportBase = (GameObject)Resources.Load("Railway_Support", typeof(GameObject));
    }

    public static void establishRailwaySystem()
    {
        // Without a support list no joints are made, even when pieces are registered.
        if (m_currentSupportBaseObjects == null)
            return;

        int nCollider = m_currentLevelRailwayObjects.Count;

        // Pairs run with i < j, so 3 pieces give (0,1), (0,2) and (1,2): each pair is tested once
        // and no piece is paired with itself.
        for (int i = 0; i < nCollider - 1; i++)
        {
            for (int j = i + 1; j < nCollider; j++)
            {
                createConnectionIfRequired(m_currentLevelRailwayObjects[i], m_currentLevelRailwayObjects[j]);
            }
        }
    }

    public static void buildSupportBase()
    {
        if (m_currentLevelRailwayObjects == null)
            return;

        // Created lazily, so the first build after startup allocates it and later builds append to
        // it.
        if (m_currentSupportBaseObjects == null)
            m_currentSupportBaseObjects = new List<GameObject>();

        for (int i = 0; i < m_currentLevelRailwayObjects.Count; i++)
        {
            // Each support is placed at its piece's position with no rotation; m_prefabSupportBase
            // must already be loaded.
            GameObject supportBase = (GameObject)Object.Instantiate(m_prefabSupportBase, m_currentLevelRailwayObjects[i].transform.position, Quaternion.identity);
            m_currentSupportBaseObjects.Add(supportBase);
        }
    }

    public static void addRailwayObject(PhysicsRailway railway)
    {
        if (m_currentLevelRailwayObjects == null)
            m_currentLevelRailwayObjects = new List<PhysicsRailway>();

        m_currentLevelRailwayObjects.Add(railway);
    }

    public static void destroyAll()
    {
        if (m_currentLevelRailwayObjects != null)
        {
            // Only the list is cleared here; the railway objects themselves are not destroyed.
            m_currentLevelRailwayObjects.Clear();
        }

        if (m_currentSupportBaseObjects != null)
        {
            for (int i = 0; i < m_currentSupportBaseObjects.Count; i++)
            {
                // The supports are destroyed before the list is cleared, while their references
                // are still held.
                Object.Destroy(m_currentSupportBaseObjects[i]);
            }

            m_currentSupportBaseObjects.Clear();
        }
    }

    /// <summary>
    /// Compares both end connectors (connectorA and connectorB under the visual child) of railway0
    /// with both of railway1 and adds a joint on railway0 for each of the four pairings whose boxes
    /// overlap on every axis, so one call can add zero to four joints. Break force is taken from
    /// railway0, break torque from railway1, and collision between the joined bodies stays off.
    /// </summary>
    public static void createConnectionIfRequired(PhysicsRailway railway0, PhysicsRailway railway1)
    {
        // A piece paired with itself returns before any lookup.
        if (railway0 == railway1)
            return;

        Vector3 connectPivot0 = Vector3.zero;
        Vector3 connectPivot1 = Vector3.zero;

        // Each piece needs a visual child holding connectorA and connectorB with BoxColliders.
        BoxCollider collider0 = railway0.transform.FindChild("visual").FindChild("connectorA").GetComponent<BoxCollider>();
        BoxCollider collider1 = railway0.transform.FindChild("visual").FindChild("connectorB").GetComponent<BoxCollider>();
        BoxCollider collider2 = railway1.transform.FindChild("visual").FindChild("connectorA").GetComponent<BoxCollider>();
        BoxCollider collider3 = railway1.transform.FindChild("visual").FindChild("connectorB").GetComponent<BoxCollider>();

        // Box sizes are scaled only by the local scale of the connector's parent, and are then
        // compared with world-space centre distances.
        Vector3 size0 = new Vector3(collider0.size.x * collider0.transform.parent.localScale.x, collider0.size.y * collider0.transform.parent.localScale.y, collider0.size.z * collider0.transform.parent.localScale.z);
        Vector3 size1 = new Vector3(collider1.size.x * collider1.transform.parent.localScale.x, collider1.size.y * collider1.transform.parent.localScale.y, collider1.size.z * collider1.transform.parent.localScale.z);
        Vector3 size2 = new Vector3(collider2.size.x * collider2.transform.parent.localScale.x, collider2.size.y * collider2.transform.parent.localScale.y, collider2.size.z * collider2.transform.parent.localScale.z);
        Vector3 size3 = new Vector3(collider3.size.x * collider3.transform.parent.localScale.x, collider3.size.y * collider3.transform.parent.localScale.y, collider3.size.z * collider3.transform.parent.localScale.z);

        // The per-axis threshold is half the sum of the two sizes; e.g. x sizes of 1 and 0.5 give
        // 0.75, so centres up to 0.75 apart on x count as touching.
        Vector3 connectThreshold00 = (size0 + size2) * 0.5f;
        Vector3 connectThreshold01 = (size0 + size3) * 0.5f;
        Vector3 connectThreshold10 = (size1 + size2) * 0.5f;
        Vector3 connectThreshold11 = (size1 + size3) * 0.5f;

        // Each diff points from railway1's connector to railway0's connector, in world space.
        Vector3 diff00 = collider0.transform.position - collider2.transform.position;
        Vector3 diff01 = collider0.transform.position - collider3.transform.position;
        Vector3 diff10 = collider1.transform.position - collider2.transform.position;
        Vector3 diff11 = collider1.transform.position - collider3.transform.position;

        if (Mathf.Abs(diff00.x) <= connectThreshold00.x &&
            Mathf.Abs(diff00.y) <= connectThreshold00.y &&
            Mathf.Abs(diff00.z) <= connectThreshold00.z)
        {
            // Both pivots land on the midpoint of the two connector centres; e.g. centres at x = 2
            // and x = 1 give diff 1, pivot0 = -0.5 + 2 = 1.5 and pivot1 = 0.5 + 1 = 1.5.
            connectPivot0 = -diff00 * 0.5f + collider0.transform.position;
            connectPivot1 = +diff00 * 0.5f + collider2.transform.position;

            // Each pivot is converted into the local space of its own piece's m_transformRailway,
            // because the joint's anchor and connectedAnchor are local to each body.
            connectPivot0 = railway0.m_transformRailway.transform.InverseTransformPoint(connectPivot0);
            connectPivot1 = railway1.m_transformRailway.transform.InverseTransformPoint(connectPivot1);

            addHingeJointConnector(railway0.m_transformRailway.gameObject, railway1.m_transformRailway.gameObject, connectPivot0, connectPivot1, railway0.m_breakForce, railway1.m_breakTorque, false);
        }

        // The four tests are separate ifs rather than else-ifs, so every overlapping pairing adds
        // its own joint.
        if (Mathf.Abs(diff01.x) <= connectThreshold01.x &&
            Mathf.Abs(diff01.y) <= connectThreshold01.y &&
            Mathf.Abs(diff01.z) <= connectThreshold01.z)
        {
            connectPivot0 = -diff01 * 0.5f + collider0.transform.position;
            connectPivot1 = +diff01 * 0.5f + collider3.transform.position;

            connectPivot0 = railway0.m_transformRailway.transform.InverseTransformPoint(connectPivot0);
            connectPivot1 = railway1.m_transformRailway.transform.InverseTransformPoint(connectPivot1);

            addHingeJointConnector(railway0.m_transformRailway.gameObject, railway1.m_transformRailway.gameObject, connectPivot0, connectPivot1, railway0.m_breakForce, railway1.m_breakTorque, false);
        }

        if (Mathf.Abs(diff10.x) <= connectThreshold10.x &&
            Mathf.Abs(diff10.y) <= connectThreshold10.y &&
            Mathf.Abs(diff10.z) <= connectThreshold10.z)
        {
            connectPivot0 = -diff10 * 0.5f + collider1.transform.position;
            connectPivot1 = +diff10 * 0.5f + collider2.transform.position;

            connectPivot0 = railway0.m_transformRailway.transform.InverseTransformPoint(connectPivot0);
            connectPivot1 = railway1.m_transformRailway.transform.InverseTransformPoint(connectPivot1);

            addHingeJointConnector(railway0.m_transformRailway.gameObject, railway1.m_transformRailway.gameObject, connectPivot0, connectPivot1, railway0.m_breakForce, railway1.m_breakTorque, false);
        }

        if (Mathf.Abs(diff11.x) <= connectThreshold11.x &&
            Mathf.Abs(diff11.y) <= connectThreshold11.y &&
            Mathf.Abs(diff11.z) <= connectThreshold11.z)
        {
            connectPivot0 = -diff11 * 0.5f + collider1.transform.position;
            connectPivot1 = +diff11 * 0.5f + collider3.transform.position;

            connectPivot0 = railway0.m_transformRailway.transform.InverseTransformPoint(connectPivot0);
            connectPivot1 = railway1.m_transformRailway.transform.InverseTransformPoint(connectPivot1);

            addHingeJointConnector(railway0.m_transformRailway.gameObject, railway1.m_transformRailway.gameObject, connectPivot0, connectPivot1, railway0.m_breakForce, railway1.m_breakTorque, false);
        }
    }

    /// <summary>
    /// Adds a ConfigurableJoint on srcObject with all six motions locked, which fixes it rigidly to
    /// dstObject's Rigidbody at the given anchors. With a null dstObject no connected body is set,
    /// and Unity then attaches the joint to the world. Automatic connected-anchor setup is turned
    /// off, so pivot1 is used as given.
    /// </summary>
    public static void addConfigurableNailedJoint(GameObject srcObject, GameObject dstObject, Vector3 pivot0, Vector3 pivot1, float breakForce, float breakTorque, bool bEnabledCollision)
    {
        ConfigurableJoint configurableJoint = srcObject.AddComponent<ConfigurableJoint>();
        configurableJoint.autoConfigureConnectedAnchor = false;
        configurableJoint.anchor = pivot0;
        configurableJoint.connectedAnchor = pivot1;
        configurableJoint.axis = Vector3.right;
        configurableJoint.secondaryAxis = Vector3.up;
        configurableJoint.breakForce = breakForce;
        configurableJoint.breakTorque = breakTorque;
        configurableJoint.enableCollision = bEnabledCollision;

        if (dstObject != null)
        {
            configurableJoint.connectedBody = dstObject.GetComponent<Rigidbody>();
        }

        configurableJoint.xMotion = ConfigurableJointMotion.Locked;
        configurableJoint.yMotion = ConfigurableJointMotion.Locked;
        configurableJoint.zMotion = ConfigurableJointMotion.Locked;
        configurableJoint.angularXMotion = ConfigurableJointMotion.Locked;
        configurableJoint.angularYMotion = ConfigurableJointMotion.Locked;
        configurableJoint.angularZMotion = ConfigurableJointMotion.Locked;
    }

    /// <summary>
    /// Same setup as addConfigurableNailedJoint, but the three angular motions are free: the two
    /// bodies stay pinned together at the shared pivot and can still rotate freely about it.
    /// </summary>
    public static void addHingeJointConnector(GameObject srcObject, GameObject dstObject, Vector3 pivot0, Vector3 pivot1, float breakForce, float breakTorque, bool bEnabledCollision)
    {
        ConfigurableJoint configurableJoint = srcObject.AddComponent<ConfigurableJoint>();
        configurableJoint.autoConfigureConnectedAnchor = false;
        configurableJoint.anchor = pivot0;
        configurableJoint.connectedAnchor = pivot1;
        configurableJoint.axis = Vector3.right;
        configurableJoint.secondaryAxis = Vector3.up;
        configurableJoint.breakForce = breakForce;
        configurableJoint.breakTorque = breakTorque;
        configurableJoint.enableCollision = bEnabledCollision;

        if (dstObject != null)
        {
            configurableJoint.connectedBody = dstObject.GetComponent<Rigidbody>();
        }

        configurableJoint.xMotion = ConfigurableJointMotion.Locked;
        configurableJoint.yMotion = ConfigurableJointMotion.Locked;
        configurableJoint.zMotion = ConfigurableJointMotion.Locked;
        configurableJoint.angularXMotion = ConfigurableJointMotion.Free;
        configurableJoint.angularYMotion = ConfigurableJointMotion.Free;
        configurableJoint.angularZMotion = ConfigurableJointMotion.Free;
    }
}
