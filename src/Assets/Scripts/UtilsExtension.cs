/*
 * Extension methods on Transform that strip physics components from an object and all its
 * descendants. Each method repeatedly fetches one component of a type and destroys it with
 * DestroyImmediate until none is left, then recurses into every child.
 */
using UnityEngine;

public static class UtilsExtension
{
	/// <summary>
	/// Removes the Rigidbody first, then mesh, box, sphere and capsule colliders; other collider
	/// types are left in place.
	/// </summary>
	public static void removeAllCollidersRigidBody(this Transform t)
    {
		// DestroyImmediate is needed because Destroy is deferred until the end of the frame. With
		// Destroy, GetComponent would keep returning the same component and the loop would never
		// end.
		for(;;)
		{
	       	Rigidbody collide = null;
	        collide = t.GetComponent<Rigidbody>();
	        
	        if(collide != null)
	        {
	        	Object.DestroyImmediate(collide);
	        }
			else
			{
				break;
			}
		}
		
		for(;;)
		{
			MeshCollider collide = null;
	        collide = t.GetComponent<MeshCollider>();
	        
	        if(collide != null)
	        {
	        	Object.DestroyImmediate(collide);
	        }
			else
			{
				break;
			}
		}
		
		for(;;)
		{
			BoxCollider collide = null;
	        collide = t.GetComponent<BoxCollider>();
	        
	        if(collide != null)
	        {
	        	Object.DestroyImmediate(collide);
	        }
			else
			{
				break;
			}
		}
		
		for(;;)
		{
			SphereCollider collide = null;
	        collide = t.GetComponent<SphereCollider>();
	        
	        if(collide != null)
	        {
	        	Object.DestroyImmediate(collide);
	        }
			else
			{
				break;
			}
		}
		
		for(;;)
		{
			CapsuleCollider collide = null;
	        collide = t.GetComponent<CapsuleCollider>();
	        
	        if(collide != null)
	        {
	        	Object.DestroyImmediate(collide);
	        }
			else
			{
				break;
			}
		}
			
        // Only components are destroyed, so the child count read here stays valid for the whole
        // loop.
        int count = t.childCount;
        for (int i=0; i<count; ++i)
        {
        	removeAllCollidersRigidBody(t.GetChild(i));
        }
    }
	
	public static void removeAllConfigurableJoints(this Transform t)
    {
		for(;;)
		{
			ConfigurableJoint collide = null;
	        collide = t.GetComponent<ConfigurableJoint>();
	        
	        if(collide != null)
	        {
	        	Object.DestroyImmediate(collide);
	        }
			else
			{
				break;
			}
		}
		
        int count = t.childCount;
        for (int i=0; i<count; ++i)
        {
        	removeAllConfigurableJoints(t.GetChild(i));
        }
    }
	
	public static void removeAllConstantForces(this Transform t)
    {
		for(;;)
		{
			ConstantForce collide = null;
	        collide = t.GetComponent<ConstantForce>();
	        
	        if(collide != null)
	        {
	        	Object.DestroyImmediate(collide);
	        }
			else
			{
				break;
			}
		}
		
        int count = t.childCount;
        for (int i=0; i<count; ++i)
        {
        	removeAllConstantForces(t.GetChild(i));
        }
    }
	
	/// <summary>
	/// Same pattern for Rigidbody alone, matching the first step of removeAllCollidersRigidBody.
	/// </summary>
	public static void removeAllRigidBodies(this Transform t)
	{
		for(;;)
		{
			Rigidbody collide = null;
	        collide = t.GetComponent<Rigidbody>();
	        
	        if(collide != null)
	        {
	        	Object.DestroyImmediate(collide);
	        }
			else
			{
				break;
			}
		}
		
        int count = t.childCount;
        for (int i=0; i<count; ++i)
        {
        	removeAllRigidBodies(t.GetChild(i));
        }
	}
}
