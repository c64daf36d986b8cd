using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class MonetizationAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
		bool testMode = false;
#if UNITY_EDITOR
		testMode = true;
#endif
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", testMode);
	}

    public void showAds(string zone) {
        if (string.Equals(zone, string.Empty))
            zone = null;

        ShowOptions options = new ShowOptions();
		
		if(zone == "rewardedVideoZone") { // basic reward
	        options.resultCallback = callbackHandlerAds;
		}
		else if(zone == "specialAds") { // special reward
			options.resultCallback = callbackHandlerSpecialAds;
		}
		
		if (Advertisement.IsReady (zone)) {
			Advertisement.Show (zone, options);
		}
    }
	
	private void callbackHandlerAds (ShowResult result) {
		switch (result)
		{
		case ShowResult.Finished:
			// Give player free money
			GameEngine.m_playerSystem.rewardPlayerFromVideoAds();
			break;
		case ShowResult.Skipped:
			// Skip
			break;
		case ShowResult.Failed:
			// Failed
			break;
		}
	}
	
	private void callbackHandlerSpecialAds (ShowResult result) {
		switch (result)
		{
		case ShowResult.Finished:
			// Give player free money
			GameEngine.m_playerSystem.rewardPlayerFromSpecialAds();
			GameEngine.resetSpecialAdsTimer();
			break;
		case ShowResult.Skipped:
			// Skip
			break;
		case ShowResult.Failed:
			// Failed
			break;
		}
	}

	IEnumerator ShowAdWhenReady() {
		while (!Advertisement.isReady())
			yield return null;
		Advertisement.Show();
	}
}
