/*
 * Every frame, puts the main camera at the Capsule object's x plus distance, leaving the camera's
 * y and z as they are.
 */
using UnityEngine;

public class movecamera : MonoBehaviour {

	public int distance = 7;
		// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Camera.main.transform.position = new Vector3(GameObject.Find("Capsule").transform.position.x + distance, Camera.main.transform.position.y,Camera.main.transform.position.z ); 
	}
}
