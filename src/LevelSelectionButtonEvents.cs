/*
 * Button handlers for the level-selection screen. Each one forwards a single click to a static
 * GameEngine subsystem and plays the click sound through GameEngine.m_audioSystem. The class keeps
 * no state of its own.
 */
using UnityEngine;

public class LevelSelectionButtonEvents : MonoBehaviour {

	public LevelSelectionButtonEvents ()
	{
	}


	
	public void OnClickPrevWorld()
	{
		GameEngine.m_worldLevelSystem.prevWorld();
		GameEngine.m_audioSystem.playButtonClick();
	}
	
	public void OnClickNextWorld()
	{
		GameEngine.m_worldLevelSystem.nextWorld();
		GameEngine.m_audioSystem.playButtonClick();
	}	
	
	public void OnClickBuyTicket()
	{
		GameEngine.m_worldLevelSystem.buyTicket(GameEngine.m_playerSystem);
		GameEngine.m_audioSystem.playButtonClick();		
	}

	public void OnClickMapEditorShortcut()
	{
		GameEngine.m_audioSystem.playButtonClick();		
		// Here the click sound plays before the reload, whereas the world-navigation handlers run
		// their action first.
		GameEngine.m_worldLevelSystem.reloadWorld (1);
	}

	public void OnClickLeaderBoard()
	{
		GameEngine.m_audioSystem.playButtonClick();		
		GooglePlayServicesSystem.postToLeaderboard();
	}

	public void OnClickAchievement()
	{
		GameEngine.m_audioSystem.playButtonClick();		
		GameEngine.m_stateMachine.changeState (GameEngine.m_stateShowAchievements, null);
	}
}
