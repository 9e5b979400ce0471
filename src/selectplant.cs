/*
 * Each tap swaps the glastra renderer between the new and old materials, plays the main camera's
 * sound and shows a hint; selecttable reads isclicked to tell whether the plant is picked up.
 */
using UnityEngine;
using UnityEngine .UI;

public class selectplant : MonoBehaviour {
	public Material theNewMaterial;
	/// <summary>
	/// Each tap flips this between 0 and 1; any other value skips both branches and only the hint
	/// text changes.
	/// </summary>
	public int isclicked;
	public Material theOldMaterial;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if (isclicked == 0) {
			isclicked = 1;

			GameObject.Find ("glastra").GetComponent<Renderer> ().material = theNewMaterial;

			Camera.main.GetComponent<AudioSource> ().Play ();
		} else if (isclicked == 1) {
			isclicked = 0;

			GameObject.Find ("glastra").GetComponent<Renderer> ().material = theOldMaterial;

			Camera.main.GetComponent<AudioSource> ().Play ();
		}
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Weird-looking plant...";
	}

}
