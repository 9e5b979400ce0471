using UnityEngine;
using UnityEngine.UI;

public class Touvla : MonoBehaviour
{
	//if selected, not selected is 0
	public int isselected;
	//for color change when click - this color changed for this class - not the others need to click again
	public Material theNewMaterial;
	//for color change when click - this color changed for this class - not the others need to click again
	public Material theOldMaterial;
	//for color change when selected and collider loses another one - this color changed for others - not this class
	public Material theOldMaterial2;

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
		GameObject.Find ("Floor").GetComponent<AudioSource> ().Play ();
		//if barrel is selected dont let choose these boxes (touvles) as well
		if (GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel == 1) {
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "Cant combine those...";
		} else {
			//be able to choose these

			GameObject.Find ("TextUI").GetComponent<Text> ().text = "These may come handy…";

			GameObject.Find ("Vareli").GetComponent<touchvareli> ().isclickedbarrel = 0;
			//makes the small red box normal
			GameObject.Find ("boxxe_pCylinder1").GetComponent<Renderer> ().material = theOldMaterial2;

			//sets unclicked the platform
			if (GameObject.Find ("Platform1") != null) {
				GameObject.Find ("Platform1").GetComponent<Renderer> ().material = theOldMaterial2;
				GameObject.Find ("Platform1").GetComponent<TouchPlatform> ().isclicked = 0;
			}

			//change color to default of others
			if (isselected == 0) {
				//find all the columns and change their material back to default
				foreach (GameObject touvlo in GameObject.FindGameObjectsWithTag("Touvlo")) {

					//find all columns
					touvlo.GetComponent<Renderer> ().material = theOldMaterial;

					try {
						//if their selection (click) is off - remove it and throw to catch not problem
						touvlo.GetComponent<Touvla> ().isselected = 0;
					} catch {
					}
				}
				//selected column changed to new material - highlight - different to the others that came back to default 
				gameObject.GetComponent<Renderer> ().material = theNewMaterial;
				//select / click - true/1 to the object
				isselected = 1;
			} else if (isselected == 1) {
				//else dont select object - uncheck it and make original material
				isselected = 0;
				//return to original color from highlight to notice it otherwise - for push active
				gameObject.GetComponent<Renderer> ().material = theOldMaterial;
			}
		}
	}
}
