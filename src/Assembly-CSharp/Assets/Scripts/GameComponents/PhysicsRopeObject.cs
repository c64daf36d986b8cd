/*
 * Base launcher that shoots a rope of rigidbody links. trigger(0) moves the state machine into
 * activate while shots remain; the activate handlers call fire once, which clones the rope
 * sub-prefab under Visual as "Chains" and gives each link a Rigidbody, then call firing every
 * tick, which eases links outward and, on the last tick, joints the launcher to the first link and
 * each link to the next. trigger(1) deactivates, and detachRope unparents the chains, removes the
 * launcher joint and queues them for destruction after simulation. Subclasses adjust masses,
 * firing duration and handlers after this Init.
 */
using UnityEngine;

public class PhysicsRopeObject : PhysicsObject
{
    /// <summary>
    /// Remaining shots; trigger decrements and clamps at 0, and it gates firing only while
    /// m_bInfinityShots is false.
    /// </summary>
    public int m_nShots;
    public bool m_bInfinityShots;
    /// <summary>
    /// m_massRope goes to every link but the last; m_massEndEffector goes to the last link.
    /// </summary>
    public float m_massRope;
    public float m_massEndEffector;
    /// <summary>
    /// Firing tick counter from 0 up to m_transitionDuration; once equal, firing changes nothing
    /// more.
    /// </summary>
    public int m_transitionTimer;
    public int m_transitionDuration;
    /// <summary>
    /// Optional Full and Empty base models under Visual, toggled to show whether shots remain;
    /// either may stay null.
    /// </summary>
    public GameObject m_baseFull;
    public GameObject m_baseEmpty;

    public PhysicsRopeObject()
        : base()
    {
    }

