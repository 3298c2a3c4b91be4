/*
 * Trigger zone that tracks whether a Player-tagged collider is inside; the same script serves two
 * zones, and the GameObject's name chooses the flag: Trigger1 drives stopped and Trigger3 drives
 * stopped2.
 */
using UnityEngine;

public class ParkingTrigger : MonoBehaviour {
	public bool stopped;
	public bool stopped2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider col){
			if(col.gameObject.tag == "Player" && gameObject.name == "Trigger1"){
				stopped = true;
		}

			if(col.gameObject.tag == "Player" && gameObject.name == "Trigger3"){
				stopped2 = true;
			}
	}

	/// <summary>
	/// Leaving the zone clears the flag again.
	/// </summary>
	void OnTriggerExit(Collider col){
		if(col.gameObject.tag == "Player" && gameObject.name == "Trigger1"){
			stopped = false;
		}
		
		if(col.gameObject.tag == "Player" && gameObject.name == "Trigger3"){
			stopped2 = false;
		}
	}
}
