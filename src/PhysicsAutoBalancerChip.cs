/*
 * Sets up an auto balancer chip with a fixed right primary connector and a fixed left secondary
 * connector, whatever the caller passes.
 */
using UnityEngine;

public class PhysicsAutoBalancerChip : PhysicsObject {

	public override void Init(int primaryType, int secondaryType, int direction, Vector3 relativeForce, int primaryConnectionDirection=(int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE, int secondaryConnectionDirection=(int)PhysicsObject.PHYSICSOBJECT_CONNECTORSIDE.NONE)
	{
		primaryConnectionDirection = (int)PHYSICSOBJECT_CONNECTORSIDE.RIGHT;
		secondaryConnectionDirection = (int)PHYSICSOBJECT_CONNECTORSIDE.LEFT;
		base.Init(primaryType, secondaryType, direction, relativeForce, primaryConnectionDirection, secondaryConnectionDirection);
	}
}
