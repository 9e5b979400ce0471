/*
 * Handles the intro panel. kripsepanel shows the joystick and clock, enables the clock component
 * and hides Panel and Buttonfine. It then destroys this object and shows the opening hint,
 * centered.
 */
using UnityEngine;
using UnityEngine.UI;

public class panel : MonoBehaviour {
	public GameObject clock;
	public GameObject joystick;
// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		
		
		}
	public void kripsepanel(){
		joystick.SetActive(true);
		this.clock.SetActive(true);
		
		
		
		this.clock.GetComponent<clock>().enabled = true;
		GameObject.Find("Panel").SetActive(false);
		GameObject.Find("Buttonfine").SetActive(false);
		
		// Destroy takes effect at the end of the frame, so the lines below still run.
		Destroy(this.gameObject);
		
			GameObject.Find("clock").GetComponent<clock>().enabled = true;
			GameObject.Find("TextUI").GetComponent<Text>().text = "What the…? I am a prisoner? What is this place? HELP!!!\nOK, keep it together Stanley… you have five minutes to get out of here!";
			GameObject.Find("TextUI").GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
	}
}
