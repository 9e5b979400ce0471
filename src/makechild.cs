/*
 * Parents Capsule to each trigger it enters other than vasi, so it moves with that object;
 * entering playfall4 undoes this.
 */
using UnityEngine;

public class makechild : MonoBehaviour {
	private GameObject last;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{

		
		if( !other.gameObject.name.Equals("vasi")){

			GameObject.Find("Capsule").transform.parent=other.transform;
			if(other.gameObject.name.Equals("Ramp1")){
				try{
				// On Ramp1, vasi gets physics and is destroyed 3 s later; the catch covers vasi
				// being gone.
				GameObject.Find("vasi").AddComponent<Rigidbody>();
				Destroy(GameObject.Find("vasi"),3.0f);
				
				
				}catch{
					
				}
			}
		

		}
		if (other.gameObject.name.Equals ("playfall4")) {
			GameObject.Find("Capsule").transform.parent=null;
		}


	}
	void OnTriggerExit(Collider other)
	{
	}

}
