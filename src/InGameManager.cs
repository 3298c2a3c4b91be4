using UnityEngine;

public class InGameManager : MonoBehaviour {

	// The camera view SmoothFollow uses when not parking: 0 behind, 1 to 3 CamLocation3 to 5.
	public static int camSelection;
}
