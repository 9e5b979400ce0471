/*
 * Runs the guard encounter. The shower and vent scripts enable the guard after their timer, and
 * enabling it takes control from the player, starts the walk animations, shuts off water and
 * steam, turns the player toward the guard and schedules trytodie for 3 seconds later. trytodie
 * checks whether the player holds the Solina object (TouchSolina) and whether the last trigger on
 * Cube (2) (Triggerenter) is goodarea. On success it schedules die and loadnextlevel; otherwise it
 * returns control, resets the room and deactivates the guard so it can be called again. Update
 * swings the door open and animates the throw (iskilled 1) and the fall (iskilled 2, set by
 * killguard).
 */
using UnityEngine;
using UnityEngine.UI;
public class moveguard : MonoBehaviour {
public GameObject porta;
public GameObject hotwater;
public GameObject steam;
public GameObject steamtop;
private bool clicked = false;

private int first;
private Vector3 lookPos;
        private Quaternion target;
/// <summary>
/// 0 means idle, 1 means the throw is in flight and 2 means the guard is falling.
/// </summary>
public int iskilled;
public Animator animator;
public GameObject solina3;
public GameObject Joystick;
public GameObject fortheend;
	// Use this for initialization
	void OnEnable () {
		iskilled = 0;
		first = 0;
		InvokeRepeating("trytodie",3,0);
		GameObject.Find("Capsule").GetComponent<ThidPersonExampleController>().enabled = false;
		Joystick.SetActive(false);
		GameObject.Find("Capsule").GetComponent<AudioSource>().Stop();
		animator.SetInteger("walking",1);
		
		GameObject.Find("niceskin").GetComponent<Animator>().SetInteger("walking",1);
		
		if(first == 0){
				GameObject.Find("TextUI").GetComponent<Text>().text = "Guard: And stay in!";
				first =1;
			}
			GameObject.Find("TextUI").GetComponent<Text>().text = "Guard: Hey! Knock it off with the steam!";
		if(GameObject.Find("HotShower").GetComponent<AudioSource>().isPlaying){
				GameObject.Find("HotShower").GetComponent<AudioSource>().Stop();
			
			}
			GameObject.Find("Capsule").GetComponent<ThidPersonExampleController>().enabled = false;
		// Turns the player toward the guard while keeping the player's own height, so the player
		// rotates only around the vertical axis.
		GameObject.Find("Capsule").transform.LookAt(new Vector3(gameObject.transform.position.x,GameObject.Find("Capsule").transform.position.y,gameObject.transform.position.z));
		hotwater.active = false;
		hotwater.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
		steam.active = false;
		steam.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
		steamtop.active = false;
		steamtop.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
	}

	// Update is called once per frame
	void Update () {
		// Each frame closes about 2×deltaTime of the remaining angle, for example 1/30 at 60 fps,
		// so the door eases toward -136 degrees.
		porta.transform.rotation = Quaternion.Slerp(porta.transform.rotation,Quaternion.Euler(0,-136,0),  2 * Time.deltaTime);
		if(iskilled ==1){
		
		solina3.SetActive(true);
		// Only the first frame finds Solina2. After it is destroyed, Find returns null, the access
		// throws and the catch skips the teleport, so later frames only move solina3.
		try{
		solina3.transform.position = new Vector3(GameObject.Find("Solina2").transform.position.x,GameObject.Find("Solina2").transform.position.y,GameObject.Find("Solina2").transform.position.z);
		Destroy(GameObject.Find("Solina2"));
		
	}
	catch{}
	   // Moves solina3 at 20 units per second toward hitonthehead, never overshooting it.
	   float step = 20 * Time.deltaTime;
        solina3.transform.position = Vector3.MoveTowards(solina3.transform.position, GameObject.Find("hitonthehead").transform.position, step);
		}
		if(iskilled == 2){
			// Eases the guard toward a fixed spot and a 271 degree X rotation, laying him down.
			transform.position = Vector3.Lerp(gameObject.transform.position,new Vector3(0.01f,0.2f,-3.6f),5 * Time.deltaTime);
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.Euler(271,0,0),  5 * Time.deltaTime);
		}
	}
	void OnMouseDown(){
		
			
		}
	
	void loadnextlevel(){
		
	
			GameObject.Find("TextUI").GetComponent<Text>().text = "Please wait...";
				try{
				// Any exception here is swallowed, so the level load still happens.
				clock.interstitial.Show();
				}
				catch{}
			// Loads the scene at build index 3.
			Application.LoadLevel (3);

	}
	void die(){
		iskilled = 1;
	}
	void trytodie(){
		// Success needs three things: the object held, the last trigger named goodarea and
		// fortheend inactive.
		if(GameObject.Find("Solina").GetComponent<TouchSolina>().ihavesolina == true  && GameObject.Find("Cube (2)").GetComponent<Triggerenter>().otherarea.name.Equals("goodarea") && !fortheend.active){
			// die sets iskilled to 1 after 0.3 s, which starts the throw in Update, and the next
			// level loads 5 s later.
			InvokeRepeating("die",0.3f,0);
				
					GameObject.Find("TextUI").GetComponent<Text>().text = "Take that!";
					animator.PlayInFixedTime("throw");
					InvokeRepeating("loadnextlevel",5,0);
				
			}
		else{
		if(GameObject.Find("Solina").GetComponent<TouchSolina>().ihavesolina && GameObject.Find("Cube (2)").GetComponent<Triggerenter>().otherarea.name.Equals("badarea")){
			
					GameObject.Find("TextUI").GetComponent<Text>().text = "He saw me. In order to take him down I have to surprise him somehow.\nI should better keep my distance from him and have a clear view to the door…";
					GameObject.Find("Capsule").GetComponent<ThidPersonExampleController>().enabled = true;
			
		}
		else if(GameObject.Find("Cube (2)").GetComponent<Triggerenter>().otherarea.name.Equals("goodarea") && !GameObject.Find("Solina").GetComponent<TouchSolina>().ihavesolina){
			GameObject.Find("TextUI").GetComponent<Text>().text = "I have nothing to take him down with...";
			GameObject.Find("Capsule").GetComponent<ThidPersonExampleController>().enabled = true;
		}
		else if( !GameObject.Find("Solina").GetComponent<TouchSolina>().ihavesolina && GameObject.Find("Cube (2)").GetComponent<Triggerenter>().otherarea.name.Equals("badarea")){
			GameObject.Find("TextUI").GetComponent<Text>().text = "I have nothing to take him down with...";
			GameObject.Find("Capsule").GetComponent<ThidPersonExampleController>().enabled = true;
		}
			// Hands control back and puts the room back so the puzzle can be retried: water and
			// steam off, door closed, guard hidden and joystick shown.
			GameObject.Find("Capsule").GetComponent<ThidPersonExampleController>().enabled = true;
			hotwater.active = false;
		hotwater.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
		steam.active = false;
		steam.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
		steamtop.active = false;
		steamtop.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
		porta.transform.rotation = Quaternion.Euler(0,0, 0);
		
		// Deactivating the guard lets OnEnable rerun the whole encounter the next time the guard
		// is activated.
		gameObject.SetActive(false);
		Joystick.SetActive(true);
		}
		
	}	
}
