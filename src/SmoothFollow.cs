/*
 * Positions the player's bus and steers the camera that follows it. Awake reads PlayerPrefs to
 * pick free ride or one level, sets the skybox, keeps only the chosen bus active and sets its
 * follow distance and height. Start finds the Player-tagged object, moves it to the free-ride
 * point or to the active level's spawn point, and records CurrentLevel. Update turns the parking
 * triggers' flags and InGameManager.camSelection into a mode number in CamSwitcher, which
 * LateUpdate reads to place the camera. Start relies on Awake having activated levels, and Update
 * relies on Start having found the triggers.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour 
{

	/// <summary>
	/// Assigned in Start from the object tagged Player. LateUpdate does nothing while it is
	/// missing.
	/// </summary>
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	/// <summary>
	/// Each damping value times Time.deltaTime gives the per-frame lerp fraction. At 60 fps, 3.0
	/// gives 0.05, so the camera closes 5% of the remaining angle each frame.
	/// </summary>
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	/// <summary>
	/// Camera mode read by LateUpdate: 0 and 2 glide toward camLocation1 and camLocation2, 1 chases
	/// the target, and 3 to 5 sit at camLocation3 to camLocation5.
	/// </summary>
	public int CamSwitcher;
	/// <summary>
	/// Set when the second trigger pair stops, so the delayed switch to mode 2 is scheduled only
	/// once. Nothing here clears it.
	/// </summary>
	public bool isCamMode;
	public ParkingTrigger pr;
	public ParkingTrigger2 pr2;
	public ParkingTrigger pr3;
	public ParkingTrigger2 pr4;
	public InGameManager camSel;
	public GameObject camLocation1;
	public GameObject camLocation2;
	public GameObject camLocation3;
	public GameObject camLocation4;
	public GameObject camLocation5;
	/// <summary>
	/// Levels and busPos are parallel arrays: Start places the bus at busPos[i] when Levels[i] is
	/// the active level.
	/// </summary>
	public GameObject[] Levels;
	public GameObject[] busPos;
	public GameObject[] buses;
	public Material[] matForSnowNormal;
	public Texture2D[] snowTextures;
	public Texture2D[] normalTextures;

	public Texture2D[] countyTextures;

	public GameObject city;
	public GameObject county;
	public GameObject freeRide;
	public Material[] skyBox;
	public GameObject snowParticles;
	public GameObject rainParticles;


	void Awake ()
	{
		
		// FreeRide 1 selects free ride and hides every level, and FreeRide 0 activates the level
		// whose index equals SelectLevel. Any other value skips both branches, leaving levels,
		// skybox and freeRide as the scene set them.
		if(PlayerPrefs.GetInt ("FreeRide") == 1)
		{
			// Env 1 and 2 pick skyBox[2] and skyBox[3]. Other values keep the current skybox.
			if(PlayerPrefs.GetInt ("Env") == 1)
			{
			    RenderSettings.skybox = skyBox[2];
            }
            else if (PlayerPrefs.GetInt("Env") == 2)
            {
                RenderSettings.skybox = skyBox[3];
            }

			freeRide.gameObject.SetActive(true);
			for(int i=0; i < Levels.Length ; i++)
			{
				Levels[i].SetActive(false);
			}
		}
		
		else if (PlayerPrefs.GetInt ("FreeRide") == 0)
			{


			// Only the selected level is switched on; the rest keep the active state the scene
			// gave them. A SelectLevel outside the array activates none.
			for (int i = 0; i < Levels.Length; i++) {
				if (PlayerPrefs.GetInt ("SelectLevel") == i && PlayerPrefs.GetInt ("FreeRide") == 0) {
					Levels [i].SetActive (true);
				}
			}
			PlayerPrefs.SetInt ("Env", 0);
			freeRide.gameObject.SetActive(false);
		    RenderSettings.skybox = skyBox[2];

		}
		// Only the bus at index SelectBus stays active. The distance and height chain repeats on
		// every pass with the same result: SelectBus 1 yields distance 32 and height 10, and
		// values outside 0 to 9 keep the field values. With an empty buses array nothing is
		// changed.
		for (int i = 0; i < buses.Length; i++) {
			if (PlayerPrefs.GetInt ("SelectBus") == i) {
				buses [i].SetActive (true);
			} else 
			{
				buses [i].SetActive (false);
			}

			if (PlayerPrefs.GetInt ("SelectBus") == 0) {
				distance = 25;
				height = 8.2f;
			} else if (PlayerPrefs.GetInt ("SelectBus") == 1) {
				distance = 32;
				height = 10;
			} else if (PlayerPrefs.GetInt ("SelectBus") == 2) {
				distance = 28;
				height = 10;
			} else if (PlayerPrefs.GetInt ("SelectBus") == 3) {
				distance = 31;
				height = 9;
			} else if (PlayerPrefs.GetInt ("SelectBus") == 4) {
				distance = 31;
				height = 9;
			} else if (PlayerPrefs.GetInt ("SelectBus") == 5) {
				distance = 31;
				height = 9;
			} else if (PlayerPrefs.GetInt ("SelectBus") == 6) {
				distance = 34;
				height = 10;
			} else if (PlayerPrefs.GetInt ("SelectBus") == 7) {
				distance = 27;
				height = 9;
			} else if (PlayerPrefs.GetInt ("SelectBus") == 8) {
				distance = 31;
				height = 9;
			} else if (PlayerPrefs.GetInt ("SelectBus") == 9) {
				distance = 31;
				height = 9;
			} 
				

			

		}
		
	}
	
	void Start ()
	{
		// FindGameObjectWithTag only sees active objects, and .transform is read directly, so a
		// scene with no active Player-tagged object fails here.
		target = GameObject.FindGameObjectWithTag("Player").transform;

		// In free ride Awake hid every level, so only this placement applies.
		if (freeRide.activeInHierarchy) {
			target.transform.position = freeRide.transform.position;
			target.transform.rotation = freeRide.transform.rotation;
		}
		
		// The first active level wins, and CurrentLevel stores its index plus one: Levels[4] gives
		// busPos[4] and CurrentLevel 5. The chain reads Levels in order up to index 29 until one
		// matches, so with no active level Levels must hold at least 30 entries.
		if (Levels [0].activeInHierarchy) {
			target.transform.position = busPos [0].transform.position;
			target.transform.rotation = busPos [0].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 1);
		} 
		
		else if (Levels [1].activeInHierarchy) {
			target.transform.position = busPos [1].transform.position;
			target.transform.rotation = busPos [1].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 2);
		} 

		else if (Levels [2].activeInHierarchy) {
			target.transform.position = busPos [2].transform.position;
			target.transform.rotation = busPos [2].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 3);
		} 

		else if (Levels [3].activeInHierarchy) {
			target.transform.position = busPos [3].transform.position;
			target.transform.rotation = busPos [3].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 4);
		} 

		else if (Levels [4].activeInHierarchy) {
			target.transform.position = busPos [4].transform.position;
			target.transform.rotation = busPos [4].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 5);
		} 

		else if (Levels [5].activeInHierarchy) {
			target.transform.position = busPos [5].transform.position;
			target.transform.rotation = busPos [5].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 6);
		} 

		else if (Levels [6].activeInHierarchy) {
			target.transform.position = busPos [6].transform.position;
			target.transform.rotation = busPos [6].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 7);
		} 

		else if (Levels [7].activeInHierarchy) {
			target.transform.position = busPos [7].transform.position;
			target.transform.rotation = busPos [7].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 8);
		} 

		else if (Levels [8].activeInHierarchy) {
			target.transform.position = busPos [8].transform.position;
			target.transform.rotation = busPos [8].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 9);
		} 

		else if (Levels [9].activeInHierarchy) {
			target.transform.position = busPos [9].transform.position;
			target.transform.rotation = busPos [9].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 10);
		}

		else if (Levels [10].activeInHierarchy) {
			target.transform.position = busPos [10].transform.position;
			target.transform.rotation = busPos [10].transform.rotation;

            PlayerPrefs.SetInt("CurrentLevel", 11);
		}

		else if (Levels [11].activeInHierarchy) {
			target.transform.position = busPos [11].transform.position;
			target.transform.rotation = busPos [11].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 12);
		}

		else if (Levels [12].activeInHierarchy) {
			target.transform.position = busPos [12].transform.position;
			target.transform.rotation = busPos [12].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 13);
		}

		else if (Levels [13].activeInHierarchy) {
			target.transform.position = busPos [13].transform.position;
			target.transform.rotation = busPos [13].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 14);
		}


		else if (Levels [14].activeInHierarchy) {
			target.transform.position = busPos [14].transform.position;
			target.transform.rotation = busPos [14].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 15);
		}

		else if (Levels [15].activeInHierarchy) {
			target.transform.position = busPos [15].transform.position;
			target.transform.rotation = busPos [15].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 16);
		}

		else if (Levels [16].activeInHierarchy) {
			target.transform.position = busPos [16].transform.position;
			target.transform.rotation = busPos [16].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 17);
		}

		else if (Levels [17].activeInHierarchy) {
			target.transform.position = busPos [17].transform.position;
			target.transform.rotation = busPos [17].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 18);
		}

		else if (Levels [18].activeInHierarchy) {
			target.transform.position = busPos [18].transform.position;
			target.transform.rotation = busPos [18].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 19);
		}

		else if (Levels [19].activeInHierarchy) {
			target.transform.position = busPos [19].transform.position;
			target.transform.rotation = busPos [19].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 20);
		}

		else if (Levels [20].activeInHierarchy) {
			target.transform.position = busPos [20].transform.position;
			target.transform.rotation = busPos [20].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 21);
		}

		else if (Levels [21].activeInHierarchy) {
			target.transform.position = busPos [21].transform.position;
			target.transform.rotation = busPos [21].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 22);
		}

		else if (Levels [22].activeInHierarchy) {
			target.transform.position = busPos [22].transform.position;
			target.transform.rotation = busPos [22].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 23);
		}

		else if (Levels [23].activeInHierarchy) {
			target.transform.position = busPos [23].transform.position;
			target.transform.rotation = busPos [23].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 24);
		}

		else if (Levels [24].activeInHierarchy) {
			target.transform.position = busPos [24].transform.position;
			target.transform.rotation = busPos [24].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 25);
		}

		else if (Levels [25].activeInHierarchy) {
			target.transform.position = busPos [25].transform.position;
			target.transform.rotation = busPos [25].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 26);
		}

		else if (Levels [26].activeInHierarchy) {
			target.transform.position = busPos [26].transform.position;
			target.transform.rotation = busPos [26].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 27);
		}

		else if (Levels [27].activeInHierarchy) {
			target.transform.position = busPos [27].transform.position;
			target.transform.rotation = busPos [27].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 28);
		}

		else if (Levels [28].activeInHierarchy) {
			target.transform.position = busPos [28].transform.position;
			target.transform.rotation = busPos [28].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 29);
		}

		else if (Levels [29].activeInHierarchy) {
			target.transform.position = busPos [29].transform.position;
			target.transform.rotation = busPos [29].transform.rotation;
			PlayerPrefs.SetInt ("CurrentLevel", 30);
		}


		// Triggers are looked up by name only outside free ride, which is also the only case where
		// Update reads them. GameObject.Find skips inactive objects.
		if (!freeRide.activeInHierarchy) 
		{
			pr = GameObject.Find ("Trigger1").GetComponent<ParkingTrigger> ();
			pr2 = GameObject.Find ("Trigger2").GetComponent<ParkingTrigger2> ();
			pr3 = GameObject.Find ("Trigger3").GetComponent<ParkingTrigger> ();
			pr4 = GameObject.Find ("Trigger4").GetComponent<ParkingTrigger2> ();
		}
		// Camera anchors are found by name each time Start runs, replacing any inspector
		// assignment. A missing name leaves the field null.
		camLocation1 = GameObject.Find ("CamLocation1");
		camLocation2 = GameObject.Find ("CamLocation2");
		camLocation3 = GameObject.Find ("CamLocation3");
		camLocation4 = GameObject.Find ("CamLocation4");
		camLocation5 = GameObject.Find ("CamLocation5");
	}
	
	void Update () 
	{
		if (!freeRide.activeInHierarchy) {

			// Branches are checked in priority order: the first trigger pair stopping wins, then
			// the second pair the first time it stops, then the camera choice. The camera choice
			// applies only while all four flags are false.
			if (pr.stopped && pr2.stopped) {
				CamSwitcher = 0;
			} 
			else if (pr3.stopped2 && pr4.stopped2 && isCamMode == false) {
				CamSwitcher =0;
				isCamMode = true;

				Invoke ("CameraSwitcher", 3f);
			} else if (pr.stopped == false && pr2.stopped == false && pr3.stopped2 == false && pr4.stopped2 == false && InGameManager.camSelection == 0) 
			{
				CamSwitcher = 1;
			} else if (pr.stopped == false && pr2.stopped == false && pr3.stopped2 == false && pr4.stopped2 == false && InGameManager.camSelection == 1) 
			{
				CamSwitcher = 3;
			} else if (pr.stopped == false && pr2.stopped == false && pr3.stopped2 == false && pr4.stopped2 == false && InGameManager.camSelection == 2) 
			{
				CamSwitcher = 4;
			} else if (pr.stopped == false && pr2.stopped == false && pr3.stopped2 == false && pr4.stopped2 == false && InGameManager.camSelection == 3) 
			{
				CamSwitcher = 5;
			}
		}

		else if(InGameManager.camSelection == 0)
		{
			CamSwitcher = 1;
		}

		else if(InGameManager.camSelection == 1)
		{
			CamSwitcher = 3;
		}

		else if(InGameManager.camSelection == 2)
		{
			CamSwitcher = 4;
		}

		else if(InGameManager.camSelection == 3)
		{
			CamSwitcher = 5;
		}
	}



	/// <summary>
	/// Called by name through Invoke from Update. It switches to the slower glide toward
	/// camLocation2.
	/// </summary>
	void CameraSwitcher()
	{
		CamSwitcher = 2;
	}
	
	
	/// <summary>
	/// Runs after all Update calls, so the camera uses this frame's target pose and CamSwitcher
	/// value.
	/// </summary>
	void LateUpdate () 
	{
		if (!target)
			return;
		
		// Only yaw and height are smoothed toward the target, so the target's pitch and roll are
		// ignored. currentHeight starts from the camera's own y left by the previous frame.
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		if (CamSwitcher == 0) {
			// Mode 0 closes a fraction 2·deltaTime of the gap each frame, about 3.3% at 60 fps,
			// and logs the mode every frame.
			transform.position = Vector3.Lerp (transform.position, camLocation1.transform.position, Time.deltaTime * 2f);
			transform.rotation = Quaternion.Lerp (transform.rotation, camLocation1.transform.rotation, Time.deltaTime * 2f);

			print ("Cam " + CamSwitcher);
		}
		else if(CamSwitcher==1)
		{
			// Chase view: start at the target, step back distance units along the smoothed yaw,
			// replace y with the smoothed height, then aim at the target.
			transform.position = target.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
			transform.LookAt (target);
		}
		else if(CamSwitcher==2)
		{
			// Mode 2 uses half the mode 0 rate, so it approaches camLocation2 more slowly.
			transform.position = Vector3.Lerp (transform.position, camLocation2.transform.position, Time.deltaTime);
			transform.rotation = Quaternion.Lerp (transform.rotation, camLocation2.transform.rotation, Time.deltaTime);
		}
		else if(CamSwitcher==3)
		{
			// Mode 3 ends exactly on the camLocation3 pose every frame, with no smoothing.
			transform.position = camLocation3.transform.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			transform.position = new Vector3(camLocation3.transform.position.x, camLocation3.transform.position.y, camLocation3.transform.position.z);
			transform.rotation = camLocation3.transform.rotation;
		}
		else if(CamSwitcher==4)
		{
			// Modes 4 and 5 take x and z from their anchor but use the smoothed height, and they
			// copy the anchor's rotation.
			transform.position = camLocation4.transform.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			transform.position = new Vector3(camLocation4.transform.position.x,currentHeight,camLocation4.transform.position.z);
			transform.rotation = camLocation4.transform.rotation;
		}

		else if(CamSwitcher==5)
		{
			// Same placement as mode 4, anchored at camLocation5.
			transform.position = camLocation5.transform.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			transform.position = new Vector3(camLocation5.transform.position.x,currentHeight,camLocation5.transform.position.z);
			transform.rotation = camLocation5.transform.rotation;
		}
	}
}
