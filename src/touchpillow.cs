/*
 * Tapping this object only replaces the TextUI hint with a remark about the pillows.
 */
using UnityEngine;
using UnityEngine .UI;

public class touchpillow : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Just normal couch pillows...";
	}
}
