using UnityEngine;

public class trigger : MonoBehaviour
{
	//if is in
	public bool isintrigger;
	//script obviousely
	public Component script;
	//to do only once
	private int triggercheck;
	//string empty for trigger name
	private string triggername = string.Empty;

	//do it first so as to make it true or false before we put it in
	void Awake ()
	{
		//always from begining 0 if i returned to level again without restart - first timer for level 2 always 0 = may be from other lvl didnt reset
		triggercheck = 0;
		//always false from beggining
		isintrigger = false;
		//trigger name to be 0 by destroyed or syste,
		triggername = string.Empty;
	}

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		//if it is in kai to check arxikopoiithike idi kai onoma pou emeis thelooume tote
		if (isintrigger == true && triggercheck == 0 && triggername.Equals ("Cubefortrigger")) {
			//destroy it only once - afterwards it has died already
			triggercheck = 1;
			//destroy the script - rigidwbody - so not to match with the green cube
			Destroy (GameObject.Find ("pCube050").GetComponent<Rigidbody> ());
		}
	}
	//if collidder happens
	private void OnTriggerEnter (Collider other)
	{
		//if name = name of the game object we want for the trigger
		triggername = other.gameObject.name;
		//destroy already there isnt anything
		Destroy (script);
		//trigger collider got hit true
		isintrigger = true;
	}
	//if out trigger
	private void OnTriggerExit (Collider other)
	{
		//trigger nothing
		isintrigger = false;
	}
}
