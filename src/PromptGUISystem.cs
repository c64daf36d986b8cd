/*
 * Base class for prompt dialogs built from a prefab in a Resources folder. Init only records the
 * resource name and the camera; createGUIPrefab then instantiates the prefab at the origin and
 * gives its Canvas that camera. Showing and hiding toggle the root Canvas's enabled flag and keep
 * the object alive, while destroyGUI removes the object. setPosition, hideGUI, showGUI and
 * destroyGUI return early while no prefab instance exists.
 */
using UnityEngine;

public class PromptGUISystem
{
    public GameObject m_prefabGUI;
    public string m_guiName;
    public Camera m_camera;

    public PromptGUISystem()
    {
    }
    public virtual void Init(string guiName, Camera camera)
    {
        this.m_guiName = guiName;
        this.m_camera = camera;
    }
    public virtual void createGUIPrefab()
    {
        GameObject prefabGUI_Resource = Resources.Load<GameObject>(this.m_guiName);
        this.m_prefabGUI = (GameObject)GameObject.Instantiate(prefabGUI_Resource);

        this.m_prefabGUI.transform.position = Vector3.zero;
        this.m_prefabGUI.transform.rotation = Quaternion.identity;

        // The prefab root needs a Canvas; hideGUI and showGUI use the same component.
        this.m_prefabGUI.GetComponent<Canvas>().worldCamera = this.m_camera;
    }
    public void setPosition(Vector3 position)
    {
        if (this.m_prefabGUI == null) return;

        this.m_prefabGUI.transform.position = position;
    }

    public virtual void hideGUI()
    {
        if (this.m_prefabGUI == null) return;

        Transform m_transform = this.m_prefabGUI.transform;
        m_transform.GetComponent<Canvas>().enabled = false;
    }
    public virtual void showGUI()
    {
        if (this.m_prefabGUI == null) return;

        Transform m_transform = this.m_prefabGUI.transform;
        m_transform.GetComponent<Canvas>().enabled = true;
    }
    public virtual void destroyGUI()
    {
        if (this.m_prefabGUI == null) return;

        GameObject.Destroy(this.m_prefabGUI.gameObject);
    }
}
