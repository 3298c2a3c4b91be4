/*
 * Resets every static value the tests touch before each test, and supplies console capture and a
 * distance helper.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh install: an empty scene, no saved settings, no ads loaded.</summary>
public abstract class Play {
	protected const float Frame = Scenes.Frame;

	/// <summary>
	/// xUnit builds a new instance for every test, so this runs before each one; parallel runs are
	/// off because all of this state is static.
	/// </summary>
	protected Play() {
		Host.ClearScene();
		PlayerPrefs.DeleteAll();
		Screen.width = 1280;
		Screen.height = 800;
		Input.mousePosition = Vector3.zero;
		Advertisement.loaded.Clear();
		Advertisement.shown.Clear();
		Vungle.adLoaded = false;
		Vungle.played.Clear();
		Analytics.gua.hits.Clear();
		GoogleMobileAdsDemoScript.rotationID = 1;
		GoogleMobileAdsDemoScript.IwantVideoNow = GoogleMobileAdsDemoScript.VideoOpened = false;
		InGameManager.camSelection = 0;
		Menu.menuNumber = 1;
		Loading.levelName = null;
		// Null clears the recorded scene and address, so a test can assert that nothing was loaded
		// or opened.
		Application.LoadLevel(null);
		Application.OpenURL(null);
	}

	protected static string Printed(Action action) {
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			action();
		} finally {
			// The console is restored even when the action throws.
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	protected static float Distance(Vector3 a, Vector3 b) {
		Vector3 d = a - b;
		return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}
}
