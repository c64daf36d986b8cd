/*
 * Runs the shop as a slideable list of item type numbers, each shown behind a cover box.
 * Hard-coded tables give each type a purchase kind (real money or coins) and, for coin items, a
 * price. updateGUIDisplay reads the current selection and the player's ownership and drives
 * ShopGUISystem, the demo system and the store's price text to match. The two buy methods check
 * the kind, grant the item, save it and open the cover box, then refresh the display. Update
 * refreshes it only when the base slide logic reports a change, but animates the video button
 * every call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

using Random = UnityEngine.Random;

public class ShopSystem : SlideableCoverBoxSelectionSystem
{
    /// <summary>
    /// getItemPurchaseType returns one of the first two values for every type it lists and 0 for
    /// all others.
    /// </summary>
    public const int PURCHASE_TYPE_REAL_MONEY = 1; // IAP
    public const int PURCHASE_TYPE_COIN = 10;
    public const int PURCHASE_TYPE_QUEST_ONLY = 20;

    public ShopSystem() : base()
    {
    }

    public override void Init(int nMaxItemDisplay, int nItemCategory, float itemWidth, float itemHeight, Vector3 displayPosition, Vector3 displayOrientation, Vector3 highlightPosition, float displayScale, float highlightScale, float highlightRotationSpeed, float cursorSensorMinY, float cursorSensorMaxY, float swipeDecayFactor)
    {
        base.Init(nMaxItemDisplay, nItemCategory, itemWidth, itemHeight, displayPosition, displayOrientation, highlightPosition, displayScale, highlightScale, highlightRotationSpeed, cursorSensorMinY, cursorSensorMaxY, swipeDecayFactor);
    }

    public override void loadPreloadObjectTypes()
    {
        // Fills m_itemList with all part types followed by all body types, copies them into
        // m_preload_primaryTypes in that order, then empties m_itemList again.
        createItemAllObjects();

        for (int i = 0; i < m_itemList.Count; i++)
        {
            m_preload_primaryTypes.Add(m_itemList[i]);
        }

        m_itemList.Clear();
    }

    public List<int> createItemBodyObjects()
    {
        // Body item type numbers. These include 6100 to 6103, which are priced in two different
        // ways by getItemPurchaseType.
        List<int> i_array = new List<int>
        {
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11
            , 1001, 1002, 1003, 1004, 1005, 1006, 1007
            , 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60
            , 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71
            , 200, 201, 202, 203, 204, 205, 206, 207, 208, 209
            , 210, 211, 212, 213, 214, 215, 216, 217, 218, 219
            , 220, 221, 222, 223, 224, 225, 226, 227, 228, 229
            , 230, 231, 232, 233, 234
            , 6100, 6101, 6102, 6103
        };
        return i_array;
    }

    public List<int> createItemPartObjects()
    {
        // Part item type numbers. Every one of them is sold for coins.
        List<int> i_array = new List<int>
        {
            5300, 5200, 5700, 5701, 5900, 5201, 5500, 5750, 5400
            , 5401, 5600, 5601, 5800, 5801, 5710, 5550, 6200, 5301
        };
        return i_array;
    }


    /// <summary>
    /// Appends parts before bodies to whatever m_itemList already holds. Any index-based lookup
    /// depends on this order.
    /// </summary>
    public void createItemAllObjects()
    {
        m_itemList.AddRange(createItemPartObjects());
        m_itemList.AddRange(createItemBodyObjects());
    }

    /// <summary>
    /// Returns a new list with bodies before parts, the reverse of createItemAllObjects. It does
    /// not touch m_itemList.
    /// </summary>
    public List<int> createAllVirtualItemList()
    {
        List<int> allItemList = new List<int>();
        allItemList.AddRange(createItemBodyObjects());
        allItemList.AddRange(createItemPartObjects());
        return allItemList;
    }

    /// <summary>
    /// Maps an item type to its purchase kind. Types 0 to 11, 50 to 71, 200 to 234, 1001 to 1007,
    /// 6102 and 6103 cost real money. All part types, plus 6100 and 6101, cost coins. Any other
    /// number returns 0.
    /// </summary>
    public int getItemPurchaseType(int itemType)
    {
        if (itemType == 0 || itemType == 1 || itemType == 2 || itemType == 3
            || itemType == 4 || itemType == 5 || itemType == 6 || itemType == 7
            || itemType == 8 || itemType == 9 || itemType == 10 || itemType == 11
           )
        {
            return ShopSystem.PURCHASE_TYPE_REAL_MONEY;
        }

        if (itemType == 200 || itemType == 201 || itemType == 202 || itemType == 203
            || itemType == 204 || itemType == 205 || itemType == 206 || itemType == 207
            || itemType == 208 || itemType == 209 || itemType == 210 || itemType == 211
            || itemType == 212 || itemType == 213 || itemType == 214 || itemType == 215
            || itemType == 216 || itemType == 217 || itemType == 218 || itemType == 219
            || itemType == 220 || itemType == 221 || itemType == 222 || itemType == 223
            || itemType == 224 || itemType == 225 || itemType == 226 || itemType == 227
            || itemType == 228 || itemType == 229 || itemType == 230 || itemType == 231
            || itemType == 232 || itemType == 233 || itemType == 234
           )
        {
            return ShopSystem.PURCHASE_TYPE_REAL_MONEY;
        }

        if (itemType == 5300
            || itemType == 5200
            || itemType == 5201
            || itemType == 5700
            || itemType == 5701
            || itemType == 5600
            || itemType == 5601
            || itemType == 5400
            || itemType == 5401
            || itemType == 5800
            || itemType == 5801
            || itemType == 5900
            || itemType == 5710
            || itemType == 5500
            || itemType == 5550
            || itemType == 5750
            || itemType == 6200
            || itemType == 6100
            || itemType == 6101
            || itemType == 5301
           )
        {
            return ShopSystem.PURCHASE_TYPE_COIN;
        }

        if (itemType == 6102
            || itemType == 6103)
        {
            return ShopSystem.PURCHASE_TYPE_REAL_MONEY;
        }

        if (itemType == 50 || itemType == 51 || itemType == 52 || itemType == 53
            || itemType == 54 || itemType == 55 || itemType == 56 || itemType == 57
            || itemType == 58 || itemType == 59 || itemType == 60 || itemType == 61
            || itemType == 62 || itemType == 63 || itemType == 64 || itemType == 65
            || itemType == 66 || itemType == 67 || itemType == 68 || itemType == 69
            || itemType == 70 || itemType == 71
           )
        {
            return ShopSystem.PURCHASE_TYPE_REAL_MONEY;
        }

        if (itemType == 1001 || itemType == 1002 || itemType == 1003 || itemType == 1004
            || itemType == 1005 || itemType == 1006 || itemType == 1007
           )
        {
            return ShopSystem.PURCHASE_TYPE_REAL_MONEY;
        }

        // When 0 is returned, updateGUIDisplay matches no purchase branch and leaves the purchase
        // buttons in their last state.
        return 0;
    }

    /// <summary>
    /// Gives the coin price for each type that getItemPurchaseType marks as a coin item. All 20 of
    /// them are listed, and any other type returns 0.
    /// </summary>
    public int getProductCoinPrice(int itemType)
    {
        int nPrice = 0;
        if (itemType == 5300)
        {
            nPrice = 200;
        }
        else
        if (itemType == 5200)
        {
            nPrice = 200;
        }
        else
        if (itemType == 5201)
        {
            nPrice = 350;
        }
        else
        if (itemType == 5400)
        {
            nPrice = 450;
        }
        else
        if (itemType == 5401)
        {
            nPrice = 500;
        }
        else
        if (itemType == 5700)
        {
            nPrice = 250;
        }
        else
        if (itemType == 5701)
        {
            nPrice = 450;
        }
        else
        if (itemType == 5600)
        {
            nPrice = 280;
        }
        else
        if (itemType == 5601)
        {
            nPrice = 320;
        }
        else
        if (itemType == 5900)
        {
            nPrice = 2800;
        }
        else
        if (itemType == 5800)
        {
            nPrice = 400;
        }
        else
        if (itemType == 5801)
        {
            nPrice = 480;
        }
        else
        if (itemType == 5710)
        {
            nPrice = 1500;
        }
        else
        if (itemType == 6200)
        {
            nPrice = 900;
        }
        else
        if (itemType == 5301)
        {
            nPrice = 600;
        }
        else
        if (itemType == 5750)
        {
            nPrice = 1400;
        }
        else
        if (itemType == 5500)
        {
            nPrice = 700;
        }
        else
        if (itemType == 5550)
        {
            nPrice = 600;
        }
        else
        if (itemType == 6100)
        {
            // Types 6100 and 6101 are body items priced at 7777 coins, well above every part.
            nPrice = 7777;
        }
        else
        if (itemType == 6101)
        {
            nPrice = 7777;
        }
        return nPrice;
    }


    /// <summary>
    /// Syncs the shop canvas with the current selection. It chooses which buttons to show from
    /// ownership and purchase kind, sets the price text, and always writes the name and description
    /// from the designer system.
    /// </summary>
    public void updateGUIDisplay()
    {
        // An empty list or an out-of-range selection leaves the canvas unchanged.
        if (m_itemList.Count <= m_currentSelection || m_currentSelection < 0)
            return;
        int itemType = m_itemList[m_currentSelection];
        bool exists = GameEngine.m_playerSystem.checkItemExists(itemType);

        // Any demo GUI from the previous selection is destroyed first, so at most the current
        // item's demo is shown.
        GameEngine.m_demoSystem.destroyGUI();

        if (exists)
        {
            GameEngine.m_shopGUISystem.hideBuyWithRealMoneyButton();
            GameEngine.m_shopGUISystem.hideQuestOnlyButton();
            GameEngine.m_shopGUISystem.hideBuyWithCoinButton();
            GameEngine.m_shopGUISystem.hideVideoToCoinButton();
            // An owned item shows no purchase buttons. If it needs a demo, only the demo's main
            // GUI is created, with its background, close and reset controls hidden.
            if (GameEngine.m_demoSystem.checkDemoRequired(itemType))
            {
                GameEngine.m_demoSystem.createGUI();
                GameEngine.m_demoSystem.hideGUIBackground();
                GameEngine.m_demoSystem.hideGUICloseButton();
                GameEngine.m_demoSystem.hideGUIResetButton();
                
                GameEngine.m_demoSystem.m_demoItemType = itemType;
            }
        }
        else
        {
            int purchaseType = getItemPurchaseType(itemType);
            if (purchaseType == ShopSystem.PURCHASE_TYPE_COIN)
            {
                GameEngine.m_shopGUISystem.hideBuyWithRealMoneyButton();
                GameEngine.m_shopGUISystem.hideQuestOnlyButton();
                GameEngine.m_shopGUISystem.showBuyWithCoinButton();
                int price = getProductCoinPrice(itemType);
                // N0 formats with group separators and no decimals. For example, 2800 shows as
                // 2,800 under an English culture.
                GameEngine.m_shopGUISystem.setCoinPriceText(price.ToString("N0"));

                // The video-to-coin button appears only when the player can't afford the item.
                // With 1000 coins and item 5900 at 2800, it is shown. With exactly 2800 coins, it
                // is hidden.
                if (GameEngine.m_playerSystem.m_money < price)
                {
                    GameEngine.m_shopGUISystem.showVideoToCoinButton();
                }
                else
                {
                    GameEngine.m_shopGUISystem.hideVideoToCoinButton();
                }
            }
            else
            if (purchaseType == ShopSystem.PURCHASE_TYPE_REAL_MONEY)
            {
                GameEngine.m_shopGUISystem.hideBuyWithCoinButton();
                GameEngine.m_shopGUISystem.hideQuestOnlyButton();
                GameEngine.m_shopGUISystem.hideVideoToCoinButton();
                GameEngine.m_shopGUISystem.showBuyWithRealMoneyButton();
                // The real-money price string comes from the IAP store for this item type.
                String priceText = GameEngine.m_storeIAP.getProductPriceAndCurrencyByItemType(itemType);
                GameEngine.m_shopGUISystem.setRealMoneyPriceText(priceText);
            }
            else
            if (purchaseType == ShopSystem.PURCHASE_TYPE_QUEST_ONLY)
            {
                GameEngine.m_shopGUISystem.hideBuyWithCoinButton();
                GameEngine.m_shopGUISystem.hideBuyWithRealMoneyButton();
                GameEngine.m_shopGUISystem.hideVideoToCoinButton();
                GameEngine.m_shopGUISystem.showQuestOnlyButton();
            }
        }

        String productName = GameEngine.m_designerSystem.getObjectNameByType(itemType);
        GameEngine.m_shopGUISystem.setProductNameText(productName);
        String productDescription = GameEngine.m_designerSystem.getObjectDescriptionByType(itemType);
        GameEngine.m_shopGUISystem.setDescriptionText(productDescription);
    }

    public void buyProductWithRealMoney()
    {
        // This indexes m_itemList without the range check used by updateGUIDisplay, so the current
        // selection must be valid when this is called.
        int itemType = m_itemList[m_currentSelection];
        int purchaseType = getItemPurchaseType(itemType);
        if (purchaseType == ShopSystem.PURCHASE_TYPE_REAL_MONEY)
        {
            GameEngine.m_storeIAP.buyUnlockedProduct(itemType);

            // The item is granted, saved and uncovered only if the store reports it purchased
            // right after buyUnlockedProduct returns. Otherwise only the display is refreshed.
            if (GameEngine.m_storeIAP.checkItemPurchased(itemType))
            {
                GameEngine.m_playerSystem.addItem(itemType);
                GameEngine.saveLocalData_ItemsOnly();
                openCoverBox(m_currentSelection);
            }
            else
            {

            }
        }
        // Runs whatever the outcome, so the list re-centres on the item and the buttons reflect
        // any new ownership.
        directMoveToSelectionItem(itemType);
        updateGUIDisplay();
    }

    public void buyProductWithCoin()
    {
        int itemType = m_itemList[m_currentSelection];
        int purchaseType = getItemPurchaseType(itemType);

        // The ownership check blocks paying twice for an item the player already has.
        if (purchaseType == ShopSystem.PURCHASE_TYPE_COIN
        && !GameEngine.m_playerSystem.checkItemExists(itemType))
        {
            // deduct coins
            int price = getProductCoinPrice(itemType);
            // Buying is allowed when money equals the price. With 500 coins, item 5401, which
            // costs 500, can be bought and 500 is passed to consumeMoney.
            if (GameEngine.m_playerSystem.m_money >= price)
            {
                // Both the coin total and the item list are saved after the change, so the stored
                // money and stored items are written together.
                GameEngine.m_playerSystem.addItem(itemType);
                GameEngine.m_playerSystem.consumeMoney(price);
                GameEngine.saveLocalData_CoinsOnly();
                GameEngine.saveLocalData_ItemsOnly();

                openCoverBox(m_currentSelection);

                GameEngine.m_audioMoneySystem.playBuyWithCoins();
            }
        }

        directMoveToSelectionItem(itemType);
        updateGUIDisplay();
    }

    //  inherited
    public override bool Update()
    {
        // The base slide logic returns true when the display changed. Only then is the canvas
        // rebuilt.
        bool retVal = base.Update();

        if (retVal){
            updateGUIDisplay();
        }

        // The video button animates on every call, even when nothing else changed.
        GameEngine.m_shopGUISystem.animateVideoAdsButton();

        return retVal;
    }
}
