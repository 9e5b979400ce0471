using UnityEngine;

public class removecapsulecollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	gameObject.GetComponent<CharacterController>().GetComponent<CapsuleCollider>().enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
