/*
 * Tapping this object only replaces the TextUI hint with a remark about wheels.
 */
using UnityEngine;
using UnityEngine .UI;

public class touchkarekla : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "It has wheels...";
	}
}
