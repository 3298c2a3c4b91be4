/*
 * Holds references to sound-effect objects and publishes this instance in the static soundsNew
 * during Start, so other scripts reach them through Sounds.soundsNew. The field is null until a
 * Start runs, and the most recently started instance replaces it.
 */
using UnityEngine;

public class Sounds : MonoBehaviour 
{
	public static Sounds soundsNew;
	
	public GameObject button;
	public GameObject cityTraffic;
	public GameObject fail;
	public GameObject menuBG;
	public GameObject playBG;
	public GameObject LevelComplete;
	public GameObject busHorn;
	public GameObject kidsScream;
	public GameObject wiper;
	public GameObject indicator;
	public GameObject parking;
	public GameObject trainPass;
	public GameObject kidsScream2;
	public GameObject LevelComplete_Star;
	public GameObject EndTimer;
	public GameObject BusHit;
	public GameObject BusBrake;
	
	void Start ()
	{
		soundsNew = this;
	}
	
	void Update ()
	{
	
	}
}
