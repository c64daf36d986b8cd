/*
 * Manages the shop's on-screen canvas, the scene object named ShopGUI, by looking it up by name on
 * every call and changing its child widgets in place. setupGUIPosition lays out the background,
 * texts and buttons relative to the camera's native resolution, and the show/hide pairs switch a
 * button's visuals and clicks on or off without deactivating it. The text setters fill the product
 * name, description and price labels. animateVideoAdsButton keeps a frame counter in this object
 * and swaps between the two sprites that loadResources must load first.
 */
using UnityEngine;
using System;

using UnityEngine.UI;
using UnityEngine.EventSystems;
using Random = UnityEngine.Random;

public class ShopGUISystem
{
    /// <summary>
    /// The two frames the video-ads button alternates between. Both stay unset until loadResources
    /// runs.
    /// </summary>
    public Sprite m_sprite_video_ads_0;
    public Sprite m_sprite_video_ads_1;
    /// <summary>
    /// Counts animateVideoAdsButton calls. It runs from 1 up to 70 and is then reset to 0.
    /// </summary>
    public int m_video_ads_anim_timer = 0;

    public ShopGUISystem ()
    {
    }

    public void loadResources()
    {
        // Resources.Load looks these up by path inside a Resources folder and returns null if the
        // asset is not found.
        m_sprite_video_ads_0 = Resources.Load<Sprite>("button_video_to_coin");
        m_sprite_video_ads_1 = Resources.Load<Sprite>("button_video_to_coin_2");
    }

