using UnityEngine;
using UnityEngine.UI;

public class SelectPhone : MonoBehaviour
{
	//phone in hand after was picked
	public GameObject phone2;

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
		//phone in hand one appears
		phone2.SetActive (true);
		//sound of picking up smthing
		phone2.GetComponent<AudioSource> ().Play ();
		//destroy phone
		Destroy (gameObject);
		//text - "No reception… maybe if I try and raise the phone higher I can get a bar or two."
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "No reception… maybe if I try and raise the phone higher I can get a bar or two.";
	}
}
