/*
 * Tapping this object activates light and torch, shows a hint and moves this object far away.
 * changelight then gives the light a random intensity on a timer. Once torch2 is active, Update
 * lights torchlight only while the Capsule's animator reports walking.
 */
using UnityEngine;
using UnityEngine .UI;

public class tvcontrol : MonoBehaviour {
	float changetime;
	public GameObject light;
	float timeon = 0.1f;
	float timeoff = 0.5f;
	public GameObject torch;
	public GameObject torch2;
	// Use this for initialization
	void Start () {
		// The integer overload of Random.Range never returns the upper bound, so the period is 1
		// or 2 seconds, picked once at start.
		InvokeRepeating("changelight", 0,Random.Range(1,3));
	}
	
	// Update is called once per frame
	void Update () {
		if (torch2.active) {
			if (GameObject.Find ("Capsule").GetComponent<ThidPersonExampleController> ().animator.GetInteger ("walking") == 0){
				GameObject.Find ("torchlight").GetComponent<Light> ().enabled = false;

			}else{
				GameObject.Find ("torchlight").GetComponent<Light> ().enabled = true;
				}
		}
	}

	void OnMouseDown(){
		light.active = true;
		torch.active = true;



		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Just CCTV...";
		gameObject.transform.position = new Vector3 (100, 100, 100);
	}
	void changelight(){
		if (light.active) {

			light.GetComponent<Light>().intensity =  Random.Range(2f,5f);
		}
	}
}
