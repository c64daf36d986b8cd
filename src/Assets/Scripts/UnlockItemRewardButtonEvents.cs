using UnityEngine;

public class UnlockItemRewardButtonEvents : MonoBehaviour {
	
	/// <summary>
	/// Scales are restored before the display list is destroyed, while m_itemList still holds the
	/// reward types that recoverItemScale walks. The whole GUI goes last, through the root of this
	/// button.
	/// </summary>
	public void OnClickYes()
	{
		// Recover Scale Of Item To Normal Before Leaving
		GameEngine.m_unlockItemRewardSystem.recoverItemScale();
		
		// After get item, go next level
		if(GameEngine.m_unlockItemRewardSystem.isEnteringNextLevel())
		{
			GameEngine.m_worldLevelSystem.nextLevel ();
		}
		else
		{
			GameEngine.m_worldLevelSystem.m_stateMachine.changeState( GameEngine.m_worldLevelSystem.m_stateReloadLevel, null );
			GameEngine.m_stateMachine.changeState( GameEngine.m_stateLevelInstruction, null );
			
			GameEngine.m_designerSystem.loadMapFromSavedData(GameEngine.m_tempSavedCreationObject, 0, 0);
			// Controllers are reattached only after the saved creation has been loaded back into
			// the map.
			GameEngine.m_controllerSystem.reattachControllerToAllObjects();
		}
		
		// Reward items
		GameEngine.m_unlockItemRewardSystem.m_selectionSystem.destroyItemDisplayList();
		GameEngine.m_unlockItemRewardSystem.clearChanges ();
		
		// Return to idle state
		GameEngine.m_unlockItemRewardSystem.m_stateMachine.changeState(GameEngine.m_unlockItemRewardSystem.m_stateIdle, null);
		
		GameEngine.m_audioSystem.playButtonClick();
		
		// Destroy GUI
		Destroy(this.transform.root.gameObject);
	}
}
