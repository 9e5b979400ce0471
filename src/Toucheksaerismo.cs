/*
 * Handles clicks on the vent, and acts only while Touchstrwma.isclicked is 1. It then snaps strwma
 * onto the vent in a fixed pose, restores its old material and sets isclicked to 3. The shower
 * scripts check for that state before calling the guard.
 */
using UnityEngine;
using UnityEngine.UI;
public class Toucheksaerismo : MonoBehaviour {
public GameObject strwma;
public Material theOldMaterial;
public GameObject hotshower;
public GameObject coldshower;
public GameObject steam;
public GameObject steambotton;
public GameObject Guard;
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
		if(Touchstrwma.isclicked == 1){
			Camera.main.GetComponent<AudioSource>().Play();
		strwma.transform.rotation = Quaternion.Euler(330,89,272);
		strwma.transform.position = new Vector3(-2.48f,1.56f,1.69f);
		strwma.GetComponent<Renderer>().material = theOldMaterial;
		Touchstrwma.isclicked = 3;
		GameObject.Find("TextUI").GetComponent<Text>().text = "Is it a good idea to block the ventilation?";
		Destroy(gameObject.GetComponent<AudioSource>());
		// If hot water is already running without cold, blocking the vent starts the steam and the
		// guard timer right away. Update cancels the timer once cold comes on.
		if(hotshower.active && !coldshower.active && Touchstrwma.isclicked == 3){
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
