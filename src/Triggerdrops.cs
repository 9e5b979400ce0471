using UnityEngine;


public class Triggerdrops : MonoBehaviour {
	Vector3 gravity = new Vector3(0, -3.0f, 0);
	void Awake()
	{
		Physics.gravity = gravity;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (-Vector3.right * 2.0f * Time.deltaTime);
	}


	void OnTriggerEnter(Collider other)
	{

		try{
		other.gameObject.GetComponent<drop>().enabled=true;
		}catch{

		}
	
	}
}
