using UnityEngine;
using UnityEngine.UI;

public class car : MonoBehaviour
{
	public GameObject thesi;
	public GameObject explosion;
	public Rigidbody rigid;
	public GameObject joystick;
	public GameObject lights;
	public GameObject smallfire;
	public GameObject stan;
	public GameObject whitesmoke;
	private int once;
	private int moveabit;

	void Start ()
	{
		//for subtitles
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Ohhh what a ride… oh my head… oh…";
		//car appears after 10 seconds
		InvokeRepeating ("Acar", 10f, 0f);
		rigid = GameObject.Find ("truckexported").GetComponent<Rigidbody> ();
	}

	void Update ()
	{
		//if (car has started and movements have begun)
		if (moveabit == 1) {
			//car moves off whilst alarm rings and light spin (but cant find object when greek letters)
			GameObject.Find ("truckexported").transform.Translate (Vector3.up * 0.1f * Time.deltaTime);
		}
	}
	
	private void OnTriggerEnter (Collider other)
	{
		//dont let it repeat
		if (once == 0) {
			//if objects are see-through may be false
			if (joystick.active && other.gameObject.name.Equals ("Cube (2)")) {
				//dont let it repeat
				once = 1;
				//prevent null exception
				try {
					//Capsulse is now Capsule2 as to not be next to the car - being hit second time because already on
					GameObject.Find ("Capsule").GetComponent<CharacterController> ().enabled = false;
				} catch {
				}
				//move Capsule
				GameObject.Find ("Capsule").transform.position = thesi.transform.position;
				//rename Capsule
				GameObject.Find ("Capsule").name = "Capsule2";
				//rename alarm collider
				thesi.name = "Capsule";
				//guard leans against car
				stan.SetActive (false);
				//car starts after 4 seconds
				InvokeRepeating ("StartLights", 4f, 0f);
				//destroy clock
				Destroy (GameObject.Find ("clock"));
				GameObject.Find ("TextUI").GetComponent<Text> ().text = "Unlocked! OK let’s see now…";
				//sound of key in car lock
				GameObject.Find ("carstart").GetComponent<AudioSource> ().Play ();
			}
		}
	}

	void StartLights ()
	{
		//car useable
		rigid.isKinematic = false;
		//light and sirens sound
		lights.SetActive (true);
		//explodes in 5 seconds
		InvokeRepeating ("Explosion", 5f, 0f);
		//empty text
		GameObject.Find ("TextUI").GetComponent<Text> ().text = string.Empty;
		//evil voice ************************
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Ahahaha SO LONG, SUCKERS!";
		//white smoke
		whitesmoke.SetActive (true);
		//car moves off
		moveabit = 1;
		//wheel animation
		GameObject.Find ("wheel21").GetComponent<rotate> ().enabled = true;
		GameObject.Find ("wheel31").GetComponent<rotate> ().enabled = true;
	}

	void Explosion ()
	{
		//activate explosion
		explosion.SetActive (true);
		//stop wheel animation
		GameObject.Find ("wheel21").GetComponent<rotate> ().enabled = false;
		GameObject.Find ("wheel31").GetComponent<rotate> ().enabled = false;
		//destroy lights
		Destroy (GameObject.Find ("lights"));
		//movement off
		moveabit = 0;
		//white smoke off
		whitesmoke.SetActive (false);
		//small explosion sphere 
		InvokeRepeating ("StopSphere", 0.1f, 0f);
		//empty subtitle
		GameObject.Find ("TextUI").GetComponent<Text> ().text = string.Empty;
		//guards come to check the car, but they too will explode as well
		InvokeRepeating ("gotoguards", 10f, 0f);
	}

	void StopSphere ()
	{
		smallfire.SetActive (true);
	}

	void Acar ()
	{
		//appears object - can join later with sirens if is distracting
		joystick.SetActive (true);
		//subtitles
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "A truck, if only I could get in and start it!!!";
	}

	void gotoguards ()
	{
		//load level by its build index
		Application.LoadLevel (10);
	}
}
