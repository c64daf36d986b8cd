/*
 * Drives the on-screen menu of a Unity scene. It loads button sprites from Resources, lays out the
 * children of the object named MenuGUI from the native resolution reported by PixelPerfectCamera,
 * and switches groups of controls between a designer layout and a simulation layout. Every method
 * finds MenuGUI again by name and reaches its children with FindChild, so that object must exist
 * and be active whenever any of them runs. Visibility is changed by enabling or disabling Canvas,
 * Image, Button and Text components rather than whole GameObjects. loadResources has to run before
 * any method that assigns a sprite, and three call counters drive the recorder icon, ads button
 * and chest button animations.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps no reference to the scene; its only state is the loaded sprites and the three animation
/// counters. An instance can therefore exist before MenuGUI does, as long as only loadResources is
/// called until then.
/// </summary>
public class MenuGUISystem {
    /// <summary>
    /// Selector values for updateButtonDisplayActive: values 1 to 5 each light one button.
    /// </summary>
    public const int DISPLAY_ACTIVE_BODY = 1;

    public const int DISPLAY_ACTIVE_PARTS = 2;

    public const int DISPLAY_ACTIVE_CONTROLLER = 3;

    public const int DISPLAY_ACTIVE_CAMERATRACK = 4;

    public const int DISPLAY_ACTIVE_DESTROY = 5;

    /// <summary>
    /// No active trash sprite exists, so passing this value to updateButtonDisplayActive only
    /// resets every button to inactive, the same as any unlisted number.
    /// </summary>
    public const int DISPLAY_ACTIVE_THRASH = 6;

    /// <summary>
    /// The sprite fields stay null until loadResources assigns them. Resources.Load also yields
    /// null when no sprite of that name is found, and the display methods pass whatever value is
    /// here straight to the Image.
    /// </summary>
    public Sprite m_sprite_button_body_active;

    public Sprite m_sprite_button_body_inactive;

    public Sprite m_sprite_button_parts_active;

    public Sprite m_sprite_button_parts_inactive;

    public Sprite m_sprite_button_controller_active;

    public Sprite m_sprite_button_controller_inactive;

    public Sprite m_sprite_button_camera_track_active;

    public Sprite m_sprite_button_camera_track_inactive;

    public Sprite m_sprite_button_destroy_active;

    public Sprite m_sprite_button_destroy_inactive;

    /// <summary>
    /// This is the only sprite this class ever assigns to Button_Thrash; resetButtonDisplayInactive
    /// reapplies it.
    /// </summary>
    public Sprite m_sprite_button_thrash_inactive;

    /// <summary>
    /// Chosen by updateButtonGamePauseDisplay: the enabled sprite while GameEngine.m_bGamePause is
    /// true, the disabled one otherwise.
    /// </summary>
    public Sprite m_sprite_button_game_pause_enabled;

    public Sprite m_sprite_button_game_pause_disabled;

    /// <summary>
    /// The two frames animateSpecialAdsButton alternates on Button_SpecialAds.
    /// </summary>
    public Sprite m_sprite_video_ads_0;

    public Sprite m_sprite_video_ads_1;

    /// <summary>
    /// Counter for animateSpecialAdsButton, cycling from 1 up to 50 and back to 0. It is public, so
    /// any writer can restart or shift the cycle.
    /// </summary>
    public int m_special_ads_anim_timer;

    /// <summary>
    /// Swapped onto Button_Recorder by displayButtonRecordStart and displayButtonRecordCancel.
    /// </summary>
    public Sprite m_sprite_record_start;

    public Sprite m_sprite_record_cancel;

    /// <summary>
    /// The two frames animateRecordingIcon alternates on Frame_Recorder/IconRecorder.
    /// </summary>
    public Sprite m_sprite_record_icon_0;

    public Sprite m_sprite_record_icon_1;

    /// <summary>
    /// Counter for animateRecordingIcon, kept between 0 and 10 by its wrap.
    /// </summary>
    public int m_recording_anim_timer;

    /// <summary>
    /// chest_0 is the resting sprite set by displayButtonChestInactive. chest_1 and chest_2 are the
    /// two frames animateChestButton alternates, so the animation itself never shows chest_0.
    /// </summary>
    public Sprite m_sprite_button_chest_0;

    public Sprite m_sprite_button_chest_1;

    public Sprite m_sprite_button_chest_2;

    /// <summary>
    /// Counter for animateChestButton, with the same 50-call cycle as m_special_ads_anim_timer.
    /// </summary>
    public int m_chest_anim_timer;

    /// <summary>
    /// Fills every sprite field synchronously from Resources by asset name; calling it again
    /// reloads the same assets and leaves the animation counters untouched. Asset names do not
    /// always follow the field names: the inactive body sprite is "button_body", and the chest
    /// frames 1 and 2 load "button_chest_2" and "button_chest_3".
    /// </summary>
    public void loadResources() {
        m_sprite_button_body_active = Resources.Load<Sprite>("button_body_active");
        m_sprite_button_body_inactive = Resources.Load<Sprite>("button_body");
        m_sprite_button_parts_active = Resources.Load<Sprite>("button_parts_active");
        m_sprite_button_parts_inactive = Resources.Load<Sprite>("button_parts");
        m_sprite_button_controller_active = Resources.Load<Sprite>("button_controller_active");
        m_sprite_button_controller_inactive = Resources.Load<Sprite>("button_controller");
        m_sprite_button_camera_track_active = Resources.Load<Sprite>("button_camera_track_active");
        m_sprite_button_camera_track_inactive = Resources.Load<Sprite>("button_camera_track_inactive");
        m_sprite_button_chest_0 = Resources.Load<Sprite>("button_chest");
        m_sprite_button_chest_1 = Resources.Load<Sprite>("button_chest_2");
        m_sprite_button_chest_2 = Resources.Load<Sprite>("button_chest_3");
        m_sprite_button_destroy_active = Resources.Load<Sprite>("button_destroy_active");
        m_sprite_button_destroy_inactive = Resources.Load<Sprite>("button_destroy");
        m_sprite_button_thrash_inactive = Resources.Load<Sprite>("button_thrash");
        m_sprite_button_game_pause_enabled = Resources.Load<Sprite>("button_pause_pressed");
        m_sprite_button_game_pause_disabled = Resources.Load<Sprite>("button_pause");
        m_sprite_video_ads_0 = Resources.Load<Sprite>("button_video_to_coin");
        m_sprite_video_ads_1 = Resources.Load<Sprite>("button_video_to_coin_2");
        m_sprite_record_start = Resources.Load<Sprite>("button_recorder_start");
        m_sprite_record_cancel = Resources.Load<Sprite>("button_recorder_cancel");
        m_sprite_record_icon_0 = Resources.Load<Sprite>("icon_recorder");
        m_sprite_record_icon_1 = Resources.Load<Sprite>("icon_recorder2");
    }

    /// <summary>
    /// Positions every MenuGUI child in world units taken from PixelPerfectCamera's native
    /// resolution, treating each button as 1.75 units square. The root is moved to the bottom-left
    /// corner, and children get localPosition offsets from it. A child at local x =
    /// nativeResolution.x - n * buttonWidth therefore sits n buttons in from the right edge. The
    /// recorder frame also changes size and layout according to
    /// GameEngine.m_system_screen_use_mode. Positions come from the resolution values at call time,
    /// so a later change in native resolution needs another call.
    /// </summary>
    public void setupMenuGUIPosition() {
        float buttonWidth = 1.75f;
        float buttonHeight = 1.75f;
        // GameObject.Find returns null for a missing or inactive MenuGUI, and reading .transform
        // from that throws; every method in the class repeats this lookup.
        Transform t = GameObject.Find("MenuGUI").transform;
        // The root sits half a button in from the bottom-left corner, so a child at local (0,0) is
        // half a button from each edge. With a native size of 16 by 9, half is (8, 4.5), giving
        // root x = -8 + 0.875 = -7.125 and root y = -4.5 + 0.875 = -3.625.
        float x1 = -PixelPerfectCamera.nativeHalfResolution.x + buttonWidth * 0.5f;
        float y1 = -PixelPerfectCamera.nativeHalfResolution.y + buttonHeight * 0.5f;
        // Only the root gets a non-zero z; every child below has local z 0, so all children share
        // the root's depth.
        t.GetComponent<RectTransform>().position = new Vector3(x1, y1, -4f);
        // The four designer tabs form a row along the bottom, one button width apart, at local x
        // 0, 1.75, 3.5 and 5.25. A FindChild name that matches no child returns null, and the
        // GetComponent call on it then throws.
        t.FindChild("Button_Object").GetComponent<RectTransform>().localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        t.FindChild("Button_Parts").GetComponent<RectTransform>().localPosition = new Vector3(buttonWidth, 0.0f, 0.0f);
        t.FindChild("Button_Control").GetComponent<RectTransform>().localPosition = new Vector3(buttonWidth * 2f, 0.0f, 0.0f);
        t.FindChild("Button_CameraTrack").GetComponent<RectTransform>().localPosition = new Vector3(buttonWidth * 3f, 0.0f, 0.0f);
        // A local x of half the native width minus half a button cancels the root's own offset,
        // putting this button at the screen's horizontal centre. The y value of 0.1 lifts it
        // slightly above the bottom row.
        t.FindChild("Button_SpecialAds").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - buttonWidth * 0.5f, 0.1f, 0.0f);
        // The right half of the bottom row is counted back from the right edge. With a 16-unit
        // native width, Chest, Shop, Setting and Exit get local x 9, 10.75, 12.5 and 14.25. With
        // the root at -7.125, that is world x 1.875 to 7.125, which leaves Exit half a button
        // inside the right edge.
        t.FindChild("Button_Chest").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 4f, 0.0f, 0.0f);
        t.FindChild("Button_Shop").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 3f, 0.0f, 0.0f);
        t.FindChild("Button_Setting").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 2f, 0.0f, 0.0f);
        t.FindChild("Button_Exit").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1f, 0.0f, 0.0f);
        // Play and Pause share one position near the top-left. showMenuForDesignerState and
        // displayAllButtonsForSimulation each enable one of the two and disable the other.
        t.FindChild("Button_Simulation_Play").GetComponent<RectTransform>().localPosition = new Vector3(buttonWidth * 0.3f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 2f, 0.0f);
        t.FindChild("Button_Simulation_Pause").GetComponent<RectTransform>().localPosition = new Vector3(buttonWidth * 0.3f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 2f, 0.0f);
        // After the root's half-button offset is added, Load's y works out to the screen's
        // vertical centre, and Save sits one button height above it, both against the right edge.
        t.FindChild("Button_CustomDesignSave").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1f, PixelPerfectCamera.nativeHalfResolution.y + buttonHeight * 0.5f, 0.0f);
        t.FindChild("Button_CustomDesignLoad").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1f, PixelPerfectCamera.nativeHalfResolution.y - buttonHeight * 0.5f, 0.0f);
        // The top row at y = nativeResolution.y - buttonHeight places Undo three buttons in from
        // the right; Destroy and Thrash, set after the recorder frame, fill the two slots to its
        // right.
        t.FindChild("Button_Undo").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 3f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 1f, 0.0f);
        t.FindChild("Button_Recorder").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1.3f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 2f, 0.0f);
        // Both components cancel the root offset: for example, x = halfW - 0.875 plus root x
        // -halfW + 0.875 gives 0. The frame is therefore centred on screen before any
        // mode-specific shift.
        Vector3 position16 = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - buttonWidth * 0.5f, PixelPerfectCamera.nativeHalfResolution.y - buttonHeight * 0.5f, 0.0f);
        Transform transform = t.FindChild("Frame_Recorder");
        transform.GetComponent<RectTransform>().localPosition = position16;
        // Modes 10 and 100 get the same compact 10 by 4.5 frame raised 1.1 units. Mode 1 gets a
        // larger 13 by 8 frame with its icon, bar and text moved 2 units higher. Any other mode
        // keeps the frame centred, with its existing size and child layout.
        if (GameEngine.m_system_screen_use_mode == 10) {
            transform.GetComponent<RectTransform>().sizeDelta = new Vector2(10f, 4.5f);
            transform.GetComponent<RectTransform>().localPosition = position16 + Vector3.up * 1.1f;
            // The icon, the bar and the bar's frame share one y, so they sit level; the text is
            // half a unit higher and right of them.
            transform.FindChild("IconRecorder").localPosition = new Vector3(-4.5f, 2f, 0.0f);
            transform.FindChild("ProgressBar_Recorder").localPosition = new Vector3(-2f, 2f, 0.0f);
            transform.FindChild("ProgressBarFrame_Recorder").localPosition = new Vector3(-2f, 2f, 0.0f);
            transform.FindChild("Text").localPosition = new Vector3(0.5f, 2.5f, 0.0f);
        }
        else if (GameEngine.m_system_screen_use_mode == 100) {
            transform.GetComponent<RectTransform>().sizeDelta = new Vector2(10f, 4.5f);
            transform.GetComponent<RectTransform>().localPosition = position16 + Vector3.up * 1.1f;
            transform.FindChild("IconRecorder").localPosition = new Vector3(-4.5f, 2f, 0.0f);
            transform.FindChild("ProgressBar_Recorder").localPosition = new Vector3(-2f, 2f, 0.0f);
            transform.FindChild("ProgressBarFrame_Recorder").localPosition = new Vector3(-2f, 2f, 0.0f);
            transform.FindChild("Text").localPosition = new Vector3(0.5f, 2.5f, 0.0f);
        }
        else if (GameEngine.m_system_screen_use_mode == 1) {
            transform.GetComponent<RectTransform>().sizeDelta = new Vector2(13f, 8f);
            transform.GetComponent<RectTransform>().localPosition = position16 + Vector3.up * 1.1f;
            transform.FindChild("IconRecorder").localPosition = new Vector3(-4.5f, 4f, 0.0f);
            transform.FindChild("ProgressBar_Recorder").localPosition = new Vector3(-2f, 4f, 0.0f);
            transform.FindChild("ProgressBarFrame_Recorder").localPosition = new Vector3(-2f, 4f, 0.0f);
            transform.FindChild("Text").localPosition = new Vector3(0.5f, 4.5f, 0.0f);
        }
        t.FindChild("Button_Destroy").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 2f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 1f, 0.0f);
        t.FindChild("Button_Thrash").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 1f, 0.0f);
        // The item display frame is centred horizontally by the same cancelling and raised 1.25
        // buttons. The name label sits at local x 2 (half of the 5-unit name width, less 0.5) and
        // 3.5 units above the root.
        t.FindChild("Frame_ItemDisplay").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - buttonWidth * 0.5f, buttonHeight * 1.25f, 0.0f);
        float itemNameWidth = 5f;
        t.FindChild("ItemNameDisplay").GetComponent<RectTransform>().localPosition = new Vector3(itemNameWidth * 0.5f - 0.5f, buttonHeight * 2f, 0.0f);
        // The game pause button sits in the top-right corner, 1.2 button widths in from the right
        // and 0.9 heights down.
        t.FindChild("Button_Game_Pause").GetComponent<RectTransform>().localPosition = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1.2f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 0.9f, 0.0f);
        Vector3 position22 = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1.6f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 3.2f, 0.0f);
        position22 = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1.6f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 1.8f, 0.0f);
        // Zoom In and Zoom Out sit side by side below the pause button, 1.6 and 1.0 widths in from
        // the right and 1.8 heights down. Frame_Zoom, which holds the percentage text, is centred
        // between them at 1.3 widths and slightly lower at 2.2 heights.
        t.FindChild("Button_ZoomIn").GetComponent<RectTransform>().localPosition = position22;
        Vector3 position23 = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 3.2f, 0.0f);
        position23 = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 1.8f, 0.0f);
        t.FindChild("Button_ZoomOut").GetComponent<RectTransform>().localPosition = position23;
        Vector3 position24 = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1.3f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 3.6f, 0.0f);
        position24 = new Vector3(PixelPerfectCamera.nativeResolution.x - buttonWidth * 1.3f, PixelPerfectCamera.nativeResolution.y - buttonHeight * 2.2f, 0.0f);
        t.FindChild("Frame_Zoom").GetComponent<RectTransform>().localPosition = position24;
    }

    /// <summary>
    /// Turns off the whole menu by disabling only its Canvas; child Image and Button states stay as
    /// they are. Re-enabling the Canvas brings back exactly what was visible before. MenuGUI stays
    /// active, so GameObject.Find, which returns only active objects, keeps finding it.
    /// </summary>
    public void hideAllMenuGUI() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.GetComponent<Canvas>().enabled = false;
    }

    /// <summary>
    /// Switches to the in-simulation layout. It re-enables the Canvas, hides the tabs, ads, chest,
    /// shop, settings, exit, trash, destroy, recorder frame, undo, save/load and item display, then
    /// shows game pause and the zoom controls. Simulation_Play, Simulation_Pause and
    /// Button_Recorder are not touched here, so their own show/hide methods decide them.
    /// </summary>
    public void hideMenuGUIForSimulation() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.GetComponent<Canvas>().enabled = true;
        // Each control is hidden by turning off its Image and its Button. The disabled Image is
        // not drawn and, as a Graphic, no longer receives raycasts; the disabled Button stops
        // handling clicks.
        transform.FindChild("Button_Object").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Object").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Parts").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Parts").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Control").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Control").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_CameraTrack").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_CameraTrack").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_SpecialAds").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_SpecialAds").GetComponent<Button>().enabled = false;
        // The ads label is a Text inside the button, so it has to be hidden separately from the
        // button's Image.
        transform.FindChild("Button_SpecialAds").GetComponentInChildren<Text>().enabled = false;
        transform.FindChild("Button_Chest").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Chest").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Shop").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Shop").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Setting").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Setting").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Exit").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Exit").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Thrash").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Thrash").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Destroy").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Destroy").GetComponent<Button>().enabled = false;
        Transform recorderFrame = transform.FindChild("Frame_Recorder");
        recorderFrame.GetComponent<Image>().enabled = false;
        recorderFrame.GetComponentInChildren<Text>().enabled = false;
        recorderFrame.FindChild("IconRecorder").GetComponent<Image>().enabled = false;
        recorderFrame.FindChild("ProgressBar_Recorder").GetComponent<Image>().enabled = false;
        recorderFrame.FindChild("ProgressBarFrame_Recorder").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Undo").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Undo").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_CustomDesignLoad").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_CustomDesignLoad").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_CustomDesignSave").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_CustomDesignSave").GetComponent<Button>().enabled = false;
        transform.FindChild("Frame_ItemDisplay").GetComponent<Image>().enabled = false;
        transform.FindChild("ItemNameDisplay").GetComponent<Image>().enabled = false;
        transform.FindChild("ItemNameDisplay").GetComponentInChildren<Text>().enabled = false;
        transform.FindChild("Button_Game_Pause").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Game_Pause").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_ZoomIn").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_ZoomIn").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_ZoomOut").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_ZoomOut").GetComponent<Button>().enabled = true;
        // Only the zoom percentage Text is toggled; other components on Frame_Zoom are left as
        // they are.
        transform.FindChild("Frame_Zoom").GetComponentInChildren<Text>().enabled = true;
        hideUndoButton();
    }

    /// <summary>
    /// Restores the designer layout. It enables the Canvas and shows the tabs, chest, shop,
    /// settings, exit, trash, destroy, Play, save and load. It hides Recorder, the recorder frame,
    /// Pause, game pause and zoom. SpecialAds and the item display are not touched, so their own
    /// show/hide methods decide them.
    /// </summary>
    public void showMenuForDesignerState() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.GetComponent<Canvas>().enabled = true;
        transform.FindChild("Button_Object").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Object").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_Parts").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Parts").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_Control").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Control").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_CameraTrack").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_CameraTrack").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_Chest").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Chest").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_Shop").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Shop").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_Setting").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Setting").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_Exit").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Exit").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_Thrash").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Thrash").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_Destroy").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Destroy").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_Recorder").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Recorder").GetComponent<Button>().enabled = false;
        // The recorder button is a sibling of Frame_Recorder under MenuGUI, so it is hidden above,
        // and the frame's parts are hidden through hideRecorderGUI.
        hideRecorderGUI();
        transform.FindChild("Button_Simulation_Play").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Simulation_Play").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_CustomDesignLoad").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_CustomDesignLoad").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_CustomDesignSave").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_CustomDesignSave").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_Simulation_Pause").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Simulation_Pause").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Game_Pause").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Game_Pause").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_ZoomIn").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_ZoomIn").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_ZoomOut").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_ZoomOut").GetComponent<Button>().enabled = false;
        transform.FindChild("Frame_Zoom").GetComponentInChildren<Text>().enabled = false;
        // Undo appears only if the undo system reports steps available. Even then, showUndoButton
        // keeps it hidden while the tutorial flag is set.
        if (!GameEngine.m_designerSystem.m_undoSystem.checkUndoStepsAvailable()) {
            hideUndoButton();
        }
        else {
            showUndoButton();
        }
    }

    /// <summary>
    /// Also enables the Canvas, so the recorder frame appears even after hideAllMenuGUI. Other
    /// controls come back in whatever state they had when the Canvas was turned off.
    /// </summary>
    public void showRecorderGUI() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.GetComponent<Canvas>().enabled = true;
        Transform recorderFrame = transform.FindChild("Frame_Recorder");
        recorderFrame.GetComponent<Image>().enabled = true;
        // GetComponentInChildren checks the frame's own GameObject first, then its descendants,
        // and returns the first Text found. hideRecorderGUI and setRecorderText use the same
        // lookup, so all three address the same label.
        recorderFrame.GetComponentInChildren<Text>().enabled = true;
        recorderFrame.FindChild("IconRecorder").GetComponent<Image>().enabled = true;
        recorderFrame.FindChild("ProgressBar_Recorder").GetComponent<Image>().enabled = true;
        recorderFrame.FindChild("ProgressBarFrame_Recorder").GetComponent<Image>().enabled = true;
    }

    /// <summary>
    /// Removes the frame background and icon but leaves the label and progress bar visible, unlike
    /// hideRecorderGUI, which clears all five parts. The Canvas is not changed.
    /// </summary>
    public void hideRecorderFrameIconOnly() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        Transform recorderFrame = transform.FindChild("Frame_Recorder");
        recorderFrame.GetComponent<Image>().enabled = false;
        recorderFrame.FindChild("IconRecorder").GetComponent<Image>().enabled = false;
    }

    public void hideRecorderGUI() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        Transform recorderFrame = transform.FindChild("Frame_Recorder");
        recorderFrame.GetComponent<Image>().enabled = false;
        recorderFrame.GetComponentInChildren<Text>().enabled = false;
        recorderFrame.FindChild("IconRecorder").GetComponent<Image>().enabled = false;
        recorderFrame.FindChild("ProgressBar_Recorder").GetComponent<Image>().enabled = false;
        recorderFrame.FindChild("ProgressBarFrame_Recorder").GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Sets only the x scale of ProgressBar_Recorder, and the value is not clamped. 0.5 halves the
    /// bar's width, 0 collapses it, and values above 1 stretch it past its normal width. Which side
    /// it shrinks toward depends on the bar's pivot.
    /// </summary>
    public void setRecorderProgress(float progress) {
        Transform transform = GameObject.Find("MenuGUI").transform;
        Transform progressBar = transform.FindChild("Frame_Recorder").FindChild("ProgressBar_Recorder");
        progressBar.localScale = new Vector3(progress, 1f, 1f);
    }

    /// <summary>
    /// Assigns the message, then applies the current language font to that same Text through
    /// GameEngine.m_languageSystem.
    /// </summary>
    public void setRecorderText(string message) {
        Transform transform = GameObject.Find("MenuGUI").transform;
        Transform recorderFrame = transform.FindChild("Frame_Recorder");
        Text recorderText = recorderFrame.GetComponentInChildren<Text>();
        recorderText.text = message;
        GameEngine.m_languageSystem.setLanguageFont(recorderText);
    }

    /// <summary>
    /// The Play hide/show pair also enables the Canvas, unlike the undo, item display and ads
    /// toggles. Either call therefore makes the menu visible again after hideAllMenuGUI.
    /// </summary>
    public void hideSimPlayButton() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.GetComponent<Canvas>().enabled = true;
        transform.FindChild("Button_Simulation_Play").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Simulation_Play").GetComponent<Button>().enabled = false;
    }

    public void showSimPlayButton() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.GetComponent<Canvas>().enabled = true;
        transform.FindChild("Button_Simulation_Play").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Simulation_Play").GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// Hides Undo unconditionally and leaves the Canvas alone.
    /// </summary>
    public void hideUndoButton() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Undo").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Undo").GetComponent<Button>().enabled = false;
    }

    /// <summary>
    /// While GameEngine.m_bTutorialHideUndoButton is set, a request to show Undo hides it instead.
    /// Every path that shows Undo through this method follows that flag.
    /// </summary>
    public void showUndoButton() {
        if (GameEngine.m_bTutorialHideUndoButton)
            hideUndoButton();
        else {
            Transform transform = GameObject.Find("MenuGUI").transform;
            transform.FindChild("Button_Undo").GetComponent<Image>().enabled = true;
            transform.FindChild("Button_Undo").GetComponent<Button>().enabled = true;
        }
    }

    /// <summary>
    /// The item display has three parts, all toggled together: the frame Image, the name panel's
    /// Image and the panel's Text.
    /// </summary>
    public void hideItemDisplayFrame() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Frame_ItemDisplay").GetComponent<Image>().enabled = false;
        transform.FindChild("ItemNameDisplay").GetComponent<Image>().enabled = false;
        transform.FindChild("ItemNameDisplay").GetComponentInChildren<Text>().enabled = false;
    }

    public void showItemDisplayFrame() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Frame_ItemDisplay").GetComponent<Image>().enabled = true;
        transform.FindChild("ItemNameDisplay").GetComponent<Image>().enabled = true;
        transform.FindChild("ItemNameDisplay").GetComponentInChildren<Text>().enabled = true;
    }

    public void hideSpecialAdsButton() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_SpecialAds").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_SpecialAds").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_SpecialAds").GetComponentInChildren<Text>().enabled = false;
    }

    /// <summary>
    /// Besides enabling the button, each call refreshes the label with the language system's
    /// rewards text and font. hideSpecialAdsButton leaves the label's text as it was.
    /// </summary>
    public void showSpecialAdsButton() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        Transform adsButton = transform.FindChild("Button_SpecialAds");
        adsButton.GetComponent<Image>().enabled = true;
        adsButton.GetComponent<Button>().enabled = true;
        adsButton.GetComponentInChildren<Text>().enabled = true;
        Text adsText = adsButton.GetComponentInChildren<Text>();
        adsText.text = GameEngine.m_languageSystem.getSpecialAdsRewardsText();
        GameEngine.m_languageSystem.setLanguageFont(adsText);
    }

    /// <summary>
    /// The font is applied before the text is assigned; the second lookup on the last line reaches
    /// the same Text as itemNameText.
    /// </summary>
    public void setItemNameDisplay(string text) {
        Transform transform = GameObject.Find("MenuGUI").transform;
        Transform itemNameDisplay = transform.FindChild("ItemNameDisplay");
        Text itemNameText = itemNameDisplay.GetComponentInChildren<Text>();
        GameEngine.m_languageSystem.setLanguageFont(itemNameText);
        transform.FindChild("ItemNameDisplay").GetComponentInChildren<Text>().text = text;
    }

    /// <summary>
    /// Mirrors the Play pair, including enabling the Canvas.
    /// </summary>
    public void hideSimPauseButton() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.GetComponent<Canvas>().enabled = true;
        transform.FindChild("Button_Simulation_Pause").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Simulation_Pause").GetComponent<Button>().enabled = false;
    }

    public void showSimPauseButton() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.GetComponent<Canvas>().enabled = true;
        transform.FindChild("Button_Simulation_Pause").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Simulation_Pause").GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// Each displayButton* method swaps only the Image sprite and leaves visibility and
    /// clickability alone. A sprite field that loadResources has not filled is assigned as null.
    /// </summary>
    public void displayButtonBodyActive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Object").GetComponent<Image>().sprite = m_sprite_button_body_active;
    }

    public void displayButtonBodyInactive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Object").GetComponent<Image>().sprite = m_sprite_button_body_inactive;
    }

    public void displayButtonPartsActive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Parts").GetComponent<Image>().sprite = m_sprite_button_parts_active;
    }

    public void displayButtonPartsInactive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Parts").GetComponent<Image>().sprite = m_sprite_button_parts_inactive;
    }

    public void displayButtonControllerActive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Control").GetComponent<Image>().sprite = m_sprite_button_controller_active;
    }

    public void displayButtonControllerInactive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Control").GetComponent<Image>().sprite = m_sprite_button_controller_inactive;
    }

    public void displayButtonCameraTrackActive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_CameraTrack").GetComponent<Image>().sprite = m_sprite_button_camera_track_active;
    }

    public void displayButtonCameraTrackInactive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_CameraTrack").GetComponent<Image>().sprite = m_sprite_button_camera_track_inactive;
    }

    public void displayButtonDestroyActive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Destroy").GetComponent<Image>().sprite = m_sprite_button_destroy_active;
    }

    public void displayButtonDestroyInactive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Destroy").GetComponent<Image>().sprite = m_sprite_button_destroy_inactive;
    }

    public void displayButtonThrashInactive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Thrash").GetComponent<Image>().sprite = m_sprite_button_thrash_inactive;
    }

    /// <summary>
    /// Puts the chest back on its resting sprite but does not reset m_chest_anim_timer. The next
    /// animateChestButton call continues from the old count.
    /// </summary>
    public void displayButtonChestInactive() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Chest").GetComponent<Image>().sprite = m_sprite_button_chest_0;
    }

    /// <summary>
    /// Start and cancel are two sprites on the same Button_Recorder; the recorder button's
    /// visibility is set separately by hideButtonRecorder and showButtonRecorder.
    /// </summary>
    public void displayButtonRecordStart() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Recorder").GetComponent<Image>().sprite = m_sprite_record_start;
    }

    public void hideButtonRecorder() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Recorder").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Recorder").GetComponent<Button>().enabled = false;
    }

    public void showButtonRecorder() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Recorder").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Recorder").GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// Toggles visibility of the game pause button; its sprite is chosen separately by
    /// updateButtonGamePauseDisplay.
    /// </summary>
    public void hideButtonGamePause() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Game_Pause").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Game_Pause").GetComponent<Button>().enabled = false;
    }

    public void showButtonGamePause() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Game_Pause").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Game_Pause").GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// The zoom controls are the two buttons plus the percentage Text in Frame_Zoom, toggled as a
    /// group.
    /// </summary>
    public void hideButtonZoomInOut() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_ZoomIn").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_ZoomIn").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_ZoomOut").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_ZoomOut").GetComponent<Button>().enabled = false;
        transform.FindChild("Frame_Zoom").GetComponentInChildren<Text>().enabled = false;
    }

    public void showButtonZoomInOut() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_ZoomIn").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_ZoomIn").GetComponent<Button>().enabled = true;
        transform.FindChild("Button_ZoomOut").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_ZoomOut").GetComponent<Button>().enabled = true;
        transform.FindChild("Frame_Zoom").GetComponentInChildren<Text>().enabled = true;
    }

    public void displayButtonRecordCancel() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Recorder").GetComponent<Image>().sprite = m_sprite_record_cancel;
    }

    /// <summary>
    /// Each call advances the counter by one, and it wraps to 0 once it passes 10. Starting from 0,
    /// counters 1 to 5 show icon_0, counters 6 to 10 show icon_1, and the reset call shows icon_0
    /// again. A full cycle is 11 calls: 6 of icon_0 and 5 of icon_1.
    /// </summary>
    public void animateRecordingIcon() {
        m_recording_anim_timer += 1;
        if (m_recording_anim_timer > 10)
            m_recording_anim_timer = 0;
        Sprite sprite = m_sprite_record_icon_0;
        if (m_recording_anim_timer > 5)
            sprite = m_sprite_record_icon_1;
        // The sprite is assigned on every call, even when it does not change, so it replaces any
        // sprite set on IconRecorder elsewhere.
        Transform transform = GameObject.Find("MenuGUI").transform;
        Transform recorderIcon = transform.FindChild("Frame_Recorder").FindChild("IconRecorder");
        recorderIcon.GetComponent<Image>().sprite = sprite;
    }

    /// <summary>
    /// Restores the inactive sprite on the six tab and tool buttons; the chest is not included.
    /// </summary>
    public void resetButtonDisplayInactive() {
        displayButtonBodyInactive();
        displayButtonPartsInactive();
        displayButtonControllerInactive();
        displayButtonCameraTrackInactive();
        displayButtonDestroyInactive();
        displayButtonThrashInactive();
    }

    /// <summary>
    /// Resetting everything first means at most one button shows its active sprite. For example,
    /// DISPLAY_ACTIVE_PARTS lights Parts and leaves Object, Control, CameraTrack, Destroy and
    /// Thrash inactive. Passing 6, 0 or any other unlisted value lights none.
    /// </summary>
    public void updateButtonDisplayActive(int activeType) {
        resetButtonDisplayInactive();
        if (activeType == DISPLAY_ACTIVE_BODY)
            displayButtonBodyActive();
        else if (activeType == DISPLAY_ACTIVE_PARTS)
            displayButtonPartsActive();
        else if (activeType == DISPLAY_ACTIVE_CONTROLLER)
            displayButtonControllerActive();
        else if (activeType == DISPLAY_ACTIVE_CAMERATRACK)
            displayButtonCameraTrackActive();
        else if (activeType == DISPLAY_ACTIVE_DESTROY)
            displayButtonDestroyActive();
    }

    /// <summary>
    /// Reads the global GameEngine.m_bGamePause, so the icon follows that flag only when this is
    /// called after the flag changes.
    /// </summary>
    public void updateButtonGamePauseDisplay() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        if (!GameEngine.m_bGamePause)
            transform.FindChild("Button_Game_Pause").GetComponent<Image>().sprite = m_sprite_button_game_pause_disabled;
        else
            transform.FindChild("Button_Game_Pause").GetComponent<Image>().sprite = m_sprite_button_game_pause_enabled;
    }

    /// <summary>
    /// Hides and disables every menu button and the zoom text but leaves the Canvas on. SpecialAds,
    /// Undo, the recorder frame and the item display are not touched, so any of those that are
    /// visible stay visible.
    /// </summary>
    public void disableAllButtons() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Object").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Object").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Parts").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Parts").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Control").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Control").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_CameraTrack").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_CameraTrack").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Chest").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Chest").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Shop").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Shop").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Setting").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Setting").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Exit").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Exit").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Thrash").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Thrash").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Destroy").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Destroy").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Recorder").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Recorder").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Simulation_Play").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Simulation_Play").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_CustomDesignLoad").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_CustomDesignLoad").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_CustomDesignSave").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_CustomDesignSave").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Simulation_Pause").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Simulation_Pause").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_Game_Pause").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Game_Pause").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_ZoomIn").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_ZoomIn").GetComponent<Button>().enabled = false;
        transform.FindChild("Button_ZoomOut").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_ZoomOut").GetComponent<Button>().enabled = false;
        transform.FindChild("Frame_Zoom").GetComponentInChildren<Text>().enabled = false;
    }

    /// <summary>
    /// Toggles Images only; Button components keep whatever enabled state they had. After
    /// disableAllButtons, a button shown here is drawn but ignores clicks until enableButton or a
    /// show method re-enables its Button. The Canvas is not touched.
    /// </summary>
    public void displayAllButtonsForDesignerState() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Object").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Parts").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Control").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_CameraTrack").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Chest").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Shop").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Setting").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Exit").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Thrash").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Destroy").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Recorder").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Simulation_Play").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_CustomDesignLoad").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_CustomDesignSave").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Simulation_Pause").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Game_Pause").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_ZoomIn").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_ZoomOut").GetComponent<Image>().enabled = false;
        transform.FindChild("Frame_Zoom").GetComponentInChildren<Text>().enabled = false;
    }

    /// <summary>
    /// Simulation counterpart of the method above, again Images only. Button_Recorder is left as it
    /// is here, whereas the designer variant hides its Image.
    /// </summary>
    public void displayAllButtonsForSimulation() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Button_Object").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Parts").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Control").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_CameraTrack").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Chest").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Shop").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Setting").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Exit").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Thrash").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Destroy").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Simulation_Play").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_CustomDesignLoad").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_CustomDesignSave").GetComponent<Image>().enabled = false;
        transform.FindChild("Button_Simulation_Pause").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_Game_Pause").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_ZoomIn").GetComponent<Image>().enabled = true;
        transform.FindChild("Button_ZoomOut").GetComponent<Image>().enabled = true;
        transform.FindChild("Frame_Zoom").GetComponentInChildren<Text>().enabled = true;
    }

    public void enableRootCanvas() {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.GetComponent<Canvas>().enabled = true;
    }

    /// <summary>
    /// Looks up a child of MenuGUI by name and does nothing when none matches. The child needs both
    /// Image and Button components, or the matching GetComponent call returns null and the
    /// assignment throws.
    /// </summary>
    public void enableButton(string btnName) {
        Transform transform = GameObject.Find("MenuGUI").transform;
        Transform button = transform.FindChild(btnName);
        if (button != null) {
            button.GetComponent<Image>().enabled = true;
            button.GetComponent<Button>().enabled = true;
        }
    }

    /// <summary>
    /// Image-only variant of enableButton. It makes the named child visible without touching its
    /// Button, so a button whose Button was disabled is shown but not clickable.
    /// </summary>
    public void displayButton(string btnName) {
        Transform transform = GameObject.Find("MenuGUI").transform;
        Transform button = transform.FindChild(btnName);
        if (button != null)
            button.GetComponent<Image>().enabled = true;
    }

    /// <summary>
    /// The P0 specifier multiplies by 100 and rounds to no decimals, then adds the current
    /// culture's percent sign and spacing. For example, 1.5 shows as 150 and 0.333 as 33.
    /// </summary>
    public void setZoomedSizeText(float ratio) {
        Transform transform = GameObject.Find("MenuGUI").transform;
        transform.FindChild("Frame_Zoom").GetComponentInChildren<Text>().text = ratio.ToString("P0");
    }

    /// <summary>
    /// Counters 1 to 24 show video_ads_0 and 25 to 49 show video_ads_1. On the 50th call the
    /// counter resets to 0 without changing the sprite. A full cycle is 50 calls: 24, then 25, then
    /// one held frame.
    /// </summary>
    public void animateSpecialAdsButton() {
        Transform transform = GameObject.Find("MenuGUI").transform.FindChild("Button_SpecialAds");
        m_special_ads_anim_timer += 1;
        if (m_special_ads_anim_timer < 25)
            transform.GetComponent<Image>().sprite = m_sprite_video_ads_0;
        else if (m_special_ads_anim_timer < 50)
            transform.GetComponent<Image>().sprite = m_sprite_video_ads_1;
        else
            m_special_ads_anim_timer = 0;
    }

    /// <summary>
    /// Uses the same 50-call cycle as animateSpecialAdsButton, alternating chest_1 and chest_2;
    /// displayButtonChestInactive is what restores chest_0.
    /// </summary>
    public void animateChestButton() {
        Transform transform = GameObject.Find("MenuGUI").transform.FindChild("Button_Chest");
        m_chest_anim_timer += 1;
        if (m_chest_anim_timer < 25)
            transform.GetComponent<Image>().sprite = m_sprite_button_chest_1;
        else if (m_chest_anim_timer < 50)
            transform.GetComponent<Image>().sprite = m_sprite_button_chest_2;
        else
            m_chest_anim_timer = 0;
    }
}
