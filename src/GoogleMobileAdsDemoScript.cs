/*
 * Plays rewarded video ads from Unity Ads or Vungle, picking the network by the shared static
 * rotationID, and grants coins when the app resumes after an ad. ShowRewardBasedVideo tries the
 * current network. If no ad is ready, it sets IwantVideoNow so that Update keeps polling and plays
 * the ad once one is available. Any ad that is shown sets VideoOpened, which OnApplicationPause
 * consumes on resume.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.Advertisements;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	
	public static GoogleMobileAdsDemoScript mee;

	public static bool IwantVideoNow = false;
	public static bool VideoOpened = false;

	/// <summary>
	/// A value of 1 selects Unity Ads; any other value selects Vungle. After a Unity ad the value
	/// becomes 2 only when gameConfigs.needAdRotationVungle is set, and after a Vungle ad it goes
	/// back to 1.
	/// </summary>
	public static int rotationID = 1;
	public static string zoneId = "rewardedVideo";

	void Start(){
		mee = this;

		Vungle.init("YOUR_VUNGLE_APP_ID", "vungleTest", "vungleTest");
	}

	public void RequestRewardBasedVideo(){
	}

	public void ShowRewardBasedVideo(){

		ShowOptions op = new ShowOptions();

		// For example, with rotation enabled, successive shows alternate between Unity, Vungle,
		// Unity and so on.
		if(rotationID == 1){
			if (Advertisement.IsReady (zoneId)) {
				Advertisement.Show (zoneId, op);
				Analytics.gua.sendEventHit ("REWARD_IU", Application.loadedLevelName, PlayerPrefs.GetInt ("Unlock_allbus", 1).ToString (), -1);
				VideoOpened = true;
				if (gameConfigs.needAdRotationVungle) {
					rotationID = 2;
				}
				IwantVideoNow = false;
			} else {
				gameConfigs.mee.jarToast("Video Not Ready yet, Loading now..!");
				RequestRewardBasedVideo ();
				IwantVideoNow = true;
			}
		}
		else if (Vungle.isAdvertAvailable ()) {
			Dictionary<string,object> options = new Dictionary<string,object> ();
			options ["incentivized"] = true;
			Vungle.playAdWithOptions (options);
			IwantVideoNow = false;
			VideoOpened = true;
			rotationID = 1;
			Analytics.gua.sendEventHit ("REWARD_IV", Application.loadedLevelName, PlayerPrefs.GetInt ("Unlock_allbus", 1).ToString (), -1);
		}
		else{
			IwantVideoNow = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(rotationID == 1){
			// This branch calls ShowRewardBasedVideo again, so the analytics event, the rotation
			// step and the flag updates all happen there.
			if (IwantVideoNow && Advertisement.IsReady (zoneId)) {

				print ("VideoLoaded Unity received");
				ShowRewardBasedVideo ();
				IwantVideoNow = false;
			}
		}
		else if (IwantVideoNow && Vungle.isAdvertAvailable()) {
			print ("VideoLoaded Vungle received");
			Dictionary<string,object> options = new Dictionary<string,object> ();
			options ["incentivized"] = true;
			Vungle.playAdWithOptions (options);
			VideoOpened = true;
			IwantVideoNow = false;
		}
	}
	
	public void HandleRewardBasedVideoOpened(object sender, System.EventArgs args) {
		VideoOpened = true;
		print("HandleRewardBasedVideoOpened event received");
	}
	private void OnApplicationPause(bool IsPaused) {
		// Clearing VideoOpened first means each opened ad pays out once on resume, and only if the
		// player is in MenuManager.
		if (!IsPaused && VideoOpened) {
			VideoOpened = false;
			if(Application.loadedLevelName == "MenuManager"){
				// GetInt without a default returns 0 for a missing key, so the first reward stores
				// 500.
				PlayerPrefs.SetInt ("Total_Coins", PlayerPrefs.GetInt ("Total_Coins") + 500 );
				gameConfigs.mee.jarToast("Congratulations you got 500$ cash..");
			}
		}
	}
	
	public void VideoRewardedForcefully(){
		print ("VideoRewarded ForceFully..Balutm");
		if (Menu.Instance != null) {
			// A count of 0 means the ship is unlocked; this method only reads the count and never
			// changes it.
			int leftVideo = PlayerPrefs.GetInt("bus2video");
			if(leftVideo == 0){
				gameConfigs.mee.jarToast("Congratulations Ship is Unlocked..! Play with more ships..!");
			}
			else{
				gameConfigs.mee.jarToast("Watch "+leftVideo+" more video's to Unlock the ship");
			}
		}
	}
	
}
