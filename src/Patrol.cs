/*
 * Each frame, places this object at posX and posY while z swings back and forth between posZ and
 * posZ plus l at speed t.
 */
using UnityEngine;
public class Patrol : MonoBehaviour
{
	public float posX=0;
	public float posY=0;
	public float t = 5.0f;
	public float l =5.0f;
	public float posZ=1;
	// Update is called once per frame
	void Update()
	{
		transform.position = new Vector3 (posX, posY , posZ + Mathf.PingPong (t * Time.time, l));
	}
}