    public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 0, int secondaryConnectionDirection = 0)
    {
        base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);

        // Defaults only; subclasses call the setters after this returns.
        m_transitionTimer = 0;
        m_transitionDuration = 6;
        m_massRope = 0.02f;
        m_massEndEffector = 0.1f;

        // Default handlers, which subclasses reassign after base.Init.
        m_stateIdle.m_lpfnEntry = new State._lpfnState(PhysicsRopeObjectStateMachine.state_idle_entry);
        m_stateIdle.m_lpfnExec = new State._lpfnState(PhysicsRopeObjectStateMachine.state_idle_exec);
        m_stateIdle.m_lpfnExit = new State._lpfnState(PhysicsRopeObjectStateMachine.state_idle_exit);

        m_stateActivate.m_lpfnEntry = new State._lpfnState(PhysicsRopeObjectStateMachine.state_activate_entry);
        m_stateActivate.m_lpfnExec = new State._lpfnState(PhysicsRopeObjectStateMachine.state_activate_exec);
        m_stateActivate.m_lpfnExit = new State._lpfnState(PhysicsRopeObjectStateMachine.state_activate_exit);

        m_stateDeactivate.m_lpfnEntry = new State._lpfnState(PhysicsRopeObjectStateMachine.state_deactivate_entry);
        m_stateDeactivate.m_lpfnExec = new State._lpfnState(PhysicsRopeObjectStateMachine.state_deactivate_exec);
        m_stateDeactivate.m_lpfnExit = new State._lpfnState(PhysicsRopeObjectStateMachine.state_deactivate_exit);

        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(this.gameObject);

        // Requires a child named "Visual"; Full and Empty under it are optional.
        Transform transform_visual = transform.FindChild("Visual");

        Transform transform_base = transform_visual.FindChild("Full");
        Transform transform_end = transform_visual.FindChild("Empty");

        if (transform_base != null)
        {
            m_baseFull = transform_visual.FindChild("Full").gameObject;
        }

        if (transform_end != null)
        {
            m_baseEmpty = transform_visual.FindChild("Empty").gameObject;
        }

        // A new launcher starts showing the full model.
        changeBaseModelToFull();
    }

    public override void trigger(int operationID)
    {
        m_operationID = operationID;

        // Operation 0 fires, ignored while already active or with no shots left; e.g. with 1 shot
        // it changes to activate, drops to 0 and swaps to the empty model, and a second trigger(0)
        // then does nothing.
        if (operationID == 0)
        {
            if (m_stateMachine.m_currentState != m_stateActivate)
            {
                if (m_nShots > 0 || m_bInfinityShots)
                {
                    m_stateMachine.changeState(m_stateActivate, this.gameObject);
                    m_nShots--;

                    // With infinite shots the count can go to -1; it is clamped back to 0 here,
                    // which also shows the empty model.
                    if (m_nShots <= 0)
                    {
                        m_nShots = 0;

                        changeBaseModelToEmpty();
                    }
                }
            }
        }
        else if (operationID == 1)
        {
            // Operation 1 releases, only from activate; any other ID only records m_operationID.
            if (m_stateMachine.m_currentState == m_stateActivate)
            {
                m_stateMachine.changeState(m_stateDeactivate, this.gameObject);
            }
        }
    }

    /// <summary>
    /// Shows Full and hides Empty, skipping whichever was not found; changeBaseModelToEmpty does
    /// the reverse.
    /// </summary>
    public virtual void changeBaseModelToFull()
    {
        if (m_baseFull != null)
        {
            m_baseFull.SetActive(true);
        }

        if (m_baseEmpty != null)
        {
            m_baseEmpty.SetActive(false);
        }
    }

    public virtual void changeBaseModelToEmpty()
    {
        if (m_baseFull != null)
        {
            m_baseFull.SetActive(false);
        }

        if (m_baseEmpty != null)
        {
            m_baseEmpty.SetActive(true);
        }
    }

    public void setRopeMass(float mass)
    {
        m_massRope = mass;
    }

    public float getRopeMass()
    {
        return m_massRope;
    }

    public void setEndEffectorMass(float mass)
    {
        m_massEndEffector = mass;
    }

    public float getEndEffectorMass()
    {
        return m_massEndEffector;
    }

    /// <summary>
    /// Only valid after fire, since the ConstantForce exists only on the end_effector it spawns.
    /// </summary>
    public void setEndEffectorConstantForce(Vector3 force)
    {
        getEndEffectorObject().GetComponent<ConstantForce>().force = force;
    }

    public Vector3 getEndEffectorConstantForce()
    {
        return getEndEffectorObject().GetComponent<ConstantForce>().force;
    }

    public void setFiringDuration(int duration)
    {
        m_transitionDuration = duration;
    }

    public virtual void fire()
    {
        Transform visual_transform = transform.FindChild("Visual");

        // Sub-prefab chosen by this part's primary type; the clone is named "Chains" so firing,
        // detachRope and getEndEffectorObject can find it.
        GameObject subprefabObject = GameEngine.getSubPrefabByType(m_primaryType);
        GameObject newSubObject = (GameObject)GameObject.Instantiate(subprefabObject);

        newSubObject.transform.SetParent(visual_transform);
        newSubObject.name = "Chains";
        newSubObject.transform.localPosition = Vector3.zero;
        newSubObject.transform.localRotation = Quaternion.identity;

        Transform chains_transform = newSubObject.transform;
        // Children in index order form the rope; with 5 children, indices 0-3 get m_massRope and
        // index 4 gets m_massEndEffector.
        for (int i = 0; i < chains_transform.childCount; ++i)
        {
            Transform component_transform = chains_transform.GetChild(i);

            Rigidbody component_rigidbody = component_transform.gameObject.AddComponent<Rigidbody>();

            if (i < chains_transform.childCount - 1)
            {
                component_rigidbody.mass = m_massRope;
            }
            else
            {
                component_rigidbody.mass = m_massEndEffector;
            }

            component_rigidbody.useGravity = true;
            component_rigidbody.angularDrag = 1.0f;
            component_rigidbody.drag = 1.0f;
            // Freezing Z keeps every link in the XY plane.
            component_rigidbody.constraints = RigidbodyConstraints.FreezePositionZ;
        }

        // Requires a link named "end_effector"; the new ConstantForce starts at zero force until a
        // subclass sets one.
        ConstantForce constant_force = chains_transform.FindChild("end_effector").gameObject.AddComponent<ConstantForce>();

        // Restarts the firing ticks counted by firing.
        m_transitionTimer = 0;
    }

    /// <summary>
    /// Returns false while ticks remain and true once firing is done, adding one tick per call;
    /// with duration 6, calls 1-5 run the easing branch and call 6 builds the joints.
    /// </summary>
    public bool firing()
    {
        if (m_transitionTimer < m_transitionDuration)
        {
            m_transitionTimer += 1;

            if (m_transitionTimer == m_transitionDuration)
            {
                // Launcher-to-rope joint with linear motion locked and rotation free, so the rope
                // pivots about an anchor half a unit from the launcher centre on the side set by
                // m_direction (0 up, 1 right, 2 down, 3 left); other values leave the anchor
                // unset.
                ConfigurableJoint link_chain_joint = gameObject.AddComponent<ConfigurableJoint>();
                link_chain_joint.autoConfigureConnectedAnchor = false;

                Transform first_chain_component = transform.FindChild("Visual").FindChild("Chains").GetChild(0);
                link_chain_joint.connectedBody = first_chain_component.GetComponent<Rigidbody>();

                link_chain_joint.enableCollision = true;
                if (m_direction == 0)
                {
                    link_chain_joint.anchor = Vector3.up * 0.5f;
                }
                else if (m_direction == 2)
                {
                    link_chain_joint.anchor = Vector3.down * 0.5f;
                }
                else if (m_direction == 3)
                {
                    link_chain_joint.anchor = Vector3.left * 0.5f;
                }
                else if (m_direction == 1)
                {
                    link_chain_joint.anchor = Vector3.right * 0.5f;
                }
                link_chain_joint.connectedAnchor = new Vector3(0, 0, -0.01f);
                link_chain_joint.axis = new Vector3(1.0f, 0.0f, 0.0f);
                link_chain_joint.secondaryAxis = new Vector3(1.0f, 0.0f, 0.0f);
                link_chain_joint.xMotion = ConfigurableJointMotion.Locked;
                link_chain_joint.yMotion = ConfigurableJointMotion.Locked;
                link_chain_joint.zMotion = ConfigurableJointMotion.Locked;

                link_chain_joint.angularXMotion = ConfigurableJointMotion.Free;
                link_chain_joint.angularYMotion = ConfigurableJointMotion.Free;
                link_chain_joint.angularZMotion = ConfigurableJointMotion.Free;

                Transform chains_transform = transform.FindChild("Visual").FindChild("Chains");
                // Colliders are switched on only now, once the links have reached their spread-out
                // positions.
                for (int i = 0; i < chains_transform.childCount; ++i)
                {
                    Transform component_transform = chains_transform.GetChild(i);

                    BoxCollider component_boxcollider = component_transform.GetComponent<BoxCollider>();

                    if (component_boxcollider != null)
                    {
                        component_boxcollider.enabled = true;
                    }

                    // Every link but the last gets a joint to the next; the second-to-last
                    // attaches at (0, -0.5, 0) on the end effector, the others at a small Z
                    // offset.
                    if (i < chains_transform.childCount - 1)
                    {
                        ConfigurableJoint component_joint = component_transform.gameObject.AddComponent<ConfigurableJoint>();
                        component_joint.connectedBody = chains_transform.GetChild(i + 1).GetComponent<Rigidbody>();

                        component_joint.autoConfigureConnectedAnchor = false;
                        component_joint.anchor = new Vector3(0, 0, +0.01f);

                        if (i == chains_transform.childCount - 2)
                        {
                            component_joint.connectedAnchor = new Vector3(0, -0.5f, 0);
                        }
                        else
                        {
                            component_joint.connectedAnchor = new Vector3(0, 0, -0.01f);
                        }

                        component_joint.axis = new Vector3(1.0f, 0.0f, 0.0f);
                        component_joint.secondaryAxis = new Vector3(1.0f, 0.0f, 0.0f);
                        component_joint.enableCollision = true;
                        component_joint.xMotion = ConfigurableJointMotion.Locked;
                        component_joint.yMotion = ConfigurableJointMotion.Locked;
                        component_joint.zMotion = ConfigurableJointMotion.Locked;
                        component_joint.angularXMotion = ConfigurableJointMotion.Free;
                        component_joint.angularYMotion = ConfigurableJointMotion.Free;
                        component_joint.angularZMotion = ConfigurableJointMotion.Free;
                    }
                }
            }
            else
            {
                // Easing branch: link i moves 60% of the way toward local y = 0.5 + i each tick;
                // e.g. link 2 at y 0 goes to 1.5, then 2.1.
                float y_target = 1.0f;
                float y_base = 0.5f;
                Transform chains_transform = transform.FindChild("Visual").FindChild("Chains");
                for (int i = 0; i < chains_transform.childCount; ++i)
                {
                    Transform component_transform = chains_transform.GetChild(i);

                    Vector3 position = component_transform.transform.localPosition;
                    float y_desired = y_base + y_target * i;
                    float y_step = (y_desired - position.y) * 0.6f;
                    component_transform.transform.localPosition = new Vector3(position.x, position.y + y_step, position.z);
                }
            }

            return false;
        }

        return true;
    }

    public virtual void detachRope()
    {
        // Unparenting lets the chains outlive the launcher; the launcher's joint to the first link
        // is destroyed and the chains are handed to GameEngine for destruction after simulation.
        Transform chains_transform = transform.FindChild("Visual").FindChild("Chains");
        chains_transform.SetParent(null);

        Destroy(GetComponent<ConfigurableJoint>());

        GameEngine.addDestroyObjectAfterSimulation(chains_transform.gameObject);
    }

    /// <summary>
    /// Walks Visual/Chains/end_effector; returns null when end_effector is missing under Chains.
    /// </summary>
    public GameObject getEndEffectorObject()
    {
        Transform endeffctor_transform = transform.FindChild("Visual").FindChild("Chains").FindChild("end_effector");
        if (endeffctor_transform == null)
        {
            return null;
        }

        return endeffctor_transform.gameObject;
    }
}
