/*
 * Tracks Player-tagged colliders entering and leaving, like the other trigger script, for zones
 * named Trigger2, which drives stopped, and Trigger4, which drives stopped2; other names set
 * nothing.
 */
using UnityEngine;

public class ParkingTrigger2 : MonoBehaviour {
	public bool stopped;
	public bool stopped2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "Player" && gameObject.name == "Trigger2"){
			stopped = true;
		}

		if(col.gameObject.tag == "Player" && gameObject.name == "Trigger4"){
			stopped2 = true;
		}
	}

	void OnTriggerExit(Collider col){
		
		if(col.gameObject.tag == "Player" && gameObject.name == "Trigger2"){
			stopped = false;
		}
		
		if(col.gameObject.tag == "Player" && gameObject.name == "Trigger4"){
			stopped2 = false;
		}
	}
}
