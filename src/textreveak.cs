/*
 * When a collider enters this trigger while torchlight is lit, this object moves to end; when any
 * collider leaves, it moves back to start.
 */
using UnityEngine .UI;
using UnityEngine;

public class textreveak : MonoBehaviour {
	Vector3 start = new Vector3(-2.065f,0.9f,3f);
	Vector3 end = new Vector3(-2.049f,0.9f,3.0f);
	float journeyLength;
	float startTime;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other){
		if (GameObject.Find ("torchlight").GetComponent<Light> ().enabled) {
			gameObject.transform.position = end;

		}
	}

	void OnTriggerExit(Collider other){
		gameObject.transform.position = start;

	}
}
