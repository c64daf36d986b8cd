/*
 * Drives the loading sequence as static callbacks for a preloading state machine. Entry builds the
 * loading GUI and resets 36 tasks; each exec ticks the logo animation and counts a four-tick
 * transition, so every fourth unpaused tick runs one numbered task and advances. Tasks create game
 * systems in dependency order, load settings, audio and saved data, preload item prefabs in six
 * slices, and pause around logo changes. Past the last task it moves the game into pre-level
 * selection and idles, and leaving the state destroys the GUI.
 */
using UnityEngine;

public class PreloadingProgressStateMachine {
	public static void state_idle_entry(Object buffer)
	{
	}
	
	public static void state_idle_exec(Object buffer)
	{
	}
	
	public static void state_idle_exit(Object buffer)
	{
	}

	public static void state_preloading_init_entry(Object buffer)
	{
		GameEngine.m_preloadingProgressSystem.m_gui.loadResources();
		GameEngine.m_preloadingProgressSystem.m_gui.createGUIPrefab();
		GameEngine.m_preloadingProgressSystem.m_gui.showGUI();
		
		// Tasks 0 to 36 are stepped, since the switch-out happens only once the counter exceeds
		// this count.
		GameEngine.m_preloadingProgressSystem.m_nTasks = 36;
		GameEngine.m_preloadingProgressSystem.m_currentTask = 0;
		GameEngine.m_preloadingProgressSystem.m_transitionDuration = 4;
		// Starting at the full duration makes task 0 wait the same four ticks as every other.
		GameEngine.m_preloadingProgressSystem.m_transitionTimer = GameEngine.m_preloadingProgressSystem.m_transitionDuration;
		
		GameEngine.m_preloadingProgressSystem.resetProgress();
		
		GameEngine.m_preloadingProgressSystem.m_pauseTimer = 0;
		
		GameEngine.m_preloadingProgressSystem.m_gui.setPreLogo();
	}
	
