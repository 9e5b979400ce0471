/*
 * After startDelay, and then every interval seconds, ToggleState switches imageToToggle's scale
 * between 0.7×2.8 and 0.8×3 to make a pulse; isBlinking records which size is showing.
 */
using UnityEngine;
using UnityEngine .UI;

public class Blink : MonoBehaviour {

	public UnityEngine.UI.MaskableGraphic imageToToggle;

	bool isBlinking;

	public AudioClip clip;
	public float interval = 1;
	public float startDelay = 0.5f;
	public bool currentState = true;
	public bool defaultState = true;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("ToggleState", startDelay, interval);
	}

	public void StartBlink()
	{
	}

	public void ToggleState()
	{
		if (!isBlinking) {
		
			imageToToggle.transform.localScale = new Vector3 (0.7f, 2.8f, 2);
			isBlinking = true;
			
		} else {
			imageToToggle.transform.localScale = new Vector3 (0.8f, 3f, 2);
			isBlinking = false;
		}
	}

}
