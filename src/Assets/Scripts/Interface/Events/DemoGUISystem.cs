/*
 * Holds one instance of the DemoGUI prefab from Resources, drawn with the secondary camera.
 * createGUIPrefab must run first; until then every show, hide and destroy method returns at once.
 * Buttons are hidden by disabling both the Button and its Image, so they are neither drawn nor
 * clickable while the object stays in the hierarchy.
 */
using UnityEngine;

public class DemoGUISystem
{
    /// <summary>
    /// The instantiated GUI, null until createGUIPrefab runs; the checks below depend on it.
    /// </summary>
    public GameObject m_prefabGUI;

    public DemoGUISystem()
    {
    }

    public void createGUIPrefab()
    {
        GameObject prefab = Resources.Load<GameObject>("DemoGUI");
        // The instance is placed at the origin with no rotation, and its canvas is bound to the
        // secondary camera before any child is positioned.
        m_prefabGUI = GameObject.Instantiate(prefab);
        m_prefabGUI.transform.position = Vector3.zero;
        m_prefabGUI.transform.rotation = Quaternion.identity;
        Canvas canvas = m_prefabGUI.GetComponent<Canvas>();
        canvas.worldCamera = GameEngine.m_CameraSecondary;
        setupGUIPosition();
    }

    public void setupGUIPosition()
    {
        // Cells are 1.75 units. The canvas is placed half a cell in from the bottom-left of the
        // native resolution, at depth -25, so posX is -halfX + 0.875. Children are then placed
        // locally from that point.
        float gridWidth = 1.75f;
        float gridHeight = 1.75f;
        Transform guiCanvas = m_prefabGUI.transform;
        float posX = -PixelPerfectCamera.nativeHalfResolution.x + gridWidth * 0.5f;
        float posY = -PixelPerfectCamera.nativeHalfResolution.y + gridHeight * 0.5f;
        guiCanvas.GetComponent<RectTransform>().position = new Vector3(posX, posY, -25f);
        // Only modes 1, 10 and 100 move the demo button: half a cell in from the right, at heights
        // of 1, 0.4 or 0.6 cells (1.75, 0.7 or 1.05). Any other mode leaves it where the prefab
        // puts it.
        if (GameEngine.m_system_screen_use_mode == 1) {
            Vector3 demoButtonPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - gridWidth * 0.5f, gridHeight * 1f, -50f);
            guiCanvas.FindChild("Button_Demo").GetComponent<RectTransform>().localPosition = demoButtonPos;
        } else if (GameEngine.m_system_screen_use_mode == 10) {
            Vector3 demoButtonPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - gridWidth * 0.5f, gridHeight * 0.4f, -50f);
            guiCanvas.FindChild("Button_Demo").GetComponent<RectTransform>().localPosition = demoButtonPos;
        } else if (GameEngine.m_system_screen_use_mode == 100) {
            Vector3 demoButtonPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - gridWidth * 0.5f, gridHeight * 0.6f, -50f);
            guiCanvas.FindChild("Button_Demo").GetComponent<RectTransform>().localPosition = demoButtonPos;
        }

        // Reset sits 0.3 cells (0.525) from the left and two cells below the top. Quit sits 1.2
        // cells from the right and 1.1 cells below the top.
        Vector3 resetButtonPos = new Vector3(gridWidth * 0.3f, PixelPerfectCamera.nativeResolution.y - gridHeight * 2f, 0f);
        guiCanvas.FindChild("Button_Reset").GetComponent<RectTransform>().localPosition = resetButtonPos;

        Vector3 closeButtonPos = new Vector3(PixelPerfectCamera.nativeResolution.x - gridWidth * 1.2f, PixelPerfectCamera.nativeResolution.y - gridHeight * 1.1f, 0f);
        guiCanvas.FindChild("Button_Quit").GetComponent<RectTransform>().localPosition = closeButtonPos;

        // The background is centred on the native resolution less half a cell, at local z 50,
        // where the buttons use 0 and -50.
        Vector3 backgroundPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - gridWidth * 0.5f, PixelPerfectCamera.nativeHalfResolution.y - gridHeight * 0.5f, 50f);
        guiCanvas.FindChild("Background").GetComponent<RectTransform>().localPosition = backgroundPos;
    }

    public void hideGUI()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        // Only the Canvas component is disabled; the object and its children stay active, so
        // showGUI can turn it back on.
        guiCanvas.GetComponent<Canvas>().enabled = false;
    }

    public void hideCloseButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Quit").GetComponent<UnityEngine.UI.Button>().enabled = false;
        guiCanvas.FindChild("Button_Quit").GetComponent<UnityEngine.UI.Image>().enabled = false;
    }

    public void showCloseButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Quit").GetComponent<UnityEngine.UI.Button>().enabled = true;
        guiCanvas.FindChild("Button_Quit").GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

    public void hideDemoButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Demo").GetComponent<UnityEngine.UI.Button>().enabled = false;
        guiCanvas.FindChild("Button_Demo").GetComponent<UnityEngine.UI.Image>().enabled = false;
    }

    public void showDemoButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Demo").GetComponent<UnityEngine.UI.Button>().enabled = true;
        guiCanvas.FindChild("Button_Demo").GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

    public void hideResetButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Reset").GetComponent<UnityEngine.UI.Button>().enabled = false;
        guiCanvas.FindChild("Button_Reset").GetComponent<UnityEngine.UI.Image>().enabled = false;
    }

    public void showResetButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Reset").GetComponent<UnityEngine.UI.Button>().enabled = true;
        guiCanvas.FindChild("Button_Reset").GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

    public void hideBackground()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        // The background has no Button, so only its Image is toggled.
        guiCanvas.FindChild("Background").GetComponent<UnityEngine.UI.Image>().enabled = false;
    }

    public void showBackground()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Background").GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

    public void showGUI()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.GetComponent<Canvas>().enabled = true;
    }

    public void destroyGUI()
    {
        if (m_prefabGUI == null)
            return;

        // Unity's Destroy takes effect at the end of the frame. After that, Unity's == null on
        // m_prefabGUI is true, so the other methods return early.
        GameObject.Destroy(m_prefabGUI.gameObject);
    }
}
