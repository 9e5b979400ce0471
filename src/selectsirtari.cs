/*
 * Tapping this object only sets the TextUI hint to a line about opening it.
 */
using UnityEngine;
using UnityEngine .UI;

public class selectsirtari : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Let's open this and look inside...";
	}
}
