/*
 * Counts down once per second, keeping TimeLeft in PlayerPrefs so it carries across levels, and
 * shows it as m:ss. When it reaches zero, level 2 plays a death scene and then reloads. Other
 * levels send a guard and stop the player. The same tick counts down lastadshown and requests an
 * interstitial ad when that reaches zero.
 */
using UnityEngine;
using UnityEngine .UI;
using GoogleMobileAds.Api;
using GoogleMobileAds;

public class clock : MonoBehaviour {
	/// <summary>
	/// Static, so one ad object is shared by all clock instances and survives level loads until
	/// closead clears it.
	/// </summary>
	public static InterstitialAd interstitial = null;
	public GameObject guard2;
	public GameObject joystick;
	public GameObject fortheend;
	int once;
	float metal;
	public GameObject porta;
	int showadonce;
	void Start () {
		// Entering level 2 restarts the countdown at 300 seconds (5:00) and the ad timer at 10
		// ticks.
		if (Application.loadedLevel == 2) {
			PlayerPrefs.SetInt ("TimeLeft", 300);
			PlayerPrefs.SetInt ("lastadshown", 10);
		}
		InvokeRepeating("removesecond",0,1f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void removesecond(){

		// The ad timer counts down from 10 to 0 and is then reset, so a load attempt comes about
		// every 11 ticks.
		if (PlayerPrefs.GetInt("lastadshown",0) <=0) {
			PlayerPrefs.SetInt("lastadshown",10);
			if (interstitial == null) {
				string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
				interstitial = new InterstitialAd (adUnitId);



			}
			if (!interstitial.IsLoaded ()) {

				// Create an empty ad request.
				AdRequest request = new AdRequest.Builder ().Build ();

				// Load the interstitial with the request.
				interstitial.LoadAd (request);


				interstitial.OnAdOpening -= this.openad;
				interstitial.OnAdClosed -= this.closead;
				interstitial.OnAdOpening += this.openad;
				interstitial.OnAdClosed += this.closead;
			}


		} else {
			PlayerPrefs.SetInt("lastadshown",PlayerPrefs.GetInt("lastadshown",0) -1);
		}





		// Once TimeLeft is zero it is never decremented again, so this branch runs on every tick;
		// once limits the dialogue, sound and restart timer to the first time.
		if (PlayerPrefs.GetInt ("TimeLeft", 0) == 0) {


			if (Application.loadedLevel == 2) {
				fortheend.SetActive (true);
				if (!IsInvoking ("setfortheend"))
					InvokeRepeating ("setfortheend", 0,0.01f);
				if(once==0){
					once =1;
					try{
						GameObject.Find ("Guard").SetActive (false);
					}catch{
					}
					GameObject.Find("doorfordeath").GetComponent<AudioSource>().Play();
					GameObject.Find ("TextUI").GetComponent<Text> ().text = "Guard: Ok let's do this...\nStanley: No please, no no no nooooo...";
					joystick.SetActive (false);
					// Six seconds later diefromtime loads level 2, whose Start resets the
					// countdown.
					InvokeRepeating ("diefromtime", 6, 6);

				}
			}else{
				
				guard2.SetActive(true);
				
				GameObject.Find ("TextUI").GetComponent<Text> ().text = "HEY YOU! Back to your cell!";
				
				try{
					GameObject.Find ("alllight").GetComponent<Light> ().enabled = true;
						}catch{
				}
				
				try{
					GameObject.Find ("Capsule").GetComponent<CharacterController> ().enabled = false;
						}catch{
				}
				
				try{
					Destroy (GameObject.Find ("3dtextfordirs"));
				}catch{
				}
				
				joystick.SetActive (false);
			}

		} else {
			PlayerPrefs.SetInt ("TimeLeft", PlayerPrefs.GetInt ("TimeLeft") - 1);
			// For example, TimeLeft 125 gives 2 minutes and 5 seconds, formatted as 2:05 and shown
			// as 02:05.
			int minutes = Mathf.FloorToInt(PlayerPrefs.GetInt ("TimeLeft") / 60F);
			int seconds = PlayerPrefs.GetInt ("TimeLeft") - minutes * 60;
			string current = string.Format("{0:0}:{1:00}", minutes, seconds);
			try{
				GameObject.Find ("clock").GetComponent<Text> ().text = "0"+current;
			}catch{
			}
		}

	}

	void loadfirstad(){
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";

		interstitial = new InterstitialAd (adUnitId);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder ().Build ();

		// Load the interstitial with the request.
		interstitial.LoadAd (request);

	}

	void diefromtime(){
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";

		Application.LoadLevel (2);
	}
	/// <summary>
	/// Each call raises the metallic value of fortheend's material by 0.02 and eases porta toward a
	/// y rotation of -136.
	/// </summary>
	void setfortheend(){
		metal = metal + 0.02f;
		fortheend.GetComponent <Renderer>().material.SetFloat("_Metallic", metal);
		porta.transform.rotation = Quaternion.Slerp(porta.transform.rotation, Quaternion.Euler(0, -136, 0), 2 * Time.deltaTime);

	}

	/// <summary>
	/// When an ad opens, the next load attempt is set 5 ticks away.
	/// </summary>
	public void openad(object sender, System.EventArgs args){
		PlayerPrefs.SetInt("lastadshown",5);
	}

	public void closead(object sender, System.EventArgs args){
		 

		// Clearing the ad object makes the next zero tick build a new InterstitialAd.
		try{
			interstitial.Destroy();
			interstitial=null;
		}catch{
	
		}

	}

}
