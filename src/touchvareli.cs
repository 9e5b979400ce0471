using UnityEngine;
using UnityEngine.UI;

public class touchvareli : MonoBehaviour
{
	//GameObject for changing material or destroying it - multiple instances of it all at different times
	public GameObject vareli;
	//variable for changing materials click show effect
	public Material theNewMaterial;
	//variable for changing materials click show effect
	public Material theOldMaterial;
	//bool for if it is clicked or not
	public int isclickedbarrel;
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
		//change subtitle - This is heavy...
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "This is heavy...";
		//for all gameobjects in type touvla (the columns)
		foreach (GameObject touvlo in GameObject.FindGameObjectsWithTag("Touvlo")) {
			//change them to original material
			touvlo.GetComponent<Renderer> ().material = theOldMaterialtouvlo;
			//to not throw error as no script in them
			try {
				//if is clicked change it to 0 so you can click it to place it in the door, not used here
				touvlo.GetComponent<Touvla> ().isselected = 0;
			} catch {
			}
		}

		//sound effect
		GameObject.Find ("Floor").GetComponent<AudioSource> ().Play ();

		//if barrel is not selected - not clicked is 0
		if (isclickedbarrel == 0) {
			//clicked now is true/1
			isclickedbarrel = 1;
			//change material to highlight
			vareli.GetComponent<Renderer> ().material = theNewMaterial;
			//multiple FindGameObject methods, searched in all ClassNames available in the program TouchPlatform class class my program name
			//for platform1.
			if (GameObject.Find ("Platform1") != null) {
				//change platform1 material back as above
				GameObject.Find ("Platform1").GetComponent<Renderer> ().material = theOldMaterial;
				//and that platform1 is clicked is false now
				GameObject.Find ("Platform1").GetComponent<TouchPlatform> ().isclicked = 0;
			}
		} else if (isclickedbarrel == 1) {
			//barrel clicked is false
			isclickedbarrel = 0;
			//return to original material
			vareli.GetComponent<Renderer> ().material = theOldMaterial;
		}
	}
}
