/*
 * Reacts to the player's trigger contacts: named triggers set TextUI messages, play sounds and
 * animations, and load scenes, mostly after a delay via InvokeRepeating. Scene changes share one
 * pattern: show "Please wait...", try the interstitial and swallow any exception, then LoadLevel.
 * The fall path runs fall, then fall2 two seconds later, while a separate TestInvokeScene method
 * does the load.
 */
using UnityEngine;
using UnityEngine.UI;

public class isintrigger : MonoBehaviour
{
    public Animator animator;
    public AudioClip scream;
    int portalvl5 = 0;
    /// <summary>
    /// Becomes 1 at the first lighttag contact, so the death sequence runs once.
    /// </summary>
    int playedthedead = 0;
    public GameObject dialog;
    void Awake(){

  			
    }

    void Start()
    {
        if (Application.loadedLevel == 1) {
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "That was close! Ohhh my head… Wait… Where is my phone?\nIt must have fallen away during the crash. I have to find it and call for help.";
			Camera.main.GetComponent<AudioSource>().Play();
		}
    }

    // Update is called once per frame
    void Update()
    {
    	try {
			// Moves by zero; the catch swallows the exception once Capsule or its
			// CharacterController is gone, such as after the phone fall destroys the controller.
			GameObject.Find ("Capsule").GetComponent<CharacterController> ().Move (Vector3.zero * Time.deltaTime);
		} catch {
		}

    }

