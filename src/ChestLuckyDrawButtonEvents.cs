/*
 * Handles the lucky-draw screen's buttons: buying opens a chest, the video button requests a
 * rewarded ad, and returning puts the game and the chest system back in their pre-design and idle
 * states and clears the screen's objects.
 */
using UnityEngine;

public class ChestLuckyDrawButtonEvents:MonoBehaviour
{
	public void OnClickBuyWithCoin()
	{
		GameEngine.m_audioSystem.playButtonClick(); 
		GameEngine.m_chestLuckyDrawSystem.openChest(); 
		if(!GameEngine.m_bSkipTutorial)
		{
			GameEngine.m_tutorialSystem.triggerInputEvent(6000);
		}
	}
	public void OnClickVideoToCoin()
	{ 
		GameObject.Find("GameEngine").GetComponent<MonetizationAds>()
		.showAds("rewardedVideoZone");  
		GameEngine.m_audioSystem.playButtonClick(); 
	}
	public void OnClickReturn()
	{ 
		GameEngine.m_stateMachine.changeState(GameEngine.m_statePreDesignMode,null); 
		GameEngine.m_menuGUISystem.resetButtonDisplayInactive();
		GameEngine.m_chestLuckyDrawSystem.m_stateMachine.changeState(GameEngine.m_chestLuckyDrawSystem.m_stateIdle,null);  
		GameEngine.m_demoSystem.destroyGUI();
		if(!GameEngine.m_bSkipTutorial)
		{
			GameEngine.m_tutorialSystem.triggerInputEvent(6100);
		}
		// Unity reports destroyed objects as null, so a chest already destroyed by the opening
		// state's exit is skipped here.
		if(GameEngine.m_chestLuckyDrawSystem.m_prefabChest!=null)
		{
			GameObject.Destroy(GameEngine.m_chestLuckyDrawSystem.m_prefabChest);
		}
		if(GameEngine.m_chestLuckyDrawSystem.m_prefabItem!=null)
		{
			GameObject.Destroy(GameEngine.m_chestLuckyDrawSystem.m_prefabItem);                          
		}
		GameEngine.m_audioSystem.playButtonClose(); 
	}
}
