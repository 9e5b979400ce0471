/*
 * On Start, logs a countdown from 10 down to 1, one second apart, then a completion message.
 */
using UnityEngine;
using System.Collections;

public class countdowntimer : MonoBehaviour {
 public int time;
	// Use this for initialization
	void Start () {
		StartCoroutine("Countdown", 10);
	}

IEnumerator Countdown(int time)
{
    while (time> 0)
    {
        // Post-decrement logs the value before lowering it, so 10 prints first and 1 last.
        Debug.Log (time--);
        yield return new WaitForSeconds(1);
    }
    Debug.Log("Countdown Complete!");

}

}
