/*
 * At start, sets the _Metallic value of this object's own material to 1.
 */
using UnityEngine;


public class changemetallic : MonoBehaviour {
	Renderer rend;
	// Use this for initialization
	void Start () {
		rend = gameObject.GetComponent <Renderer>();
		rend.material.SetFloat("_Metallic", 1.0f);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
