/*
 * Each frame, places this object at posY and posZ while x swings back and forth between posX and
 * posX plus l at speed t.
 */
using UnityEngine;
public class PatrolY : MonoBehaviour
{
	public float posX=0;
	public float posY=0;
	public float t = 5.0f;
	public float l =5.0f;
	public float posZ=1;
	// Update is called once per frame
	void Update()
	{
		transform.position = new Vector3 (posX+Mathf.PingPong (t * Time.time, l) , posY , posZ);
	}
}
