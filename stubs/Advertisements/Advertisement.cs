// Stand-in for Unity Ads (UnityEngine.Advertisements): Advertisement, ShowOptions, ShowResult.
// There is no ad network here: no ad is ready unless a test sets Advertisement.testAdReady, and an ad
// that is shown stays on screen until a test finishes it with Advertisement.testFinishAd(result),
// which answers the ShowOptions.resultCallback given to Show, as the network would.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed = 0, Skipped = 1, Finished = 2 }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isInitialized;
        public static bool testMode;
        public static string gameId;
        public static bool isShowing;

        // test hooks: whether an ad is ready, and the zone and options of the ad being shown
        public static bool testAdReady = false;
        public static string m_shownZone;
        public static ShowOptions m_shownOptions;

        public static void Initialize(string appId, bool bTestMode)
        {
            gameId = appId;
            testMode = bTestMode;
            isInitialized = true;
        }

        public static bool IsReady(string zoneId)
        {
            return testAdReady && !isShowing;
        }

        public static bool isReady()
        {
            return IsReady(null);
        }

        public static void Show()
        {
            Show(null, null);
        }

        public static void Show(string zoneId, ShowOptions options)
        {
            if (!IsReady(zoneId))
            {
                if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Failed);
                return;
            }

            isShowing = true;
            m_shownZone = zoneId;
            m_shownOptions = options;
        }

        // test hook: the shown ad ends with this result
        public static void testFinishAd(ShowResult result)
        {
            if (!isShowing) return;

            ShowOptions options = m_shownOptions;
            isShowing = false;
            m_shownZone = null;
            m_shownOptions = null;

            if (options != null && options.resultCallback != null) options.resultCallback(result);
        }
    }
}
