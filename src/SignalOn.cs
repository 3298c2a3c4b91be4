/*
 * Drives a signal. At start the green lights show and the colliders are hidden. When an object
 * tagged Player enters the trigger, the red lights and colliders come on. Five seconds later the
 * green lights return and every object in disableAll is deactivated.
 */
using UnityEngine;

public class SignalOn : MonoBehaviour {

    public GameObject[] disableAll;
	public GameObject redLight_1;
	public GameObject redLight_2;
	public GameObject greenLight_1;
	public GameObject greenLight_2;
	public GameObject greenLight_3;
	public GameObject greenLight_4;
    public GameObject colliders;

	void Start ()
    {
        GreenLightsOn();
        colliders.gameObject.SetActive(false);
	}
	
	void Update ()
    {
        
	}


    /// <summary>
    /// Unity calls this only for trigger contacts. Each qualifying entry schedules another pair of
    /// delayed calls.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            redLight_1.gameObject.SetActive(true);
            redLight_2.gameObject.SetActive(true);
            greenLight_1.gameObject.SetActive(false);
            greenLight_2.gameObject.SetActive(false);
            greenLight_3.gameObject.SetActive(false);
            greenLight_4.gameObject.SetActive(false);
            colliders.gameObject.SetActive(true);
            // Invoke finds these methods by their string names, so renaming GreenLightsOn or
            // DisableAllObjects silently stops the five-second reset.
            Invoke("GreenLightsOn", 5);
            Invoke("DisableAllObjects", 5);
        }

    }


    void GreenLightsOn()
    {
        redLight_1.gameObject.SetActive(false);
        redLight_2.gameObject.SetActive(false);

        greenLight_1.gameObject.SetActive(true);
        greenLight_2.gameObject.SetActive(true);
        greenLight_3.gameObject.SetActive(true);
        greenLight_4.gameObject.SetActive(true);
    }

    void DisableAllObjects()
    {
        for (int i = 0; i < disableAll.Length; i++)
        {
            disableAll[i].gameObject.SetActive(false);
        }
    }

}
