/*
 * Tracks the order in which the Ramp scripts report turned ramps through last. Turning Ramp1,
 * Ramp2, Ramp3 and Ramp4 in that order completes the sequence: the ramps shift to z = -7 and start
 * moving, the spheres are deactivated, a message and sound play, and Update eases Bostacle and
 * Boole every frame afterwards. A ramp out of order schedules turnall, which resets everything.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class Whatismoved : MonoBehaviour {
	/// <summary>
	/// Last ramp accepted in sequence; null after a reset.
	/// </summary>
	private GameObject tempmoved;
	public List<GameObject> firstlist=new List<GameObject>();
	 /// <summary>
	 /// Set to 1 on completion and never cleared, so the easing in Update runs from then on.
	 /// </summary>
	 int isdone=0;
	int isdoneforother=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (isdone == 1) {
			// The Lerp factor is 0.5 × deltaTime: at 0.02 s per frame each step closes 1% of the
			// remaining gap, so the object slows as it nears the target.
			GameObject.Find ("Bostacle").transform.position = Vector3.Lerp (GameObject.Find ("Bostacle").transform.position, new Vector3 (2.4f, 0.38f, -3f), 0.5f * Time.deltaTime);
			GameObject.Find ("Boole").transform.rotation=Quaternion.Lerp(GameObject.Find ("Boole").transform.rotation,Quaternion.Euler(GameObject.Find ("Boole").transform.eulerAngles.x,-180f,GameObject.Find ("Boole").transform.eulerAngles.z),Time.deltaTime);
				}
				if (isdoneforother == 1) {
						
						isdoneforother = 0;
				}
	}

	/// <summary>
	/// Ramp1 always starts a new sequence; each later ramp is accepted only when its predecessor is
	/// stored. For example, Ramp1 then Ramp3 finds Ramp1 stored, so turnall is scheduled and the
	/// stored ramp is cleared.
	/// </summary>
	public void last(GameObject lastmoved)
	{
		if (lastmoved.name.Equals ("Ramp1")) {
			tempmoved=lastmoved;
			
		}
		if (lastmoved.name.Equals ("Ramp2")) {
			if(tempmoved!=null){
				if (tempmoved.name.Equals ("Ramp1")) {
					tempmoved=lastmoved;
				
				}else
				{
					// This gives the turned ramp 0.5 s before all ramps are reset.
					InvokeRepeating("turnall",0.5f,0f);

					tempmoved=null;
				}
			}else
			{
				InvokeRepeating("turnall",0.5f,0f);

				tempmoved=null;
			}
			
		}
		if (lastmoved.name.Equals ("Ramp3")) {
			if(tempmoved!=null){
			if(tempmoved.name.Equals("Ramp2")){
				tempmoved=lastmoved;
				
				
			}else
			{
				InvokeRepeating("turnall",0.5f,0f);

				tempmoved=null;
			}
			}else
			{
				InvokeRepeating("turnall",0.5f,0f);

				tempmoved=null;
			}
		
		}
		if (lastmoved.name.Equals ("Ramp4")) {
			if(tempmoved!=null){
			if(tempmoved.name.Equals("Ramp3")){
				tempmoved=lastmoved;
				isdone=1;
                    GameObject.Find("TextUI").GetComponent<Text>().text = "Nice! Now, carefully…";

				GameObject.Find("Ramp1").transform.localPosition = new Vector3(GameObject.Find("Ramp1").transform.localPosition.x, GameObject.Find("Ramp1").transform.localPosition.y, -7);

				GameObject.Find("Ramp2").transform.localPosition = new Vector3(GameObject.Find("Ramp2").transform.localPosition.x, GameObject.Find("Ramp2").transform.localPosition.y, -7);

				GameObject.Find("Ramp3").transform.localPosition = new Vector3(GameObject.Find("Ramp3").transform.localPosition.x, GameObject.Find("Ramp3").transform.localPosition.y, -7);

				GameObject.Find("Ramp4").transform.localPosition = new Vector3(GameObject.Find("Ramp4").transform.localPosition.x, GameObject.Find("Ramp4").transform.localPosition.y, -7);

				// moveramps is enabled after the z shift, so if its Start runs now it records the
				// shifted position as its start point.
				GameObject.Find("Ramp1").GetComponent<moveramps>().enabled=true;
				GameObject.Find("Ramp2").GetComponent<moveramps>().enabled=true;
				GameObject.Find("Ramp3").GetComponent<moveramps>().enabled=true;
				GameObject.Find("Ramp4").GetComponent<moveramps>().enabled=true;

				// Deactivated spheres are no longer found by GameObject.Find, so later Find calls
				// for them return null.
				GameObject.Find("Sphere001").SetActive(false);
				GameObject.Find("Sphere002").SetActive(false);
				GameObject.Find("Sphere003").SetActive(false);
				GameObject.Find("Sphere004").SetActive(false);
				isdoneforother=1;

                if (!GameObject.Find("Boole").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Boole").GetComponent<AudioSource>().Play();
                }


			}else
			{
				InvokeRepeating("turnall",0.5f,0f);

				tempmoved=null;
			}
			}else
			{
				InvokeRepeating("turnall",0.5f,0f);

				tempmoved=null;
			}

		
		}
	}
	/// <summary>
	/// Returns every ramp to rotation (0, 180, 0) and re-enables all four sphere colliders so the
	/// sequence can be retried.
	/// </summary>
	void turnall()
	{

		GameObject.Find ("Ramp1").transform.rotation = Quaternion.Euler (0f, 180f, 0);
		GameObject.Find ("Ramp2").transform.rotation = Quaternion.Euler (0f, 180f, 0);
		GameObject.Find ("Ramp3").transform.rotation = Quaternion.Euler (0f, 180f, 0);
		GameObject.Find ("Ramp4").transform.rotation = Quaternion.Euler (0f, 180f, 0);
		GameObject.Find ("Sphere001").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("Sphere002").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("Sphere003").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("Sphere004").GetComponent<BoxCollider>().enabled=true;




		
	}
	/// <summary>
	/// Disables all four sphere colliders, the reverse of turnall's collider step.
	/// </summary>
	void seperator()
	{
		GameObject.Find ("Sphere001").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("Sphere002").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("Sphere003").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("Sphere004").GetComponent<BoxCollider>().enabled=false;
	}
}
