/*
 * Makes this object selectable. Its static isclicked is the puzzle state shared with the vent and
 * shower scripts: 0 is idle, 1 is selected (green material) and 3 means placed on the vent.
 */
using UnityEngine;
using UnityEngine.UI;
public class Touchstrwma : MonoBehaviour {
public static int isclicked = 0;
public Material theNewMaterial;
public Material theOldMaterial;
	// Use this for initialization
	void Start () {
	// Static fields outlive scene loads, so the state is reset here.
	isclicked = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		Camera.main.GetComponent<AudioSource>().Play();
		if(isclicked == 0){
		isclicked = 1;
		gameObject.GetComponent<Renderer>().material = theNewMaterial;
		
				GameObject.Find("TextUI").GetComponent<Text>().text = "When objects turn green upon selection they can be combined.";
			}
		else if(isclicked == 1){
		gameObject.GetComponent<Renderer>().material = theOldMaterial;
		isclicked = 0;
		}
	}
}
