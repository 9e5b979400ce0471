/*
 * The truck escape: the truck comes, Stanley unlocks it, it drives off with the sirens and
 * explodes, and level 10 follows.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays level 9 frame by frame and checks the truck escape through the subtitle text and object
/// states after set waits. Objects the scripts look up by name are created active, while the
/// wheels, car and lamp stay inactive until their fields are wired and are then activated together.
/// Waits add up, so each check depends on the time passed before it.
/// </summary>
public class TruckTests
{
	[Fact]
	public void ReachingTheTruckUnlocksItAndItDrivesOffAndExplodes ()
	{
		Text line = Scene.Level (9);
		Rigidbody truck = Scene.On ("truckexported", typeof (Rigidbody)).GetComponent<Rigidbody> ();
		// The truck starts kinematic, so the later check that it no longer is shows the sequence
		// released it.
		truck.isKinematic = true;
		Scene.On ("carstart", typeof (AudioSource));
		GameObject clockObject = Scene.On ("clock"), capsule = Scene.On ("Capsule", typeof (CharacterController)), thesi = Scene.On ("thesi");
		thesi.transform.position = new Vector3 (5, 0, 0);
		GameObject[] wheels = { Scene.Obj ("wheel21", typeof (rotate)), Scene.Obj ("wheel31", typeof (rotate)) };
		GameObject carObject = Scene.Obj ("car", typeof (car)), lamp = Scene.Obj ("lamp", typeof (lights), typeof (Light));
		var c = carObject.GetComponent<car> ();
		(c.thesi, c.explosion, c.joystick, c.lights, c.smallfire) = (thesi, Scene.Obj ("explosion"), Scene.Obj ("Joystick"), Scene.Obj ("lights"), Scene.Obj ("smallfire"));
		(c.stan, c.whitesmoke, lamp.GetComponent<lights> ().light, lamp.transform.parent) = (Scene.On ("stan"), Scene.Obj ("whitesmoke"), lamp, c.lights.transform);
		foreach (GameObject o in new[] { wheels[0], wheels[1], carObject, lamp }) {
			if (o.GetComponent<rotate> () != null)
				o.GetComponent<rotate> ().enabled = false;
			o.SetActive (true);
		}
		GameObject player = Scene.On ("Cube (2)", typeof (BoxCollider));
		Player.Step ();
		Assert.Equal ("Ohhh what a ride… oh my head… oh…", line.text);
		// Before the ten-second wait, entering the trigger leaves the subtitle unchanged.
		Scene.Enter (carObject, player);
		Assert.Equal ("Ohhh what a ride… oh my head… oh…", line.text);
		Player.Wait (10);
		Assert.True (c.joystick.activeSelf);
		Assert.Equal ("A truck, if only I could get in and start it!!!", line.text);
		Scene.Enter (carObject, player);
		Assert.Equal ("Unlocked! OK let’s see now…", line.text);
		Assert.True (Scene.Playing ("carstart") && clockObject == null && !c.stan.activeSelf);
		// The capsule is renamed Capsule2 and placed at thesi, which was moved to x=5 and now
		// carries the name Capsule.
		Assert.True (capsule.name == "Capsule2" && thesi.name == "Capsule" && capsule.transform.position == thesi.transform.position);
		Assert.False (capsule.GetComponent<CharacterController> ().enabled);
		Player.Wait (4.2f);
		Assert.Equal ("Ahahaha SO LONG, SUCKERS!", line.text);
		Assert.True (!truck.isKinematic && c.lights.activeSelf && c.whitesmoke.activeSelf);
		Assert.InRange (lamp.GetComponent<Light> ().intensity, 2, 5);
		Player.Wait (1);
		Assert.True (truck.transform.position.y > 0);
		Assert.InRange (wheels[0].transform.eulerAngles.z, 280, 359);
		Player.Wait (4);
		// Unity's overloaded equality makes these null checks true once the lights object and its
		// child lamp are destroyed.
		Assert.True (c.explosion.activeSelf && c.lights == null && lamp == null && !c.whitesmoke.activeSelf && c.smallfire.activeSelf);
		Assert.False (wheels[0].GetComponent<rotate> ().enabled);
		Assert.Equal ("", line.text);
		Player.Wait (10);
		// After the unlock, 4.2 + 1 + 4 + 10 = 19.2 seconds pass before level 10 is expected.
		Assert.Equal (10, Application.loadedLevel);
	}
}
