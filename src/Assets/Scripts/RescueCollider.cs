/*
 * Trigger handler that rescues objects tagged CollectibleCollider when they enter. It detaches the
 * object from every grabber, grants rewards, plays a sound chosen by physics type, removes the
 * object from the designer and world lists and destroys it. It then completes the level once
 * everything is collected. Of the three trigger callbacks, only the enter callback does any work.
 */
using UnityEngine;
using System.Collections.Generic;

public class RescueCollider : MonoBehaviour
{
    public RescueCollider()
    {
    }

    void OnTriggerEnter(Collider collideObject)
    {
        // The PhysicsObject found in this collider's parents gives the position for the coin
        // effect.
        PhysicsObject parentObject = GetComponentInParent<PhysicsObject>();

        if (collideObject.tag == "CollectibleCollider")
        {
            List<PhysicsObject> designedObjects = GameEngine.m_designerSystem.m_designedObjects;
            // Every designed grabber drops its connection to the rescued object before the object
            // is destroyed.
            for (int i = 0; i < designedObjects.Count; i++)
            {
                if (designedObjects[i].m_physicsType == DesignerSystem.PHYSICS_TYPE_GRABBER)
                {
                    PhysicsObject grabber = designedObjects[i].GetComponent<PhysicsObject>();
                    sGrabberObject currentGrabber = sGrabberObject.getGrabberObject(grabber);
                    currentGrabber.removeGrabberConnection(collideObject.gameObject);
                }
            }

            GameEngine.m_statusGUISystem.activateHighlightHuman();
            int world = GameEngine.m_worldLevelSystem.m_currentWorld;

            // Coins and the rescued count are granted only in worlds above 1; the integer
            // Random.Range excludes its upper bound, so money is 10 to 20.
            if (world > 1)
            {
                int money = Random.Range(10, 21);
                GameEngine.m_playerSystem.addMoney(money);
                GameEngine.m_particleSystem.spawnCoins(parentObject.transform.position, money);
                GameEngine.m_playerSystem.addRescued();
            }

            PhysicsObject collideObj = collideObject.GetComponent<PhysicsObject>();
            if (collideObj.m_physicsType == DesignerSystem.PHYSICS_TYPE_BIO)
            {
                GetComponent<AudioRescueSystem>().playHuman();
            }

            if (collideObj.m_physicsType == DesignerSystem.PHYSICS_TYPE_COLLECTIBLE_OBJECT)
            {
                GetComponent<AudioRescueSystem>().playCollectibleObject();
            }

            // The object is removed from both lists before Destroy.
            GameEngine.m_designerSystem.m_designedObjects.Remove(collideObj);
            GameEngine.m_worldLevelSystem.removeCurrentObject(collideObj);
            Destroy(collideObject.gameObject);

            GameEngine.updateStatusDisplayPeople();

            // Checked after the removal, so rescuing the last object triggers level completion.
            if (GameEngine.m_worldLevelSystem.isAllObjectsCollected())
            {
                GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelCompleted, null);
                GameEngine.m_particleSystem.spawnLevelCompleted(this.transform.position);
            }
        }
    }

    void OnTriggerStay(Collider collideObject)
    {

    }

    void OnTriggerExit(Collider collideObject)
    {
        
    }
}
