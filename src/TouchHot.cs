/*
 * Handles clicks on the hot shower and mirrors TouchCold: hot water without cold makes steam, and
 * once the vent is blocked it also schedules the guard. Update watches the cold shower and cancels
 * the pending guard timer from this script as soon as cold comes on.
 */
using UnityEngine;
using UnityEngine.UI;
public class TouchHot : MonoBehaviour {
public GameObject hotshower;
public GameObject coldshower;
public GameObject steam;
public GameObject steambotton;
public GameObject Guard;
/// <summary>
/// Holds 1 while a guard timer started here is pending and 0 otherwise.
/// </summary>
int invokestarted;
	void Start () {
	
	}
	void Update(){
		if(invokestarted ==1){
			if(coldshower.active == true){
				CancelInvoke("TestInvoke");
				invokestarted = 0;
			}

		}

		}
	void OnMouseDown(){
		Camera.main.GetComponent<AudioSource>().Play();
		if(hotshower.active){
			hotshower.SetActive (false);
			hotshower.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
			steam.SetActive (false);
			steam.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
			steambotton.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
			steambotton.SetActive(false);
			// Turning hot off removes the steam, so any guard timer started here is cancelled too.
			CancelInvoke("TestInvoke");
			if(coldshower.active){
				GameObject.Find("TextUI").GetComponent<Text>().text = "Cooooooold!!!";
			}
			if(!coldshower.active && GameObject.Find("HotShower").GetComponent<AudioSource>().isPlaying){
				GameObject.Find("HotShower").GetComponent<AudioSource>().Stop();

			}
		}
		else{
			hotshower.GetComponent<EllipsoidParticleEmitter>().ClearParticles();
			hotshower.SetActive (true);
			if(!GameObject.Find("HotShower").GetComponent<AudioSource>().isPlaying){
				GameObject.Find("HotShower").GetComponent<AudioSource>().Play();
			}
			if(!coldshower.active){
				
				steam.SetActive (true);
				// The lower steam stays off unless the vent check below turns it on.
				steambotton.SetActive(false);
				GameObject.Find("TextUI").GetComponent<Text>().text = "Ouch! That is hot!";
			}
			else{
				GameObject.Find("TextUI").GetComponent<Text>().text = "Perfect, but really Stanley… a shower?";
			}
			// Example: with the vent blocked (3) and cold off, this shows the fire hint and the
			// lower steam and activates the guard 5 seconds later, unless cold is turned on first.
			if(Touchstrwma.isclicked == 3 && !coldshower.active ){
				steambotton.SetActive(true);
				GameObject.Find("TextUI").GetComponent<Text>().text = "Let’s see if this draws the Guard’s attention… HELP, FIRE!";
				invokestarted = 1;
				InvokeRepeating("TestInvoke",5,0);
			}
		}
	}
	void TestInvoke(){
		Guard.SetActive(true);
	}
}
