/*
 * Every 0.01 s, moves the object between its start position and pointB; PingPong(time × speed, 1)
 * sweeps the blend 0→1→0, so speed 0.5 at 3 s gives halfway.
 */
using UnityEngine;

public class moveramps : MonoBehaviour {
	public  Transform pointB;
	private Vector3 pointA;
	public float speed;
		void Start () {
		pointA=transform.position;
		InvokeRepeating("move",0.0f,0.01f);
		
		}

		// Update is called once per frame
		void Update () {

	}
	void move()
	{
		float _time=Mathf.PingPong(Time.time*speed,1);
		transform.position=Vector3.Lerp( pointA,pointB.transform.position,_time);
	}
}
