/*
 * Remembers the last collider to enter this trigger, and moveguard compares its name against
 * goodarea and badarea.
 */
using UnityEngine;

public class Triggerenter : MonoBehaviour {
public GameObject otherarea;
	// Use this for initialization
	void Awake () {
	
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	    void OnTriggerEnter(Collider other)
    {
		otherarea = other.gameObject;
        Debug.Log(otherarea.name);
    }
}
