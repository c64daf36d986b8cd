/*
 * Shows a radar arrow GUI on the given camera, offset to one side. It turns the arrow around the Z
 * axis to point from the main camera toward a target in the XY plane, and hides it when the target
 * is within 5 units.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChestRadarGUISystem : PromptGUISystem
{
    public ChestRadarGUISystem(Camera camera)
    {
        base.Init("ChestRadarGUI", camera);
    }

    public void setupGUIPosition()
    {
        Transform prefab = m_prefabGUI.transform;
        Vector3 guiPosition = new Vector3(2.75f, 0f, 0f);

        Transform radarImage = prefab.FindChild("Background");
        radarImage.GetComponent<RectTransform>().localPosition = guiPosition;
    }

    public override void showGUI()
    {
        base.showGUI();
    }

    public void setTargetOrientation(Vector3 targetPosition)
    {
        Vector3 relativePosition = targetPosition - GameEngine.m_CameraMain.transform.position;
        relativePosition = new Vector3(relativePosition.x, relativePosition.y, 0f);

        // sqrMagnitude avoids a square root; 25 is 5 units squared.
        float targetDistance = relativePosition.sqrMagnitude;
        if (targetDistance <= 25.0f)
        {
            base.hideGUI();
            return;
        }

        // For a target at (-6, 6) from the camera, the angle is 135 degrees.
        float angle = Mathf.Atan2(relativePosition.y, relativePosition.x) * 180f / Mathf.PI;

        Quaternion quat = Quaternion.identity;
        quat.eulerAngles = new Vector3(0.0f, 0.0f, angle);
        m_prefabGUI.transform.rotation = quat;
    }
}
