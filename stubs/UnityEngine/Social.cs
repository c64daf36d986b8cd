// Stand-in for Unity's Social API (UnityEngine.Social) and the UnityEngine.SocialPlatforms types it uses.
// No social platform is reached here: nobody is signed in, Authenticate answers false, and reports
// answer false while nobody is signed in. A test may let the sign-in succeed with
// Social.testSignInSucceeds = true; what was reported is kept in Social.m_reportedProgress / m_reportedScores.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public class LocalUser : ILocalUser
    {
        public bool m_authenticated;

        public bool authenticated { get { return m_authenticated; } }

        public void Authenticate(Action<bool> callback)
        {
            m_authenticated = Social.testSignInSucceeds;
            if (callback != null) callback(m_authenticated);
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        // test hook: whether Authenticate signs the user in
        public static bool testSignInSucceeds = false;

        public static readonly Dictionary<string, double> m_reportedProgress = new Dictionary<string, double>();
        public static readonly Dictionary<string, long> m_reportedScores = new Dictionary<string, long>();
        public static int m_achievementsUIShown;
        public static int m_leaderboardUIShown;

        static readonly LocalUser s_localUser = new LocalUser();

        public static ILocalUser localUser { get { return s_localUser; } }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool success = s_localUser.authenticated;
            if (success) m_reportedProgress[achievementID] = progress;
            if (callback != null) callback(success);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            bool success = s_localUser.authenticated;
            if (success) m_reportedScores[board] = score;
            if (callback != null) callback(success);
        }

        public static void ShowAchievementsUI()
        {
            m_achievementsUIShown++;
        }

        public static void ShowLeaderboardUI()
        {
            m_leaderboardUIShown++;
        }
    }
}
