using UnityEngine;
using UnityEngine.Advertisements;

public enum ADS_STATE { LEVEL_COMPLETE }

/// <summary>
/// Shows interstitials through Unity Ads when the game asks for them.
/// </summary>
public class AdsManager : MonoBehaviour {

	public static AdsManager Instance;

	void Start () {
		Instance = this;
	}

	public void RequestToShowAds(ADS_STATE state, float delay){
		Invoke("ShowInterstitial", delay);
	}

	void ShowInterstitial(){
		if (Advertisement.IsReady ("video")) {
			Advertisement.Show ("video", new ShowOptions ());
		}
	}
}
