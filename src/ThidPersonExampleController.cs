/*
 * The player's controller on the Capsule. Each frame it reads the on-screen joystick's axes and,
 * while it is pushed, walks the player that way through his CharacterController and turns him to
 * face it. The animator's walking is 1 while he moves and 0 when he stands (tvcontrol reads it).
 */
using UnityEngine;

public class ThidPersonExampleController : MonoBehaviour {
	public Animator animator;
	float speed = 2;

	void Update () {
		Vector3 direction = new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical"));
		if (direction == Vector3.zero) {
			animator.SetInteger ("walking", 0);
			return;
		}
		GetComponent<CharacterController> ().Move (direction * speed * Time.deltaTime);
		transform.LookAt (transform.position + direction);
		animator.SetInteger ("walking", 1);
	}
}
