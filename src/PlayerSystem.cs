/*
 * Tracks the player's coin balance, lifetime earnings, rescue count and owned items, saving
 * through GameEngine and checking achievements whenever coins or rescues grow. Owned items are
 * unique by type, and store purchases are merged into them on load or restore.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSystem {
	
	public string m_debugText;
	
	public int m_money;
	public int m_money_earned;
	public int m_rescued;
	
	public List<ItemInfo> m_owned_items;
	
	public PlayerSystem(int money, int people){
		m_money = money;
		m_rescued = people;
		// Earnings start at the opening balance and only rise, since spending lowers m_money
		// alone.
		m_money_earned = money;
		m_owned_items = new List<ItemInfo>();
	}
	
	/// <summary>
	/// Linear scan over owned items; addItem relies on it to keep one entry per type.
	/// </summary>
	public bool checkItemExists(int itemType){
		for(int i=0; i<m_owned_items.Count; i++){
			if(m_owned_items[i].m_itemType == itemType){
				return true;
			}
		}
		
		return false;
	}
	
	public void loadIAPItems(){
		List<int> itemList = GameEngine.m_shopSystem.createAllVirtualItemList();
		for(int i=0; i<itemList.Count; i++){
			if(GameEngine.m_storeIAP.checkItemPurchased(itemList[i])){
				addItem(itemList[i]);
			}
		}
		
		itemList.Clear();
	}
	 
	
	public void addItem(int itemType){
		if(checkItemExists(itemType)){
			return;
		}
		
		ItemInfo item = new ItemInfo(itemType);
		m_owned_items.Add(item);
	}
	
	public void consumeMoney(int money){
		m_money -= money;
		
		GameEngine.m_audioMoneySystem.playBuyWithCoins();
		GameEngine.saveLocalData_CoinsOnly();
	}
	
	public void addMoney(int money){
		m_money += money;
		m_money_earned += money;

		//save data
		GameEngine.saveLocalData_CoinsOnly();
		//record achievement
		AchievementSystem.checkEarningAchievement();
	}
	
	public void addRescued(){
		m_rescued +=1;

		//save data
		GameEngine.saveLocalData_PeopleRescued();
		//record achievement
		AchievementSystem.checkRescuedAchievement();		
	}
	
	public void rewardPlayerFromVideoAds(){
		// Adds a fixed 250 coins, which already saves and checks achievements, then plays the coin
		// sound.
		addMoney(250);
		GameEngine.m_audioMoneySystem.playBuyWithCoins();		
	}
	
	public void rewardPlayerFromSpecialAds(){
		addMoney(GameEngine.m_special_ads_random_money);
		GameEngine.m_audioMoneySystem.playBuyWithCoins();		
	}
	
	/// <summary>
	/// Re-adds only purchased types not yet owned, saves items only if something was added, and
	/// rebuilds the shop and item displays either way.
	/// </summary>
	public void restorePurchasedItems(){
		List<int> itemList = GameEngine.m_shopSystem.m_preload_primaryTypes;
		bool bRestored = false;
		for(int i=0; i<itemList.Count; i++){
			if(GameEngine.m_storeIAP.checkItemPurchased(itemList[i]) && !checkItemExists(itemList[i])){
				GameEngine.m_playerSystem.addItem(itemList[i]);
				bRestored = true;
			}
		}
		
		if(bRestored){
			//Save Data, Item Only
			GameEngine.saveLocalData_ItemsOnly();
		}
		
		GameEngine.m_shopSystem.updateGUIDisplay();
		GameEngine.m_itemSelectionSystem.destroyItemDisplayList();
		GameEngine.m_itemSelectionSystem.createItemDisplayList();
	}
	
	
}
