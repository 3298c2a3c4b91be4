using UnityEngine;

/// <summary>
/// The game's settings and its toast.
/// </summary>
public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;

	// Rewarded videos alternate between Unity Ads and Vungle.
	public static bool needAdRotationVungle = true;
	// Seconds the level-complete screen waits before asking for an interstitial.
	public static float LcAdDelay = 2f;
	// A multiple of 200, so LevelComplete's coin counter lands on the new balance.
	public static int Rate_Coins = 1000;
	public static string Rate_text = "Enjoying the ride? Rate us and get 1000 coins!";
	public static string Share_text = "Share the game with your friends!";

	void Start () {
		mee = this;
	}

	public void jarToast(string message){
		print (message);
	}
}
