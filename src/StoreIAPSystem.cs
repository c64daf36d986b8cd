using UnityEngine;

// The game's side of the in-app store, which GameEngine.m_storeIAP holds: the store's billing (StoreIAP) answers
// whether an item is paid; a purchase shows the in-progress prompt until the store answers; a restore gives back
// what the store answers paid (the shop's items, the map editor's items, the creation slots) and shows the restore prompt.
public class StoreIAPSystem
{
	public StoreIAP m_store;
	public PurchaseInProgressGUISystem m_purchaseInProgressGUISystem;
	public PromptRestorePurchasedGUISystem m_promptRestorePurchasedGUISystem;

	public StoreIAPSystem()
	{
		m_store = new StoreIAP();
		m_purchaseInProgressGUISystem = new PurchaseInProgressGUISystem(GameEngine.m_CameraSecondary);
		m_promptRestorePurchasedGUISystem = new PromptRestorePurchasedGUISystem(GameEngine.m_CameraSecondary);
	}

	public bool checkItemPurchased(int itemType)
	{
		return m_store.checkItemPurchased(itemType);
	}

	public void buyUnlockedProduct(int itemType)
	{
		m_purchaseInProgressGUISystem.createGUIPrefab();
		m_purchaseInProgressGUISystem.showGUI();

		m_store.buyUnlockedProduct(itemType, onPurchaseAnswered);
	}

	void onPurchaseAnswered()
	{
		m_purchaseInProgressGUISystem.destroyGUI();
	}

	public string getProductPriceAndCurrencyByItemType(int itemType)
	{
		return m_store.getProductPriceAndCurrencyByItemType(itemType);
	}

	public void restoreTransactions()
	{
		m_store.restoreTransactions(onRestoreAnswered);
	}

	void onRestoreAnswered(bool bRestored)
	{
		GameEngine.m_playerSystem.restorePurchasedItems();
		GameEngine.m_mapEditorSystem.m_itemSelectionSystem.restorePurchasedItems();
		GameEngine.m_customCreationSystem.restorePurchasedItems();

		m_promptRestorePurchasedGUISystem.createGUIPrefab();
		m_promptRestorePurchasedGUISystem.setContentText(GameEngine.m_languageSystem.getRestorePurchased(bRestored));
		m_promptRestorePurchasedGUISystem.showGUI();
	}
}
