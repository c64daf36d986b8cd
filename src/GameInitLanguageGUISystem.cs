/*
 * Builds and manages the language-selection canvas: loadResources fetches the active and inactive
 * frame sprites, and createGUIPrefab instantiates the canvas, binds it to the secondary camera and
 * lays out its children. The display methods swap button frames so the chosen language stands out.
 * The instance in m_prefabGUI is state that every other method reads, so createGUIPrefab must run
 * before any layout or highlight call, and loadResources must run before any highlight call or the
 * swapped frames are null. hideGUI and showGUI only toggle rendering, while destroyGUI removes the
 * object.
 */
using UnityEngine;

public class GameInitLanguageGUISystem
{
    /// <summary>
    /// Holds the live instance, not the loaded prefab asset, and is set by createGUIPrefab.
    /// </summary>
    public GameObject m_prefabGUI;
    public Sprite m_sprite_language_active;
    public Sprite m_sprite_language_inactive;

    public void loadResources ()
    {
        m_sprite_language_active = Resources.Load<Sprite>("button_frame_active"); 
        m_sprite_language_inactive = Resources.Load<Sprite>("button_frame_inactive"); 
    }

    public void createGUIPrefab()
    {
        GameObject tmp_prefabGUI = Resources.Load("GameInitLanguageGUI") as GameObject;
        m_prefabGUI = GameObject.Instantiate(tmp_prefabGUI);

        m_prefabGUI.transform.position = Vector3.zero;
        m_prefabGUI.transform.rotation = Quaternion.identity;

        m_prefabGUI.GetComponent<Canvas>().worldCamera = GameEngine.m_CameraSecondary;

        setupGUIPosition();
    }

    public void setupGUIPosition ()
    {
        // The panel is treated as 1.75 units square, and half of it (0.875) is the offset used for
        // every child's x and for the canvas's own placement.
        float tmp_width = 1.75f;
        float tmp_height = 1.75f;

        Transform tmp_tPrefabGUI = m_prefabGUI.transform;
        
        // Pushes the canvas toward the bottom-left of the native view by half the resolution, less
        // half the panel; with a half resolution of (4, 3), for instance, the canvas lands at
        // (-3.125, -2.125, -20).
        float tmp_x = -PixelPerfectCamera.nativeHalfResolution.x + tmp_width * 0.5f;
        float tmp_y = -PixelPerfectCamera.nativeHalfResolution.y + tmp_height * 0.5f;
        tmp_tPrefabGUI.GetComponent<RectTransform>().position = new Vector3(tmp_x, tmp_y, -20.0f);

        // we need to allow the background to be within the bounds of the canvas
        Vector3 tmp_bgPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - tmp_width * 0.5f,
                                        PixelPerfectCamera.nativeHalfResolution.y - tmp_height * 0.5f,
                                        0.0f);
        
        // The background's local offset mirrors the canvas offset, so with an unscaled, unrotated
        // canvas the two cancel and the background sits at the world origin; in the example it
        // gets (3.125, 2.125, 0).
        tmp_tPrefabGUI.FindChild("Background").GetComponent<RectTransform>().localPosition = tmp_bgPos;
                
        // Only the play button's height depends on the screen mode: mode 10 gives y = 0.4375, mode
        // 100 gives 0.525 and mode 1 gives 1.75. Any other mode leaves the button where the prefab
        // placed it.
        if (GameEngine.m_system_screen_use_mode == 10)
        {
            Vector3 tmp_tStartButtonPos = new Vector3 (PixelPerfectCamera.nativeHalfResolution.x - tmp_width * 0.5f,
                                                       tmp_height* 0.25f,
                                                       0.0f);
            tmp_tPrefabGUI.FindChild("Button_Play").GetComponent<RectTransform>().localPosition = tmp_tStartButtonPos;
        }
        else if (GameEngine.m_system_screen_use_mode == 100)
        {
            Vector3 tmp_tStartButtonPos = new Vector3 (PixelPerfectCamera.nativeHalfResolution.x - tmp_width * 0.5f,
                                                       tmp_height * 0.3f,
                                                       0.0f);
            tmp_tPrefabGUI.FindChild("Button_Play").GetComponent<RectTransform>().localPosition = tmp_tStartButtonPos;
        }
        else if (GameEngine.m_system_screen_use_mode == 1)
        {
            Vector3 tmp_tStartButtonPos = new Vector3 (PixelPerfectCamera.nativeHalfResolution.x - tmp_width * 0.5f,
                                                       tmp_height * 1.0f,
                                                       0.0f);
            tmp_tPrefabGUI.FindChild("Button_Play").GetComponent<RectTransform>().localPosition = tmp_tStartButtonPos;
        }

