/*
 * Rotates a radar GUI prefab so it points from the main camera toward a target in the XY plane,
 * and hides it when the target is within 5 units. The prefab comes from the inherited
 * PromptGUISystem setup, and setupGUIPosition shifts its Background child before use.
 */
using UnityEngine;

public class RadarGUISystem : PromptGUISystem
{
    public RadarGUISystem(Camera camera)
    {
        base.Init("RadarGUI", camera);
    }

    public void setupGUIPosition()
    {
        Transform mainTransform = m_prefabGUI.transform;
        Vector3 backgroundPosition = new Vector3(2.75f, 0, 0);

        mainTransform.FindChild("Background").GetComponent<RectTransform>().localPosition = backgroundPosition;
    }

    public override void showGUI()
    {
        base.showGUI();
    }

    public void setTargetOrientation(Vector3 targetPosition)
    {
        Vector3 orientation = targetPosition - GameEngine.m_CameraMain.transform.position;
        orientation = new Vector3(orientation.x, orientation.y, 0.0f);

        // 25 is 5 squared, so a target closer than 5 units in XY hides the radar and leaves the
        // last rotation in place.
        if(orientation.sqrMagnitude <= 25.0f)
        {
            base.hideGUI();
            return;
        }

        // Atan2 gives the angle from +X in radians, converted to degrees; e.g. an offset of (0,
        // 10) gives 90 degrees.
        float zRotation = Mathf.Atan2(orientation.y, orientation.x) * 180.0f / Mathf.PI;

        Quaternion targetOrientation = Quaternion.identity;
        targetOrientation.eulerAngles = new Vector3(0, 0, zRotation);

        m_prefabGUI.transform.rotation = targetOrientation;
    }
}
