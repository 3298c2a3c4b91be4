using UnityEngine;

public class NewWheelPosition : MonoBehaviour
{
	//This script takes care of the wheel mesh positions and suspension.

	public WheelCollider WheelCol;
	
	Vector3 newPos;
	
	void Update ()
	{
		//Raycast of the wheel collider : this returns the point where the wheel should be (newPos)
		
		RaycastHit hit;
		
		if(Physics.Raycast (WheelCol.transform.position,-WheelCol.transform.up , out hit , WheelCol.suspensionDistance + WheelCol.radius))
		{
			if(hit.collider.isTrigger)
			{
				// Trigger hits leave the wheel where it already is.
				newPos = transform.position;
			}
			else
			{
				// Raised by the radius so the wheel centre sits above the contact point.
				newPos = hit.point + (WheelCol.transform.up * WheelCol.radius);
			}
		}
		else
		{
			newPos = WheelCol.transform.position - (WheelCol.transform.up * WheelCol.suspensionDistance);
		}
		//Assignments
		transform.position = newPos ;
		transform.Rotate(Vector3.right * Time.deltaTime * WheelCol.rpm * 6);
	}
}
