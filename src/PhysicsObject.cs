/*
 * Base component for machine parts. Init records the part's types and direction, converts the raw
 * connection directions against that direction through the designer system, and builds three State
 * objects wired to the default handlers. It then starts the state machine in idle and sets angular
 * drag. After that, FixedUpdate runs the current state's exec on every physics step, so Init must
 * run before the first FixedUpdate. Subclasses call base.Init first, then swap handlers on the
 * same State objects and re-enter idle; trigger is the hook they override to change state. A list
 * of one-way links supports direct and transitive connectivity queries.
 */
using System.Collections.Generic;
using UnityEngine;

public class PhysicsObject : MonoBehaviour
{
    public enum PHYSICSOBJECT_CONNECTORSIDE { NONE = 0, RIGHT = 2, RIGHT_BOTTOM = 6, LEFT = 8 }

    public int m_direction;
    public Rigidbody m_rigidBody;
    public int m_primaryConnectionDirection;
    public int m_secondaryConnectionDirection;
    public int m_convertedPrimaryConnectionDirection;
    public int m_convertedSecondaryConnectionDirection;
    public int m_primaryType;
    public int m_physicsType;
    public Animator m_animator;
    public Vector3 m_relativeForce;
    public int m_gridX;
    public int m_gridY;
    public int m_operationID;
    public List<PhysicsObject> m_connectedObjects;
    public float m_defaultAngularDrag;

    public State m_stateIdle;
    public State m_stateActivate;
    public State m_stateDeactivate;
    public StateMachine m_stateMachine;

    public virtual void Init(int primaryType, int physicsType, int direction, Vector3 relativeForce, int primaryConnectionDirection = 15, int secondaryConnectionDirection = 0)
    {
        m_primaryType = primaryType;
        m_physicsType = physicsType;
        m_direction = direction;
        m_defaultAngularDrag = 0.5f;
        m_animator = null;
        m_primaryConnectionDirection = primaryConnectionDirection;
        m_secondaryConnectionDirection = secondaryConnectionDirection;
        // The converted values depend on the direction passed here; setDirection later changes
        // only m_direction and does not recompute them.
        m_convertedPrimaryConnectionDirection = GameEngine.m_designerSystem.convertConnectionDirection(direction, primaryConnectionDirection);
        m_convertedSecondaryConnectionDirection = GameEngine.m_designerSystem.convertConnectionDirection(direction, secondaryConnectionDirection);
        m_connectedObjects = new List<PhysicsObject>();
        // New State objects are created on every Init, so a subclass must assign its handlers
        // after base.Init returns, or they would be replaced.
        m_stateIdle = new State();
        m_stateIdle.m_lpfnEntry = PhysicsObjectStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec  = PhysicsObjectStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit  = PhysicsObjectStateMachine.state_idle_exit;
        m_stateActivate = new State();
        m_stateActivate.m_lpfnEntry = PhysicsObjectStateMachine.state_activate_entry;
        m_stateActivate.m_lpfnExec = PhysicsObjectStateMachine.state_activate_exec;
        m_stateActivate.m_lpfnExit = PhysicsObjectStateMachine.state_activate_exit;
        m_stateDeactivate = new State();
        m_stateDeactivate.m_lpfnEntry = PhysicsObjectStateMachine.state_deactivate_entry;
        m_stateDeactivate.m_lpfnExec = PhysicsObjectStateMachine.state_deactivate_exec;
        m_stateDeactivate.m_lpfnExit = PhysicsObjectStateMachine.state_deactivate_exit;
        m_stateMachine = new StateMachine();
        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        // The GameObject is passed as the buffer; every handler casts it back to GameObject and
        // fetches its component from it.
        m_stateMachine.entry(gameObject);
        m_relativeForce = relativeForce;
        m_operationID = 0;
        GetComponent<PhysicsObject>().enabled = true;
        m_rigidBody = GetComponent<Rigidbody>();
        // A missing Rigidbody leaves m_rigidBody null and skips the drag setting without error.
        Rigidbody _localRigidBody = GetComponent<Rigidbody>();

        if (_localRigidBody != null)
        {
            // when created a settings that allows object to stop while in gy
            _localRigidBody.angularDrag = m_defaultAngularDrag;
        }
    }

    // add force to an object
    void FixedUpdate()
    {
        // Handlers may call changeState from inside this call, so a transition can happen during
        // any physics step.
        m_stateMachine.exec(gameObject);
    }

    public void addConnection(PhysicsObject phyObject)
    {
        // Links are one-way and unchecked: adding the same object twice stores it twice, and the
        // other object must add its own link back.
        m_connectedObjects.Add(phyObject);
    }

    public void removeConnection(PhysicsObject phyObject)
    {
        // List.Remove deletes only the first matching entry, so a duplicated link needs one call
        // per copy.
        m_connectedObjects.Remove(phyObject);
    }

    // check if the target object is connected, searching only direct connection
    public bool checkDirectConnected(PhysicsObject targetObject)
    {
        for (int index = 0; index < m_connectedObjects.Count; ++index)
        {
            // Comparison is by reference against this object's own list only; links held by the
            // target are not consulted.
            if (m_connectedObjects[index] == targetObject)
            {
                return true;
            }
        }

        return false;
    }

    // check if the target object is connected, base on connected objects that forms a loop
    public bool checkConnected(GameObject targetObject)
    {
        List<PhysicsObject> connectedObjects = new List<PhysicsObject>();

        // An object always counts as connected to itself, before any search.
        if(targetObject == gameObject)
        {
            return true;
        }

        // Fills the list with every object reachable from this one through forward links, stopping
        // early along branches that hit the target.
        getAllConnection(connectedObjects, targetObject, this);

        for(int index = 0; index < connectedObjects.Count; ++index)
        {
            if(connectedObjects[index].gameObject == targetObject)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Depth-first walk over m_connectedObjects. The shared list doubles as the visited set, so
    /// loops terminate. For example, with A-&gt;B, B-&gt;A and B-&gt;C and a target of C, the list
    /// becomes [A, B, C] and C is not expanded.
    /// </summary>
    public void getAllConnection(List<PhysicsObject> connectedObjects, GameObject targetObject, PhysicsObject masterObject)
    {
        // Linear scan of the visited list, so a full walk costs roughly the square of the number
        // of reachable objects.
        for(int index = 0; index < connectedObjects.Count; ++index)
        {
            if (connectedObjects[index] == masterObject)
            {
                return;
            }
        }

        connectedObjects.Add(masterObject);

        // Returning here stops only this branch; callers further up keep iterating their own
        // links.
        if (targetObject == masterObject.gameObject)
        {
            return;
        }

        for (int index = 0; index < masterObject.m_connectedObjects.Count; ++index)
        {
            getAllConnection(connectedObjects, targetObject, masterObject.m_connectedObjects[index]);
        }
    }

    // instantly set grid position
    public void setGridIndex(int gridX, int gridY)
    {
        // The values are stored without bounds checks.
        this.m_gridX = gridX;
        this.m_gridY = gridY;
    }

    // change the relative of the object and blocks, when user rotate the machine
    public void setRelativeForce(Vector3 relativeForce)
    {
        m_relativeForce = relativeForce;
    }

    // change direction of the object, when user rotate the machine
    public void setDirection(int direction)
    {
        m_direction = direction;
    }

    /// <summary>
    /// Default does nothing and ignores operationID; subclasses override it to start their
    /// activation.
    /// </summary>
    public virtual void trigger(int operationID)
    {

    }

}
