using UnityEngine;

// Plays the demo machine like a player would: it looks at where a part of the machine is and how fast
// it goes, and presses the controller buttons (ControllerSystem) that move or grab with it.
public class AIControllerCentralSystem
{
    // a part this close to its destination has arrived
    public const float ARRIVAL_DISTANCE = 1.0f;

    public static bool isNear(GameObject controlObject, Vector3 destination, float criteria)
    {
        Vector3 position = controlObject.transform.position;
        Vector2 distance = new Vector2(destination.x - position.x, destination.y - position.y);

        return distance.magnitude <= criteria;
    }

    // the velocity to go with: proportional to the distance left, never above the max speed
    private static float getDesiredSpeed(float distance, float speed, float maxSpeed)
    {
        return Mathf.Clamp(distance * speed, -maxSpeed, maxSpeed);
    }

    // speed up toward the desired velocity with one button, slow down with the other
    private static void pressToward(float velocity, float desiredVelocity, float tolerance, string btnNegative, string btnPositive)
    {
        if (velocity < desiredVelocity - tolerance)
        {
            GameEngine.m_controllerSystem.triggerControlEvent(btnPositive);
        }
        else if (velocity > desiredVelocity + tolerance)
        {
            GameEngine.m_controllerSystem.triggerControlEvent(btnNegative);
        }
    }

    public static bool MoveHorizontalToDestination(GameObject controlObject, Vector3 destination,
                                                   float speedHorizontal, float speedVertical,
                                                   float accelerationHorizontal,
                                                   float maxSpeedHorizontal, float maxSpeedVertical,
                                                   string btnLeft, string btnRight)
    {
        float distanceX = destination.x - controlObject.transform.position.x;

        if (Mathf.Abs(distanceX) <= ARRIVAL_DISTANCE)
        {
            return true;
        }

        Vector3 velocity = controlObject.GetComponent<Rigidbody>().velocity;

        // falling or bouncing: wheels can't drive, wait until the machine settles
        if (Mathf.Abs(velocity.y) > maxSpeedVertical)
        {
            return false;
        }

        // no faster than what can still be braked with this acceleration before the destination
        float desiredX = getDesiredSpeed(distanceX, speedHorizontal, maxSpeedHorizontal);
        float brakingSpeed = Mathf.Sqrt(2.0f * accelerationHorizontal * Mathf.Abs(distanceX));
        desiredX = Mathf.Clamp(desiredX, -brakingSpeed, brakingSpeed);

        pressToward(velocity.x, desiredX, accelerationHorizontal, btnLeft, btnRight);

        return false;
    }

    public static bool MoveToDestination(GameObject controlObject, Vector3 destination,
                                         float speedHorizontal, float speedVertical,
                                         float maxSpeedHorizontal, float maxSpeedVertical,
                                         string btnLeft, string btnUp, string btnRight, string btnDown)
    {
        if (isNear(controlObject, destination, ARRIVAL_DISTANCE))
        {
            return true;
        }

        Vector3 position = controlObject.transform.position;
        Vector3 velocity = controlObject.GetComponent<Rigidbody>().velocity;

        float desiredX = getDesiredSpeed(destination.x - position.x, speedHorizontal, maxSpeedHorizontal);
        float desiredY = getDesiredSpeed(destination.y - position.y, speedVertical, maxSpeedVertical);

        pressToward(velocity.x, desiredX, 0.0f, btnLeft, btnRight);
        pressToward(velocity.y, desiredY, 0.0f, btnDown, btnUp);

        return false;
    }

    // close the grabber part and tell whether it holds the target
    public static bool GrabObject(GameObject grabberObject, GameObject target, string btnGrab)
    {
        GameEngine.m_controllerSystem.triggerControlEvent(btnGrab);

        sGrabberObject grabber = sGrabberObject.getGrabberObject(grabberObject.GetComponent<PhysicsObject>());

        return grabber.checkGrabberConnected(target);
    }

    // fire the rope part and tell whether its end holds the target
    public static bool RopeGrabObject(GameObject ropeObject, GameObject target, string btnFire)
    {
        return GrabObject(ropeObject, target, btnFire);
    }
}
