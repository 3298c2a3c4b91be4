// The start: plays one level through as the engine would, from the menu to the level-complete page.
using System;
using UnityEngine;
using UnityEngine.Advertisements;

static class Program {
	static void Main() {
		// Clearing prefs makes Unlock_Levels read 0, so only level index 0 passes
		// Menu.checkLevelClick.
		PlayerPrefs.DeleteAll();
		Scenes.Load("MenuManager");
		// One frame runs Awake and Start, which sets Menu.Instance and gameConfigs.mee before the
		// tap.
		Scenes.Run(Scenes.Frame);
		Console.WriteLine("Menu: tapping level button 1");
		GameObject button = GameObject.Find("1");
		button.SendMessage("OnMouseDown");
		button.SendMessage("OnMouseUp");
		Console.WriteLine("Loading " + Loading.levelName + ", SelectLevel " + PlayerPrefs.GetInt("SelectLevel"));

		// Three frames: the first builds the Loading scene, the second runs Loading.Start and
		// builds GamePlay, and the third starts its scripts.
		Scenes.Run(3 * Scenes.Frame);
		SmoothFollow follow = GameObject.Find("Main Camera").GetComponent<SmoothFollow>();
		GameObject bus = follow.target.gameObject;
		Console.WriteLine("Scene " + Application.loadedLevelName + ": level " + PlayerPrefs.GetInt("CurrentLevel") + ", " + bus.name
			+ " at " + bus.transform.position + ", start point " + follow.busPos[0].transform.position);
		Console.WriteLine("Camera mode " + follow.CamSwitcher + " at " + follow.transform.position);

		// For level index 0 the Signal box spans x -5 to 5 and z 48 to 52, so the 90 frames to z
		// 60 enter it and then leave it.
		Scenes.Drive(bus, new Vector3(0, 0.7f, 60), 3);
		Console.WriteLine("Through the crossing: red light " + GameObject.Find("RedLight1").activeSelf + ", blockers " + GameObject.Find("Blockers").activeSelf);
		// At z 102 the bus is inside both Trigger1 (z 93 to 107) and Trigger2 (z 97 to 111).
		Scenes.Drive(bus, new Vector3(0, 0.7f, 102), 3);
		Console.WriteLine("Parked in Trigger1 and Trigger2");
		Scenes.Run(1.5f);
		Console.WriteLine("Camera mode " + follow.CamSwitcher + " at " + follow.transform.position + ", CamLocation1 at " + follow.camLocation1.transform.position);
		Console.WriteLine("Signal after 5 s: green light " + GameObject.Find("GreenLight1").activeSelf + ", crossing cars shown " + (GameObject.Find("CrossingCar1") != null));

		PlayerPrefs.SetFloat("Time", 25);
		Console.WriteLine("Level complete with " + PlayerPrefs.GetFloat("Time") + " s left");
		LevelComplete page = Scenes.BuildLevelComplete();
		// Makes the video zone ready, so AdsManager.ShowInterstitial finds IsReady true and the
		// show lands in Advertisement.shown.
		Advertisement.loaded.Add("video");
		Scenes.Run(6);
		int stars = 0;
		// Stars are built with alpha 0, so only those raised to full alpha count.
		foreach (GUITexture star in new[] { page.star_1, page.star_2, page.star_3 })
			stars += star.color.a == 1 ? 1 : 0;
		Console.WriteLine("Coins " + page.totalCoins.text + ", bonus " + page.scoreBonus.text + ", score " + page.totalScore.text
			+ ", stars " + stars + ", interstitials shown " + Advertisement.shown.Count);

		Scenes.Tap(page.next);
		Scenes.Run(3 * Scenes.Frame);
		Console.WriteLine("Next: scene " + Application.loadedLevelName + ", menu page " + Menu.menuNumber);
	}
}
