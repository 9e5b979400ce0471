using UnityEngine;

public class rotate : MonoBehaviour
{
	//for limit rotation
	public int speed;

	// Use this for initialization
	void Start ()
	{
		//rotation speed in degrees per second
		speed = 50;
	}
	
	// Update is called once per frame
	void Update ()
	{
		//rotate object by angle/sec depending on location and time to move same speed
		transform.Rotate (0, 0, -speed * Time.deltaTime);
	}
}
