using UnityEngine;

/// <summary>
/// The menu scene's script: opens a level picked on the level select page.
/// </summary>
public class Menu : MonoBehaviour {

	public static Menu Instance;
	// The page the menu opens on: 1 main, 2 level select.
	public static int menuNumber = 1;

	void Start () {
		Instance = this;
	}

	/// <summary>
	/// A 0-based level is open up to the Unlock_Levels mark that LevelComplete raises on a first
	/// clear; an open one is stored for SmoothFollow and played through the loading scene.
	/// </summary>
	public void checkLevelClick(int levelIndex){
		if(levelIndex <= PlayerPrefs.GetInt("Unlock_Levels")){
			PlayerPrefs.SetInt("SelectLevel", levelIndex);
			PlayerPrefs.SetInt("FreeRide", 0);
			Loading.levelName = "GamePlay";
			Application.LoadLevel("Loading");
		}
		else{
			gameConfigs.mee.jarToast("Level " + (levelIndex + 1) + " is locked");
		}
	}
}
