/*
 * Tapping the table while selectplant reports the plant as picked places it: the plant's material
 * is restored, its collider is turned off, and Update then slides it from start to end every
 * frame. Taps before that only show a hint about the mark on the table.
 */
using UnityEngine;
using UnityEngine .UI;

public class selecttable : MonoBehaviour {
	public Material theOldMaterial;
	bool allgood;
	int once;
	Vector3 start = new Vector3(0.2716016f,2.21f,-4.354f);
	Vector3 end =  new Vector3(0.2716016f,0.703f,1.2f);
	float journeyLength;
	float startTime;
	void Start () {
		
	}
	void Update () {

		if (allgood) {
			// The plant moves 2 units per second from the time of the placing tap.
			float distCovered = (Time.time - startTime) * 2;

			// Lerp clamps this fraction at 1, so after about 2.9 s (5.75 units at 2 per second)
			// the plant stays at end.
			float fracJourney = distCovered / journeyLength;

			GameObject.Find ("plantitem").transform.position = Vector3.Lerp (start, end, fracJourney);
		
		}

	}
	void OnMouseDown(){
		// Setting once to 1 makes the placement happen on the first successful tap only.
		if (GameObject.Find ("plantitem").GetComponent<selectplant> ().isclicked == 1 && once == 0) {
			once = 1;
			GameObject.Find ("plantitem").transform.position = new Vector3(0.27f,0.71f,1.191f);
			GameObject.Find ("glastra").GetComponent<Renderer> ().material = theOldMaterial;
			GameObject.Find ("plantitem").GetComponent<BoxCollider> ().enabled = false;

			if (!allgood) {
				allgood = true;

			}

			startTime = Time.time;
			journeyLength = Vector3.Distance (start, end);

			Camera.main.GetComponent<AudioSource> ().Play ();

			GameObject.Find ("TextUI").GetComponent<Text> ().text = "Aha! This must be the vase that left the mark on the table...\n Let's place it there...";
			GameObject.Find ("plantitem").GetComponent<BoxCollider> ().enabled = false;



		} else if (!allgood) {
			GameObject.Find ("TextUI").GetComponent<Text> ().text = "It seems that there is a mark on the table left from some kind of vase...";

		}
	}
}
