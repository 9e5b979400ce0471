/*
 * When hit by the object named Solina3, puts the guard's moveguard into its fallen state (iskilled
 * 2). It gives the thrown object a Rigidbody so it drops, and plays the Boole sound only on the
 * first hit.
 */
using UnityEngine;
using UnityEngine.UI;
public class killguard : MonoBehaviour {
private bool iskilled;
int playedonce;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision collision) {
		
		if (collision.gameObject.name.Equals("Solina3")){
		
			GameObject.Find("Guard").GetComponent<moveguard>().iskilled = 2;
			collision.gameObject.AddComponent<Rigidbody>();
			if(playedonce == 0){
				playedonce = 1;
				GameObject.Find("Boole").GetComponent<AudioSource>().Play();
			}
			
		}
		}
}
