/*
 * Tapping this pickup activates the assigned torch object, deactivates the pickup itself and shows
 * a black-light hint.
 */
using UnityEngine;
using UnityEngine .UI;

public class selecttorch : MonoBehaviour {

	public GameObject torch;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		torch.active = true;
		gameObject.active = false;
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Weird torch… Oh! a black-light one..I see..";
	}
}