    public void setupGUIPosition()
    {
        float guiWidth = 1.75f;
        float guiHeight = 1.75f;

        // The canvas is found by name on each call rather than cached, so an object named ShopGUI
        // must be in the scene before this or any other method here runs.
        Transform root = GameObject.Find("ShopGUI").transform;
        // Moves the root so its local origin sits at the bottom-left of the native view, shifted
        // by half a widget. With guiWidth 1.75, x = -half.x + 0.875. Children below are then
        // placed in local units measured from that corner.
        float delta_x = -PixelPerfectCamera.nativeHalfResolution.x + guiWidth * 0.5f;
        float delta_y = -PixelPerfectCamera.nativeHalfResolution.y + guiHeight * 0.5f;
        root.GetComponent<RectTransform>().position = new Vector3(delta_x, delta_y, 20.0f);
        // The local x is half.x - 0.875. Adding the root's x of -half.x + 0.875 gives a world x of
        // 0, so the background is centred on screen, and the same holds for y.
        Vector3 Background_localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - guiWidth * 0.5f, PixelPerfectCamera.nativeHalfResolution.y - guiHeight * 0.5f, 0.0f);
        root.FindChild("Background").GetComponent<RectTransform>().localPosition = Background_localPos;
        // The full-resolution y minus 1.3 heights puts the product name near the top edge. The
        // description, 2.2 heights down, sits below it.
        Vector3 ProductName_localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - guiWidth * 0.5f, PixelPerfectCamera.nativeResolution.y - guiHeight * 1.3f, 0.0f);
        root.FindChild("ProductName").GetComponent<RectTransform>().localPosition = ProductName_localPos;
        Vector3 Description_localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - guiWidth * 0.5f, PixelPerfectCamera.nativeResolution.y - guiHeight * 2.2f, 0.0f);
        root.FindChild("Description").GetComponent<RectTransform>().localPosition = Description_localPos;
        // Places the quit button 1.2 widths in from the right edge and 1.1 heights down from the
        // top.
        Vector3 Button_Quit_localPos = new Vector3(PixelPerfectCamera.nativeResolution.x - guiWidth * 1.2f, PixelPerfectCamera.nativeResolution.y - guiHeight * 1.1f, 0.0f);
        root.FindChild("Button_Quit").GetComponent<RectTransform>().localPosition = Button_Quit_localPos;
        // The local position is (2.625, 0.7), which puts the video button near the bottom-left
        // corner, left of the centred purchase buttons.
        Vector3 Button_VideoToCoin_localPos = new Vector3(guiWidth * 2.0f - guiWidth * 0.5f, guiHeight * 0.4f, 0.0f);
        root.FindChild("Button_VideoToCoin").GetComponent<RectTransform>().localPosition = Button_VideoToCoin_localPos;
        // The screen mode sets the purchase button's height above the bottom: 1 gives 1.75, 100
        // gives 0.875 and 10 gives 0.7. Any other mode leaves the button where it already was. The
        // z of -50 puts it in front of the background, which has z 0.
        if (GameEngine.m_system_screen_use_mode == 1)
        {
            Vector3 Button_BuyWithRealMoney_localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - guiWidth * 0.5f, guiHeight * 1.0f, -50.0f);
            root.FindChild("Button_BuyWithRealMoney").GetComponent<RectTransform>().localPosition = Button_BuyWithRealMoney_localPos;
        } else
        if (GameEngine.m_system_screen_use_mode == 100)
        {
            Vector3 Button_BuyWithRealMoney_localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - guiWidth * 0.5f, guiHeight * 0.5f, -50.0f);
            root.FindChild("Button_BuyWithRealMoney").GetComponent<RectTransform>().localPosition = Button_BuyWithRealMoney_localPos;
        }
        else
        if (GameEngine.m_system_screen_use_mode == 10)
        {
            Vector3 Button_BuyWithRealMoney_localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - guiWidth * 0.5f, guiHeight * 0.4f, -50.0f);
            root.FindChild("Button_BuyWithRealMoney").GetComponent<RectTransform>().localPosition = Button_BuyWithRealMoney_localPos;
        }

        // This uses the same rule as the real-money button, so both share one spot.
        // ShopSystem.updateGUIDisplay hides one whenever it shows the other.
        if (GameEngine.m_system_screen_use_mode == 1)
        {
            Vector3 Button_BuyWithCoin_localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - guiWidth * 0.5f, guiHeight * 1.0f, -50.0f);
            root.FindChild("Button_BuyWithCoin").GetComponent<RectTransform>().localPosition = Button_BuyWithCoin_localPos;
        }
        else
        if (GameEngine.m_system_screen_use_mode == 100)
        {
            Vector3 Button_BuyWithCoin_localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - guiWidth * 0.5f, guiHeight * 0.5f, -50.0f);
            root.FindChild("Button_BuyWithCoin").GetComponent<RectTransform>().localPosition = Button_BuyWithCoin_localPos;
        }
        else
        if (GameEngine.m_system_screen_use_mode == 10)
        {
            Vector3 Button_BuyWithCoin_localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - guiWidth * 0.5f, guiHeight * 0.4f, -50.0f);
            root.FindChild("Button_BuyWithCoin").GetComponent<RectTransform>().localPosition = Button_BuyWithCoin_localPos;
        }
        // The local y is half.y - 4.375. Adding the root's -half.y + 0.875 gives a world y of
        // -3.5, so the button sits centred and 3.5 units below the middle.
        Vector3 Button_QuestOnly_localPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - guiWidth * 0.5f, PixelPerfectCamera.nativeHalfResolution.y - guiHeight * 2.0f - guiHeight * 0.5f, 0.0f);
        root.FindChild("Button_QuestOnly").GetComponent<RectTransform>().localPosition = Button_QuestOnly_localPos;
    }

    public void setProductNameText(string content)
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        Text txt = root.FindChild("ProductName").GetComponentInChildren<Text>();
        txt.text = content;
        // Only the name, description and video texts get the language font. The price labels below
        // keep whatever font the button already has.
        GameEngine.m_languageSystem.setLanguageFont(txt);
    }
    public void setDescriptionText(string content)
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        Text txt = root.FindChild("Description").GetComponentInChildren<Text>();
        txt.text = content;
        GameEngine.m_languageSystem.setLanguageFont(txt);
    }
    public void setCoinPriceText(string content)
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        Text txt = root.FindChild("Button_BuyWithCoin").GetComponentInChildren<Text>();
        txt.text = content;
    }
    public void setRealMoneyPriceText(string content)
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        Text txt = root.FindChild("Button_BuyWithRealMoney").GetComponentInChildren<Text>();
        txt.text = content;
    }


    /// <summary>
    /// Only the Canvas component is switched, so the object and its children stay active and the
    /// other methods can still find them by name.
    /// </summary>
    public void hideGUI()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        root.GetComponent<Canvas>().enabled = false;
    }
    public void showGUI()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        root.GetComponent<Canvas>().enabled = true;
    }
    public void hideBuyWithRealMoneyButton()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        // The Image, Button and Text components are disabled one by one, which hides the button
        // and blocks clicks while the object stays active and keeps its layout position.
        root.FindChild("Button_BuyWithRealMoney").GetComponent<Image>().enabled = false;
        root.FindChild("Button_BuyWithRealMoney").GetComponent<Button>().enabled = false;
        root.FindChild("Button_BuyWithRealMoney").GetComponentInChildren<Text>().enabled = false;
    }
    public void showBuyWithRealMoneyButton()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        root.FindChild("Button_BuyWithRealMoney").GetComponent<Image>().enabled = true;
        root.FindChild("Button_BuyWithRealMoney").GetComponent<Button>().enabled = true;
        root.FindChild("Button_BuyWithRealMoney").GetComponentInChildren<Text>().enabled = true;
    }
    public void hideBuyWithCoinButton()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        root.FindChild("Button_BuyWithCoin").GetComponent<Image>().enabled = false;
        root.FindChild("Button_BuyWithCoin").GetComponent<Button>().enabled = false;
        root.FindChild("Button_BuyWithCoin").GetComponentInChildren<Text>().enabled = false;
    }
    public void showBuyWithCoinButton()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        root.FindChild("Button_BuyWithCoin").GetComponent<Image>().enabled = true;
        root.FindChild("Button_BuyWithCoin").GetComponent<Button>().enabled = true;
        root.FindChild("Button_BuyWithCoin").GetComponentInChildren<Text>().enabled = true;
    }
    public void hideQuestOnlyButton()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        root.FindChild("Button_QuestOnly").GetComponent<Image>().enabled = false;
        root.FindChild("Button_QuestOnly").GetComponent<Button>().enabled = false;
        root.FindChild("Button_QuestOnly").GetComponentInChildren<Text>().enabled = false;
    }
    public void showQuestOnlyButton()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        root.FindChild("Button_QuestOnly").GetComponent<Image>().enabled = true;
        root.FindChild("Button_QuestOnly").GetComponent<Button>().enabled = true;
        root.FindChild("Button_QuestOnly").GetComponentInChildren<Text>().enabled = true;
    }

    public void hideVideoToCoinButton()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        root.FindChild("Button_VideoToCoin").GetComponent<Image>().enabled = false;
        root.FindChild("Button_VideoToCoin").GetComponent<Button>().enabled = false;
        root.FindChild("Button_VideoToCoin").GetComponentInChildren<Text>().enabled = false;
    }
    public void showVideoToCoinButton()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        root.FindChild("Button_VideoToCoin").GetComponent<Image>().enabled = true;
        root.FindChild("Button_VideoToCoin").GetComponent<Button>().enabled = true;
        root.FindChild("Button_VideoToCoin").GetComponentInChildren<Text>().enabled = true;

        // The reward text is read again from the language system each time the button is shown.
        updateVideoRewardsText();
    }

    public void updateVideoRewardsText()
    {
        Transform root = GameObject.Find("ShopGUI").transform;
        Text txt = root.FindChild("Button_VideoToCoin").GetComponentInChildren<Text>();
        txt.text = GameEngine.m_languageSystem.getVideoRewardsText();
        GameEngine.m_languageSystem.setLanguageFont(txt);
    }

    public void animateVideoAdsButton()
    {
        // Called once per ShopSystem.Update, so the sprite swap is paced by update calls, not by
        // time.
        Transform go = GameObject.Find("ShopGUI").transform.FindChild("Button_VideoToCoin");
        m_video_ads_anim_timer++;
        // Calls 1 to 34 show the first sprite and calls 35 to 69 show the second. A full cycle
        // takes 70 calls.
        if (m_video_ads_anim_timer < 35)
        {
            go.GetComponent<Image>().sprite = m_sprite_video_ads_0;
        } else
        if (m_video_ads_anim_timer < 70)
        {
            go.GetComponent<Image>().sprite = m_sprite_video_ads_1;
        } else
        {
            // At 70 the counter resets without changing the sprite, so the second sprite stays for
            // that call. The next call sets the counter to 1 and switches back to the first
            // sprite.
            m_video_ads_anim_timer = 0;
        }
    }
}