    //called every time I touch the area
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("oil")) {
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "Hmmm, there’s grease here, that’s why I lost control of the car…";
		}


		if ( other.gameObject.name.Equals("exitscene7")) {
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
			// Any exception from showing the ad is swallowed, so the level still loads.
			try {
				clock.interstitial.Show ();
			} catch {
			}
			Application.LoadLevel (5);
 			
		}

		
		if (other.gameObject.name.Equals("opendoorscene5trigger")) {
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
			try {
				clock.interstitial.Show ();
			} catch {
			}
			Application.LoadLevel (7);
		}


        // Runs for every trigger except oil while an active CellPhone2 exists, including triggers
        // handled above; it removes the player's controls and loads level 2 after 5 seconds
        // through TestInvoke.
        if ((GameObject.Find("CellPhone2")) != null && !other.gameObject.name.Equals("oil"))
        {
        	GameObject.Find ("playfall").GetComponent<AudioSource> ().Play ();
            animator.PlayInFixedTime("sweep_fall");
            GameObject.Find("Capsule").GetComponent<AudioSource>().Stop();
            GameObject.Find ("TextUI").GetComponent<Text> ().text = "OK let’s see… no no no no noooooooo!";

            Destroy(GameObject.Find("Capsule").GetComponent<ThidPersonExampleController>());
            Destroy(GameObject.Find("Capsule").GetComponent<CharacterController>());
            GameObject.Find("niceskin").GetComponent<Animator>().SetInteger("walking",1);
            InvokeRepeating("TestInvoke",5, 0.0f);
        }



        if (other.gameObject.name.Equals("exitscene5"))
        {
        	GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
			try {
				clock.interstitial.Show ();
			} catch {
			}
			Application.LoadLevel (8);
        }



        if (other.gameObject.name.Equals("bad"))
        {
            // The crate gets a new Rigidbody pushed down, and its collider is turned off so it
            // can't trigger again; the sound only restarts when it is not already playing.
            other.gameObject.AddComponent<Rigidbody>().AddForce(Vector3.down * 200.0f);
                other.gameObject.GetComponent<BoxCollider>().enabled=false;
            if (!GameObject.Find("breakcrate").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("breakcrate").GetComponent<AudioSource>().Play();
            }
        }
        if (other.gameObject.name.Equals("playfall"))
        {
            GameObject.Find("TextUI").GetComponent<Text>().text = "Ahhhhhhhhhhh!!!";

            GameObject.Find("Canvas").GetComponent<AudioSource>().Play();
            // Timeline: fall at 0.2 s plays the animation, fall2 at 2.2 s shows the wait text and
            // ad, and level 5 loads at 3 s.
            InvokeRepeating("TestInvokeScene5", 3, 0.0f);
            InvokeRepeating("fall", 0.2f, 0.0f);
        }
        if (other.gameObject.name.Equals("playfall8"))
        {
            GameObject.Find("TextUI").GetComponent<Text>().text = "Ahhhhhhhhhhh!!!";

            GameObject.Find("Cube (2)").GetComponent<AudioSource>().Play();
            InvokeRepeating("TestInvokeScene8", 3, 0.0f);
            // The same pattern with a 0.5 s fall; level 8 loads at 3 s.
            InvokeRepeating("fall", 0.5f, 0.0f);

        }
        if (other.gameObject.name.Equals("playfall2"))
        {
            GameObject.Find("TextUI").GetComponent<Text>().text = "Ahhhhhhhhhhh!!!";


            GameObject.Find("Cube (2)").GetComponent<AudioSource>().Play();
            InvokeRepeating("TestInvokeScene6", 3, 0.0f);
            InvokeRepeating("fall", 0.5f, 0.0f);
        }
        if (other.gameObject.name.Equals("playfall4"))
        {
            GameObject.Find("TextUI").GetComponent<Text>().text = "Ahhhhhhhhhhh!!!";


            GameObject.Find("Cube (2)").GetComponent<AudioSource>().Play();
            InvokeRepeating("TestInvokeScene3", 3, 0.0f);
            InvokeRepeating("fall", 0.5f, 0.0f);
        }



        if (other.gameObject.name.Equals("takemetonine"))
        {


            // With the controller off, Capsule stops moving while level 9 loads after 0.5 s.
            GameObject.Find("Capsule").GetComponent<CharacterController>().enabled = false;
            InvokeRepeating("TestInvokeScene10", 0.5f, 0.0f);
        }

        if (other.gameObject.name.Equals("exitnine"))
        {
            GameObject.Find("Capsule").GetComponent<AudioSource>().Stop();
            InvokeRepeating("TestInvokeScene6", 0.5f, 0.0f);
            GameObject.Find("Capsule").GetComponent<ThidPersonExampleController>().enabled = false;
            animator.SetInteger("walking", 1);
        }








        // playedthedead makes this run at most once per instance; the Killme sound plays only if
        // Capsule's isintrigger is still enabled, and that component is then disabled along with
        // the controller.
        if (other.gameObject.tag.Equals("lighttag") && playedthedead == 0)
        {
            if (GameObject.Find("Capsule").GetComponent<isintrigger>().enabled == true)
            {
                GameObject.Find("Killme").GetComponent<AudioSource>().Play();
            }
            playedthedead = 1;
            GameObject.Find("Capsule").GetComponent<isintrigger>().enabled = false;
            GameObject.Find("Capsule").GetComponent<CharacterController>().enabled = false;
            try
            {
                // The catch covers a missing Joystick, for which Find returns null.
                GameObject.Find("Joystick").SetActive(false);
            }
            catch
            {

            }
            GameObject.Find("TextUI").GetComponent<Text>().text = "Arrrgggggggggg!!!";
            animator.PlayInFixedTime("falling_back_death");
            // Level 7 loads 4 seconds later, giving the death animation time to play.
            InvokeRepeating("TestInvokeScene7", 4, 0.0f);
        }

        
    }
    /// <summary>
    /// Loads level 2 using the first-screen interstitial, unlike the other loaders, which use
    /// clock.interstitial.
    /// </summary>
    void TestInvoke()
    {
    	GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
		try {
			ad.interstitialfirstscreen.Show ();
		} catch {
		}
        Application.LoadLevel(2);
    }

     void fall()
    {
        animator.PlayInFixedTime("falling");
        InvokeRepeating("fall2", 2, 0.0f);
    }
    /// <summary>
    /// Shows the wait text and ad but loads nothing; the TestInvokeScene call scheduled alongside
    /// fall does the load.
    /// </summary>
    void fall2()
    {
    	GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
		try {
			clock.interstitial.Show ();
		} catch {
		}
    }
    void TestInvokeScene5()
    {
    	GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
		try {
			clock.interstitial.Show ();
		} catch {
		}
        Application.LoadLevel(5);
    }
    void TestInvokeScene8()
    {
    	GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
		try {
			clock.interstitial.Show ();
		} catch {
		}
        Application.LoadLevel(8);
    }

    void TestInvokeScene6()
    {
    	GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
		try {
			clock.interstitial.Show ();
		} catch {
		}
        Application.LoadLevel(6);
    }

    void TestInvokeScene7()
    {
    	GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
		try {
			clock.interstitial.Show ();
		} catch {
		}
        Application.LoadLevel(7);
    }
     /// <summary>
     /// Loads level 4, for the playfall4 path.
     /// </summary>
     void TestInvokeScene3()
    {
    	GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
		try {
			clock.interstitial.Show ();
		} catch {
		}
        Application.LoadLevel(4);
    }

    /// <summary>
    /// Loads level 9, the target of takemetonine.
    /// </summary>
    void TestInvokeScene10()
    {
    	GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
		try {
			clock.interstitial.Show ();
		} catch {
		}
        Application.LoadLevel(9);
    }

    /// <summary>
    /// Shows the ad before quitting; exceptions from it are ignored.
    /// </summary>
    public void quit()
	{
		try {
			clock.interstitial.Show ();
		} catch {
		}
		Application.Quit ();
	}
	/// <summary>
	/// quit2 and closedialog show and hide the assigned dialog object.
	/// </summary>
	public void quit2()
	{
		dialog.SetActive (true);
	}
	/// <summary>
	/// Returns to level 0 with the usual wait text and ad.
	/// </summary>
	public void gotolevel1()
	{
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Please wait...";
		try {
			clock.interstitial.Show ();
		} catch {
		}
		
		Application.LoadLevel (0);
	}
	public void closedialog()
	{
		dialog.SetActive (false);
	}


}
