/*
 * Supplies the entry, exec and exit callbacks for the reward screen's two states, all acting on
 * shared GameEngine systems and ignoring the buffer. Idle does nothing. Reward shows the narrator
 * and panel on entry, counts down a timer on each exec, and tears the display down on exit.
 */
using UnityEngine;

public class UnlockItemRewardStateMachine
{
	public UnlockItemRewardStateMachine ()
	{
	}

	public static void state_idle_entry(Object buffer)
	{
		// Nothing special
	}
	
	public static void state_idle_exec(Object buffer)
	{
		// Nothing special
	}
	
	public static void state_idle_exit(Object buffer)
	{
		// Nothing special
	}
	
	public static void state_reward_entry(Object buffer)
	{
		float itemWidth = 1.75f;
		float itemHeight = 1.75f;
		// In native pixels, x is 1.75 × 2.25 = 3.9375 and y sits 1.8375 below the top edge; the
		// point is converted to world space before use.
		Vector3 narratorLocPos = new Vector3(itemWidth*2.25f, PixelPerfectCamera.nativeResolution.y-itemHeight*1.05f, -5f);
		narratorLocPos = PixelPerfectCamera.toWorldPosition(narratorLocPos);
		
		// Show Narrator Texts
		{
			GameEngine.m_narratorSystem.showNarratorAt(narratorLocPos);
			GameEngine.m_narratorSystem.hideDialogBig();
			GameEngine.m_narratorSystem.setActionDuration(4);
			GameEngine.m_narratorSystem.setMoodDuration(90000);
			GameEngine.m_narratorSystem.setActionLoop(5000);
			
			GameEngine.m_narratorSystem.setMoodType(500);
			GameEngine.m_narratorSystem.setActionType(2);
			
			string rewardText = GameEngine.m_languageSystem.getMapEditorRewardText();
			GameEngine.m_narratorSystem.showDialogSmall(rewardText);
		}

		GameEngine.m_levelSelectionGUISystem.hideGUI();
		GameEngine.m_unlockItemRewardSystem.showGUI();
		
		// Counted down once per exec, so the item display updates on the 60th exec after entry.
		GameEngine.m_unlockItemRewardSystem.m_transitionTimer = 60;
		
		// Play Chest Sound
		GameEngine.m_audioSystem.playChestGetItem();
	}
	
	public static void state_reward_exec(Object buffer)
	{
		if(GameEngine.m_unlockItemRewardSystem.m_transitionTimer > 0)
		{
			GameEngine.m_unlockItemRewardSystem.m_transitionTimer--;
			if(GameEngine.m_unlockItemRewardSystem.m_transitionTimer <= 0)
			{
				GameEngine.m_unlockItemRewardSystem.m_selectionSystem.updateItemDisplay();
			}
		}
	}
	
	public static void state_reward_exit(Object buffer)
	{
		GameEngine.m_unlockItemRewardSystem.m_selectionSystem.destroyItemDisplayList();
		// Resets the category to 0 and the selection to -1, so the next reward starts with nothing
		// selected.
		GameEngine.m_unlockItemRewardSystem.m_selectionSystem.setCurrentSelectionCategory(0);
		GameEngine.m_unlockItemRewardSystem.m_selectionSystem.m_currentSelection = -1;
		GameEngine.m_unlockItemRewardSystem.clearChanges ();
		
		// Only hides the panel; the reward button's OnClickYes destroys the panel object itself.
		GameEngine.m_unlockItemRewardSystem.m_GUI.hideGUI();
		GameEngine.m_narratorSystem.hideNarrator();
	}
}
