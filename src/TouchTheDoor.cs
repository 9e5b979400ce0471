using System.Collections.Generic;
using UnityEngine;

public class TouchTheDoor : MonoBehaviour
{
	//bool is touched or not
	public bool istouched;
	//empty List gameobject
	public List<GameObject> unityGameObjects = new List<GameObject> ();
	//materal of previous state (for boxes)
	public Material theOldMaterialtouvla;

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
		//find all objects that are of type touvla - of whatever material and type
		foreach (GameObject touvlo in GameObject.FindGameObjectsWithTag ("Touvlo")) {
			//to not throw error as no script in them
			try {
				//if one of them is selected
				if (touvlo.GetComponent<Touvla> ().isselected == 1) {
					//if list Unity Game Object is empty - meaning is the first object to place with the doormat
					if (GameObject.Find ("Boole (1)").GetComponent<TouchTheDoor> ().unityGameObjects.Count == 0) {
						//move it to the mat in x,z
						touvlo.transform.position = new Vector3 (-4.9f, 0.19f, 0.085f);
						//add to unity game object list so we make sure that the next ones will not go to the same y position
						GameObject.Find ("Boole (1)").GetComponent<TouchTheDoor> ().unityGameObjects.Add (touvlo);
						//set new rotation
						touvlo.transform.rotation = Quaternion.identity;
						//resize of collider to fit under door
						touvlo.GetComponent<BoxCollider> ().size = new Vector3 (0.9f, 0.5f, 2f);
						//fix center
						touvlo.GetComponent<BoxCollider> ().center = new Vector3 (0f, 0f, 0f);
						//else if (unity game object has count more than 0)
					} else if (GameObject.Find ("Boole (1)").GetComponent<TouchTheDoor> ().unityGameObjects.Count > 0) {
						//set object to door
						touvlo.transform.position = new Vector3 (-4.9f, GameObject.Find ("Boole (1)").GetComponent<TouchTheDoor> ().unityGameObjects [(GameObject.Find ("Boole (1)").GetComponent<TouchTheDoor> ().unityGameObjects.Count - 1)].transform.position.y + 0.096f, 0.085f);
						//set new rotation
						touvlo.transform.rotation = Quaternion.identity;
						//fix center
						touvlo.GetComponent<BoxCollider> ().center = new Vector3 (0f, 0f, 0f);
						//save to list
						GameObject.Find ("Boole (1)").GetComponent<TouchTheDoor> ().unityGameObjects.Add (touvlo);
					}
					//color change back to original
					touvlo.GetComponent<Renderer> ().material = theOldMaterialtouvla;
					//destroy chosen so we can choose another - if is not destroyed you can only change the color
					Destroy (touvlo.GetComponent<Touvla> ());
				}
			} catch {
			}
		}
		//sound effect of clunk
		GameObject.Find ("Floor").GetComponent<AudioSource> ().Play ();
	}
}
