using UnityEngine;

public class RayRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 0.1 degrees per frame, so speed follows frame rate.
        if(this.gameObject.activeInHierarchy)
        this.transform.Rotate(0, 0, -0.1f);
	}
    
}