	public static void state_preloading_init_exec(Object buffer)
	{
		// A pause lasts 41 exec calls: the counter climbs from 0 and resumes once it passes 40, on
		// a call that still returns without advancing.
		if(GameEngine.m_preloadingProgressSystem.isPaused()){
			GameEngine.m_preloadingProgressSystem.m_pauseTimer +=1;
			if(GameEngine.m_preloadingProgressSystem.m_pauseTimer>40){
				GameEngine.m_preloadingProgressSystem.resume();
				GameEngine.m_preloadingProgressSystem.m_pauseTimer = 0;
			}
			return;
		}
		
		int currentTask = GameEngine.m_preloadingProgressSystem.m_currentTask;
		
		bool transitionFlagReached = false;
		
		// Because this sits after the pause check, the logo animation freezes while paused.
		GameEngine.m_preloadingProgressSystem.m_gui.Update();
		
		// With a duration of 4, three ticks only refresh the bar and return; the fourth resets the
		// countdown and falls through to run the current task. Progress is currentTask / nTasks,
		// so at task 18 the bar shows 0.5.
		if(GameEngine.m_preloadingProgressSystem.m_transitionTimer>0){
			GameEngine.m_preloadingProgressSystem.m_transitionTimer --;
			if(GameEngine.m_preloadingProgressSystem.m_transitionTimer==0){
				transitionFlagReached = true;
				GameEngine.m_preloadingProgressSystem.m_transitionTimer = GameEngine.m_preloadingProgressSystem.m_transitionDuration;
			}else{
				int nTasks = GameEngine.m_preloadingProgressSystem.m_nTasks;
				float progress = (float)currentTask / (float)nTasks;
				GameEngine.m_preloadingProgressSystem.runProgress(progress);
				return;
			}
		}
		
		if(transitionFlagReached){
			// Empty task numbers still take a full transition, spacing out the visible steps.
			if(currentTask==0||currentTask==1||currentTask==2||currentTask==3||currentTask==4||currentTask==5){
				//noting happens
				//remember transition due to the "transitionFlagReached"
			}else if(currentTask==6){
				//create prefabs
				GameEngine.createPrefabs();
				//create narrator system	
				GameEngine.createNarratorSystem();
				GameEngine.createLevelSelectionGUISystem();
				GameEngine.createMoneyGUISystem();
				
			}else if(currentTask==7){
				GameEngine.createShopGUISystem();
				GameEngine.createMenuGUISystem();
				
			}else if(currentTask==8){
				GameEngine.createDesignerSystem();
				GameEngine.createTutorialSystem();
				GameEngine.createSavingReminderSystem();
				GameEngine.createDemoSystem();
				GameEngine.createRadarSystem();
				GameEngine.createChestRadarSystem();
				GameEngine.createChestLuckyDrawGUISystem();
				GameEngine.createMissionInstructionGUISystem();
				GameEngine.createMissionCompleteGUISystem();
				
			}else if(currentTask==9){
				GameEngine.createControllerGUISystem();
				GameEngine.createStatusGUISystem();
				GameEngine.createSettingGUISystem();
				GameEngine.createPromptQuitGUISystem();
				GameEngine.createItemSelectionSystem();
				GameEngine.createControllerSystem();
				
			}else if(currentTask==10 || currentTask==11){
				//noting happens
				//remember transition due to the "transitionFlagReached"
			}else if(currentTask==12){
				GameEngine.loadLocalData_WaterEffect();
				GameEngine.loadLocalData_ShadowEffect();
				
				// When the stored count is 0, water and shadow effects are forced on regardless of
				// the loaded values, before the buttons and effects are refreshed.
				long data = PlayerPrefsX.GetLong("nLanguagePrompts");
				if(data==0) {
					GameEngine.m_system_water_effect = true;
					GameEngine.m_system_shadow_effect = true;
				}
				
				GameEngine.m_settingGUISystem.updateButtonDisplay();
				GameEngine.adjustShadowEffect();
				GameEngine.createWaterSurface();

				// The logo starts flying away and the sequence holds for a pause before
				// continuing.
				GameEngine.m_preloadingProgressSystem.m_gui.setPreLogoFlyAway(true);
				
				GameEngine.m_preloadingProgressSystem.pause();
			}else if(currentTask ==13 || currentTask==14 || currentTask==15){
				//noting happens
				//remember transition due to the "transitionFlagReached"
			}else if(currentTask==16){
				//show post-logo
				GameEngine.m_preloadingProgressSystem.m_gui.setPostLogo();
				// Another pause keeps the post-logo on screen before the next tasks run.
				GameEngine.m_preloadingProgressSystem.pause();
				
				int preferredIndex = 1;
				string welcomMsg = GameEngine.m_languageSystem.getPreloadingText(preferredIndex);
				GameEngine.m_preloadingProgressSystem.m_gui.setContentText(welcomMsg);
				
			}else if(currentTask==17 || currentTask==18 || currentTask==19 || currentTask==20 || currentTask==21){
				//noting happens
				//remember transition due to the "transitionFlagReached"
			}else if(currentTask==22){
				GameEngine.createWorldLevelSystem();
			}else if(currentTask==23){
				// The map editor system must exist here because tasks 24 to 28 read its item list.
				GameEngine.createMapEditorSystem();
				
				// The item list is cut into six slices by integer division; with 50 types itemSize
				// is 8, giving slices starting at 0, 8, 16, 24, 32 and 40.
				int itemSize = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_preload_primaryTypes.Count/6;
				int start = itemSize * 0;
				int end = itemSize * 1;
				GameEngine.m_mapEditorSystem.m_itemSelectionSystem.preloadPrefabs(start, end);
				
			}else if(currentTask==24){
				int itemSize = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_preload_primaryTypes.Count/6;
				int start = itemSize * 1;
				int end = itemSize * 2;
				GameEngine.m_mapEditorSystem.m_itemSelectionSystem.preloadPrefabs(start, end);
				
			}else if(currentTask==25){
				//show "begin preloading"
				int preferredIndex = 2;
				string beginMsg = GameEngine.m_languageSystem.getPreloadingText(preferredIndex);
				GameEngine.m_preloadingProgressSystem.m_gui.setContentText(beginMsg);
				
				int itemSize = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_preload_primaryTypes.Count/6;
				int start = itemSize * 2;
				int end = itemSize * 3;
				GameEngine.m_mapEditorSystem.m_itemSelectionSystem.preloadPrefabs(start, end);
				
			}else if(currentTask==26){
				int itemSize = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_preload_primaryTypes.Count/6;
				int start = itemSize * 3;
				int end = itemSize * 4;
				GameEngine.m_mapEditorSystem.m_itemSelectionSystem.preloadPrefabs(start, end);
			}else if(currentTask==27){
				int itemSize = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_preload_primaryTypes.Count/6;
				int start = itemSize * 4;
				int end = itemSize * 5;
				GameEngine.m_mapEditorSystem.m_itemSelectionSystem.preloadPrefabs(start, end);
			}else if(currentTask==28){
				int itemSize = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_preload_primaryTypes.Count/6;
				int start = itemSize * 5;
				// The last slice ends at the full count, so the remainder left by the division is
				// included; with 50 types it covers 40 to 50.
				int end = GameEngine.m_mapEditorSystem.m_itemSelectionSystem.m_preload_primaryTypes.Count;
				GameEngine.m_mapEditorSystem.m_itemSelectionSystem.preloadPrefabs(start, end);
				
			}else if(currentTask==29){
				//show compelte message
				int preferredIndex = 3;
				string completedMsg = GameEngine.m_languageSystem.getPreloadingText(preferredIndex);
				GameEngine.m_preloadingProgressSystem.m_gui.setContentText(completedMsg);
				
				
				// Shop, reward and player systems come after the item prefab slices.
				GameEngine.createShopSystem();
				GameEngine.createRewardSystem();
				GameEngine.createUnlockItemRewardSystem();
			}else if(currentTask==30){
				GameEngine.createCustomCreationDesignedSystem();
				GameEngine.createChestLuckyDrawSystem();
				GameEngine.createPlayerSystem();
			}else if(currentTask==31){
				//play game init once
				
				GameEngine.m_audioSystem.playGameInit();
				GameEngine.createParticleGeneralSystem();
				GameEngine.createEnvironmentSystem();
			}else if(currentTask==32){
				GameEngine.loadAudioFiles(0);
				GameEngine.loadAudioFiles(1);
				GameEngine.loadAudioFiles(2);
				GameEngine.loadAudioFiles(3);
				
				GameEngine.loadBackgroundMusicFiles();
			}else if(currentTask==33){
				GameEngine.loadBackgroundMusicFiles(0);
			}else if(currentTask==34){
				GameEngine.loadBackgroundMusicFiles(1);
				GameEngine.loadBackgroundMusicFiles(2);
			}else if(currentTask==35){
				// Saved data and achievements load last, after the creation tasks above.
				GameEngine.loadLocalData();
				
				AchievementSystem.Init();
				GameEngine.loadLocalData_Achievements();
			}
		}

		GameEngine.m_preloadingProgressSystem.m_currentTask ++;
		// After task 36 the counter becomes 37 and exceeds nTasks; the game moves to pre-level
		// selection and this machine to idle.
		if(GameEngine.m_preloadingProgressSystem.m_currentTask > GameEngine.m_preloadingProgressSystem.m_nTasks){
			GameEngine.m_stateMachine.changeState(GameEngine.m_statePreLevelSelection,null);
			GameEngine.m_preloadingProgressSystem.m_stateMachine.changeState(GameEngine.m_preloadingProgressSystem.m_stateIdle,null);
			return;
		}
	}
	
	public static void state_preloading_init_exit(Object buffer)
	{
		// The loading GUI is destroyed when this state is left.
		GameEngine.m_preloadingProgressSystem.m_gui.destroyGUI();
	}
}
