/*
 * After the first tap, Update turns gameobject2's y angle down by 2 degrees each frame until it is
 * 260 or less. Start sets the angle to 359 first, so the turn takes 50 frames and ends at 259.
 */
using UnityEngine;
using UnityEngine .UI;

public class window : MonoBehaviour {
	public GameObject gameobject2;
	bool turn;
	private Quaternion rotation1 = Quaternion.Euler (270,0,0);
	private Quaternion rotation2 = Quaternion.Euler (270,-90,0);
	private float speed=5;
	void Start () {
		gameobject2.transform.eulerAngles = new Vector3(gameobject2.transform.eulerAngles.x, 359, gameobject2.transform.eulerAngles.z);
	}
	
	// Update is called once per frame
	void Update () {
		if (turn) {
			if (gameobject2.transform.eulerAngles.y > 260) {


				gameobject2.transform.eulerAngles = new Vector3(gameobject2.transform.eulerAngles.x, gameobject2.transform.eulerAngles.y-2, gameobject2.transform.eulerAngles.z);
			} 
		
		}  

	}
	void OnMouseDown(){
		turn = true;
	}
}
