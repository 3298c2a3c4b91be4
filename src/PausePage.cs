/*
 * Runs a pause overlay built from GUITextures. Start scales every child texture to the screen,
 * hides the steering choices and places each element in viewport space. Update then polls mouse
 * clicks on each active button. These can restart through the loading scene, return to the menu,
 * or open a panel. That panel stores the chosen steering mode in PlayerPrefs and highlights it.
 */
using UnityEngine;

public class PausePage : MonoBehaviour {
	public GUITexture Title;
	public GUITexture pauseFrame;
	public GUITexture home;
	public GUITexture retry;
	public GUITexture resume;

	public GUITexture controls;

	public GUITexture steer;
	public GUITexture tilt;
	public GUITexture buttons;
	
	//Texture size
	private float buildTexPageWidth = 1280; 
	/// <summary>
	/// Reference resolution that the textures' authored pixel sizes are measured against.
	/// </summary>
	private float buildTexPageHeight = 800; 
	public GUITexture[] allTextures;
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)  
	{  
		// Scales the size to the screen and resets the offset to zero; for example, a texture 128
		// wide on a screen 1920 wide becomes 1920 × 128/1280 = 192.
		guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));  
	}  
	
	
	// Use this for initialization
	void Start () {
		// Treats each texture's current inset as its authored size, so running this scaling a
		// second time would scale the textures again.
		allTextures = GetComponentsInChildren<GUITexture>();
		for (var i = 0; i < allTextures.Length; i ++)
			GuiTextureSizer(allTextures[i], allTextures[i].pixelInset.width,allTextures[i].pixelInset.height);

		// The steering choices stay hidden until Controls is clicked.
		steer.gameObject.SetActive(false);
		tilt.gameObject.SetActive(false);
		buttons.gameObject.SetActive(false);
		Positions();
	}
	
	// Update is called once per frame
	void Update () {
		// Each button needs a click inside its screen rect while it is active, so hidden buttons
		// ignore clicks; time scale and volume are set back to 1 before leaving.
		if(retry.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && retry.gameObject.activeInHierarchy==true)
		{
			AudioListener.volume = 1;
			PlayerPrefs.SetInt("Pause",0);
			Application.LoadLevel("Loading");
			Time.timeScale = 1;
		}
		if(home.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && home.gameObject.activeInHierarchy==true)
		{AudioListener.volume = 1;
			PlayerPrefs.SetInt("Pause",0);
			Menu.menuNumber = 1;
			Application.LoadLevel("Loading");
			Loading.levelName = "MenuManager";
			Time.timeScale = 1;

		}
		if(controls.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && controls.gameObject.activeInHierarchy == true)
		{
			home.gameObject.SetActive(false);
			retry.gameObject.SetActive(false);
			resume.gameObject.SetActive(false);
			controls.gameObject.SetActive(false);

			steer.gameObject.SetActive(true);
			tilt.gameObject.SetActive(true);
			buttons.gameObject.SetActive(true);
		}


		if(steer.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && steer.gameObject.activeInHierarchy == true)
		{
			PlayerPrefs.SetInt("Steering", 0);
		}
		if(tilt.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && tilt.gameObject.activeInHierarchy == true)
		{
			PlayerPrefs.SetInt("Steering", 2);
		}
		if(buttons.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && buttons.gameObject.activeInHierarchy == true)
		{
			PlayerPrefs.SetInt("Steering", 1);
		}

		// The stored choice (steer 0, buttons 1, tilt 2) is drawn fainter, with alpha 0.2, than
		// the others at 0.5; any other stored value leaves the colours unchanged.
		if(PlayerPrefs.GetInt("Steering") == 0){
			tilt.color = new Color(0.5f,0.5f,0.5f,0.5f);
			buttons.color = new Color(0.5f,0.5f,0.5f,0.5f);
			steer.color = new Color(0.5f,0.5f,0.5f,0.2f);
		}
		else if(PlayerPrefs.GetInt("Steering") == 1){
			tilt.color = new Color(0.5f,0.5f,0.5f,0.5f);
			buttons.color = new Color(0.5f,0.5f,0.5f,0.2f);
			steer.color = new Color(0.5f,0.5f,0.5f,0.5f);
		}
		else if(PlayerPrefs.GetInt("Steering") == 2){
			tilt.color = new Color(0.5f,0.5f,0.5f,0.2f);
			buttons.color = new Color(0.5f,0.5f,0.5f,0.5f);
			steer.color = new Color(0.5f,0.5f,0.5f,0.5f);
		}
	}	

	void Positions(){
		// GUITexture positions are viewport fractions, and z orders the layering, so the buttons
		// at z 5 draw over the frame and the title.
		pauseFrame.transform.position = new Vector3(.14f, .29f, 0);
		Title.transform.position = new Vector3(.4f, .46f, 1);
		retry.transform.position = new Vector3 (.6f, .3f, 5);
		home.transform.position = new Vector3 (.34f, .3f, 5); 
		resume.transform.position = new Vector3 (.47f, .3f, 5); 


		steer.transform.position = new Vector3(.46f, .31f, 5);
		buttons.transform.position = new Vector3 (.31f, .31f, 5);
		tilt.transform.position = new Vector3(.605f, .31f, 5);
	}
}
