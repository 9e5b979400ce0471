using UnityEngine;
using UnityEngine.UI;

public class boxaway : MonoBehaviour
{
	//materal back or normal aka off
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
		//sfx
		GameObject.Find ("Floor").GetComponent<AudioSource> ().Play ();
		//subtitles "Come on! Push!"
		GameObject.Find ("TextUI").GetComponent<Text> ().text = "Come on! Push!";
		//pushed
		gameObject.GetComponent<Rigidbody> ().AddForce (Vector3.right * 70f);
		//highlight off
		foreach (GameObject touvlo in GameObject.FindGameObjectsWithTag("Touvlo")) {
			touvlo.GetComponent<Renderer> ().material = theOldMaterialtouvlo;
			try {
				touvlo.GetComponent<Touvla> ().isselected = 0;
			} catch {
			}
		}
	}
}
