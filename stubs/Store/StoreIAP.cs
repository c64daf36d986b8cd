// Stand-in for the in-app store (billing) that GameEngine.m_storeIAP holds. There is no store here:
// a purchase is not paid, nothing is restored, and each product answers the stand-in price. Only a
// test's own call marks an item paid: StoreIAP.testSetItemPaid(itemType) (a purchase the store
// would then answer as paid, also when restored).
using System.Collections.Generic;
using UnityEngine;

public class StoreIAP
{
    public const string DEFAULT_PRICE_TEXT = "$0.99";

    // item types the store answers as paid: kept for the whole program, as the store keeps them
    public static readonly List<int> m_paidItems = new List<int>();

    public int m_lastRequestedItem = -1;
    public bool m_bRestoreRequested = false;

    public StoreIAP()
    {
    }

    // test hook: the store answers this item as paid from now on
    public static void testSetItemPaid(int itemType)
    {
        if (!m_paidItems.Contains(itemType)) m_paidItems.Add(itemType);
    }

    public bool checkItemPurchased(int itemType)
    {
        return m_paidItems.Contains(itemType);
    }

    public void buyUnlockedProduct(int itemType)
    {
        m_lastRequestedItem = itemType;
        Debug.Log("StoreIAP: no store here, item " + itemType + " not paid");
    }

    public string getProductPriceAndCurrencyByItemType(int itemType)
    {
        return DEFAULT_PRICE_TEXT;
    }

    public void restoreTransactions()
    {
        m_bRestoreRequested = true;
        Debug.Log("StoreIAP: no store here, nothing restored");
    }
}
