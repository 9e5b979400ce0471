using UnityEngine;
using UnityEngine.UI;

public class TouchPlatform : MonoBehaviour
{
	public GameObject vareli;
	//variable for changing materials click show effect
	public Material theNewMaterial;
	public Material theOldMaterial;
	//system so when u click one uncick the other
	public int isclicked;
	//material for proper column
	public Material theOldMaterialtouvlo;

	// Use this for initialization
	void Start ()
	{
		Physics.gravity = new Vector3 (0f, -50f, 0f);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	//when on click (touch) the object
	private void OnMouseDown ()
	{
		//set text "This may come handy…"
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "This may come handy…";
		//for all gameobjects in type touvla (the columns)
		foreach (GameObject touvlo in GameObject.FindGameObjectsWithTag("Touvlo")) 
		{
			//change them to original material
			touvlo.GetComponent<Renderer> ().material = theOldMaterialtouvlo;
			//to not throw error as no script in them
			try {
				//if is clicked change it to 0 so you can click it to place it in the door, not used here
				touvlo.GetComponent<Touvla> ().isselected = 0;
			} catch {
			}
		}
		//sfx
		GameObject.Find ("Floor").GetComponent<AudioSource> ().Play ();
		//if platform is not yet clicked
		if (isclicked == 0) {
			//turn on clicked to true/1
			isclicked = 1;
			//change material of object to highlight
			gameObject.GetComponent<Renderer> ().material = theNewMaterial;
			//unclick barrel
			GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel = 0;
			vareli.GetComponent<Renderer> ().material = theOldMaterial;
		} else if (isclicked == 1) {
			//turn clicked to false/0
			isclicked = 0;
			//return to original material
			gameObject.GetComponent<Renderer> ().material = theOldMaterial;
		}
	}
}
