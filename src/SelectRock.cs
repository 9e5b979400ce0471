using UnityEngine;
using UnityEngine.UI;

public class SelectRock : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	//when on click (touch) the object - naming cause
	private void OnMouseDown ()
	{
		//text - "That is not heavy, I can drag it. Some objects are draggable.\nTouch the object and drag it (drag direction may differ among the objects)."
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "That is not heavy, I can drag it. Some objects are draggable.\nTouch the object and drag it (drag direction may differ among the objects).";
		//sound of something falling
		Camera.main.GetComponent<AudioSource> ().Play ();
	}
}
