// The shop, the settings and the ads: browsing and buying with coins or real money, the settings' buttons,
// video and special ads, and the rules of prices and purchase state they rest on.
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Short names for the two item ids the tests buy and check most often.
    /// </summary>
    const int WHEEL = DesignerSystem.OBJECT_WHEEL;
    const int PROPELLER = DesignerSystem.OBJECT_AIR_PROPELLER;

    // a first start, the first level of Country Road entered and its tutorial skipped: design mode
    public static Session startInDesignMode()
    {
        // Each new Session gets a fresh data folder, so every call is a first start with a new
        // player.
        Session s = new Session();
        // Picks English and Play, then 400 frames to let the level selection come up.
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickEnglish", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        // Touches the first island at its collider's screen position, with invariant-culture
        // numbers in the touch command.
        Vector3 p = GameEngine.m_CameraMain.WorldToScreenPoint(GameEngine.m_worldLevelSystem.m_islandObjects[0].transform.FindChild("WorldLevelCollider").position);
        s.run("touch " + p.x.ToString(CultureInfo.InvariantCulture) + " " + p.y.ToString(CultureInfo.InvariantCulture), "frames 1");
        Assert.Contains("game: m_stateLevelInstruction", s.run("state"));
        // Starts the level, waits 400 frames for the tutorial prompt, and skips the tutorial to
        // reach design mode.
        s.run("click MissionInstructionButtonEvents.OnClickPlay", "frames 400", "click PromptTutorialSkipButtonEvents.OnClickYes", "frames 5");
        Assert.Contains("game: m_stateDesignMode", s.run("state"));
        return s;
    }

    static void resetServices()
    {
        // Advertisement and StoreIAP hold static state that survives between tests. This makes no
        // ad ready, ends any ad left showing as skipped (a result that pays nothing, see the video
        // test), and forgets paid items; the tests call it before and after use.
        Advertisement.testAdReady = false;
        Advertisement.testFinishAd(ShowResult.Skipped);
        StoreIAP.m_paidItems.Clear();
    }

    static int money() { return GameEngine.m_playerSystem.m_money; }

    [Fact]
    public void shopBrowsesItemsAndBuysWithCoinsKeptAfterRestart()
    {
        resetServices();
        Session s = startInDesignMode();
        s.run("click MenuButtonEvent.OnClickShop", "frames 10");
        Assert.Contains("game: m_stateShopping", s.run("state"));
        string screen = s.run("screen");
        Assert.Contains("text ProductName: Wheel", screen);

        // a swipe along the items
        s.run("drag 900 360 500 360", "frames 60");
        // The leftward swipe moves the selection from Wheel to Propeller, priced at 350 coins and
        // offering a video for coins.
        screen = s.run("screen");
        Assert.Contains("text ProductName: Propeller", screen);
        Assert.Contains("text Button_BuyWithCoin: 350", screen);
        Assert.Contains("button Button_VideoToCoin", screen);

        // too few coins: nothing bought
        s.run("click ShopButtonEvents.OnClickBuyWithCoin");
        // A new player has 0 coins (the video test asserts this), so buying at 350 adds nothing.
        Assert.False(GameEngine.m_playerSystem.checkItemExists(PROPELLER));

        // 400 coins minus the 350 price leaves 50. An owned item shows neither the buy button nor
        // the video button.
        GameEngine.m_playerSystem.addMoney(400);
        s.run("click ShopButtonEvents.OnClickBuyWithCoin", "frames 5");
        Assert.Equal(50, money());
        Assert.True(GameEngine.m_playerSystem.checkItemExists(PROPELLER));
        screen = s.run("screen");
        Assert.DoesNotContain("Button_BuyWithCoin", screen);
        Assert.DoesNotContain("Button_VideoToCoin", screen);

        s.run("click ShopButtonEvents.OnClickQuit", "frames 5");
        Assert.Contains("game: m_stateDesignMode", s.run("state"));
        Assert.DoesNotContain("[ShopGUI]", s.run("screen"));

        // The restart reuses the data folder, so the money and both items are loaded from the
        // save; the Wheel is owned from the start.
        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        Assert.Contains("money: 50", s.run("state"));
        Assert.True(GameEngine.m_playerSystem.checkItemExists(PROPELLER));
        Assert.True(GameEngine.m_playerSystem.checkItemExists(WHEEL));
    }

    [Fact]
    public void aRealMoneyPurchaseShowsTheInProgressPromptUntilTheStoreAnswersUnpaid()
    {
        resetServices();
        Session s = startInDesignMode();
        s.run("click MenuButtonEvent.OnClickShop", "frames 10");
        // swipes to the first body, a real money item
        for (int i = 0; i < 12 && GameEngine.m_shopSystem.getItemPurchaseType(GameEngine.m_shopSystem.m_itemList[GameEngine.m_shopSystem.m_currentSelection]) != ShopSystem.PURCHASE_TYPE_REAL_MONEY; i++)
        {
            // Swipes left at most 12 times until a real-money item is selected. The assertion
            // below fails if none was reached.
            s.run("drag 1200 360 100 360", "frames 60");
        }
        int item = GameEngine.m_shopSystem.m_itemList[GameEngine.m_shopSystem.m_currentSelection];
        Assert.Equal(ShopSystem.PURCHASE_TYPE_REAL_MONEY, GameEngine.m_shopSystem.getItemPurchaseType(item));
        string screen = s.run("screen");
        Assert.Contains("text Button_BuyWithRealMoney: " + StoreIAP.DEFAULT_PRICE_TEXT, screen);
        // A real-money item shows the store price text and no coin button.
        Assert.DoesNotContain("Button_BuyWithCoin", screen);

        // The owned count is kept to show that an unpaid purchase adds nothing.
        int owned = GameEngine.m_playerSystem.m_owned_items.Count;
        s.run("click ShopButtonEvents.OnClickBuyWithRealMoney", "frames 5");
        // The click passes the selected item's id to the store object.
        Assert.Equal(item, GameEngine.m_storeIAP.m_store.m_lastRequestedItem);
        screen = s.run("screen");
        Assert.Contains("text PromptPurchaseInProgressGUI(Clone): ", screen);
        Assert.Contains("Purchase Request in progress", screen);
        // The item is not in m_paidItems, so within 60 frames the store answers unpaid. The prompt
        // closes, the buy button returns, and nothing is owned.
        s.run("frames 60");
        screen = s.run("screen");
        Assert.DoesNotContain("PromptPurchaseInProgressGUI", screen);
        Assert.Contains("button Button_BuyWithRealMoney", screen);
        Assert.False(GameEngine.m_playerSystem.checkItemExists(item));
        Assert.Equal(owned, GameEngine.m_playerSystem.m_owned_items.Count);
    }

    [Fact]
    public void restoreShowsItsPromptAndGivesBackAndSavesWhatTheStoreAnswersPaid()
    {
        resetServices();
        Session s = startInDesignMode();
        int owned = GameEngine.m_playerSystem.m_owned_items.Count;
        // With nothing paid, restore reports failure and changes no owned items.
        s.run("click MenuButtonEvent.OnClickSetting", "frames 5", "click SettingButtonEvent.OnClickRestoreIAP", "frames 60");
        Assert.Contains("text PromptRestorePurchasedGUI(Clone): Purchase Restored / Failed.", s.run("screen"));
        Assert.Equal(owned, GameEngine.m_playerSystem.m_owned_items.Count);
        // Yes closes the restore prompt and stays in the settings state.
        s.run("click PromptRestorePurchasedButtonEvents.OnClickYes", "frames 5");
        Assert.DoesNotContain("PromptRestorePurchasedGUI", s.run("screen"));
        Assert.Contains("game: m_stateSetting", s.run("state"));

        // a shop body, a map editor item and a creation slot that the store answers paid
        MapEditorSelectionSystem mapItems = GameEngine.m_mapEditorSystem.m_itemSelectionSystem;
        // Takes the first preloaded map item that is still locked. If every one is unlocked, Find
        // returns 0.
        int mapItem = mapItems.m_preload_primaryTypes.Find(t => !mapItems.checkItemUnlocked(t));
        // Marks three ids as paid in the test store; the restore below must pick up all three.
        StoreIAP.testSetItemPaid(DesignerSystem.OBJECT_BODY_2);
        StoreIAP.testSetItemPaid(mapItem);
        StoreIAP.testSetItemPaid(70003);
        // The second restore succeeds and saves to PlayerPrefs: the body is added to the
        // comma-separated "items" list, and the map item and creation slot flags are set to 1.
        s.run("click SettingButtonEvent.OnClickRestoreIAP", "frames 60");
        Assert.Contains("Purchase Restored / Successfully! /  / Please restart the game.", s.run("screen"));
        Assert.Contains(DesignerSystem.OBJECT_BODY_2.ToString(), PlayerPrefs.GetString("items").Split(','));
        Assert.Equal(1, PlayerPrefs.GetInt("mapItem_" + mapItem));
        Assert.Equal(1, PlayerPrefs.GetInt("creationSlot_3"));
        // Clears the paid ids so they do not carry over into later tests.
        resetServices();
    }

    [Fact]
    public void anItemTheStoreAnswersPaidIsOwnedWhenBoughtAndAtTheNextStart()
    {
        resetServices();
        Session s = startInDesignMode();
        s.run("click MenuButtonEvent.OnClickShop", "frames 10");
        while (GameEngine.m_shopSystem.getItemPurchaseType(GameEngine.m_shopSystem.m_itemList[GameEngine.m_shopSystem.m_currentSelection]) != ShopSystem.PURCHASE_TYPE_REAL_MONEY)
        {
            s.run("drag 1200 360 100 360", "frames 60");
        }
        int item = GameEngine.m_shopSystem.m_itemList[GameEngine.m_shopSystem.m_currentSelection];
        // The item is marked paid before the click, so the store answers paid. The item is owned
        // at once and its real-money button disappears.
        StoreIAP.testSetItemPaid(item);
        s.run("click ShopButtonEvents.OnClickBuyWithRealMoney", "frames 5");
        Assert.True(GameEngine.m_playerSystem.checkItemExists(item));
        Assert.DoesNotContain("Button_BuyWithRealMoney", s.run("screen"));
        s.run("click ShopButtonEvents.OnClickQuit", "frames 5");

        // a paid body that is not in the saved items comes back from the store at the next start
        StoreIAP.testSetItemPaid(DesignerSystem.OBJECT_BODY_2);
        // At the next start the store's paid list supplies the body that was never saved. The
        // assertions check both the bought item and id 0.
        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        Assert.True(GameEngine.m_playerSystem.checkItemExists(item));
        Assert.True(GameEngine.m_playerSystem.checkItemExists(0));
        resetServices();
    }

    [Fact]
    public void settingsChangeLanguageAudioAndEffectsAndOpenTheLinks()
    {
        Session s = startInDesignMode();
        s.run("click MenuButtonEvent.OnClickSetting", "frames 5");
        Assert.Contains("game: m_stateSetting", s.run("state"));
        Assert.Contains("text Button_Language: Language", s.run("screen"));

        // The language screen is its own state. Picking Simplified Chinese and quitting relabels
        // the settings button, and the English label is gone.
        s.run("click SettingButtonEvent.OnClickLanguage", "frames 5");
        Assert.Contains("game: m_stateLanguage", s.run("state"));
        s.run("click LanguageButtonEvents.OnClickChineseSimplified", "click LanguageButtonEvents.OnClickButtonQuit", "frames 5");
        string screen = s.run("screen");
        Assert.Contains("text Button_Language: 语言", screen);
        Assert.DoesNotContain("text Button_Language: Language", screen);

        // Each audio click flips the effect flag: off, then on again.
        s.run("click SettingButtonEvent.OnClickAudio");
        Assert.False(GameEngine.m_bAudioEffect);
        s.run("click SettingButtonEvent.OnClickAudio");
        Assert.True(GameEngine.m_bAudioEffect);

        // The performance button turns off water and shadow effects, and the directional light's
        // shadows are set to None within five frames.
        s.run("click SettingButtonEvent.OnClickPerformance", "frames 5");
        Assert.False(GameEngine.m_system_water_effect);
        Assert.False(GameEngine.m_system_shadow_effect);
        Assert.Equal(LightShadows.None, GameObject.Find("Directional Light").GetComponent<Light>().shadows);

        // Link buttons are checked through Application.lastOpenedURL.
        s.run("click SettingButtonEvent.OnClickFacebook");
        Assert.Contains("facebook.com", Application.lastOpenedURL);
        s.run("click SettingButtonEvent.OnClickTwitter");
        Assert.Contains("twitter.com", Application.lastOpenedURL);

        s.run("click SettingButtonEvent.OnClickReturn", "frames 5");
        Assert.Contains("game: m_stateDesignMode", s.run("state"));

        // After a restart the effect settings and the chosen language are read back from the save.
        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        Assert.False(GameEngine.m_system_water_effect);
        Assert.False(GameEngine.m_system_shadow_effect);
        Assert.Equal(LanguageSystem.LANGUAGE_CHINESE_SIMPLIFIED, GameEngine.m_languageSystem.m_currentLanguage);
    }

    [Fact]
    public void quitPromptNoStaysInSettingsYesReturnsToLevelSelection()
    {
        Session s = startInDesignMode();
        // Quitting from the settings replaces SettingGUI with the quit prompt.
        s.run("click MenuButtonEvent.OnClickSetting", "frames 5", "click SettingButtonEvent.OnClickQuit", "frames 5");
        string screen = s.run("screen");
        Assert.Contains("[PromptQuitGUI]", screen);
        Assert.DoesNotContain("[SettingGUI]", screen);

        // No brings SettingGUI back and stays in the settings state.
        s.run("click PromptQuitButtonEvents.OnClickNo", "frames 5");
        screen = s.run("screen");
        Assert.DoesNotContain("[PromptQuitGUI]", screen);
        Assert.Contains("[SettingGUI]", screen);
        Assert.Contains("game: m_stateSetting", s.run("state"));

        // Yes goes to the level selection, and a touch on the first island opens its instruction
        // again.
        s.run("click SettingButtonEvent.OnClickQuit", "frames 5", "click PromptQuitButtonEvents.OnClickYes", "frames 10");
        Assert.Contains("game: m_stateLevelSelection", s.run("state"));
        Assert.DoesNotContain("[PromptQuitGUI]", s.run("screen"));
        // the islands answer again
        Vector3 island = GameEngine.m_CameraMain.WorldToScreenPoint(GameEngine.m_worldLevelSystem.m_islandObjects[0].transform.FindChild("WorldLevelCollider").position);
        s.run("touch " + island.x.ToString(CultureInfo.InvariantCulture) + " " + island.y.ToString(CultureInfo.InvariantCulture), "frames 1");
        Assert.Contains("game: m_stateLevelInstruction", s.run("state"));
    }

    [Fact]
    public void videoToCoinPaysOnlyForAFinishedAd()
    {
        resetServices();
        Session s = startInDesignMode();
        s.run("click MenuButtonEvent.OnClickShop", "frames 10");

        // no ad ready: nothing shown, nothing paid
        s.run("click ShopButtonEvents.OnClickVideoToCoin");
        // With no ad ready the click shows nothing and pays nothing.
        Assert.False(Advertisement.isShowing);
        Assert.Equal(0, money());

        // Once an ad is ready the click shows it, but a skipped ad pays nothing.
        Advertisement.testAdReady = true;
        s.run("click ShopButtonEvents.OnClickVideoToCoin");
        Assert.True(Advertisement.isShowing);
        Advertisement.testFinishAd(ShowResult.Skipped);
        Assert.Equal(0, money());

        // A finished ad pays 250 coins, and the new total is saved straight away in the "money"
        // pref.
        s.run("click ShopButtonEvents.OnClickVideoToCoin");
        Advertisement.testFinishAd(ShowResult.Finished);
        Assert.Equal(250, money());
        Assert.Equal(250, PlayerPrefs.GetInt("money"));
        s.run("click ShopButtonEvents.OnClickQuit", "frames 5");
        resetServices();
    }

    [Fact]
    public void specialAdsButtonShowsAfterItsTimerWhenAnAdIsReadyAndAFinishedAdPaysAndHidesIt()
    {
        resetServices();
        Session s = startInDesignMode();
        // 1500 frames with no ad ready leave the special ads button hidden.
        s.run("frames 1500");
        Assert.DoesNotContain("Button_SpecialAds", s.run("screen"));

        // When an ad becomes ready, one frame is enough to show the button. Its label uses the
        // reward read before that frame.
        Advertisement.testAdReady = true;
        int reward = GameEngine.m_special_ads_random_money;
        s.run("frames 1");
        string screen = s.run("screen");
        Assert.Contains("text Button_SpecialAds: +" + reward + " Coins", screen);
        Assert.Contains("button Button_SpecialAds", screen);
        // A failed ad pays nothing.
        s.run("click MenuButtonEvent.OnClickSpecialAds");
        Advertisement.testFinishAd(ShowResult.Failed);
        Assert.Equal(0, money());

        // A finished ad pays exactly the shown reward.
        s.run("click MenuButtonEvent.OnClickSpecialAds");
        Advertisement.testFinishAd(ShowResult.Finished);
        Assert.Equal(reward, money());
        // hidden until its timer has run out again
        s.run("frames 100");
        // 100 frames later the button is still hidden, since its timer runs again after a paid ad.
        Assert.DoesNotContain("Button_SpecialAds", s.run("screen"));
        resetServices();
    }

    [Fact]
    public void everyShopItemHasAPurchaseTypeAndCoinItemsAPrice()
    {
        // Builds a ShopSystem directly, with no session or game running.
        ShopSystem shop = new ShopSystem();
        // Every listed item is either a coin or a real-money item. Coin items cost more than 0
        // coins, and real-money items have a coin price of 0.
        foreach (int item in shop.createAllVirtualItemList())
        {
            int type = shop.getItemPurchaseType(item);
            Assert.True(type == ShopSystem.PURCHASE_TYPE_COIN || type == ShopSystem.PURCHASE_TYPE_REAL_MONEY, "item " + item);
            if (type == ShopSystem.PURCHASE_TYPE_COIN) Assert.True(shop.getProductCoinPrice(item) > 0, "item " + item);
            else Assert.Equal(0, shop.getProductCoinPrice(item));
        }
        Assert.Equal(200, shop.getProductCoinPrice(WHEEL));
        Assert.Equal(2800, shop.getProductCoinPrice(5900));
        Assert.Equal(7777, shop.getProductCoinPrice(6100));
        Assert.Equal(ShopSystem.PURCHASE_TYPE_REAL_MONEY, shop.getItemPurchaseType(6102));
        // An id that matches no item has purchase type 0.
        Assert.Equal(0, shop.getItemPurchaseType(12345));
    }

    // a new player owns the Wheel from the start
    [Fact]
    public void anOwnedItemIsNotBoughtAgain()
    {
        resetServices();
        Session s = startInDesignMode();
        // With 1000 coins, lack of money cannot be why the Wheel is not bought.
        GameEngine.m_playerSystem.addMoney(1000);
        s.run("click MenuButtonEvent.OnClickShop", "frames 10");
        string screen = s.run("screen");
        Assert.Contains("text ProductName: Wheel", screen);
        Assert.DoesNotContain("Button_BuyWithCoin", screen);

        // Clicking buy anyway leaves the coins untouched and keeps a single Wheel entry.
        s.run("click ShopButtonEvents.OnClickBuyWithCoin");
        Assert.Equal(1000, money());
        Assert.Single(GameEngine.m_playerSystem.m_owned_items, i => i.m_itemType == WHEEL);
        s.run("click ShopButtonEvents.OnClickQuit", "frames 5");
    }
}
