/*
 * Button handlers for the shop screen that forward each click to the static systems on GameEngine
 * and play click or close sounds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopButtonEvents : MonoBehaviour
{
	public void OnClickBuyWithRealMoney()
	{	
		GameEngine.m_shopSystem.buyProductWithRealMoney();

		// audio
		GameEngine.m_audioSystem.playButtonClick();
	}

	public void OnClickBuyWithCoin()
	{	
		GameEngine.m_shopSystem.buyProductWithCoin();
	}

	public void OnClickQuestOnly()
	{	
	}

	public void OnClickVideoToCoin()
	{	
		// Needs an active GameObject named GameEngine that carries MonetizationAds; the reward
		// zone is passed by name.
		GameObject.Find("GameEngine").GetComponent<MonetizationAds>().showAds("rewardedVideoZone");

		// audio
		GameEngine.m_audioSystem.playButtonClick();
	}


	public void OnClickQuit()
	{		
		// return to previous state
		if(GameEngine.m_stateMachine.m_prevState == GameEngine.m_stateDesignMode)
		{
			// Coming back from design mode goes to the pre-design state rather than to design mode
			// itself; any other previous state is restored directly.
			GameEngine.m_stateMachine.changeState( GameEngine.m_statePreDesignMode, null);
		}
		else
		{
			GameEngine.m_stateMachine.changeState( GameEngine.m_stateMachine.m_prevState, null);
		}

		// change mode inactive
		GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle, null);

		// reset button display
		GameEngine.m_menuGUISystem.resetButtonDisplayInactive();

		// hide tutorial gui
		GameEngine.m_demoSystem.destroyGUI();

		// audio
		GameEngine.m_audioSystem.playButtonClose();
	}
}
