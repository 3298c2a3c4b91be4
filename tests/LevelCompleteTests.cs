/*
 * Builds the level complete page from the stored level and time left, lets it animate, and checks
 * payouts, score, stars, layout, sounds, the ad, and where each button leads. Complete stores
 * CurrentLevel and Time in PlayerPrefs before building, so the page starts from them. It then runs
 * long enough for the buttons to slide in. Buttons are pressed with Scenes.Tap.
 * Application.loadedLevelName and openedURL record where a tap led, and Loading.levelName and
 * Menu.menuNumber record where the loading scene goes next.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class LevelCompleteTests : Play {
	LevelComplete page;

	/// <summary>The page for a level cleared with the time left, once its buttons have slid in.</summary>
	void Complete(int level, float time = 25, float seconds = 3) {
		PlayerPrefs.SetInt("CurrentLevel", level);
		PlayerPrefs.SetFloat("Time", time);
		page = Scenes.BuildLevelComplete();
		Scenes.Run(seconds);
	}

	/// <summary>
	/// A star counts as earned when it is fully opaque and its x and y scale are 0.
	/// </summary>
	int Stars() { return new[] { page.star_1, page.star_2, page.star_3 }.Count(s => s.color.a == 1 && s.transform.localScale.x == 0 && s.transform.localScale.y == 0); }

	/// <summary>
	/// Play count of the shared button sound, one for each button press that reacts.
	/// </summary>
	int ButtonSounds() { return Sounds.soundsNew.button.GetComponent<AudioSource>().playCount; }

	[Fact]
	public void FirstClearPays10000WithScoreStarsEffectsAndAnAd() {
		Screen.width = 1920;
		Screen.height = 1080;
		Advertisement.loaded.Add("video");
		// The ad is not shown at 1.9 seconds but is by 5.9; a first clear of level 1 pays 10000
		// coins and sets the unlock mark to 1.
		Complete(1, 25, 1.9f);
		Assert.Empty(Advertisement.shown);
		Scenes.Run(4);

		Assert.Equal(new[] { "video" }, Advertisement.shown);
		Assert.Equal("10000", page.totalCoins.text);
		Assert.Equal(10000, PlayerPrefs.GetInt("Total_Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Unlock_Levels"));
		// With 25 seconds left the bonus is 1500, on top of a base of 1000, for a total of 2500.
		Assert.Equal("1500", page.scoreBonus.text);
		Assert.Equal("2500", page.totalScore.text);
		Assert.Equal(3, Stars());
		Assert.Equal(3, page.GetComponent<AudioSource>().playCount);
		Assert.Equal(0.102f, page.next.transform.position.y);
		Assert.Equal(0.52f, page.totalCoins.transform.position.x);
		// Sizes follow the screen: 192 is a tenth of 1920, 86.4 is 8% of 1080, and the font size
		// is 1920 / 30 = 64.
		Assert.Equal(192, page.board.pixelInset.width, 3);
		Assert.Equal(86.4f, page.board.pixelInset.height, 3);
		Assert.Equal(1920 / 30, page.totalCoins.fontSize);
		Assert.True(page.fireParticle_3[1].activeSelf);
		Assert.Equal(3, page.fireSound.GetComponent<AudioSource>().playCount);

		// A click at (100, 900) spawns a star effect clone that is gone again within 1.1 seconds.
		Input.mousePosition = new Vector3(100, 900, 0);
		Input.PressMouseButton(0);
		Host.RunFrame(Frame);
		Assert.NotNull(GameObject.Find("StarEffect_Sree(Clone)"));
		Scenes.Run(1.1f);
		Assert.Null(GameObject.Find("StarEffect_Sree(Clone)"));
	}

	[Fact]
	public void AReplayPays5000AndKeepsTheUnlockMark() {
		PlayerPrefs.SetInt("Unlock_Levels", 3);
		PlayerPrefs.SetInt("Total_Coins", 400);
		// A replay of level 2 with the mark already at 3 adds 5000 to the 400 held and leaves the
		// mark alone.
		Complete(2, 25, 2);
		Assert.Equal(5400, PlayerPrefs.GetInt("Total_Coins"));
		Assert.Equal("5400", page.totalCoins.text);
		Assert.Equal(3, PlayerPrefs.GetInt("Unlock_Levels"));
	}

	/// <summary>
	/// Time left picks the bonus and the stars at different limits: 20 gives 1000 and three stars,
	/// 10 gives 500 and two, 5 gives 500 and only one.
	/// </summary>
	[Theory]
	[InlineData(20, 1000, 3)]
	[InlineData(10, 500, 2)]
	[InlineData(5, 500, 1)]
	public void TimeLeftSetsTheBonusAndTheStars(float time, int bonus, int stars) {
		Complete(1, time, 6);
		Assert.Equal(1000 + bonus, PlayerPrefs.GetInt("Total_Score"));
		Assert.Equal(stars, Stars());
		Assert.Equal(stars, page.GetComponent<AudioSource>().playCount);
	}

	[Fact]
	public void NextGoesToTheLevelSelectPage() {
		Complete(1);
		// Next from level 1 goes through the Loading scene, set to open the menu on page 2.
		Scenes.Tap(page.next);
		Assert.Equal(1, ButtonSounds());
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("MenuManager", Loading.levelName);
		Assert.Equal(2, Menu.menuNumber);
		Assert.False(page.board.gameObject.activeSelf);
	}

	[Fact]
	public void NextAtLevel2AsksForARatingThatPaysAndOpensTheStore() {
		Complete(2);
		// At level 2 Next opens the rating prompt instead of loading anything.
		Scenes.Tap(page.next);
		Assert.Null(Application.loadedLevelName);
		Assert.True(page.Rate_no.gameObject.activeSelf);
		Assert.Equal(gameConfigs.Rate_text, page.ratetext.text);
		int coins = PlayerPrefs.GetInt("Total_Coins");

		// Yes pays gameConfigs.Rate_Coins, opens the store page and closes the prompt; about a
		// second later it loads the menu directly and Rate becomes 1.
		Scenes.Tap(page.Rate_yes);
		Assert.Equal(coins + gameConfigs.Rate_Coins, PlayerPrefs.GetInt("Total_Coins"));
		Assert.Equal("market://details?id=com.example.schoolbusdriver2017", Application.openedURL);
		Assert.False(page.ratePop.gameObject.activeSelf);
		Assert.Null(Application.loadedLevelName);
		Assert.Equal(2, ButtonSounds());
		Scenes.Run(1.1f);
		Assert.Equal("MenuManager", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Rate"));
	}

	[Fact]
	public void RatingNoGoesToTheMenuAndARatedGameIsNotAskedAgain() {
		Complete(2);
		Scenes.Tap(page.next);
		Scenes.Tap(page.Rate_no);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(2, Menu.menuNumber);

		// After a No, Next at the same level skips the prompt and loads straight away.
		Complete(2);
		Scenes.Tap(page.next);
		Assert.False(page.Rate_yes.gameObject.activeSelf);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void NextAtLevel4AsksForAShareThatOpensFacebook() {
		Complete(4);
		Scenes.Tap(page.next);
		Assert.Equal(gameConfigs.Share_text, page.sharetext.text);
		// Yes opens the sharer with the store address percent-encoded, sets share to 1 and loads
		// the menu about a second later; a second visit skips the prompt.
		Scenes.Tap(page.ShareYes);
		Assert.Equal("https://www.facebook.com/sharer/sharer.php?u=market%3A%2F%2Fdetails%3Fid%3Dcom.example.schoolbusdriver2017", Application.openedURL);
		Assert.Equal(1, PlayerPrefs.GetInt("share"));
		Assert.Null(Application.loadedLevelName);
		Scenes.Run(1.1f);
		Assert.Equal("MenuManager", Application.loadedLevelName);

		Complete(4);
		Scenes.Tap(page.next);
		Assert.False(page.ShareNo.gameObject.activeSelf);
	}

	[Fact]
	public void ShareNoGoesToTheMenu() {
		Complete(4);
		Scenes.Tap(page.next);
		// No opens nothing and goes to the menu through Loading.
		Scenes.Tap(page.ShareNo);
		Assert.Null(Application.openedURL);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("MenuManager", Loading.levelName);
	}

	[Fact]
	public void RetryReplaysHomeOpensTheMainMenuAndFacebookShares() {
		// Retry reloads whatever Loading.levelName held, here GamePlay; Home picks menu page 1.
		Loading.levelName = "GamePlay";
		Complete(1);
		Scenes.Tap(page.facebook);
		Assert.StartsWith("https://www.facebook.com/sharer/", Application.openedURL);
		Scenes.Tap(page.retry);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("GamePlay", Loading.levelName);

		Complete(1);
		Scenes.Tap(page.home);
		Assert.Equal(1, Menu.menuNumber);
		Assert.Equal("MenuManager", Loading.levelName);
	}
}
