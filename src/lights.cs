using UnityEngine;

public class lights : MonoBehaviour
{
	//for flashing light
	public GameObject light;

	// Use this for initialization
	void Start ()
	{
		//run method every 1 or 2 seconds starting now
		InvokeRepeating ("changelight", 0f, Random.Range (1, 3));
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void changelight ()
	{
		if (light.active) {
			//random light intensity from 2 to 5 since float
			light.GetComponent<Light> ().intensity = Random.Range (2f, 5f);
		}
	}
}
