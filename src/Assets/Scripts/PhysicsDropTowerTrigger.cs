/*
 * Lets a trigger collider on a drop tower start the ride. Only colliders under the same root
 * object whose parent is named "ride_1" switch the tower to its activate state.
 */
using UnityEngine;

public class PhysicsDropTowerTrigger : MonoBehaviour {
	
	void OnTriggerEnter(Collider collideObject)
	{
		PhysicsDropTower _physicsDropTower = transform.root.GetComponent<PhysicsDropTower>();
		// Colliders from other objects are ignored, so only the tower's own ride can set it off.
		if(collideObject.transform.root == _physicsDropTower.transform.root)
		{
			if(collideObject.transform.parent.name == "ride_1")
			{
				_physicsDropTower.m_stateMachine.changeState(_physicsDropTower.m_stateActivate, _physicsDropTower.gameObject);
			}
		}
	}
	
	void OnTriggerStay(Collider collideObject)
	{
		PhysicsDropTower _physicsDropTower = transform.root.GetComponent<PhysicsDropTower>();
		if(collideObject.transform.root == _physicsDropTower.transform.root)
		{
			if(collideObject.transform.parent.name == "ride_1")
			{
				// Stay repeats the request on every physics step while the ride stays inside the
				// trigger.
				_physicsDropTower.m_stateMachine.changeState(_physicsDropTower.m_stateActivate, _physicsDropTower.gameObject);
			}
		}
	}
	
	void OnTriggerExit(Collider collideObject)
	{
	}
}
