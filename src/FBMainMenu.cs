using System;
using UnityEngine;

/// <summary>
/// Shares the game's store page on Facebook through its share address.
/// </summary>
public class FBMainMenu : MonoBehaviour {

	public static FBMainMenu Instance;

	void Start () {
		Instance = this;
	}

	public void RequestToFBShare(){
		Application.OpenURL ("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString ("market://details?id=com.example.schoolbusdriver2017"));
	}
}
