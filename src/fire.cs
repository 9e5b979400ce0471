using UnityEngine;

public class fire : MonoBehaviour {

	// Use this for initialization
	void Start () {
		InvokeRepeating ("Fire", 0f,1.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Fire()
	{
		GameObject cannonball = (GameObject)Instantiate (Resources.Load ("cannonball"));
		cannonball.transform.position= new Vector3(transform.position.x,transform.position.y,transform.position.z+0.5f);
	cannonball.GetComponent<Rigidbody>().AddForce(transform.forward * 1800f);
	Destroy (cannonball, 2.0f);
	}
}
