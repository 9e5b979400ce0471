/*
 * Makes this object something the player can pick up. The first click records that the player
 * holds it, hides it, disables its collider and shows solina2. From then on, Update parents it
 * under SolinaGuide every frame, and moveguard reads ihavesolina to decide the guard encounter.
 */
using UnityEngine;
using UnityEngine.UI;
public class TouchSolina : MonoBehaviour {
	private bool isclicked = false;
	public GameObject solina2;
	public bool ihavesolina;
	void OnEnable(){
		// Re-enabling resets the object to not held.
		isclicked = false;
		ihavesolina = false;
	}
	void Start () {
	
	}
	void Update () {
		if(isclicked){
			gameObject.transform.parent = GameObject.Find("SolinaGuide").transform;
		}
	}
	void OnMouseDown(){
		Camera.main.GetComponent<AudioSource>().Play();
			ihavesolina = true;
			GameObject.Find("TextUI").GetComponent<Text>().text = "This may come handy…";
			gameObject.GetComponent<MeshRenderer>().enabled = false;
				gameObject.GetComponent<BoxCollider>().enabled = false;
				solina2.SetActive(true);
				isclicked = true;
		
	}
}
