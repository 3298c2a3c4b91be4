/*
 * Shows an animated win screen built from GUITextures. On start it rescales every child GUITexture
 * from a 1280x800 design size to the current screen. It then parks five panels outside the visible
 * area and tweens them in with iTween. DeTweenLevelComplete moves the same panels back out with
 * the delay order reversed.
 */
using UnityEngine;

public class GameWin : MonoBehaviour {

    public GUITexture GameWin_Title;
    public GUITexture congrats;
    public GUITexture board;
    public GUITexture moreGames;
    public GUITexture home;
  	
  	public GUITexture[] allTextures;
  	private float buildTexPageWidth = 1280.0f;
  	private float buildTexPageHeight = 800.0f;
 
    /// <summary>
    /// The inset origin is reset to 0,0 and each size is scaled by the screen-to-design ratio; for
    /// example, a 640-wide texture on a 1920-wide screen becomes 1920*(640/1280)=960.
    /// </summary>
    void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
  	{
  	   guitextureName.pixelInset = new Rect(
  	       0,
  	       0,
  	       Screen.width * (textureWidth/buildTexPageWidth) ,
  	       Screen.height * (textureHeight/buildTexPageHeight) );
     
  	}
    // Use this for initialization
    void Start () {
	    allTextures = transform.GetComponentsInChildren<GUITexture>();
    	// Each texture's current inset size is treated as its design size, so this must run only
    	// once per object.
    	for(int i=0;i<allTextures.Length;i++){
    	   	 GuiTextureSizer( allTextures[i] , allTextures[i].pixelInset.width , allTextures[i].pixelInset.height );
   	 	}  
    	  	  	   
	    Positions();
	    TweenLevelComplete();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Positions are in viewport units, so x of 1.5 or 2 and y of -1.5 lie outside the visible 0–1
	/// range.
	/// </summary>
	void Positions()
	{
	    board.transform.position = new Vector3(1.5f,0.275f,0);
	    moreGames.transform.position = new Vector3(0.55f,-1.5f,5);
	    home.transform.position = new Vector3(0.37f,-1.5f,5);
	    GameWin_Title.transform.position = new Vector3(2f,0.65f,5);
	    congrats.transform.position = new Vector3(2f,0.5f,5);
	}
	
	/// <summary>
	/// Each move lasts 0.75s and animates one axis only, staggered by delays of 0 to 0.2s.
	/// </summary>
	void TweenLevelComplete()
	{
		iTween.MoveTo(board.gameObject, iTween.Hash("x", 0.13f, "time", 0.75, "delay", 0, "easetype", iTween.EaseType.easeInOutExpo ));
		iTween.MoveTo(moreGames.gameObject, iTween.Hash("y", 0.292f, "time", 0.75, "delay", 0.1, "easetype", iTween.EaseType.easeInOutExpo ));
		iTween.MoveTo(home.gameObject, iTween.Hash("y", 0.292f, "time", 0.75, "delay", 0.2, "easetype", iTween.EaseType.easeInOutExpo ));
		iTween.MoveTo(GameWin_Title.gameObject, iTween.Hash("x", 0.41f, "time", 0.75, "delay", 0.2, "easetype", iTween.EaseType.easeInOutExpo ));
		iTween.MoveTo(congrats.gameObject, iTween.Hash("x", 0.36f, "time", 0.75, "delay", 0.2, "easetype", iTween.EaseType.easeInOutExpo ));
	}  
	
	/// <summary>
	/// The board now waits longest and home leaves first.
	/// </summary>
	void DeTweenLevelComplete()
	{
		iTween.MoveTo(board.gameObject, iTween.Hash("x", 1.5f, "time", 0.75, "delay", 0.2, "easetype", iTween.EaseType.easeInOutExpo ));
		iTween.MoveTo(moreGames.gameObject, iTween.Hash("y", -1.5f, "time", 0.75, "delay", 0.1, "easetype", iTween.EaseType.easeInOutExpo ));
		iTween.MoveTo(home.gameObject, iTween.Hash("y", -1.5f, "time", 0.75, "delay", 0, "easetype", iTween.EaseType.easeInOutExpo ));
		iTween.MoveTo(GameWin_Title.gameObject, iTween.Hash("x", 2f, "time", 0.75, "delay", 0.2, "easetype", iTween.EaseType.easeInOutExpo ));
		iTween.MoveTo(congrats.gameObject, iTween.Hash("x", 2f, "time", 0.75, "delay", 0.2, "easetype", iTween.EaseType.easeInOutExpo ));
	}  
}
