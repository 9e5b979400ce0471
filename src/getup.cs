using UnityEngine;

public class getup : MonoBehaviour
{
	//animator that plays the getting up animation
	public Animator animator;

	// Use this for initialization
	void Start ()
	{
		animator.PlayInFixedTime ("getting_up");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
