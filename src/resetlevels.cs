/*
 * Tapping this object loads the scene at build index 2.
 */
using UnityEngine;
using UnityEngine .UI;

public class resetlevels : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		Application.LoadLevel (2);
	}
}
