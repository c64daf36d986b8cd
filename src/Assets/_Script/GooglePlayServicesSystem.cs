/*
 * Links the game to Google Play Games through Unity's Social API. Init activates the Play Games
 * platform and fills two parallel lists that map the game's integer achievement types to service
 * achievement IDs. login authenticates the local user. Unlocking and leaderboard posting do
 * something only once that user is authenticated. Init must run before getAchievementID, which
 * reads the lists.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;
using GooglePlayGames;

public class GooglePlayServicesSystem
{
	/// <summary>
	/// Parallel lists: the entry at index i in achievementTypes names the achievement ID at the
	/// same index in achievements.
	/// </summary>
	static List<string> achievements;
	static List<int> achievementTypes;
	static string leaderboard = "LEADERBOARD_ID_PLACEHOLDER";

	public static void Init()
	{
		PlayGamesPlatform.Activate();

		setupAchievements();
	}

	public static void setupAchievements()
	{
		achievements = new List<string>();
		achievementTypes = new List<int>();

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_1001");
		achievementTypes.Add(1001);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_1002");
		achievementTypes.Add(1002);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_1003");
		achievementTypes.Add(1003);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_1004");
		achievementTypes.Add(1004);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_1005");
		achievementTypes.Add(1005);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_1006");
		achievementTypes.Add(1006);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_1");
		achievementTypes.Add(1);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_2");
		achievementTypes.Add(2);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_3");
		achievementTypes.Add(3);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_4");
		achievementTypes.Add(4);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_5");
		achievementTypes.Add(5);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_6");
		achievementTypes.Add(6);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_2001");
		achievementTypes.Add(2001);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_2002");
		achievementTypes.Add(2002);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_2003");
		achievementTypes.Add(2003);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_2004");
		achievementTypes.Add(2004);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_2005");
		achievementTypes.Add(2005);

		achievements.Add("ACHIEVEMENT_ID_PLACEHOLDER_2006");
		achievementTypes.Add(2006);
	}


	public static void login()
	{ 
		// The result only goes to the log; other calls check Social.localUser.authenticated rather
		// than keeping their own flag.
		Social.localUser.Authenticate((bool success) => 
	    {
			if (success)
			{
				Debug.Log("Google Play Services logged in");
			}
			else 
			{
				Debug.Log("Google Play Services failed to login");
			}
	    });
    }

	/// <summary>
	/// Linear scan that returns the ID at the first matching index. It returns an empty string for
	/// an unknown type, which callers treat as "no achievement".
	/// </summary>
	public static string getAchievementID(int achievementType)
	{
		string achievement = string.Empty;

		for(int i = 0; i < achievementTypes.Count; i++)
		{
			if(achievementTypes[i] == achievementType)
			{
				return achievements[i];
			}
		}

		return achievement;
	}

	public static void unlockAndroidAchievenment(int achievementType)
	{
		if(Social.localUser.authenticated)
		{
			string achievement = getAchievementID(achievementType);
			if(achievement == string.Empty)
			{
				return;
			}

			// Reporting 100 percent progress unlocks the achievement in one step.
			Social.ReportProgress(achievement , 100.0f, (bool success) => {
				if(success)
				{  
					Debug.Log("Unlocked Achievement!");
				}
				else 
				{
					Debug.Log("Failed to Unlock Achievement.");
				}
			});
		}
	}

	public static void postToLeaderboard()
	{
		if(Social.localUser.authenticated)
		{
			// Submits the player's rescued count; only on success does it open the leaderboard UI.
			Social.ReportScore(GameEngine.m_playerSystem.m_rescued, leaderboard, (bool success) => 
			{
				if(success)
				{
					showLeaderboard();
				}
				else 
				{
					Debug.Log("Failed to post to leaderboard.");
				}
			});
		}
	}

	public static void showLeaderboard()
	{
		PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderboard);
	}

	public static void showAchievements()
	{
		Social.ShowAchievementsUI();
	}
} 
