using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : Play {
	/// <summary>
	/// The release comes at upX; when it differs from downX the tap is a drag, which the level
	/// buttons ignore.
	/// </summary>
	void Tap(string button, float downX = 300, float upX = 300) {
		GameObject sprite = GameObject.Find(button);
		Input.mousePosition = new Vector3(downX, 200, 0);
		sprite.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(upX, 200, 0);
		sprite.SendMessage("OnMouseUp");
	}

	[Fact]
	public void TappingLevelButton1OpensLevel1() {
		Scenes.Load("MenuManager");
		Host.RunFrame(Frame);
		// Button 1 selects the zero-based level 0; three frames take Loading on to GamePlay, where
		// Level1 is active and CurrentLevel is 1.
		Tap("1");
		Assert.Equal("GamePlay", Loading.levelName);
		Assert.Equal(0, PlayerPrefs.GetInt("SelectLevel"));
		Scenes.Run(3 * Frame);

		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.True(GameObject.Find("Level1").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Fact]
	public void ALockedLevelOrADraggedTapOpensNothing() {
		// With Unlock_Levels at 3, button 4 opens and button 5 is locked, but a 20-pixel drag on
		// button 4 opens nothing.
		PlayerPrefs.SetInt("Unlock_Levels", 3);
		PlayerPrefs.SetInt("FreeRide", 1);
		Scenes.Load("MenuManager");
		Host.RunFrame(Frame);
		Tap("4", 300, 280);
		Assert.Equal("MenuManager", Application.loadedLevelName);
		Assert.Contains("Level 5 is locked", Printed(() => Tap("5")));
		Assert.Equal("MenuManager", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("FreeRide"));

		Tap("4");
		Assert.Equal(3, PlayerPrefs.GetInt("SelectLevel"));
		// Opening a level clears the free ride flag.
		Assert.Equal(0, PlayerPrefs.GetInt("FreeRide"));
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void RewardedVideosRotateAndPay500OnReturnToTheMenu() {
		Scenes.Load("MenuManager");
		Host.RunFrame(Frame);
		GoogleMobileAdsDemoScript video = GoogleMobileAdsDemoScript.mee;
		// With nothing loaded the request waits; it is shown on the first frame after the zone
		// becomes available.
		video.ShowRewardBasedVideo();
		Host.RunFrame(Frame);
		Assert.Empty(Advertisement.shown);

		Advertisement.loaded.Add(GoogleMobileAdsDemoScript.zoneId);
		Host.RunFrame(Frame);
		Assert.Equal(new[] { "rewardedVideo" }, Advertisement.shown);
		Assert.Equal(new[] { "REWARD_IU/MenuManager/1/-1" }, Analytics.gua.hits);
		// Returning from pause after the video opened pays 500 coins.
		video.gameObject.SendMessage("OnApplicationPause", false);
		Assert.Equal(500, PlayerPrefs.GetInt("Total_Coins"));

		// The second request goes to Vungle as an incentivized ad; the third, with an ad already
		// loaded, plays at once and leaves rotationID back at 1.
		video.ShowRewardBasedVideo();
		Vungle.adLoaded = true;
		Host.RunFrame(Frame);
		Assert.Equal(true, Vungle.played[0]["incentivized"]);
		video.gameObject.SendMessage("OnApplicationPause", false);
		Assert.Equal(1000, PlayerPrefs.GetInt("Total_Coins"));

		Vungle.adLoaded = true;
		video.ShowRewardBasedVideo();
		Assert.Equal(2, Vungle.played.Count);
		Assert.Equal("REWARD_IV/MenuManager/1/-1", Analytics.gua.hits[1]);
		Assert.Equal(1, GoogleMobileAdsDemoScript.rotationID);
	}

	[Fact]
	public void AVideoPaysNothingOutsideTheMenuAndTheUnlockToastCountsDown() {
		Scenes.Load("MenuManager");
		Host.RunFrame(Frame);
		// bus2video counts the videos still needed: 2 prints the count left, 0 prints the unlock
		// message.
		PlayerPrefs.SetInt("bus2video", 2);
		Assert.Contains("Watch 2 more video's", Printed(GoogleMobileAdsDemoScript.mee.VideoRewardedForcefully));
		PlayerPrefs.SetInt("bus2video", 0);
		Assert.Contains("Ship is Unlocked", Printed(GoogleMobileAdsDemoScript.mee.VideoRewardedForcefully));

		// Outside the menu a finished video prints no counter and pays nothing, but VideoOpened is
		// still cleared.
		Scenes.Load("GamePlay");
		GoogleMobileAdsDemoScript video = new GameObject("RewardedVideo").AddComponent<GoogleMobileAdsDemoScript>();
		Assert.DoesNotContain("Watch", Printed(video.VideoRewardedForcefully));
		GoogleMobileAdsDemoScript.VideoOpened = true;
		video.gameObject.SendMessage("OnApplicationPause", false);
		Assert.False(GoogleMobileAdsDemoScript.VideoOpened);
		Assert.Equal(0, PlayerPrefs.GetInt("Total_Coins"));
	}

	[Fact]
	public void PausePageRetriesGoesHomeAndStoresTheSteeringChoice() {
		PausePage pause = Scenes.BuildScreen<PausePage>();
		pause.controls.transform.position = new Vector3(0.8f, 0.5f, 5);
		Host.RunFrame(Frame);
		// Tilt starts hidden, and the chosen steering option is marked with alpha 0.2, the others
		// with 0.5.
		Assert.False(pause.tilt.gameObject.activeSelf);
		Assert.Equal(0.2f, pause.steer.color.a);

		Scenes.Tap(pause.controls);
		Assert.False(pause.retry.gameObject.activeSelf || pause.home.gameObject.activeSelf);
		Assert.True(pause.steer.gameObject.activeSelf && pause.tilt.gameObject.activeSelf && pause.buttons.gameObject.activeSelf);
		Scenes.Tap(pause.tilt);
		// Tilt stores Steering 2 and the buttons option stores 1, and the mark moves with the
		// choice.
		Assert.Equal(2, PlayerPrefs.GetInt("Steering"));
		Assert.Equal(new[] { 0.5f, 0.2f, 0.5f }, new[] { pause.steer.color.a, pause.tilt.color.a, pause.buttons.color.a });
		Scenes.Tap(pause.buttons);
		Assert.Equal(1, PlayerPrefs.GetInt("Steering"));
		Assert.Equal(new[] { 0.5f, 0.5f, 0.2f }, new[] { pause.steer.color.a, pause.tilt.color.a, pause.buttons.color.a });

		pause = Scenes.BuildScreen<PausePage>();
		Host.RunFrame(Frame);
		// Retry undoes the pause: time scale and volume go back to 1 and Pause to 0 before the
		// stored level reloads.
		Time.timeScale = 0;
		AudioListener.volume = 0;
		PlayerPrefs.SetInt("Pause", 1);
		Loading.levelName = "GamePlay";
		Scenes.Tap(pause.retry);
		Assert.Equal((1f, 1f, 0), (Time.timeScale, AudioListener.volume, PlayerPrefs.GetInt("Pause")));
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("GamePlay", Loading.levelName);
		Scenes.Tap(pause.home);
		Assert.Equal("MenuManager", Loading.levelName);
		Assert.Equal(1, Menu.menuNumber);
	}

	[Fact]
	public void GameWinSizesItsTexturesAndSlidesThemIn() {
		Screen.width = 1920;
		GameWin win = Scenes.BuildScreen<GameWin>();
		Host.RunFrame(Frame);
		Assert.Equal(192, win.board.pixelInset.width, 3);
		// The board starts off screen past x 1 and has slid to 0.13 within one second; its inset
		// width is a tenth of 1920.
		Assert.True(win.board.transform.position.x > 1);
		Scenes.Run(1);
		Assert.Equal(0.13f, win.board.transform.position.x);
		Assert.Equal(0.292f, win.home.transform.position.y);
		Assert.Equal(0.41f, win.GameWin_Title.transform.position.x);
		Assert.Equal(0.36f, win.congrats.transform.position.x);
	}
}
