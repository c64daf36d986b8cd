/*
 * Shows the sprite of one controller button in a tutorial prompt. The constructor records the
 * prefab name and loads eight sprites from Resources once. displayControllerButton then creates
 * the prefab on first use, shows it and puts the chosen sprite into the first Image in its
 * hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptTutorialControllerGuideGUISystem : PromptGUISystem
{
    Sprite m_sprite_controller_A;
    Sprite m_sprite_controller_B;
    Sprite m_sprite_controller_X;
    Sprite m_sprite_controller_Y;
    Sprite m_sprite_controller_Up;
    Sprite m_sprite_controller_Down;
    Sprite m_sprite_controller_Left;
    Sprite m_sprite_controller_Right;

    public PromptTutorialControllerGuideGUISystem(Camera camera)
    {
        base.Init("PromptTutorialControllerGuideGUI", camera);

        this.loadResources();
    }

    public void loadResources()
    {
        this.m_sprite_controller_A = Resources.Load<Sprite>("btnA");
        this.m_sprite_controller_B = Resources.Load<Sprite>("btnB");
        this.m_sprite_controller_X = Resources.Load<Sprite>("btnX");
        this.m_sprite_controller_Y = Resources.Load<Sprite>("btnY");

        this.m_sprite_controller_Up = Resources.Load<Sprite>("btnUp");
        this.m_sprite_controller_Down = Resources.Load<Sprite>("btnDown");
        this.m_sprite_controller_Left = Resources.Load<Sprite>("btnLeft");
        this.m_sprite_controller_Right = Resources.Load<Sprite>("btnRight");
    }

    /// <summary>
    /// The IDs map as written in the code: 5000 left, 5001 right, 5002 up, 5003 down, 5004 A, 5005
    /// B, 5006 X, 5007 Y. For example, 5006 selects the X sprite.
    /// </summary>
    public void displayControllerButton(int buttonID)
    {
        if (this.m_prefabGUI == null)
        {
            this.createGUIPrefab();
        }
        // The prompt is shown before the lookup, so a matching ID leaves it visible.
        this.showGUI();

        Sprite buttonSprite = null;

        if (buttonID == 5004)
        {
            buttonSprite = this.m_sprite_controller_A;
        }
        else if (buttonID == 5005)
        {
            buttonSprite = this.m_sprite_controller_B;
        }
        else if (buttonID == 5006)
        {
            buttonSprite = this.m_sprite_controller_X;
        }
        else if (buttonID == 5007)
        {
            buttonSprite = this.m_sprite_controller_Y;
        }
        else if (buttonID == 5002)
        {
            buttonSprite = this.m_sprite_controller_Up;
        }
        else if (buttonID == 5003)
        {
            buttonSprite = this.m_sprite_controller_Down;
        }
        else if (buttonID == 5000)
        {
            buttonSprite = this.m_sprite_controller_Left;
        }
        else if (buttonID == 5001)
        {
            buttonSprite = this.m_sprite_controller_Right;
        }
        else
        {
            // Any other ID hides the prompt and leaves buttonSprite null, so the Image is cleared
            // as well. For example, 4999 ends with a hidden canvas and no sprite.
            this.hideGUI();
        }

        Image image = this.m_prefabGUI.GetComponentInChildren<Image>();
        image.sprite = buttonSprite;
    }
}
