/*
 * Builds and drives the overlay canvas for the custom-creation screen. It loads three button
 * sprites and the canvas prefab from Resources, instantiates the canvas on the secondary camera,
 * and lays out its named children from the pixel-perfect native resolution. The other methods find
 * those children by name and toggle or retexture them, so createGUIPrefab must run first. Most of
 * those methods return early while m_prefabGUI is null, but setupGUIPosition, the display* methods
 * and updateStatusText do not. Update must be called every frame to pulse the buy button.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomCreationDesignGUISystem
{
    public Sprite m_sprite_button_save;
    public Sprite m_sprite_button_load;
    public Sprite m_sprite_button_buy;

    public GameObject m_prefabGUI;

    /// <summary>
    /// Phase in radians for the buy-button pulse. It advances by 0.1 per Update only while that
    /// button is enabled, so the pulse pauses rather than resets when the button is hidden.
    /// </summary>
    public float m_animationDegree;

    /// <summary>
    /// The sprites are only cached here. displayButtonSave, displayButtonBuy and displayButtonLoad
    /// swap them onto the Button_Action image, so this must run before those methods.
    /// </summary>
    public void loadResources()
    {        
        m_sprite_button_save = Resources.Load<Sprite>("button_save");
        m_sprite_button_load = Resources.Load<Sprite>("button_load");
        m_sprite_button_buy = Resources.Load<Sprite>("button_controller");
    }

    public void createGUIPrefab()
    {
        GameObject prefabGUI = (GameObject)Resources.Load("CustomCreationGUI");
        m_prefabGUI = (GameObject)GameObject.Instantiate(prefabGUI);
        m_prefabGUI.transform.position = Vector3.zero;
        m_prefabGUI.transform.rotation = Quaternion.identity;
        // Layout runs right after instantiation because the root was just placed at the origin and
        // its children still hold their authored positions.
        m_prefabGUI.GetComponent<Canvas>().worldCamera = GameEngine.m_CameraSecondary;

        setupGUIPosition();
    }

    public void setupGUIPosition()
    {
        // Every offset below is a multiple of this 1.75 x 1.75 cell or of the native (half)
        // resolution.
        float GUI_Width = 1.75f;
        float GUI_Height = 1.75f;
        Transform tf = m_prefabGUI.transform;

        /// we need to use RectTransform to handle canvas UI
        /// use standard transform somehow messed up the whole canvas redering
        float panelPos_x = -PixelPerfectCamera.nativeHalfResolution.x + (GUI_Width * 0.5f);
        float panelPos_y = -PixelPerfectCamera.nativeHalfResolution.y + (GUI_Height * 0.5f);
        // Puts the root at the bottom-left corner of the native view, inset by half a cell. For
        // example, with nativeHalfResolution (5, 3) it lands at (-4.125, -2.125, -4). The children
        // below use localPosition, so they are measured from this corner.
        tf.GetComponent<RectTransform>().position = new Vector3(panelPos_x, panelPos_y, -4.0f);

        //////////////////////////////////////////////////////////////////////////
        // setup Button Action pos
        Vector3 btnSavePos = new Vector3(
            PixelPerfectCamera.nativeHalfResolution.x - (GUI_Width * 0.5f),
            GUI_Height * 0.1f,
            0.0f);

        // Button_Action and Button_Buy get the same position. The selection system shows one and
        // hides the other through the show/hide methods, which leave both GameObjects active.
        Transform btnActionTransform = tf.FindChild("Button_Action");
        btnActionTransform.GetComponent<RectTransform>().localPosition = btnSavePos;

        //////////////////////////////////////////////////////////////////////////
        // setup Button Buy pos
        Vector3 btnBuyPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - (GUI_Width * 0.5f), GUI_Height * 0.1f, 0.0f);

        Transform btnBuyTransform = tf.FindChild("Button_Buy");
        btnBuyTransform.GetComponent<RectTransform>().localPosition = btnBuyPos;

        //////////////////////////////////////////////////////////////////////////
        // setup QUIT button pos
        Vector3 btnQuitPos = new Vector3(
            PixelPerfectCamera.nativeResolution.x - (GUI_Width * 1.2f),
            PixelPerfectCamera.nativeResolution.y - (GUI_Height * 1.1f), 
            0.0f);

        // Quit uses the full native resolution, not the half, so from the bottom-left root it sits
        // near the top-right at (width - 2.1, height - 1.925).
        Transform btnQuitTransform = tf.FindChild("Button_Quit");
        btnQuitTransform.GetComponent<RectTransform>().localPosition = btnQuitPos;

        //////////////////////////////////////////////////////////////////////////
        // background pos
        Vector3 backgroundPos = new Vector3(
            PixelPerfectCamera.nativeHalfResolution.x - (GUI_Width * 0.5f),
            PixelPerfectCamera.nativeHalfResolution.y - (GUI_Height * 0.5f), 
            0.0f);

        Transform bgTransform = tf.FindChild("Background");
        bgTransform.GetComponent<RectTransform>().localPosition = backgroundPos;

        //////////////////////////////////////////////////////////////////////////
        // item display frame pos
        if (GameEngine.m_system_screen_use_mode == 10)
        {
            // The frame height depends on the screen mode: mode 10 gives y 2.1875, mode 100 gives
            // 2.31875 and mode 1 gives 2.625. Any other mode leaves Frame_ItemDisplay at its
            // prefab position.
            Vector3 itemFramePos = new Vector3(
                PixelPerfectCamera.nativeHalfResolution.x - (GUI_Width * 0.5f),
                GUI_Height * 1.25f,
                0.0f);

            Transform itemFrameTransform = tf.FindChild("Frame_ItemDisplay");
            itemFrameTransform.GetComponent<RectTransform>().localPosition = itemFramePos;
        }
		else if (GameEngine.m_system_screen_use_mode == 100)
        {
            Vector3 itemFramePos = new Vector3(
                PixelPerfectCamera.nativeHalfResolution.x - (GUI_Width * 0.5f),
                GUI_Height * 1.325f,
                0.0f);

            Transform itemFrameTransform = tf.FindChild("Frame_ItemDisplay");
            itemFrameTransform.GetComponent<RectTransform>().localPosition = itemFramePos;
        }
        else if (GameEngine.m_system_screen_use_mode == 1)
        {
            Vector3 itemFramePos = new Vector3(
                PixelPerfectCamera.nativeHalfResolution.x - (GUI_Width * 0.5f),
                GUI_Height * 1.5f,
                0.0f);

            Transform itemFrameTransform = tf.FindChild("Frame_ItemDisplay");
            itemFrameTransform.GetComponent<RectTransform>().localPosition = itemFramePos;
        }

        //////////////////////////////////////////////////////////////////////////
        // Creation Status
        Vector3 creationStatusPos = new Vector3(
            GUI_Width * 1.0f,
            GUI_Height * 0.25f,
            0.0f);

        // CreationStatus sits one cell right and a quarter cell up from the root, at (1.75,
        // 0.4375).
        Transform creationStatusTransform = tf.FindChild("CreationStatus");
        creationStatusTransform.GetComponent<RectTransform>().localPosition = creationStatusPos;
    }

    public void hideGUI()
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform;
        // Only the Canvas is disabled, so the hierarchy stays alive and the FindChild lookups in
        // the other methods keep working while hidden.
        tf.GetComponent<Canvas>().enabled = false;
    }

    public void hideCloseButton()
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform;
        // Disabling Button stops clicks and disabling Image hides the graphic, while the
        // GameObject itself stays active.
        tf.FindChild("Button_Quit").GetComponent<Button>().enabled = false;
        tf.FindChild("Button_Quit").GetComponent<Image>().enabled = false;
    }

    public void showCloseButton()
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform;
        tf.FindChild("Button_Quit").GetComponent<Button>().enabled = true;
        tf.FindChild("Button_Quit").GetComponent<Image>().enabled = true;
    }

    public void hideActionButton()
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform;
        tf.FindChild("Button_Action").GetComponent<Button>().enabled = false;
        tf.FindChild("Button_Action").GetComponent<Image>().enabled = false;
    }

    public void showActionButton()
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform;
        tf.FindChild("Button_Action").GetComponent<Button>().enabled = true;
        tf.FindChild("Button_Action").GetComponent<Image>().enabled = true;
    }

    public void showGUI()
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform;
        tf.GetComponent<Canvas>().enabled = true;

        // The status text and its font are re-read from the language system on every show.
        updateStatusText();
    }

    public void destroyGUI()
    {        
        if (m_prefabGUI == null)
            return;

        // Destroy is deferred to the end of the frame and the field is not cleared. After that,
        // Unity's overloaded null comparison makes the m_prefabGUI == null guards return early.
        GameObject.Destroy(m_prefabGUI.gameObject);
    }

    public void hideItemFrame()
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform;
        tf.FindChild("Frame_ItemDisplay").GetComponent<Image>().enabled = false;
    }

    public void showItemFrame()
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform;
        tf.FindChild("Frame_ItemDisplay").GetComponent<Image>().enabled = true;
    }

    public void hideButtonBuy()
    {
        if (m_prefabGUI == null)
            return;

        // The price Text child is hidden along with the Image and Button. Disabling the Button
        // also stops the pulse in Update.
        Transform tf = m_prefabGUI.transform.FindChild("Button_Buy");
        tf.GetComponent<Image>().enabled = false;
        tf.GetComponent<Button>().enabled = false;
        tf.GetComponentInChildren<Text>().enabled = false;
    }

    public void showButtonBuy()
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform.FindChild("Button_Buy");
        tf.GetComponent<Image>().enabled = true;
        tf.GetComponent<Button>().enabled = true;
        tf.GetComponentInChildren<Text>().enabled = true;
    }

    public void setCoinPriceText(string str)
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform;        
        tf.FindChild("Button_Buy").GetComponentInChildren<Text>().text = str;
    }

    public void displayButtonSave()
    {        
        Transform tf = m_prefabGUI.transform;
        // This must be called after createGUIPrefab, since there is no null guard. Only the sprite
        // changes; the Button component is not touched.
        tf.FindChild("Button_Action").GetComponent<Image>().sprite = m_sprite_button_save;
    }

    public void displayButtonBuy()
    {
        Transform tf = m_prefabGUI.transform;
        tf.FindChild("Button_Action").GetComponent<Image>().sprite = m_sprite_button_buy;
    }

    public void displayButtonLoad()
    {
        Transform tf = m_prefabGUI.transform;
        tf.FindChild("Button_Action").GetComponent<Image>().sprite = m_sprite_button_load;
    }

    public void updateStatusText()
    {
        Transform tf = m_prefabGUI.transform;
        
        // There is no null guard here, so a call through showGUI relies on that method's check
        // having already passed.
        Text statusText = tf.FindChild("CreationStatus").GetComponentInChildren<Text>();
        statusText.text = GameEngine.m_languageSystem.getCreationStatusText();

        GameEngine.m_languageSystem.setLanguageFont(statusText);
    }

    public void Update()
    {
        if (m_prefabGUI == null)
            return;

        Transform tf = m_prefabGUI.transform;
        Transform tfBtnBuy = tf.FindChild("Button_Buy");

        Button btnBuy = tfBtnBuy.GetComponent<Button>();
        // The pulse runs only while the buy button is enabled. Once hideButtonBuy disables it, the
        // scale stays at whatever value it last had.
        if (btnBuy.enabled == true)
        {
            m_animationDegree += 0.1f;
            if (m_animationDegree > 0.0f)
            {
                // Scale is 1 + 0.1 * sin(angle), so it swings between 0.9 and 1.1. Starting from
                // 0, after 16 calls the angle is 1.6 and the scale is about 1.09996. The speed
                // follows the call rate, not elapsed time.
                tfBtnBuy.localScale = Vector3.one * Mathf.Sin(m_animationDegree) * 0.1f + Vector3.one;
            }
        }
    }
}
