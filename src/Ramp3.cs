/*
 * On a click, plays the main camera's sound, lowers this object for 0.2 seconds, turns Ramp2 to
 * 90° about X, sets Sphere001's Ramp1 state to 3 and reports Ramp2 to Whatismoved.
 */
using UnityEngine;

public class Ramp3 : MonoBehaviour {
	private GameObject whatrampdoimove;
	public int therampimove=4;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown()
	{
		
		
		Camera.main.GetComponent<AudioSource> ().Play ();
		transform.localPosition = new Vector3 (transform.localPosition.x, 13.34f, transform.localPosition.z);
		Invoke ("getbackramp", 0.2f);
		// Both branches are identical, so the starting value of 4 makes no difference to the
		// outcome.
		if (therampimove == 2) {
			GameObject.Find ("Sphere001").GetComponent<Ramp1> ().therampimove = 3;
			whatrampdoimove = GameObject.Find ("Ramp2");
			therampimove = 2;
		} else {
			GameObject.Find ("Sphere001").GetComponent<Ramp1> ().therampimove = 3;
			whatrampdoimove=GameObject.Find ("Ramp2");
			therampimove = 2;
			
		}
		whatrampdoimove.transform.rotation= Quaternion.Euler(90.0f,0f,0f);
		gameObject.GetComponent<BoxCollider> ().enabled = false;
		Camera.main.GetComponent<Whatismoved> ().last (whatrampdoimove);
		
		
		
	}
	void getbackramp()
	{
		transform.localPosition = new Vector3 (transform.localPosition.x, 17.27f, transform.localPosition.z);
		
	}
}
