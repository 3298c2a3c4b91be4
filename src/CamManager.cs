/*
 * Drives a follow camera and an orbit camera on this object toward one target, and lets the C key
 * cycle between follow, orbit and neither; Start must fetch both components before Update uses
 * them.
 */
using UnityEngine;

public class CamManager : MonoBehaviour {

	SmoothFollow cameraScript;
	MouseOrbit orbitScript;

	public int cameraChangeCount;

	public GameObject target;

	public float dist = 10;
	// Use this for initialization
	void Start () {
		cameraScript = GetComponent<SmoothFollow>();
		orbitScript = GetComponent<MouseOrbit>();
	}
	
	// Update is called once per frame
	void Update () {
		cameraScript.target = target.transform;
		cameraScript.distance = dist;
		// Height tracks a third of the distance, so a dist of 10 gives 3.33.
		cameraScript.height = dist/3;
		orbitScript.target = target.transform;
		orbitScript.distance = dist;



		if(Input.GetKeyDown(KeyCode.C)){
			cameraChangeCount++;
			if(cameraChangeCount == 3){
				cameraChangeCount = 0;
			}
		}

		switch(cameraChangeCount){
		case 0:
			orbitScript.enabled = false;
			cameraScript.enabled = true;
			break;
		case 1:
			orbitScript.enabled = true;
			cameraScript.enabled = false;
			break;	
		// Mode 2 disables both scripts, which leaves the camera where it was.
		case 2:
			orbitScript.enabled = false;
			cameraScript.enabled = false;
			break;
		}
	}
}
