/*
 * Runs the item-reward screen. claimUnlockedItems collects the still-locked items of the current
 * world and level into the selection carousel and raises a flag. showGUI builds the panel and
 * carousel, and Update drives the carousel and the idle/reward state machine. Init must run first,
 * since it creates the panel, the carousel and the states. The carousel shares its preload lists
 * with the map editor's item selection system, and m_bNextLevel tells the reward button whether to
 * advance or reload the level.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnlockItemRewardSystem
{
	/// <summary>
	/// Set by readyNextLevel or readyRepeatLevel and read through isEnteringNextLevel.
	/// </summary>
	public bool m_bNextLevel;
	
	/// <summary>
	/// Frames left before the reward state refreshes the item display; it is set to 60 on entering
	/// that state.
	/// </summary>
	public int m_transitionTimer;
	public int m_transitionDuration;
	
	public float m_itemScaleDegree;
	public float m_itemScaleFactor;
	public float m_itemRotationFactor;
	
	#region I/F
	public UnlockItemRewardGUISystem m_GUI;
	public UnlockItemRewardSelectionSystem m_selectionSystem;
	
	public bool m_bNewItemUnlocked;
	#endregion
	
	#region State Machine
	public State m_stateIdle;
	public State m_stateReward;
	public StateMachine m_stateMachine;
	#endregion
	
	public UnlockItemRewardSystem()
	{
	}
	
	public void Init()
	{
		m_bNextLevel = false;
		
		m_transitionTimer = 0;
		m_transitionDuration = 0;
		
		m_bNewItemUnlocked = false;
		
		m_itemScaleDegree = 0f;
		m_itemScaleFactor = 0f;
		m_itemRotationFactor = 0f;
		
		m_GUI = new UnlockItemRewardGUISystem();
		m_selectionSystem = new UnlockItemRewardSelectionSystem();
		
		int nTiles = 9;
		int iCategory = 1;
		
		float height = 1.75f;
		
		float iRange = 4;
		
		float highlightSize = 1;
		float highlightScale = 2.5f;
		
		float highlightRotationSpeed = -2.0f;
		
		float minScreenCoordinateY = 0f;
		float maxScreenCoordinateY = 0f;

		float swipeDecayFactor = 0.9f;
		
		Vector3 displayPosition = GameEngine.m_defaultItemDisplayPosition;
		Vector2 topScreenCoordinate = new Vector2(0f, PixelPerfectCamera.nativeHalfResolution.y-height*2f);
		Vector2 botScreenCoordinate = new Vector2(0f, PixelPerfectCamera.nativeHalfResolution.y+height*2f);

		minScreenCoordinateY = PixelPerfectCamera.toWorldPosition(topScreenCoordinate).y;
		maxScreenCoordinateY = PixelPerfectCamera.toWorldPosition(botScreenCoordinate).y;
		
		// shiftY is the world-space midpoint of two points 3.5 above and below the native half
		// height, raised by 0.4375, a quarter of the item height.
		float shiftY = (minScreenCoordinateY+maxScreenCoordinateY)*0.5f + height*0.25f;
		displayPosition = new Vector3(displayPosition.x, shiftY, displayPosition.z);

		// Vector3.back points along -z, so the highlight sits 4 units lower on z than the display.
		Vector3 highlightPosition = displayPosition + Vector3.back*4f;
		// Arguments bind by position, so iRange is passed as the item width, height as the item
		// height, and highlightSize as the display scale.
		m_selectionSystem.Init(nTiles, iCategory, iRange, height, 
								displayPosition, GameEngine.m_defaultItemDisplayOrientation, highlightPosition,
								highlightSize, highlightScale, highlightRotationSpeed, 
								minScreenCoordinateY, maxScreenCoordinateY,
								swipeDecayFactor);

		// The same list objects are assigned, so preloads added here or by the map editor are
		// visible to both.
		m_selectionSystem.m_preload_primaryTypes = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_preload_primaryTypes;
		m_selectionSystem.m_preload_prefabs = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_preload_prefabs;
		
		m_stateIdle = new State();
		m_stateIdle.m_lpfnEntry = UnlockItemRewardStateMachine.state_idle_entry;
		m_stateIdle.m_lpfnExec = UnlockItemRewardStateMachine.state_idle_exec;
		m_stateIdle.m_lpfnExit = UnlockItemRewardStateMachine.state_idle_exit;
		
		m_stateReward = new State();
		m_stateReward.m_lpfnEntry = UnlockItemRewardStateMachine.state_reward_entry;
		m_stateReward.m_lpfnExec = UnlockItemRewardStateMachine.state_reward_exec;
		m_stateReward.m_lpfnExit = UnlockItemRewardStateMachine.state_reward_exit;
		
		m_stateMachine = new StateMachine();
		m_stateMachine.m_prevState = null;
		// Starts in idle; entry(null) runs the idle entry callback.
		m_stateMachine.m_currentState = m_stateIdle;
		
		m_stateMachine.entry(null);
	}
	
	public void readyNextLevel()
	{
		m_bNextLevel = true;
	}
	
	public void readyRepeatLevel()
	{
		m_bNextLevel = false;
	}
	
	public bool isEnteringNextLevel()
	{
		return m_bNextLevel;
	}
	
	public void notifyChanges()
	{
		m_bNewItemUnlocked = true;
	}
	
	public void clearChanges()
	{
		m_bNewItemUnlocked = false;
	}
	
	public bool isNewItemUnlocked()
	{
		return m_bNewItemUnlocked;
	}
	
	/// <summary>
	/// Needs currentLevel to index the world's bio and terrain lists, which are read without a
	/// bounds check; the platform list is read only when it has an entry for the level.
	/// </summary>
	public void claimUnlockedItems()
	{
		GameEngine.m_unlockItemRewardSystem.m_selectionSystem.resetAllSelectionIndex();
		
		int currentLevel = GameEngine.m_worldLevelSystem.m_currentLevel;
		int currentWorld = GameEngine.m_worldLevelSystem.m_currentWorld;
		
		List<int> itemTypes = null;
		
		if(GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_platformTypes.Count>=(currentLevel+1)&& GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_platformTypes.Count>0)
		{
			itemTypes = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_platformTypes[currentLevel];
			for(int i=0;i<itemTypes.Count;i++)
			{
				// Each locked type is added once, but the flag is raised for every locked type
				// found. Example: with platform types [A, B] and only B locked, B is added; if B
				// is already listed it is not added again, but the flag is still set.
				if(!GameEngine.m_mapEditorSystem.m_itemSelectionSystem.checkItemUnlocked(itemTypes[i]))
				{
					if(!m_selectionSystem.m_itemList.Contains(itemTypes[i]))
					{
						m_selectionSystem.m_itemList.Add(itemTypes[i]);
					}
					
					notifyChanges();
				}
			}			
		}
		
		itemTypes = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_bioPrimaryTypes[currentLevel];
		for(int i=0;i<itemTypes.Count;i++)
		{
			if(!GameEngine.m_mapEditorSystem.m_itemSelectionSystem.checkItemUnlocked(itemTypes[i]))
			{
				if(!m_selectionSystem.m_itemList.Contains(itemTypes[i]))
				{
					m_selectionSystem.m_itemList.Add(itemTypes[i]);
				}
				
				notifyChanges();
			}
		}

		itemTypes = GameEngine.m_worldLevelSystem.m_worldLevels[currentWorld].m_terrainTypes[currentLevel];
		for(int i=0;i<itemTypes.Count;i++)
		{
			if(!GameEngine.m_mapEditorSystem.m_itemSelectionSystem.checkItemUnlocked(itemTypes[i]))
			{
				if(!m_selectionSystem.m_itemList.Contains(itemTypes[i]))
				{
					m_selectionSystem.m_itemList.Add(itemTypes[i]);
				}
				
				notifyChanges();
			}
		}
	}
	
	/// <summary>
	/// Undoes display scaling. Bio visuals get 50, platforms are left alone, and every other type,
	/// including terrain shrunk to 80, gets 1000.
	/// </summary>
	public void recoverItemScale()
	{
		int itemPhysicsType = 0;
		
		for(int i=0;i<m_selectionSystem.m_itemList.Count;i++)
		{
			float scale = 1000f;
			itemPhysicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(m_selectionSystem.m_itemList[i]);
			if(itemPhysicsType == DesignerSystem.PHYSICS_TYPE_BIO)
			{
				scale = 50f;
			}
			else if(itemPhysicsType == DesignerSystem.PHYSICS_TYPE_PLATFORM)
			{
				continue;
			}
			
			m_selectionSystem.getPreloadedPrefab(m_selectionSystem.m_itemList[i]).transform.FindChild("Visual").localScale = Vector3.one * scale;
		}
	}
	
	public void showGUI()
	{
		// Load GUI
		m_GUI.createGUIPrefab();
		m_GUI.setupGUIPosition();
		m_GUI.showGUI();
		
		// Load Selection System
		m_selectionSystem.createItemDisplayList();
	}
	
	public void Update()
	{
		// Runs on every call. The name is refreshed only in the reward state with a panel present,
		// and the state machine's exec, with its countdown, runs afterwards.
		bool bUpdateItemDetails = m_selectionSystem.Update();

		// Update Text Box Of New Item
		if(bUpdateItemDetails && (m_stateMachine.m_currentState == m_stateReward) && (m_GUI.m_prefabGUI != null))
		{
			int itemPrimaryType = m_selectionSystem.m_itemList[m_selectionSystem.m_currentSelection];
			string objName = GameEngine.m_designerSystem.getObjectNameByType(itemPrimaryType);
			
			m_GUI.setItemDisplayName(objName);
		}
		
		m_stateMachine.exec(null);
	}
}
