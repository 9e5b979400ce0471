/*
 * Tapping this object plays the main camera's audio source and ignores any failure to reach it.
 */
using UnityEngine;
using UnityEngine .UI;

public class playselect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){

		try{
		Camera.main.GetComponent<AudioSource> ().Play ();
		}catch{

		}
	}
}
