/*
 * Defines a behaviour whose start and per-frame hooks do nothing.
 */
using UnityEngine .UI;
using UnityEngine;

public class shutup : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
