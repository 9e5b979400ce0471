/*
 * Turns this object 100° about +X every 0.2 seconds (500 × 0.2), starting immediately.
 */
using UnityEngine;

public class Ramp1Rotate : MonoBehaviour {
	private float rotatetime=0.2f;
	void Start () {
		InvokeRepeating ("Rotate", 0f, rotatetime);
		}
	void Update () {
	}
	void Rotate()
	{
		transform.Rotate(-Vector3.left * 500* rotatetime);
	}
}
