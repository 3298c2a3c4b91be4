// Stand-in for Unity's standard MouseOrbit camera script, which CamManager drives: the camera
// keeps its distance from the target, its yaw following the mouse's x (a full turn over the
// screen's width), and looks at the target.
using UnityEngine;

public class MouseOrbit : MonoBehaviour {
	public Transform target;
	public float distance = 10.0f;

	void LateUpdate () {
		if (!target)
			return;
		Quaternion rotation = Quaternion.Euler(0, Input.mousePosition.x / Screen.width * 360, 0);
		transform.position = target.position - rotation * Vector3.forward * distance;
		transform.LookAt(target);
	}
}
