/*
 * Tapping this object clears the saved code entry, shows the Canvas2 keypad, prints the
 * combination hint and enables the backkeyboard collider.
 */
using UnityEngine;
using UnityEngine.UI;

public class openkeyboard : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){
		PlayerPrefs.SetString ("code", "");
		GameObject.Find ("Canvas2").GetComponent<Canvas> ().enabled = true;
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Today's combination: Letter - Number - Letter. \n Yes, but which ones?"; 
		GameObject.Find ("backkeyboard").GetComponent<BoxCollider> ().enabled = true;
	}

}
