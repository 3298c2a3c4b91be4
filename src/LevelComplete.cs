/*
 * Runs the level-complete screen. Start reads the saved coins, level and time from PlayerPrefs,
 * adds this level's reward, writes the new totals back, fits every child GUITexture to the screen,
 * and starts the iTween entrance, the star rating and timed particle and ad calls. Each Update
 * frame then steps the shown numbers toward the saved totals and checks clicks on the buttons. The
 * Next button can open a rate or share popup, whose own buttons lead back to the menu through the
 * "Loading" scene. Start must run before Update reads the totals and counters.
 */
using System;
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
	public GUITexture SharePopup;

	public GUITexture ShareTitle;

	public GUITexture ShareYes;

	public GUITexture ShareNo;

	public GUITexture LCTitle;

	public GUITexture ScoreBoard;

	public GUITexture board;

	public GUITexture retry;

	public GUITexture next;

	public GUITexture home;

	public GUITexture MoreGames;

	public GUITexture WatchVideo;

	public GUITexture facebook;

	public GUIText scoreBonus;

	public GUIText levelScore;

	public GUIText totalScore;

	public GUIText totalCoins;

	public GUIText sharetext;

	public GUIText ratetext;

	/// <summary>
	/// Target values for this level, set once in Start. The fields ending in _i are the on-screen
	/// counters that Update raises toward these targets.
	/// </summary>
	private int score_Bonus;

	private int level_Score;

	private int total_Score;

	private int total_Coins;

	/// <summary>
	/// Display counters start at zero, except total_Score_i and total_Coins_i. Start sets those two
	/// to the saved totals from before the reward, so the screen counts up from the old balance.
	/// </summary>
	private int score_Bonus_i;

	private int level_Score_i;

	private int total_Score_i;

	private int total_Coins_i;

	public GUITexture star_1;

	public GUITexture star_2;

	public GUITexture star_3;

	public GUITexture ratePop;

	public GUITexture Rate_yes;

	public GUITexture Rate_no;

	public GUITexture rateTitle;

	public Camera newCam;

	public GameObject particleEffect1;

	/// <summary>
	/// Each FireEffect method enables elements 0 and 1 of its array, so these arrays need at least
	/// two entries. Effect_1 to Effect_3 also read fireParticle_4[1].
	/// </summary>
	public GameObject[] fireParticle_1;

	public GameObject[] fireParticle_2;

	public GameObject[] fireParticle_3;

	public GameObject[] fireParticle_4;

	public GameObject fireSound;

	private int lvlnumber;

	private int CurrentLevel;

	/// <summary>
	/// Whatever is assigned in the inspector is replaced in Start by every GUITexture found under
	/// this object.
	/// </summary>
	public GUITexture[] allTextures;

	private bool isLevel3;

	/// <summary>
	/// Blocks a new click particle until ParticleEffectNew clears it, one second after the last
	/// spawn.
	/// </summary>
	private bool isEffected;

	/// <summary>
	/// Reference screen size the layout was built for. GuiTextureSizer scales each inset by the
	/// ratio of the real screen to 1280x800.
	/// </summary>
	private float buildTexPageWidth;

	private float buildTexPageHeight;

	public LevelComplete()
	{
		this.buildTexPageWidth = 1280f;
		this.buildTexPageHeight = 800f;
	}

	/// <summary>
	/// Treats the given width and height as sizes on the 1280x800 layout and scales them to the
	/// current screen. For example, a 200-pixel-wide texture on a 1920-wide screen becomes
	/// 1920*(200/1280)=300 pixels. The inset's x and y are reset to 0.
	/// </summary>
	private void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0f, 0f, (float)Screen.width * (textureWidth / this.buildTexPageWidth), (float)Screen.height * (textureHeight / this.buildTexPageHeight));
	}

	/// <summary>
	/// Called by the Invoke in Start. It does nothing when there is no AdsManager instance.
	/// </summary>
	private void ShowAd()
	{
		if (AdsManager.Instance)
		{
			AdsManager.Instance.RequestToShowAds(ADS_STATE.LEVEL_COMPLETE, 0.1f);
		}
	}

	private void Start()
	{
		base.Invoke("ShowAd", gameConfigs.LcAdDelay);

		// Both the target and the counter start from the saved balance. The counter therefore
		// shows only the climb from old coins to new.
		this.total_Coins = PlayerPrefs.GetInt("Total_Coins");
		this.total_Coins_i = PlayerPrefs.GetInt("Total_Coins");
		this.CurrentLevel = PlayerPrefs.GetInt("CurrentLevel");
		
		// The first clear of a level beyond the highest unlocked one raises Unlock_Levels and pays
		// 10000 coins; any replay pays 5000. With Unlock_Levels 3, clearing level 4 stores 4 and
		// adds 10000, while replaying level 2 adds 5000.
		if(this.CurrentLevel > PlayerPrefs.GetInt("Unlock_Levels"))
		{
			PlayerPrefs.SetInt("Unlock_Levels" , this.CurrentLevel);
			this.total_Coins += 10000;
		}
		else
			this.total_Coins += 5000;

		print(this.CurrentLevel+"CurrentLevel");
		PlayerPrefs.SetInt("Total_Coins", this.total_Coins);
		// Bonus from the saved "Time": above 20 gives 1500, above 10 up to 20 gives 1000, and 10
		// or less gives 500. Time 15 gives 1000, so the total score rises by 1000+1000=2000.
		if (PlayerPrefs.GetFloat("Time") > 20f)
		{
			this.score_Bonus = 1500;
		}
		else if (PlayerPrefs.GetFloat("Time") <= 20f && PlayerPrefs.GetFloat("Time") > 10f)
		{
			this.score_Bonus = 1000;
		}
		else if (PlayerPrefs.GetFloat("Time") <= 10f)
		{
			this.score_Bonus = 500;
		}
		this.level_Score = 1000;
		// The counter keeps the old total while the stored value already includes this level's
		// score and bonus.
		this.total_Score_i = PlayerPrefs.GetInt("Total_Score");
		this.total_Score = PlayerPrefs.GetInt("Total_Score");
		this.total_Score = this.total_Score + this.level_Score + this.score_Bonus;
		PlayerPrefs.SetInt("Total_Score", this.total_Score);
		// Each texture's inspector inset size is taken as a 1280x800 size and rescaled. Running
		// this twice would scale already scaled sizes again.
		this.allTextures = base.transform.GetComponentsInChildren<GUITexture>();
		for (int i = 0; i < this.allTextures.Length; i++)
		{
			this.GuiTextureSizer(this.allTextures[i], this.allTextures[i].pixelInset.width, this.allTextures[i].pixelInset.height);
		}
		// Positions places the panel parts at their start positions first, so the tweens started
		// next move them from there onto the screen.
		this.Positions();
		this.TweenLevelComplete();
		// Font size follows screen width: a 1920-pixel-wide screen gives 64.
		this.scoreBonus.fontSize = Screen.width / 30;
		this.levelScore.fontSize = Screen.width / 30;
		this.totalScore.fontSize = Screen.width / 30;
		this.totalCoins.fontSize = Screen.width / 30;
		this.scoreBonus.transform.position = new Vector3(1.5f, 0.6f, 10f);
		this.levelScore.transform.position = new Vector3(1.5f, 0.515f, 10f);
		this.totalScore.transform.position = new Vector3(1.5f, 0.43f, 10f);
		this.totalCoins.transform.position = new Vector3(1.5f, 0.35f, 10f);
		// Both popups start hidden. Only the Next button in Update shows one of them.
		this.ratePop.gameObject.SetActive(false);
		this.Rate_yes.gameObject.SetActive(false);
		this.Rate_no.gameObject.SetActive(false);
		this.rateTitle.gameObject.SetActive(false);
		this.ratetext.gameObject.SetActive(false);
		this.SharePopup.gameObject.SetActive(false);
		this.ShareYes.gameObject.SetActive(false);
		this.ShareNo.gameObject.SetActive(false);
		this.ShareTitle.gameObject.SetActive(false);
		this.sharetext.gameObject.SetActive(false);

		// ShowAch has an empty body. The three fire effects are timed 1, 3 and 5 seconds after
		// Start, each playing fireSound.
		base.Invoke("ShowAch", 0.5f);
		base.Invoke("FireEffect_01", 1f);
		base.Invoke("FireEffect_02", 3f);
		base.Invoke("FireEffect_03", 5f);
	}

	private void NoTrue()
	{
		this.Rate_no.gameObject.SetActive(true);
	}

	private void ShowAch()
	{
	}

	/// <summary>
	/// Invoked one second after a click particle spawns, allowing the next one.
	/// </summary>
	private void ParticleEffectNew()
	{
		this.isEffected = false;
	}

	/// <summary>
	/// Invoked with a one-second delay after Rate Yes or Share Yes, so the button feedback can play
	/// before the scene changes.
	/// </summary>
	private void LevelSelection()
	{
		Menu.menuNumber = 2;
		Loading.levelName = "MenuManager";
		Application.LoadLevel("Loading");
	}

	/// <summary>
	/// Runs every frame. Each button check tests the mouse-down frame, whether the pointer is
	/// inside the texture's screen rect, and whether the texture is active, so hidden buttons don't
	/// react.
	/// </summary>
	private void Update()
	{
		// Destroys the object found by this clone name after one second. The lookup repeats each
		// frame, and Destroy receives null when no such object exists.
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("StarEffect_Sree(Clone)"), 1f);
		// A click anywhere outside the rate, retry, next and home rects spawns a particle at that
		// point. The screen point is pushed 10 units along z so newCam's ScreenToWorldPoint gives
		// a point in front of the camera.
		if (Input.GetMouseButtonDown(0) && !this.isEffected && !this.Rate_yes.GetScreenRect().Contains(Input.mousePosition) && !this.Rate_no.GetScreenRect().Contains(Input.mousePosition) && !this.retry.GetScreenRect().Contains(Input.mousePosition) && !this.next.GetScreenRect().Contains(Input.mousePosition) && !this.home.GetScreenRect().Contains(Input.mousePosition))
		{
			Instantiate(this.fireParticle_4[0], this.newCam.ScreenToWorldPoint(Input.mousePosition + new Vector3(0f, 0f, 10f)), Quaternion.identity);
			this.isEffected = true;
			base.Invoke("ParticleEffectNew", 1f);
		}
		// Rate Yes hides the rate popup, opens the store page, adds gameConfigs.Rate_Coins to the
		// saved coins, and returns to the menu one second later.
		if (this.Rate_yes.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && this.Rate_yes.gameObject.activeInHierarchy)
		{
			Sounds.soundsNew.button.GetComponent<AudioSource>().Play();
			iTween.PunchScale(this.Rate_yes.gameObject, iTween.Hash(new object[]
			{
				"x",
				-0.01,
				"y",
				-0.01
			}));

			// Setting "Rate" to 1 stops the Next button from showing the rate popup again on level
			// 2.
			PlayerPrefs.SetInt("Rate", 1);
			this.ratePop.gameObject.SetActive(false);
			this.Rate_yes.gameObject.SetActive(false);
			this.ratetext.gameObject.SetActive(false);
			this.Rate_no.gameObject.SetActive(false);
			this.rateTitle.gameObject.SetActive(false);

			PlayerPrefs.SetInt("Total_Coins", (PlayerPrefs.GetInt("Total_Coins") + gameConfigs.Rate_Coins));

			Application.OpenURL ("market://details?id=com.example.schoolbusdriver2017");
			base.Invoke("LevelSelection", 1f);
		}

		// Rate No also sets "Rate" to 1, so declining hides the popup for good, then loads the
		// menu at once.
		if (this.Rate_no.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && this.Rate_no.gameObject.activeInHierarchy)
		{
			Sounds.soundsNew.button.GetComponent<AudioSource>().Play();
			iTween.PunchScale(this.Rate_no.gameObject, iTween.Hash(new object[]
			{
				"x",
				-0.01,
				"y",
				-0.01
			}));

			PlayerPrefs.SetInt("Rate", 1);
			this.ratePop.gameObject.SetActive(false);
			this.Rate_yes.gameObject.SetActive(false);
			this.ratetext.gameObject.SetActive(false);
			this.Rate_no.gameObject.SetActive(false);
			this.rateTitle.gameObject.SetActive(false);
			Menu.menuNumber = 2;

			Loading.levelName = "MenuManager";
			Application.LoadLevel("Loading");
		}

		// Share Yes asks FBMainMenu to share, hides the share popup, and stores "share"=1 before
		// the delayed return to the menu.
		if (this.ShareYes.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && this.ShareYes.gameObject.activeInHierarchy)
		{
			Sounds.soundsNew.button.GetComponent<AudioSource>().Play();
			FBMainMenu.Instance.RequestToFBShare();
			iTween.PunchScale(this.ShareYes.gameObject, iTween.Hash(new object[]
			{
				"x",
				-0.01,
				"y",
				-0.01
			}));

			this.SharePopup.gameObject.SetActive(false);
			this.ShareYes.gameObject.SetActive(false);
			this.ShareNo.gameObject.SetActive(false);
			this.ShareTitle.gameObject.SetActive(false);
			this.sharetext.gameObject.SetActive(false);

			PlayerPrefs.SetInt("share", 1);
			base.Invoke("LevelSelection", 1f);
		}

		// Share No does not write "share". The popup can therefore come back the next time level 4
		// is cleared and Next is pressed.
		if (this.ShareNo.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && this.ShareNo.gameObject.activeInHierarchy)
		{
			Sounds.soundsNew.button.GetComponent<AudioSource>().Play();
			iTween.PunchScale(this.ShareNo.gameObject, iTween.Hash(new object[]
			{
				"x",
				-0.01,
				"y",
				-0.01
			}));

			this.SharePopup.gameObject.SetActive(false);
			this.ShareYes.gameObject.SetActive(false);
			this.ShareNo.gameObject.SetActive(false);
			this.ShareTitle.gameObject.SetActive(false);

			Menu.menuNumber = 2;
			Loading.levelName = "MenuManager";
			Application.LoadLevel("Loading");
		}

		// Counters step by a fixed amount each frame and stop once they reach the target. Bonus
		// and level score are multiples of 50, so they land exactly: 1000 takes 20 frames. Coins
		// step by 200, so a 10000 reward takes 50 frames and 5000 takes 25.
		if (this.score_Bonus_i < this.score_Bonus)
		{
			this.score_Bonus_i += 50;
		}
		if (this.level_Score_i < this.level_Score)
		{
			this.level_Score_i += 50;
		}
		// The total score and coin counters compare against PlayerPrefs each frame rather than the
		// fields. Any later change to the stored values, such as the rating reward, keeps them
		// climbing.
		if (this.total_Score_i < PlayerPrefs.GetInt("Total_Score"))
		{
			this.total_Score_i += 50;
		}
		if (this.total_Coins_i < PlayerPrefs.GetInt("Total_Coins"))
		{
			this.total_Coins_i += 200;
		}
		this.scoreBonus.GetComponent<GUIText>().text = string.Empty + this.score_Bonus_i;
		this.levelScore.GetComponent<GUIText>().text = string.Empty + this.level_Score_i;
		this.totalScore.GetComponent<GUIText>().text = string.Empty + this.total_Score_i;
		this.totalCoins.GetComponent<GUIText>().text = string.Empty + this.total_Coins_i;

		// Retry loads "Loading" without setting Loading.levelName, so the scene picked is whatever
		// that static field already holds.
		if (this.retry.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && this.retry.gameObject.activeInHierarchy)
		{
			Sounds.soundsNew.button.GetComponent<AudioSource>().Play();
			Application.LoadLevel("Loading");
		}
		if (this.next.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && this.next.gameObject.activeInHierarchy)
		{
			Sounds.soundsNew.button.GetComponent<AudioSource>().Play();
			// The results panel is hidden first. Then the current level and saved flags decide the
			// next step: level 2 with "Rate" 0 shows the rate popup, level 4 with "share" 0 shows
			// the share popup, and any other case goes to the menu.
			this.DeTweenLevelComplete();
			if (this.CurrentLevel == 2 && PlayerPrefs.GetInt("Rate") == 0)
			{
				this.ratePop.gameObject.SetActive(true);
				this.Rate_yes.gameObject.SetActive(true);
				this.Rate_no.gameObject.SetActive(true);
				this.rateTitle.gameObject.SetActive(true);
				this.ratetext.gameObject.SetActive(true);
				ratetext.text = gameConfigs.Rate_text;
			}
			else if (this.CurrentLevel == 4 && PlayerPrefs.GetInt("share") == 0)
			{
				print("share");
				this.SharePopup.gameObject.SetActive(true);
				this.ShareYes.gameObject.SetActive(true);
				this.ShareNo.gameObject.SetActive(true);
				this.ShareTitle.gameObject.SetActive(true);
				this.sharetext.gameObject.SetActive(true);
				sharetext.text = gameConfigs.Share_text;
			}
			else
			{
				this.ratePop.gameObject.SetActive(false);
				this.Rate_yes.gameObject.SetActive(false);
				this.Rate_no.gameObject.SetActive(false);
				this.rateTitle.gameObject.SetActive(false);

				this.SharePopup.gameObject.SetActive(false);
				this.ShareYes.gameObject.SetActive(false);
				this.ShareNo.gameObject.SetActive(false);
				this.ShareTitle.gameObject.SetActive(false);
				this.sharetext.gameObject.SetActive(false);

				Menu.menuNumber = 2;
				Loading.levelName = "MenuManager";
				Application.LoadLevel("Loading");
			}
		}
		// Sends a share request and stays on this screen.
		if (this.facebook.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && this.facebook.gameObject.activeInHierarchy)
		{
			Sounds.soundsNew.button.GetComponent<AudioSource>().Play();
			FBMainMenu.Instance.RequestToFBShare();
			print("facebook");
		}
		// Home sets Menu.menuNumber to 1, while the other menu paths use 2.
		if (this.home.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && this.home.gameObject.activeInHierarchy)
		{
			Sounds.soundsNew.button.GetComponent<AudioSource>().Play();
			Menu.menuNumber = 1;
			Application.LoadLevel("Loading");
			Loading.levelName = "MenuManager";
		}
	}

	/// <summary>
	/// Start positions for the panel. Several parts sit off screen (y -1.5, y 2, x -2) so the
	/// tweens in TweenLevelComplete can slide them in. The z values differ among the elements.
	/// </summary>
	private void Positions()
	{
		this.board.transform.position = new Vector3(0.12f, 0.08f, 0f);
		this.ScoreBoard.transform.position = new Vector3(-2f, 0.3f, 1f);
		this.LCTitle.transform.position = new Vector3(0.3f, 2f, 1f);
		this.next.transform.position = new Vector3(0.454f, -1.5f, 5f);
		this.home.transform.position = new Vector3(0.36f, -1.5f, 5f);
		this.MoreGames.transform.position = new Vector3(0.56f, -1.5f, 5f);
		this.facebook.transform.position = new Vector3(0.69f, -1.5f, 5f);
		this.WatchVideo.transform.position = new Vector3(0.15f, -1.5f, 5f);
		this.star_1.transform.position = new Vector3(0.415f, 0.83f, 10f);
		this.star_2.transform.position = new Vector3(0.46f, 0.83f, 10f);
		this.star_3.transform.position = new Vector3(0.541f, 0.83f, 10f);
	}

	private void plusOneEffect()
	{
		Instantiate(this.fireParticle_4[0], new Vector3(16f, 10f, 20f), Quaternion.identity);
	}

	/// <summary>
	/// Effect_1 to Effect_3 each spawn particleEffect1 and fireParticle_4[1] at fixed world
	/// positions. TweenLevelComplete schedules one of them per star earned.
	/// </summary>
	private void Effect_1()
	{
		Instantiate(this.particleEffect1, new Vector3(-2f, 9.5f, 10f), Quaternion.identity);
		Instantiate(this.fireParticle_4[1], new Vector3(-0.6f, 0.9f, -4f), Quaternion.identity);
	}

	private void Effect_2()
	{
		Instantiate(this.particleEffect1, new Vector3(0.3f, 10.2f, 10f), Quaternion.identity);
		Instantiate(this.fireParticle_4[1], new Vector3(0.08f, 0.22f, -6f), Quaternion.identity);
	}

	private void Effect_3()
	{
		Instantiate(this.particleEffect1, new Vector3(2.8f, 9.5f, 10f), Quaternion.identity);
		Instantiate(this.fireParticle_4[1], new Vector3(0.8f, 0.9f, -4f), Quaternion.identity);
	}

	/// <summary>
	/// Enables the first pair of fire particle objects and plays the shared fire sound.
	/// FireEffect_02 and FireEffect_03 do the same for their own arrays.
	/// </summary>
	private void FireEffect_01()
	{
		this.fireParticle_1[0].gameObject.SetActive(true);
		this.fireParticle_1[1].gameObject.SetActive(true);
		this.fireSound.GetComponent<AudioSource>().Play();
	}

	private void FireEffect_02()
	{
		this.fireParticle_2[0].gameObject.SetActive(true);
		this.fireParticle_2[1].gameObject.SetActive(true);
		this.fireSound.GetComponent<AudioSource>().Play();
	}

	private void FireEffect_03()
	{
		this.fireParticle_3[0].gameObject.SetActive(true);
		this.fireParticle_3[1].gameObject.SetActive(true);
		this.fireSound.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Plays this object's own AudioSource. The star FadeTo tweens call it by name through
	/// "onstarttarget" or "oncompletetarget".
	/// </summary>
	private void PlayStarSound()
	{
		base.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Staggers the entrance with increasing iTween delays: board fade at 0 s, title at 0.5 s,
	/// buttons between 1.3 and 2.1 s, score texts at 2.4 s. The star tweens then begin at 3 s.
	/// </summary>
	private void TweenLevelComplete()
	{
		iTween.FadeTo(this.board.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1f,
			"time",
			1,
			"delay",
			0,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.LCTitle.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.705,
			"time",
			0.4,
			"delay",
			0.5,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.ScoreBoard.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.24,
			"time",
			0.4,
			"delay",
			1.25,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.WatchVideo.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.11f,
			"time",
			0.4,
			"delay",
			1.3,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.home.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.115f,
			"time",
			0.4,
			"delay",
			1.5,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.next.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.102f,
			"time",
			0.4,
			"delay",
			1.7,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.MoreGames.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.115f,
			"time",
			0.4,
			"delay",
			1.9,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.facebook.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.126f,
			"time",
			0.4,
			"delay",
			2.1,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.scoreBonus.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.52f,
			"time",
			0.5,
			"delay",
			2.4,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.levelScore.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.52f,
			"time",
			0.5,
			"delay",
			2.4,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.totalScore.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.52f,
			"time",
			0.5,
			"delay",
			2.4,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.totalCoins.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.52f,
			"time",
			0.5,
			"delay",
			2.4,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		// Time above 10 earns three stars at 3, 3.7 and 4.4 s and three effects. Above 5 up to 10
		// earns two, and 5 or less earns one. Time 7 gives two stars, while the same time gives a
		// 500 bonus in Start.
		if (PlayerPrefs.GetFloat("Time") > 10f)
		{
			iTween.ScaleTo(this.star_1.gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.75,
				"delay",
				3,
				"easetype",
				"easeOutQuint"
			}));
			// In the three-star case the sound uses "onstart", so it plays as each fade begins.
			iTween.FadeTo(this.star_1.gameObject, iTween.Hash(new object[]
			{
				"alpha",
				1,
				"time",
				0.65,
				"delay",
				3,
				"easetype",
				"easeOutQuint",
				"onstart",
				"PlayStarSound",
				"onstarttarget",
				base.gameObject
			}));
			iTween.ScaleTo(this.star_2.gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.75,
				"delay",
				3.7,
				"easetype",
				"easeOutQuint"
			}));
			iTween.FadeTo(this.star_2.gameObject, iTween.Hash(new object[]
			{
				"alpha",
				1,
				"time",
				0.65,
				"delay",
				3.7,
				"easetype",
				"easeOutQuint",
				"onstart",
				"PlayStarSound",
				"onstarttarget",
				base.gameObject
			}));
			iTween.ScaleTo(this.star_3.gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.75,
				"delay",
				4.4,
				"easetype",
				"easeOutQuint"
			}));
			iTween.FadeTo(this.star_3.gameObject, iTween.Hash(new object[]
			{
				"alpha",
				1,
				"time",
				0.65,
				"delay",
				4.4,
				"easetype",
				"easeOutQuint",
				"onstart",
				"PlayStarSound",
				"onstarttarget",
				base.gameObject
			}));
			// Each branch returns after scheduling, so only one star branch runs.
			base.Invoke("Effect_1", 1f);
			base.Invoke("Effect_2", 1.8f);
			base.Invoke("Effect_3", 2.5f);
			return;
		}
		if (PlayerPrefs.GetFloat("Time") > 5f && PlayerPrefs.GetFloat("Time") <= 10f)
		{
			iTween.ScaleTo(this.star_1.gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.75,
				"delay",
				3,
				"easetype",
				"easeOutQuint"
			}));
			// In the two-star and one-star cases the sound uses "oncomplete", so it plays as each
			// fade ends.
			iTween.FadeTo(this.star_1.gameObject, iTween.Hash(new object[]
			{
				"alpha",
				1,
				"time",
				0.65,
				"delay",
				3,
				"easetype",
				"easeOutQuint",
				"oncomplete",
				"PlayStarSound",
				"oncompletetarget",
				base.gameObject
			}));
			iTween.ScaleTo(this.star_2.gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.75,
				"delay",
				3.7,
				"easetype",
				"easeOutQuint"
			}));
			iTween.FadeTo(this.star_2.gameObject, iTween.Hash(new object[]
			{
				"alpha",
				1,
				"time",
				0.65,
				"delay",
				3.7,
				"easetype",
				"easeOutQuint",
				"oncomplete",
				"PlayStarSound",
				"oncompletetarget",
				base.gameObject
			}));
			base.Invoke("Effect_1", 2f);
			base.Invoke("Effect_2", 3f);
			return;
		}
		if (PlayerPrefs.GetFloat("Time") <= 5f)
		{
			iTween.ScaleTo(this.star_1.gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.75,
				"delay",
				3,
				"easetype",
				"easeOutQuint"
			}));
			iTween.FadeTo(this.star_1.gameObject, iTween.Hash(new object[]
			{
				"alpha",
				1,
				"time",
				0.65,
				"delay",
				3,
				"easetype",
				"easeOutQuint",
				"oncomplete",
				"PlayStarSound",
				"oncompletetarget",
				base.gameObject
			}));
			base.Invoke("Effect_1", 2f);
		}
	}

	/// <summary>
	/// Starts the same tweens as the entrance, then immediately deactivates every panel element.
	/// The tweened objects are hidden in the same frame.
	/// </summary>
	private void DeTweenLevelComplete()
	{
		iTween.FadeTo(this.board.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1f,
			"time",
			1,
			"delay",
			0,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.LCTitle.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.705,
			"time",
			0.4,
			"delay",
			0.5,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.ScoreBoard.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.24,
			"time",
			0.4,
			"delay",
			1.25,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.WatchVideo.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.11f,
			"time",
			0.4,
			"delay",
			1.3,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.home.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.115f,
			"time",
			0.4,
			"delay",
			1.5,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.next.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.115f,
			"time",
			0.4,
			"delay",
			1.7,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.MoreGames.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.115f,
			"time",
			0.4,
			"delay",
			1.9,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.facebook.gameObject, iTween.Hash(new object[]
		{
			"y",
			0.126f,
			"time",
			0.4,
			"delay",
			2.1,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.scoreBonus.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.52f,
			"time",
			0.5,
			"delay",
			2.4,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.levelScore.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.52f,
			"time",
			0.5,
			"delay",
			2.4,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.totalScore.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.52f,
			"time",
			0.5,
			"delay",
			2.4,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		iTween.MoveTo(this.totalCoins.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.52f,
			"time",
			0.5,
			"delay",
			2.4,
			"easetype",
			iTween.EaseType.easeInOutExpo
		}));
		// Hiding retry, next and home here also disables their click checks in Update, which
		// require activeInHierarchy, while a popup is open.
		this.board.gameObject.SetActive(false);
		this.LCTitle.gameObject.SetActive(false);
		this.ScoreBoard.gameObject.SetActive(false);
		this.WatchVideo.gameObject.SetActive(false);
		this.scoreBonus.gameObject.SetActive(false);
		this.levelScore.gameObject.SetActive(false);
		this.totalScore.gameObject.SetActive(false);
		this.totalCoins.gameObject.SetActive(false);
		this.retry.gameObject.SetActive(false);
		this.next.gameObject.SetActive(false);
		this.MoreGames.gameObject.SetActive(false);
		this.home.gameObject.SetActive(false);
		this.facebook.gameObject.SetActive(false);
		this.star_1.gameObject.SetActive(false);
		this.star_2.gameObject.SetActive(false);
		this.star_3.gameObject.SetActive(false);
	}
}
