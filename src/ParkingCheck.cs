using UnityEngine;

/// <summary>
/// Holds references to both trigger scripts and the bus body; no logic reads them here.
/// </summary>
public class ParkingCheck : MonoBehaviour {
	public ParkingTrigger pr;
	public ParkingTrigger2 pr2;
	public Rigidbody bus;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
