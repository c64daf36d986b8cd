// Stand-in for Google Play Games services (GooglePlayGames.PlayGamesPlatform). No Google Play here:
// Activate makes the platform the active one, and sign-in and reports go through UnityEngine.Social,
// where nobody is signed in.
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static PlayGamesPlatform s_instance;

        public static bool m_activated;
        public string m_shownLeaderboard;

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (s_instance == null) s_instance = new PlayGamesPlatform();
                return s_instance;
            }
        }

        public static PlayGamesPlatform Activate()
        {
            m_activated = true;
            return Instance;
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            m_shownLeaderboard = leaderboardId;
            Social.ShowLeaderboardUI();
        }
    }
}
