/*
 * The crash site in level 1: the rock, the phone and the fall that takes Stanley to level 2.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CrashSiteTests
{
	[Fact]
	public void PhoneRaisedAnywhereButTheOilMakesStanleyFallToLevelTwo ()
	{
		// The capsule and the phone are activated only after their Animator and phone2 references
		// are assigned.
		Text line = Scene.Level (1);
		Animator skin = Scene.On ("niceskin", typeof (Animator)).GetComponent<Animator> ();
		GameObject capsule = Scene.Obj ("Capsule", typeof (isintrigger), typeof (ThidPersonExampleController), typeof (CharacterController), typeof (AudioSource));
		capsule.GetComponent<isintrigger> ().animator = skin;
		capsule.GetComponent<ThidPersonExampleController> ().animator = skin;
		GameObject rock = Scene.On ("rock", typeof (SelectRock), typeof (BoxCollider));
		GameObject cellPhone2 = Scene.Obj ("CellPhone2", typeof (AudioSource));
		GameObject phone = Scene.Obj ("phone", typeof (SelectPhone), typeof (BoxCollider));
		phone.GetComponent<SelectPhone> ().phone2 = cellPhone2;
		GameObject oil = Scene.On ("oil", typeof (BoxCollider)), hill = Scene.On ("hill", typeof (BoxCollider));
		Scene.On ("playfall", typeof (AudioSource));
		capsule.SetActive (true);
		phone.SetActive (true);
		Player.Step ();
		// The first step shows the opening line and starts the sound on Main Camera.
		Assert.StartsWith ("That was close! Ohhh my head…", line.text);
		Assert.True (Scene.Playing ("Main Camera"));
		// Entering the oil only gives the grease line, both before and after the phone is used. It
		// never starts the fall.
		Scene.Enter (capsule, oil);
		Assert.Equal ("Hmmm, there’s grease here, that’s why I lost control of the car…", line.text);
		Player.Tap (rock);
		Assert.StartsWith ("That is not heavy, I can drag it.", line.text);
		// Tapping the phone activates CellPhone2, starts its sound and destroys the phone pickup.
		Player.Tap (phone);
		Assert.True (cellPhone2.activeSelf && Scene.Playing ("CellPhone2") && phone == null);
		Assert.StartsWith ("No reception…", line.text);
		Scene.Enter (capsule, oil);
		Assert.StartsWith ("Hmmm, there’s grease here", line.text);
		// The hill starts the fall. It plays playfall, switches the skin to sweep_fall and removes
		// the controller and CharacterController, so the player can't steer while falling.
		Scene.Enter (capsule, hill);
		Assert.True (Scene.Playing ("playfall"));
		Assert.True (skin.GetCurrentAnimatorStateInfo (0).IsName ("sweep_fall"));
		Assert.Equal ("OK let’s see… no no no no noooooooo!", line.text);
		Assert.Null (capsule.GetComponent<ThidPersonExampleController> ());
		Assert.Null (capsule.GetComponent<CharacterController> ());
		// Five seconds later the loading text shows and level 2 is loaded.
		Player.Wait (5);
		Assert.Equal ("Please wait...", line.text);
		Assert.Equal (2, Application.loadedLevel);
	}
}
