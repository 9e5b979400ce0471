/*
 * Walking: the joystick moves the player, who faces his way and walks until it is let go.
 */
using UnityEngine;
using Xunit;

public class WalkingTests
{
	[Fact]
	public void JoystickWalksThePlayerTheWayItIsPushed ()
	{
		Scene.Level (2);
		GameObject capsule = Scene.Obj ("Capsule", typeof (CharacterController), typeof (Animator), typeof (ThidPersonExampleController));
		var walker = capsule.GetComponent<ThidPersonExampleController> ();
		walker.animator = capsule.GetComponent<Animator> ();
		capsule.SetActive (true);
		Player.Axis ("Horizontal", 1);
		Player.Wait (1);
		Player.Axis ("Horizontal", 0);
		Assert.True (capsule.transform.position.x > 1);
		Assert.Equal (0, capsule.transform.position.z, 3);
		Assert.Equal (90, capsule.transform.eulerAngles.y, 2);
		Assert.Equal (1, walker.animator.GetInteger ("walking"));
		Player.Step ();
		Assert.Equal (0, walker.animator.GetInteger ("walking"));
	}
}
