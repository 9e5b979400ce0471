using UnityEngine;
using UnityEngine.UI;

public class vareliexit : MonoBehaviour
{
	//door GameObject
	public GameObject porta;
	//so autostart open - from code start so you know its supposed to open - otherwise it wont
	//1 from open
	//0 for closed
	private int letsgo;

	// Use this for initialization
	void Start ()
	{
		//destroy script ThidPesonExampleController
		Destroy (GameObject.Find ("Capsule").GetComponent<ThidPersonExampleController> ());
		//set radious to col 0
		GameObject.Find ("Capsule").GetComponent<CharacterController> ().radius = 0;
		//height 0
		GameObject.Find ("Capsule").GetComponent<CharacterController> ().height = 0;
		//destroy charcontroller
		Destroy (GameObject.Find ("Capsule").GetComponent<CharacterController> ());
		//disable collider
		GameObject.Find ("Cube (2)").GetComponent<BoxCollider> ().enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (letsgo == 1) {
			//rotate door slowly to show it opens and it doesnt just go away - slowly 2 * time.deltatime (1.0 / 60 second aka (a small amount)
			porta.transform.rotation = Quaternion.Slerp (porta.transform.rotation, Quaternion.Euler (0, 24, 0), 2 * Time.deltaTime);
			//activate body movement - method loadnext, once
			if (!IsInvoking ("loadnext"))
				InvokeRepeating ("loadnext", 3f, 0f);	
		}
	}
	//if collide with something
	private void OnCollisionEnter (Collision collision)
	{
		//if box for door is finally hit with the name specified of the program or tag name given to it which is touvlo
		if (collision.gameObject.tag.Equals ("Touvlo")) {
			//letsgo to true
			letsgo = 1;
		}
		//then the door opens in the previous update
		//and the guard turns and makes body movement,loads next level - look at loadnext
	}

	//this is second part
	void loadnext ()
	{
		//inform user lol three secs will pass...
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
		//interstitial if laggy it will not make the program to crash but to not show the ad
		try {
			clock.interstitial.Show ();

		} catch {
		}
		//load level after all the animations ended - guard falls, door opens etc..
		//this is for proceeding to the next level is gave the number of it in the build
		Application.LoadLevel (4);	
	}
}
