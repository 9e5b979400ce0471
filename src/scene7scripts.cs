/*
 * Defines an empty behaviour whose start and update hooks do nothing.
 */
using UnityEngine;



public class scene7scripts : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
