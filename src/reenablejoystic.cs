/*
 * Holds a joystic reference set in the Inspector, while Start and Update do nothing.
 */
using UnityEngine;

public class reenablejoystic : MonoBehaviour {
public GameObject joystic;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
