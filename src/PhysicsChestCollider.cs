/*
 * Opens its parent chest when an object tagged "Player" enters the trigger, and tracks whether any
 * collider is inside through m_bCollisionTriggered.
 */
using UnityEngine;

public class PhysicsChestCollider : MonoBehaviour {
	
	void OnTriggerEnter(Collider collideObject)
	{
		PhysicsChest _physicsChest = GetComponentInParent<PhysicsChest>();
		// An already open chest is not activated again, so it pays out only once through this
		// path.
		if(_physicsChest.m_stateMachine.m_currentState != _physicsChest.m_stateActivate)
		{
			if(collideObject.tag == "Player")
			{
				_physicsChest.m_stateMachine.changeState(_physicsChest.m_stateActivate, _physicsChest.gameObject);
			}
		}

		// Set for any collider, not only the player. Any single exit clears it again.
		_physicsChest.m_bCollisionTriggered = true;
	}
	
	void OnTriggerStay(Collider collideObject)
	{
	}
	
	void OnTriggerExit(Collider collideObject)
	{
		PhysicsChest _physicsChest = GetComponentInParent<PhysicsChest>();
		_physicsChest.m_bCollisionTriggered = false;
	}	
}
