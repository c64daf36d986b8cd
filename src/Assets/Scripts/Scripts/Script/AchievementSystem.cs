/*
 * Tracks three tiered achievement tracks: fly height, money earned and citizens rescued, each with
 * six thresholds in ascending order and a parallel list of unlock flags. Init must run first,
 * because the lists are null until setupAchievementCriteria creates them. Each check method reads
 * game state, finds the lowest tier still locked and, if its threshold is met, unlocks it online
 * through GooglePlayServicesSystem and offline through unlockOfflineAchievementByType. The offline
 * unlock sets the flag, plays a sound, opens a notification popup and saves. Update checks only
 * the fly-height track.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class AchievementSystem
{
	/// <summary>
	/// Achievement ids come in three blocks of six: 1 to 6 for money earned, 1001 to 1006 for
	/// rescued and 2001 to 2006 for fly height. An achievement's position inside its block is its
	/// tier index, from 0 to 5.
	/// </summary>
	public const int ACHIEVEMENT_LITTLE_TOWNIE = 1;
	public const int ACHIEVEMENT_BIG_TOWNIE = 2;
	public const int ACHIEVEMENT_RICH_KID = 3;
	public const int ACHIEVEMENT_RICH_DAD = 4;
	public const int ACHIEVEMENT_MARSHAL = 5;
	public const int ACHIEVEMENT_MR_PRESIDENT = 6;
	
	public const int ACHIEVEMENT_BRAVE_CITIZEN = 1001;
	public const int ACHIEVEMENT_BOYS_BRIGADE = 1002;
	public const int ACHIEVEMENT_SCOUT = 1003;
	public const int ACHIEVEMENT_CAPTAIN = 1004;
	public const int ACHIEVEMENT_COLONEL = 1005;
	public const int ACHIEVEMENT_GENERAL = 1006;
	
	public const int ACHIEVEMENT_LITTLE_PILOT = 2001;
	public const int ACHIEVEMENT_EAGLE_PILOT = 2002;
	public const int ACHIEVEMENT_CHIEF_PILOT = 2003;
	public const int ACHIEVEMENT_ROYAL_PILOT = 2004;
	public const int ACHIEVEMENT_ASTRONAUT = 2005;
	public const int ACHIEVEMENT_ALIEN = 2006;
	
	/// <summary>
	/// Three tracks of six tiers each make 18.
	/// </summary>
	public const int TOTAL_ACHIEVEMENTS = 18;
	
	/// <summary>
	/// These ids only pick a track and are only compared for equality. They are never used to
	/// compute an achievement id.
	/// </summary>
	public const int CRITERIA_FLYHEIGHT = 1;
    public const int CRITERIA_EARNED = 1000;
    public const int CRITERIA_RESCUED = 2000;
	
	/// <summary>
	/// Threshold lists, indexed by tier. Each is read alongside the flag list of the same track at
	/// the same index.
	/// </summary>
	public static List<int> m_criteria_flyheight;
	public static List<int> m_criteria_earned;
	public static List<int> m_criteria_rescued;
	
	/// <summary>
	/// A true entry means that tier is unlocked. A tier is checked only once every tier below it is
	/// unlocked.
	/// </summary>
	public static List<bool> m_bUnlockedFlyHeight;
	public static List<bool> m_bUnlockedEarned;
	public static List<bool> m_bUnlockedRescued;
	
	public static AchievementGUISystem m_GUI;
	
	public static void Init()
	{
		setupAchievementCriteria ();
		
		// The GUI needs the secondary camera, so GameEngine.m_CameraSecondary must be set before
		// Init. The prefab is created, placed and then hidden straight away.
		m_GUI = new AchievementGUISystem(GameEngine.m_CameraSecondary);
        m_GUI.loadResources();
		m_GUI.createGUIPrefab();
        m_GUI.setupGUIPosition();
        m_GUI.hideGUI();
	}
	
	/// <summary>
	/// Builds new lists on every call with all flags false, so calling this again wipes the
	/// in-memory unlock state. Thresholds must stay in ascending order for the lowest-locked-tier
	/// checks to make sense.
	/// </summary>
	public static void setupAchievementCriteria()
	{
		// rescued citizen
		m_criteria_rescued = new List<int>();
		m_criteria_rescued.Add( 5 );
		m_criteria_rescued.Add( 20 );
		m_criteria_rescued.Add( 50 );
		m_criteria_rescued.Add( 100 );
		m_criteria_rescued.Add( 250 );
		m_criteria_rescued.Add( 500 );
		
		m_bUnlockedRescued = new List<bool>();
		for( int i = 0; i < m_criteria_rescued.Count; i ++ )
		{
			m_bUnlockedRescued.Add( false );
		}
		
		// money earned
		m_criteria_earned = new List<int>();
		m_criteria_earned.Add( 100 );
		m_criteria_earned.Add( 500 );
		m_criteria_earned.Add( 1500 );
		m_criteria_earned.Add( 3000 );
		m_criteria_earned.Add( 5000 );
		m_criteria_earned.Add( 10000 );
		
		m_bUnlockedEarned = new List<bool>();
		for( int i = 0; i < m_criteria_earned.Count; i ++ )
		{
			m_bUnlockedEarned.Add( false );
		}
		
		// fly height
		m_criteria_flyheight = new List<int>();
		m_criteria_flyheight.Add( 100 );
		m_criteria_flyheight.Add( 2000 );
		m_criteria_flyheight.Add( 5000 );
		m_criteria_flyheight.Add( 10000 );
		m_criteria_flyheight.Add( 100000 );
		m_criteria_flyheight.Add( 1000000 );
		
		m_bUnlockedFlyHeight = new List<bool>();
		for( int i = 0; i < m_criteria_flyheight.Count; i ++ )
		{
			m_bUnlockedFlyHeight.Add( false );
		}
	}
	
	// cloud service
	
	public static void unlockOnlineAchievement(int achievementType)
	{
		// The achievement id is passed on unchanged. It is sent before the offline unlock in each
		// check method.
		GooglePlayServicesSystem.unlockAndroidAchievenment( achievementType );
	}
	
	// offline
	
	public static bool isUnlocked(int achievementType)
	{
		// An unknown id leaves level at -1 and track at 0, so no branch below matches and the
		// method returns false.
		int achievementLevel = -1;
		int criteriaType = 0;
		if(achievementType == ACHIEVEMENT_LITTLE_PILOT)
		{
			achievementLevel = 0;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		else if(achievementType == ACHIEVEMENT_EAGLE_PILOT)
		{
			achievementLevel = 1;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		else if(achievementType == ACHIEVEMENT_CHIEF_PILOT)
		{
			achievementLevel = 2;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		else if(achievementType == ACHIEVEMENT_ROYAL_PILOT)
		{
			achievementLevel = 3;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		else if(achievementType == ACHIEVEMENT_ASTRONAUT)
		{
			achievementLevel = 4;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		else if(achievementType == ACHIEVEMENT_ALIEN)
		{
			achievementLevel = 5;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		
		else if(achievementType == ACHIEVEMENT_LITTLE_TOWNIE)
		{
			achievementLevel = 0;
			criteriaType = CRITERIA_EARNED;
		}
		else if(achievementType == ACHIEVEMENT_BIG_TOWNIE)
		{
			achievementLevel = 1;
			criteriaType = CRITERIA_EARNED;
		}
		else if(achievementType == ACHIEVEMENT_RICH_KID)
		{
			achievementLevel = 2;
			criteriaType = CRITERIA_EARNED;
		}
		else if(achievementType == ACHIEVEMENT_RICH_DAD)
		{
			achievementLevel = 3;
			criteriaType = CRITERIA_EARNED;
		}
		else if(achievementType == ACHIEVEMENT_MARSHAL)
		{
			achievementLevel = 4;
			criteriaType = CRITERIA_EARNED;
		}
		else if(achievementType == ACHIEVEMENT_MR_PRESIDENT)
		{
			achievementLevel = 5;
			criteriaType = CRITERIA_EARNED;
		}
		
		else if(achievementType == ACHIEVEMENT_BRAVE_CITIZEN)
		{
			achievementLevel = 0;
			criteriaType = CRITERIA_RESCUED;
		}
		else if(achievementType == ACHIEVEMENT_BOYS_BRIGADE)
		{
			achievementLevel = 1;
			criteriaType = CRITERIA_RESCUED;
		}
		else if(achievementType == ACHIEVEMENT_SCOUT)
		{
			achievementLevel = 2;
			criteriaType = CRITERIA_RESCUED;
		}
		else if(achievementType == ACHIEVEMENT_CAPTAIN)
		{
			achievementLevel = 3;
			criteriaType = CRITERIA_RESCUED;
		}
		else if(achievementType == ACHIEVEMENT_COLONEL)
		{
			achievementLevel = 4;
			criteriaType = CRITERIA_RESCUED;
		}
		else if(achievementType == ACHIEVEMENT_GENERAL)
		{
			achievementLevel = 5;
			criteriaType = CRITERIA_RESCUED;
		}
		
		if( criteriaType == CRITERIA_EARNED )
		{
			// The bounds check also covers flag lists shorter than six, for example if they were
			// filled from loaded data.
			if(achievementLevel > -1 && achievementLevel < m_bUnlockedEarned.Count)
			{
				return m_bUnlockedEarned[achievementLevel];
			}
		}
		else if( criteriaType  == CRITERIA_FLYHEIGHT)
		{
			if(achievementLevel > -1 && achievementLevel < m_bUnlockedFlyHeight.Count)
			{
				return m_bUnlockedFlyHeight[achievementLevel];
			}
		}
		else if(criteriaType == CRITERIA_RESCUED)
		{
			if(achievementLevel > -1 && achievementLevel < m_bUnlockedRescued.Count)
			{
				return m_bUnlockedRescued[achievementLevel];
			}
		}
		
		return false;
	}
	
	public static int getAchievementTypes(int criteriaType, int achievementLevel)
	{
		// Reverse of the id-to-tier mapping above. An unknown track or a level outside 0 to 5
		// returns 0, which matches no achievement id.
		if( criteriaType == CRITERIA_FLYHEIGHT )
		{
			if(achievementLevel == 0)
			{
				return ACHIEVEMENT_LITTLE_PILOT;
			}
			else if(achievementLevel == 1)
			{
				return ACHIEVEMENT_EAGLE_PILOT;
			}
			else if(achievementLevel == 2)
			{
				return ACHIEVEMENT_CHIEF_PILOT;
			}
			else if(achievementLevel == 3)
			{
				return ACHIEVEMENT_ROYAL_PILOT;
			}
			else if(achievementLevel == 4)
			{
				return ACHIEVEMENT_ASTRONAUT;
			}
			else if(achievementLevel == 5)
			{
				return ACHIEVEMENT_ALIEN;
			}
		}
		else if(criteriaType == CRITERIA_EARNED)
		{
			if(achievementLevel == 0)
			{
				return ACHIEVEMENT_LITTLE_TOWNIE;
			}
			else if(achievementLevel == 1)
			{
				return ACHIEVEMENT_BIG_TOWNIE;
			}
			else if(achievementLevel == 2)
			{
				return ACHIEVEMENT_RICH_KID;
			}
			else if(achievementLevel == 3)
			{
				return ACHIEVEMENT_RICH_DAD;
			}
			else if(achievementLevel == 4)
			{
				return ACHIEVEMENT_MARSHAL;
			}
			else if(achievementLevel == 5)
			{
				return ACHIEVEMENT_MR_PRESIDENT;
			}
		}
		else if( criteriaType == CRITERIA_RESCUED )
		{
			if(achievementLevel == 0)
			{
				return ACHIEVEMENT_BRAVE_CITIZEN;
			}
			else if(achievementLevel == 1)
			{
				return ACHIEVEMENT_BOYS_BRIGADE;
			}
			else if(achievementLevel == 2)
			{
				return ACHIEVEMENT_SCOUT;
			}
			else if(achievementLevel == 3)
			{
				return ACHIEVEMENT_CAPTAIN;
			}
			else if(achievementLevel == 4)
			{
				return ACHIEVEMENT_COLONEL;
			}
			else if(achievementLevel == 5)
			{
				return ACHIEVEMENT_GENERAL;
			}
		}
		
		return (0);
	}
	
	public static void unlockOfflineAchievementByType(int achievementType)
	{
		// Uses the same id-to-tier mapping as isUnlocked. The flag is not checked first, so
		// unlocking an already unlocked id repeats the sound, the popup and the save.
		int achievementLevel = -1;
		int criteriaType = 0;
		if(achievementType == ACHIEVEMENT_LITTLE_PILOT)
		{
			achievementLevel = 0;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		else if(achievementType == ACHIEVEMENT_EAGLE_PILOT)
		{
			achievementLevel = 1;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		else if(achievementType == ACHIEVEMENT_CHIEF_PILOT)
		{
			achievementLevel = 2;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		else if(achievementType == ACHIEVEMENT_ROYAL_PILOT)
		{
			achievementLevel = 3;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		else if(achievementType == ACHIEVEMENT_ASTRONAUT)
		{
			achievementLevel = 4;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		else if(achievementType == ACHIEVEMENT_ALIEN)
		{
			achievementLevel = 5;
			criteriaType = CRITERIA_FLYHEIGHT;
		}
		
		else if(achievementType == ACHIEVEMENT_LITTLE_TOWNIE)
		{
			achievementLevel = 0;
			criteriaType = CRITERIA_EARNED;
		}
		else if(achievementType == ACHIEVEMENT_BIG_TOWNIE)
		{
			achievementLevel = 1;
			criteriaType = CRITERIA_EARNED;
		}
		else if(achievementType == ACHIEVEMENT_RICH_KID)
		{
			achievementLevel = 2;
			criteriaType = CRITERIA_EARNED;
		}
		else if(achievementType == ACHIEVEMENT_RICH_DAD)
		{
			achievementLevel = 3;
			criteriaType = CRITERIA_EARNED;
		}
		else if(achievementType == ACHIEVEMENT_MARSHAL)
		{
			achievementLevel = 4;
			criteriaType = CRITERIA_EARNED;
		}
		else if(achievementType == ACHIEVEMENT_MR_PRESIDENT)
		{
			achievementLevel = 5;
			criteriaType = CRITERIA_EARNED;
		}
		
		else if(achievementType == ACHIEVEMENT_BRAVE_CITIZEN)
		{
			achievementLevel = 0;
			criteriaType = CRITERIA_RESCUED;
		}
		else if(achievementType == ACHIEVEMENT_BOYS_BRIGADE)
		{
			achievementLevel = 1;
			criteriaType = CRITERIA_RESCUED;
		}
		else if(achievementType == ACHIEVEMENT_SCOUT)
		{
			achievementLevel = 2;
			criteriaType = CRITERIA_RESCUED;
		}
		else if(achievementType == ACHIEVEMENT_CAPTAIN)
		{
			achievementLevel = 3;
			criteriaType = CRITERIA_RESCUED;
		}
		else if(achievementType == ACHIEVEMENT_COLONEL)
		{
			achievementLevel = 4;
			criteriaType = CRITERIA_RESCUED;
		}
		else if(achievementType == ACHIEVEMENT_GENERAL)
		{
			achievementLevel = 5;
			criteriaType = CRITERIA_RESCUED;
		}
		
		if( criteriaType == CRITERIA_EARNED )
		{
			if(achievementLevel > -1 && achievementLevel < m_bUnlockedEarned.Count)
			{
				// unlock
				m_bUnlockedEarned[achievementLevel] = true;
				
				// play sound effect
				GameEngine.m_audioSystem.playSaveCompleted();
				
				// show gui
				AchievementNotificationSystem notificationSystem = new AchievementNotificationSystem( GameEngine.m_CameraSecondary );
				// A new popup object is made for each unlock. The icon is set before the localized
				// text.
				notificationSystem.createGUIPrefab();
		        notificationSystem.setupGUIPosition();
		        notificationSystem.showGUI();
		        notificationSystem.showAchievementType(achievementType);
				
				string notificationContent = GameEngine.m_languageSystem.getAchievementNotificationText(achievementType);
		
		        notificationSystem.setContentText(notificationContent);
				
				// save
				GameEngine.saveLocalData_Achievements();
			}
		}
		else if( criteriaType == CRITERIA_FLYHEIGHT )
		{
			if(achievementLevel > -1 && achievementLevel < m_bUnlockedFlyHeight.Count)
			{
				// unlock
				m_bUnlockedFlyHeight[achievementLevel] = true;
				
				// play sound effect
				GameEngine.m_audioSystem.playSaveCompleted();
				
				// show gui
				AchievementNotificationSystem notificationSystem = new AchievementNotificationSystem( GameEngine.m_CameraSecondary );
				notificationSystem.createGUIPrefab();
		        notificationSystem.setupGUIPosition();
		        notificationSystem.showGUI();
		        notificationSystem.showAchievementType(achievementType);
				
				string notificationContent = GameEngine.m_languageSystem.getAchievementNotificationText(achievementType);
		
		        notificationSystem.setContentText(notificationContent);
				
				// save
				GameEngine.saveLocalData_Achievements();
			}
		}
		else if( criteriaType == CRITERIA_RESCUED )
		{
			if(achievementLevel > -1 && achievementLevel < m_bUnlockedRescued.Count)
			{
				// unlock
				m_bUnlockedRescued[achievementLevel] = true;
				
				// play sound effect
				GameEngine.m_audioSystem.playSaveCompleted();
				
				// show gui
				AchievementNotificationSystem notificationSystem = new AchievementNotificationSystem( GameEngine.m_CameraSecondary );
				notificationSystem.createGUIPrefab();
		        notificationSystem.setupGUIPosition();
		        notificationSystem.showGUI();
		        notificationSystem.showAchievementType(achievementType);
				
				string notificationContent = GameEngine.m_languageSystem.getAchievementNotificationText(achievementType);
		
		        notificationSystem.setContentText(notificationContent);
				
				// save
				GameEngine.saveLocalData_Achievements();
			}
		}
		
	}
	
	// check achievements
	public static void checkFlyingAchievement()
	{
		// Checks only while the run-simulation state is active and a camera tracking target
		// exists.
		if(GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateRunSimulation && 
		GameEngine.m_cameraTrackingTarget != null)
		{
			float radioPlaneToGround = 1f;
			
			int flyHeight = (int) GameEngine.m_cameraTrackingTarget.transform.position.y;
			// The height is truncated to an int before 1 is added. Example: y = 98.7 becomes 98 +
			// 1 = 99, which is below the 100 threshold, while y = 99.2 becomes 100 and unlocks the
			// first tier.
			int criteriaFlyHeight = flyHeight + (int)radioPlaneToGround;
			
			for(int i = 0; i < m_bUnlockedFlyHeight.Count; i ++)
			{
				if(! m_bUnlockedFlyHeight[i])
				{
					if(criteriaFlyHeight >= m_criteria_flyheight[i])
					{
						int achievementType = AchievementSystem.getAchievementTypes(AchievementSystem.CRITERIA_FLYHEIGHT, i);
						
						// online
                        AchievementSystem.unlockOnlineAchievement(achievementType);
						
						// offline
						AchievementSystem.unlockOfflineAchievementByType(achievementType);
					}
					// The break runs at the first locked tier whether or not it unlocked, so each
					// call unlocks at most one tier. Climbing from 0 to 6000 unlocks tiers 0, 1
					// and 2 over three separate calls.
					break;
				}
			}
		}
	}
	
	public static void checkEarningAchievement()
	{
		// Example: with 1600 earned and nothing unlocked, successive calls unlock the 100, 500 and
		// 1500 tiers one at a time. The fourth call stops at the locked 3000 tier.
		int moneyEarned = GameEngine.m_playerSystem.m_money_earned;
		
		for(int i = 0; i < m_bUnlockedEarned.Count; i ++)
		{
			if(! m_bUnlockedEarned[i])
			{
				if(moneyEarned >= m_criteria_earned[i])
				{
					int achievementType = AchievementSystem.getAchievementTypes(AchievementSystem.CRITERIA_EARNED, i);
					
					// online
                    AchievementSystem.unlockOnlineAchievement(achievementType);
					
					// offline
					AchievementSystem.unlockOfflineAchievementByType(achievementType);
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Example: with 25 rescued, successive calls unlock the 5 tier and then the 20 tier, and the
	/// third call stops at 50.
	/// </summary>
	public static void checkRescuedAchievement()
	{
		int numRescued = GameEngine.m_playerSystem.m_rescued;
		
		for(int i = 0; i < m_bUnlockedRescued.Count; i ++)
		{
			if(! m_bUnlockedRescued[i])
			{
				if(numRescued >= m_criteria_rescued[i])
				{
					int achievementType = AchievementSystem.getAchievementTypes(AchievementSystem.CRITERIA_RESCUED, i);
					
					// online
                    AchievementSystem.unlockOnlineAchievement(achievementType);
					
					// offline
					AchievementSystem.unlockOfflineAchievementByType(achievementType);
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Instance method, so it needs an AchievementSystem object, although everything it calls is
	/// static.
	/// </summary>
	public void checkAllAchievements()
	{
		checkFlyingAchievement();
		checkEarningAchievement();
		checkRescuedAchievement();
	}
	
	// update
	public static void Update()
	{
		// Only the fly-height track is checked here. Earned and rescued tiers unlock only when
		// their check methods are called elsewhere.
		checkFlyingAchievement();
	}
}
