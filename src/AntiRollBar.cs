/*
 * Each physics step, compares the suspension travel of two wheels and applies equal, opposite
 * forces at them on this object's Rigidbody, in proportion to the difference, to resist body roll.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour {

	public WheelCollider WheelL;
	public WheelCollider WheelR;
	public float AntiRoll = 5000.0f;

	void FixedUpdate()
	{
		WheelHit hit;
		// 1 means fully extended, and a wheel that is off the ground keeps that value.
		float travelL = 1.0f;
		float travelR = 1.0f;

		bool groundedL= WheelL.GetGroundHit(out hit);
		if (groundedL)
			travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
		
		bool groundedR= WheelR.GetGroundHit(out hit);

		if (groundedR)
			travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
		
		
		
		// Example: travels of 0.3 and 0.7 give (0.3 − 0.7) × 5000 = −2000, which pushes the left
		// wheel up by 2000 and the right wheel down by 2000.
		float antiRollForce = (travelL - travelR) * AntiRoll;
		
		if (groundedL)
			GetComponent<Rigidbody>().AddForceAtPosition(WheelL.transform.up * -antiRollForce,
			                                             WheelL.transform.position); 
		if (groundedR)
			GetComponent<Rigidbody>().AddForceAtPosition(WheelR.transform.up * antiRollForce,
			                                             WheelR.transform.position); 
	}

}
