/*
 * Tapping this object switches on the alllight light, sets ambient light to full white and shows a
 * hint that the door on the right is locked.
 */
using UnityEngine;
using UnityEngine.UI;

public class alllights : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}




	void OnMouseDown(){
		GameObject.Find ("alllight").GetComponent<Light> ().enabled = true; 
		RenderSettings.ambientLight = new Color32 (255, 255, 255, 1);

		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Those scums have it nice in here!\n I can't get out though, the door to the right is locked...";

	}






}