        // for other objects 
        Vector3 tmp_tEnglishButtonPos = new Vector3 (PixelPerfectCamera.nativeHalfResolution.x - tmp_width * 0.5f,
                                                     PixelPerfectCamera.nativeHalfResolution.y + tmp_height * 0.0f,
                                                     0.0f);
        // The language buttons share the play button's x and stack downward from the top of the
        // half resolution in steps of 0.8 × 1.75 = 1.4, so English, Simplified and Traditional sit
        // at y offsets 0, -1.4 and -2.8.
        tmp_tPrefabGUI.FindChild("Button_English").GetComponent<RectTransform>().localPosition = tmp_tEnglishButtonPos;

        Vector3 tmp_tChineseSimplifiedButtonPos = new Vector3 (PixelPerfectCamera.nativeHalfResolution.x - tmp_width * 0.5f,
                                                               PixelPerfectCamera.nativeHalfResolution.y - tmp_height * 0.8f,
                                                               0.0f);
        tmp_tPrefabGUI.FindChild("Button_Chinese_Simplified").GetComponent<RectTransform>().localPosition = tmp_tChineseSimplifiedButtonPos;

        Vector3 tmp_tChineseTraditionalButtonPos = new Vector3 (PixelPerfectCamera.nativeHalfResolution.x - tmp_width * 0.5f,
                                                               PixelPerfectCamera.nativeHalfResolution.y - tmp_height * 1.6f,
                                                               0.0f);
        tmp_tPrefabGUI.FindChild("Button_Chinese_Traditional").GetComponent<RectTransform>().localPosition = tmp_tChineseTraditionalButtonPos;
    }

    /// <summary>
    /// Hiding disables only the Canvas component, so the instance and its button frames survive and
    /// showGUI can bring them back; with no instance, both methods do nothing.
    /// </summary>
    public void hideGUI ()
    {
        if (m_prefabGUI == null)
            return;

        Transform tmp_tGUI = m_prefabGUI.transform;
        tmp_tGUI.GetComponent<Canvas>().enabled = false;
    }

    public void showGUI ()
    {
        if (m_prefabGUI == null)
            return;

        Transform tmp_tGUI = m_prefabGUI.transform;
        tmp_tGUI.GetComponent<Canvas>().enabled = true;
    }

    public void destroyGUI ()
    {
        if (m_prefabGUI == null)
            return;
        
        // The field is not cleared, but Unity reports a destroyed object as equal to null, so
        // later hide, show or destroy calls stop at the guard. Destroy itself takes effect at the
        // end of the frame.
        GameObject.Destroy(m_prefabGUI.gameObject);
    }

    public void displayButtonEnglishActive (bool bActive)
    {
        // Requires createGUIPrefab to have run, since the instance is used directly; the button is
        // looked up as a direct child by name and must carry an Image.
        Transform tmp_tGUI = m_prefabGUI.transform;
        if (bActive == true)
        {
            tmp_tGUI.FindChild("Button_English").GetComponent<UnityEngine.UI.Image>().sprite = m_sprite_language_active;
        }
        else
        {
            tmp_tGUI.FindChild("Button_English").GetComponent<UnityEngine.UI.Image>().sprite = m_sprite_language_inactive;
        }
    }

    public void displayButtonChineseSimplifiedActive (bool bActive)
    {
        Transform tmp_tGUI = m_prefabGUI.transform;
        if (bActive == true)
        {
            tmp_tGUI.FindChild("Button_Chinese_Simplified").GetComponent<UnityEngine.UI.Image>().sprite = m_sprite_language_active;
        }
        else
        {
            tmp_tGUI.FindChild("Button_Chinese_Simplified").GetComponent<UnityEngine.UI.Image>().sprite = m_sprite_language_inactive;
        }
    }

    public void displayButtonChineseTraditionalActive (bool bActive)
    {
        Transform tmp_tGUI = m_prefabGUI.transform;
        if (bActive == true)
        {
            tmp_tGUI.FindChild("Button_Chinese_Traditional").GetComponent<UnityEngine.UI.Image>().sprite = m_sprite_language_active;
        }
        else
        {
            tmp_tGUI.FindChild("Button_Chinese_Traditional").GetComponent<UnityEngine.UI.Image>().sprite = m_sprite_language_inactive;
        }
    }

    public void resetButtonDisplayInactive ()
    {
        displayButtonEnglishActive(false);
        displayButtonChineseSimplifiedActive(false);
        displayButtonChineseTraditionalActive(false);
    }

    public void updateButtonDisplayActive (int activeType)
    {
        // Clearing all three frames first means at most one button is highlighted; an id that
        // matches none of the three constants leaves every button inactive.
        resetButtonDisplayInactive();

        if (activeType == LanguageSystem.LANGUAGE_ENGLISH)
        {
            displayButtonEnglishActive(true);
        }
        else if (activeType == LanguageSystem.LANGUAGE_CHINESE_SIMPLIFIED)
        {
            displayButtonChineseSimplifiedActive(true);
        }
        else if (activeType == LanguageSystem.LANGUAGE_CHINESE_TRADITIONAL)
        {
            displayButtonChineseTraditionalActive(true);
        }
    }
}
