/*
 * On a click, plays the main camera's sound, lowers this object for 0.2 seconds, turns Ramp4 or
 * Ramp1 (alternately) to 90° about X, sets Sphere002's Ramp2 state, reports the turned ramp to
 * Whatismoved and re-enables Sphere002's collider.
 */
using UnityEngine;

public class Ramp4 : MonoBehaviour {
	private GameObject whatrampdoimove;
	public int therampimove=2;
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
		// Starting at 2, the first click turns Ramp4 and stores 3, the next turns Ramp1 and stores
		// 2, and so on.
		if (therampimove == 2) {
			GameObject.Find ("Sphere002").GetComponent<Ramp2> ().therampimove = 2;
			GameObject.Find ("Ramp4").transform.rotation = Quaternion.Euler (90.0f, 0, 0);
			whatrampdoimove = GameObject.Find ("Ramp4");
			therampimove = 3;
		} else {
			GameObject.Find ("Sphere002").GetComponent<Ramp2> ().therampimove = 3;
			GameObject.Find ("Ramp1").transform.rotation = Quaternion.Euler (90.0f, 0, 0);
			whatrampdoimove=GameObject.Find ("Ramp1");
			therampimove = 2;
			
		}
		whatrampdoimove.transform.rotation= Quaternion.Euler(90.0f,0f,0f);
		gameObject.GetComponent<BoxCollider> ().enabled = false;
		Camera.main.GetComponent<Whatismoved> ().last (whatrampdoimove);
		GameObject.Find ("Sphere002").GetComponent<BoxCollider> ().enabled = true;
		
		
	}
	void getbackramp()
	{
		transform.localPosition = new Vector3 (transform.localPosition.x, 17.27f, transform.localPosition.z);
		
	}
}
