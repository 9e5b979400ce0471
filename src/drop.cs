/*
 * Plays a quiet break sound on start, then stops it and destroys the object after one second, and
 * meanwhile drops, spins and drifts the object forward or back.
 */
using UnityEngine;


public class drop : MonoBehaviour {
	private bool backorfront;
  private AudioSource audioSource;
	// Use this for initialization
	void Start () {
	    audioSource = gameObject.AddComponent<AudioSource>();
            
            audioSource.clip = Resources.Load("conbreak") as AudioClip;
            audioSource.volume = 0.10f;
            
    
            audioSource.Play();

		InvokeRepeating ("TestInvokeScene3", 1.0f, 0.0f);
		Destroy (gameObject, 1.0f);
		// Random.Range(0,4) returns 0–3, so only 3 passes: a 1 in 4 chance of drifting backward.
		if(Random.Range(0,4)>2){
			backorfront=true;
		}
	
	}
	
	// Update is called once per frame

	void Update () {

	
	
	// The speed is drawn again every frame.
	transform.Translate (-Vector3.up * Random.Range(1.0f,3.0f) * Time.deltaTime);

	
		transform.Rotate(Vector3.up* 50 * Time.deltaTime);
		transform.Rotate (-Vector3.right* 50 * Time.deltaTime);
		
		
		if(backorfront==true){


		transform.Translate(-Vector3.forward * Random.Range(0.1f,3.0f)* Time.deltaTime);

			
		}else{
			transform.Translate(Vector3.forward * Random.Range(0.1f,3.0f)* Time.deltaTime);
		}
		
	}
    void TestInvokeScene3()
	{
		audioSource.Stop();
	}
}
