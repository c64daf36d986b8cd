// Stand-in for the in-app store's billing (the platform's store) that the game's StoreIAPSystem
// (GameEngine.m_storeIAP) asks. There is no store here: a purchase is not paid, a restore answers that
// nothing was restored, and each product answers the stand-in price. The store answers a request a moment
// later (ANSWER_SECONDS of real time), on an object of its own, as a billing plugin answers on the main
// thread. Only a test's own call marks an item paid: StoreIAP.testSetItemPaid(itemType) (a purchase the
// store would then answer as paid, also when restored).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StoreIAP
{
    public const string DEFAULT_PRICE_TEXT = "$0.99";
    public const float ANSWER_SECONDS = 1f;

    // item types the store answers as paid: kept for the whole program, as the store keeps them
    public static readonly List<int> m_paidItems = new List<int>();

    public int m_lastRequestedItem = -1;
    public bool m_bRestoreRequested = false;
    MonoBehaviour m_answerer;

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

    // the store's answer comes later: whether the item is paid is then checkItemPurchased
    public void buyUnlockedProduct(int itemType, Action onAnswered)
    {
        m_lastRequestedItem = itemType;
        Debug.Log("StoreIAP: no store here, item " + itemType + " not paid");
        answerLater(onAnswered);
    }

    public string getProductPriceAndCurrencyByItemType(int itemType)
    {
        return DEFAULT_PRICE_TEXT;
    }

    // the store's answer comes later: whether it restored any paid item
    public void restoreTransactions(Action<bool> onAnswered)
    {
        m_bRestoreRequested = true;
        bool bRestored = m_paidItems.Count > 0;
        Debug.Log("StoreIAP: no store here, restored: " + bRestored);
        answerLater(delegate { onAnswered(bRestored); });
    }

    void answerLater(Action answer)
    {
        if (m_answerer == null) m_answerer = new GameObject("StoreIAP").AddComponent<StoreAnswerer>();
        m_answerer.StartCoroutine(answerAfterDelay(answer));
    }

    static IEnumerator answerAfterDelay(Action answer)
    {
        float time = Time.unscaledTime + ANSWER_SECONDS;
        while (Time.unscaledTime < time) yield return null;
        answer();
    }

    class StoreAnswerer : MonoBehaviour
    {
    }
}
