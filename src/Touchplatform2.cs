using UnityEngine;
using UnityEngine.UI;

public class Touchplatform2 : MonoBehaviour
{
	//GameObject for changing material or destroying it
	public GameObject barel2;
	//GameObject for changing material or destroying it
	public GameObject barel1;
	//check if is clicked ot not - but changed it to static not to have multiple but one instance always
	public static int platformboxtogether = 0;
	//GameObject of platform transparent
	public GameObject platforma2;
	//material for when it was platform2 and it was not first time to be clicked / needed for changing colors back to normal as this one needs to recolor with the theNewMaterial in TouchPlarform.cs
	public Material theOldMaterial;
	//material for proper column
	public Material theOldMaterialtouvlo;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}

	//when on click (touch) the object
	private void OnMouseDown ()
	{
		//for all gameobjects in type touvla (the columns)
		foreach (GameObject touvlo in GameObject.FindGameObjectsWithTag("Touvlo")) {
			//change them to original material
			touvlo.GetComponent<Renderer> ().material = theOldMaterialtouvlo;
			//to not throw error as no script in them
			try {
				touvlo.GetComponent<Touvla> ().isselected = 0;
			} catch {
			}
		}
		//check of door is full
		Debug.Log (GameObject.Find ("Boole (1)").GetComponent<TouchTheDoor> ().unityGameObjects.Count);
		//sound effect
		GameObject.Find ("Floor").GetComponent<AudioSource> ().Play ();
		//if there is a platform in game
		if (platforma2 != null) {
			//back to normal not clicked by writing the old material
			platforma2.GetComponent<Renderer> ().material = theOldMaterial;
		}

		//if barrel is in platform - barrel invisible
		if (GameObject.Find ("pCube050").GetComponent<trigger> ().isintrigger && (GameObject.Find ("Vareli") != null) && GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel == 0) {
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "It’s nicely placed there...";
		}
		//if barrel is not in the platform and is something in the rule = if barrel isnt on (placed in trigger box)
		//and if barrel is not clicked - is not possible to be picked and be below platform - cause false
		//or if cube is not in with true the amount so the other way around
		if ((!GameObject.Find ("pCube050").GetComponent<trigger> ().isintrigger && GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel == 0) || (!GameObject.Find ("pCube050").GetComponent<trigger> ().isintrigger && GameObject.Find ("Platform1") != null && GameObject.Find ("Platform1").GetComponent<TouchPlatform> ().isclicked == 0)) {
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "That is not heavy, I can drag it...";
		}
		//else if barrel is not in platform and is clicked (which it has to)- is possible to push it below platform
		if ((!GameObject.Find ("pCube050").GetComponent<trigger> ().isintrigger && GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel == 1) || (!GameObject.Find ("pCube050").GetComponent<trigger> ().isintrigger && GameObject.Find ("Platform1") != null && GameObject.Find ("Platform1").GetComponent<TouchPlatform> ().isclicked == 1)) {
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "That is not heavy, I can drag it...";
			//clicked platform back to 0, if it is still there
			if (GameObject.Find ("Platform1") != null)
				GameObject.Find ("Platform1").GetComponent<TouchPlatform> ().isclicked = 0;
			//clicked now to false
			GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel = 0;
			//if gameobject is there
			if (barel1 != null) {
				barel1.GetComponent<Renderer> ().material = theOldMaterial;
			}
			//revert color to not pressed image
			platforma2.GetComponent<Renderer> ().material = theOldMaterial;
		} else if (GameObject.Find ("pCube050").GetComponent<trigger> ().isintrigger && GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel == 1 && GameObject.Find ("Boole (1)").GetComponent<TouchTheDoor> ().unityGameObjects.Count < 6) {
			//else if trigger is in and barrel is clicked and trigger hold less than 6 (door not filled with 6 boxes)
			//revert barrel to not clicked
			GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel = 0;
			//revert barrel to normal image
			barel1.GetComponent<Renderer> ().material = theOldMaterial;
			//text - "That's a good idea, but it will hit the walls and not the door.\nI need to place something in front of the door to make them touch."
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "That's a good idea, but it will hit the walls and not the door.\nI need to place something in front of the door to make them touch.";
		}
		//if platform is in order first and then the barrel
		if (platformboxtogether == 1 && GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel == 1 && GameObject.Find ("pCube050").GetComponent<trigger> ().isintrigger && GameObject.Find ("Boole (1)").GetComponent<TouchTheDoor> ().unityGameObjects.Count == 6) {
			//if barrel clicked
			GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel = 1;
			//destroy barrel
			Object.DestroyObject (GameObject.Find ("Vareli"));
			//start new colored with red barrel (Barrel1)
			barel2.SetActive (true);
			//text - "That should do it…"
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "That should do it…";
			//destroy collider of trigger
			Destroy (gameObject.GetComponent<BoxCollider> ());
		}
		//if we use platform first - and if platform exists
		if (GameObject.Find ("Platform1") != null && GameObject.Find ("Platform1").GetComponent<TouchPlatform> ().isclicked == 1) {
			//destroy platform
			Destroy (GameObject.Find ("Platform1"));
			//now u can follow another rule - either false or true earlier for trigger
			platformboxtogether = 1;
			//earlier it was hidden - now we enable it - make it visible
			GameObject.Find ("Platform2").GetComponent<MeshRenderer> ().enabled = true;
			//earlier it was disable - now we enable it - now u can interact with it
			GameObject.Find ("Platform2").GetComponent<BoxCollider> ().enabled = true;
			//we make that it can method accordingly so according to the other tags find game objects
			//previously barrel could not be lifted
			//Barrel1,Barrel2 Platform1,Platform2
			//Boole (1) means door 1
			//text - "Nice ramp"
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "Nice ramp";
			//means we can follow the other rule now
			platformboxtogether = 1;

		}
	}
}
