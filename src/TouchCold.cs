/*
 * Handles clicks on the cold shower. Each click toggles the cold shower, and the new combination
 * with the hot shower sets the steam, the shared shower sound and the hint text. If the hot shower
 * is on and the cold one is off after the vent is blocked, it also starts the timer that brings in
 * the guard.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchCold : MonoBehaviour {
public GameObject coldshower;
public GameObject hotshower;
public GameObject steam;
public GameObject steambotton;
public GameObject Guard;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown(){
		Camera.main.GetComponent<AudioSource>().Play();
		// When cold is turned off while hot is still on, only hot water is left, so steam appears.
		if(coldshower.active){
			coldshower.SetActive (false);
			coldshower.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
			if(hotshower.active){
				steam.SetActive (true);
				GameObject.Find("TextUI").GetComponent<Text>().text = "Ouch! That is hot!";
			}
			// Touchstrwma.isclicked equals 3 only after Toucheksaerismo has placed the strwma
			// object on the vent.
			if(hotshower.active && Touchstrwma.isclicked == 3){
				steambotton.SetActive(true);
				GameObject.Find("TextUI").GetComponent<Text>().text = "Steam the place up!";
				// Schedules TestInvoke to first run 5 seconds later, which activates the guard.
				InvokeRepeating("TestInvoke",5,0);
			}
			// Both showers share the sound on the HotShower object, so it is stopped only once
			// neither shower is running.
			if(!hotshower.active && GameObject.Find("HotShower").GetComponent<AudioSource>().isPlaying){
				GameObject.Find("HotShower").GetComponent<AudioSource>().Stop();
			}
		}
		else{
			// Turning cold on removes all steam, since no shower state with cold water running
			// shows it, and cancels the guard that the steam called.
			CancelInvoke("TestInvoke");
			coldshower.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
			coldshower.SetActive (true);
			if(!GameObject.Find("HotShower").GetComponent<AudioSource>().isPlaying){
				GameObject.Find("HotShower").GetComponent<AudioSource>().Play();
			}
			steam.SetActive (false);
			steambotton.SetActive(false);
			steam.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
			steambotton.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
			if(hotshower.active){
				GameObject.Find("TextUI").GetComponent<Text>().text = "Perfect, but really Stanley… a shower?";
			}
			else{
				GameObject.Find("TextUI").GetComponent<Text>().text = "Cooooooold!!!";

			}
		
		}
	}
	void TestInvoke(){
		Guard.SetActive(true);
	}
}
