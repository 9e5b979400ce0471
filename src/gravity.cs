using UnityEngine;

public class gravity : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(Application.loadedLevel == 6){
			Physics.gravity = new Vector3(0, -3f, 0);	
		}else if (Application.loadedLevel == 5) {
			Physics.gravity = new Vector3(0, -6f, 0);	
		}
		else{
		Physics.gravity = new Vector3(0, -9.84f, 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
