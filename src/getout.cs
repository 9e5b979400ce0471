using UnityEngine;

public class getout : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//this is for lose levels when you hit the guard and u have to start again from the beginning
	public void quitfromlast ()
	{
		//load level by its build index
		Application.LoadLevel (0);
	}

	public void showcredits (){
		GameObject.Find ("Canvas3").GetComponent<Canvas> ().enabled = true;
		GameObject.Find ("Canvas3").GetComponent<AudioSource> ().Play ();
	}
}
