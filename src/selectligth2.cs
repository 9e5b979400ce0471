/*
 * Tapping this object only replaces the TextUI hint with a line about rotating it.
 */
using UnityEngine;
using UnityEngine .UI;

public class selectligth2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Hmmm... I can rotate this...";
	}
}
