/*
 * A water trigger volume. Objects entering or leaving spawn water particles, and a splash sound
 * plays when they fall fast. On entry, gravity is turned off and drag is raised; on exit, gravity
 * is turned back on and drag is restored. Colliders tagged TerrainCollider or RescuePointCollider,
 * on the collider itself or its root, are ignored.
 */
using UnityEngine;

public class WaterCollider : MonoBehaviour
{
	public const float WATER_VELOCITY_DRAG = 1f;
	public const float WATER_ANGULAR_DRAG = 0.8f;
	
    public WaterCollider()
    {
    }

    private void waterCollide(Collider collideObject)
    {   
        GameObject collideObjectRoot = collideObject.transform.root.gameObject;

        // Do not create water on terrain.
        if ((collideObjectRoot.tag == "TerrainCollider") || (collideObjectRoot.tag == "RescuePointCollider"))
        {
            return;
        }       
        
        // Create water particles.
        GameEngine.m_particleSystem.spawnWater(collideObject.transform.position);

        Rigidbody collideObjectBody = collideObjectRoot.GetComponent<Rigidbody>();

        if (collideObjectBody == null)
        {
            return;
        }

        // Play water collision sounds if the falling speed is greater than 10.
        if (collideObjectBody.velocity.sqrMagnitude > 100f)
        {
            GameEngine.m_audioSystem.playWaterCollision();
        }
    }

    private void OnTriggerEnter(Collider collideObject)
    {
        // Do not create water on terrain
        if ((collideObject.tag == "TerrainCollider") || (collideObject.tag == "RescuePointCollider"))
        {
            return;
        }

        waterCollide(collideObject);

		Rigidbody collideObjectBody = collideObject.transform.GetComponent<Rigidbody>();
		PhysicsObject collideObjectPhysics = collideObject.transform.root.GetComponent<PhysicsObject>();
		
		// A Rigidbody on the collider's own object gets gravity turned off; without one, the
		// root's Rigidbody gets the water drags but keeps its gravity.
		if(collideObjectBody != null)
		{
			collideObjectBody.useGravity = false;
		}
		else
		{
			Rigidbody rootObjctBody = collideObject.transform.root.GetComponent<Rigidbody>();
			if(rootObjctBody != null)
			{
				rootObjctBody.angularDrag = WATER_VELOCITY_DRAG;
				rootObjctBody.drag = WATER_ANGULAR_DRAG;
			}
			return;
		}
		
		if(collideObjectPhysics != null)
		{
			// Bodies under a PhysicsObject get fixed water drag values, which the exit handler
			// replaces with the default angular drag and zero drag.
			collideObjectBody.angularDrag = WATER_VELOCITY_DRAG;
			collideObjectBody.drag = WATER_ANGULAR_DRAG;
		}
		else
		{
			// Double the drag
			collideObjectBody.angularDrag *= 2f;
			// The exit handler halves both values, so a drag of 0.05 becomes 0.1 inside the water
			// and returns to 0.05 after leaving.
			collideObjectBody.drag *= 2f;
		}
    }

    private void OnTriggerStay(Collider collideObject)
    {
    }

    private void OnTriggerExit(Collider collideObject)
    {
        // Do not create water on terrain
        if ((collideObject.tag == "TerrainCollider") || (collideObject.tag == "RescuePointCollider"))
        {
            return;
        }

        waterCollide(collideObject);

		Rigidbody collideObjectBody = collideObject.transform.GetComponent<Rigidbody>();
		PhysicsObject collideObjectPhysics = collideObject.transform.root.GetComponent<PhysicsObject>();
		
		if(collideObjectBody != null)
		{
			collideObjectBody.useGravity = true;
		}
		else
		{
			Rigidbody rootObjctBody = collideObject.transform.root.GetComponent<Rigidbody>();
			if(rootObjctBody != null)
			{
				// The root body's angular drag is restored only when a PhysicsObject supplies the
				// default; its drag is always reset to 0.
				if(collideObjectPhysics != null)
				{
					rootObjctBody.angularDrag = collideObjectPhysics.m_defaultAngularDrag;
				}
				rootObjctBody.drag = 0f;
			}
			return;
		}
		
		if(collideObjectPhysics != null)
		{
			collideObjectBody.angularDrag = collideObjectPhysics.m_defaultAngularDrag;
			collideObjectBody.drag = 0f;
		}
		else
		{
			// Halve the drag
			collideObjectBody.angularDrag *= 0.5f;
			collideObjectBody.drag *= 0.5f;
		}
    }
}
