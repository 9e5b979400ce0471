/*
 * The door puzzle in level 3: boxes stacked at the door, the platform made a ramp and the
 * barrel rolled down it into the door.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DoorTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test gets a fresh level 3 and a room
	/// rebuilt by these initialisers and the constructor.
	/// </summary>
	Text line = Scene.Level (3);
	GameObject barrel, platform, platform2, door, spot, cube050, porta;
	GameObject[] boxes = new GameObject[6];
	/// <summary>
	/// Two distinct materials: Assert.Same on a renderer's material tells which one a script
	/// applied, lit for selected and plain for not.
	/// </summary>
	Material plain = new Material (), lit = new Material ();

	// The room as its scene has it: six boxes, the barrel, the platform and the door.
	public DoorTests ()
	{
		Scene.On ("Floor", typeof (AudioSource));
		Scene.On ("boxxe_pCylinder1", typeof (Renderer));
		Scene.On ("Cube (2)", typeof (BoxCollider));
		Scene.On ("Capsule", typeof (ThidPersonExampleController), typeof (CharacterController));
		// The barrel must be inside the pCube050 trigger before it can be rolled. Tests put it
		// there with Scene.Enter.
		cube050 = Scene.On ("pCube050", typeof (trigger), typeof (Rigidbody));
		barrel = Scene.Obj ("Vareli", typeof (touchvareli), typeof (Renderer), typeof (BoxCollider));
		// The barrel and platform scripts get the same barrel object and the same two materials.
		var b = barrel.GetComponent<touchvareli> ();
		(b.vareli, b.theNewMaterial, b.theOldMaterial, b.theOldMaterialtouvlo) = (barrel, lit, plain, plain);
		platform = Scene.Obj ("Platform1", typeof (TouchPlatform), typeof (Renderer), typeof (BoxCollider));
		var p = platform.GetComponent<TouchPlatform> ();
		(p.vareli, p.theNewMaterial, p.theOldMaterial, p.theOldMaterialtouvlo) = (barrel, lit, plain, plain);
		platform2 = Scene.On ("Platform2", typeof (MeshRenderer), typeof (BoxCollider));
		// Platform2 has no visible mesh and no collider until the ramp is made.
		platform2.GetComponent<MeshRenderer> ().enabled = platform2.GetComponent<BoxCollider> ().enabled = false;
		door = Scene.On ("Boole (1)", typeof (TouchTheDoor), typeof (BoxCollider));
		// The spot by the door is the tap target for both the platform and the barrel. Its script
		// gets the barrel, barel2 and platform2 to switch on.
		spot = Scene.Obj ("spot", typeof (Touchplatform2), typeof (BoxCollider));
		var s = spot.GetComponent<Touchplatform2> ();
		(s.barel1, s.barel2, s.platforma2, s.theOldMaterial, s.theOldMaterialtouvlo) = (barrel, Scene.Obj ("barel2"), platform2, plain, plain);
		porta = Scene.Obj ("porta", typeof (vareliexit));
		porta.GetComponent<vareliexit> ().porta = porta;
		// There are six boxes tagged Touvlo, indexes 0 to 5, which BoxesToTheDoor stacks in index
		// order.
		for (int i = 0; i < 6; i++) {
			boxes[i] = Scene.Obj ("touvla" + i, typeof (Touvla), typeof (Renderer), typeof (BoxCollider), typeof (Rigidbody));
			boxes[i].tag = "Touvlo";
			var t = boxes[i].GetComponent<Touvla> ();
			(t.theNewMaterial, t.theOldMaterial, t.theOldMaterial2) = (lit, plain, plain);
		}
		// Objects are activated after their references are set, and one step lets their scripts
		// start.
		foreach (GameObject o in new[] { barrel, platform, spot, porta })
			o.SetActive (true);
		foreach (GameObject o in boxes)
			o.SetActive (true);
		Player.Step ();
	}

	/// <summary>
	/// Stacks boxes 0 to count − 1: each box is selected and then dropped by tapping the door.
	/// </summary>
	void BoxesToTheDoor (int count)
	{
		for (int i = 0; i < count; i++) {
			Player.Tap (boxes[i]);
			Player.Tap (door);
		}
	}

	[Fact]
	public void BoxesPlatformAndBarrelOpenTheDoorToLevelFour ()
	{
		// Start-up must remove the capsule's CharacterController and disable the collider on Cube
		// (2).
		Assert.Null (GameObject.Find ("Capsule").GetComponent<CharacterController> ());
		Assert.False (GameObject.Find ("Cube (2)").GetComponent<BoxCollider> ().enabled);
		Scene.Enter (cube050, barrel);
		BoxesToTheDoor (6);
		// The first box lands at the base of the door, and each further box sits 0.096 higher. Box
		// 5 is expected at y 0.19 + 5 × 0.096 = 0.67, checked to four decimals.
		Assert.True (boxes[0].transform.position == new Vector3 (-4.9f, 0.19f, 0.085f));
		Assert.Equal (0.19f + 5 * 0.096f, boxes[5].transform.position.y, 4);
		// The last stacked box loses its Touvla script, so it can't be picked again.
		Assert.Null (boxes[5].GetComponent<Touvla> ());
		Player.Tap (platform);
		Assert.Equal ("This may come handy…", line.text);
		// With the platform selected, tapping the spot destroys it and turns on platform2's
		// renderer and collider as the ramp.
		Player.Tap (spot);
		Assert.Equal ("Nice ramp", line.text);
		Assert.True (platform == null && platform2.GetComponent<MeshRenderer> ().enabled && platform2.GetComponent<BoxCollider> ().enabled);
		Player.Tap (barrel);
		Assert.Equal ("This is heavy...", line.text);
		// With six boxes and the ramp in place, the barrel is destroyed at the spot and barel2
		// remains.
		Player.Tap (spot);
		Assert.Equal ("That should do it…", line.text);
		Assert.True (barrel == null && GameObject.Find ("barel2") != null);
		// A box hitting the door starts it turning. After 2.5 s its y angle is 20 to 24.1 and
		// level 3 is still loaded. One second later level 4 is loaded.
		porta.SendMessage ("OnCollisionEnter", new Collision (boxes[5]));
		Player.Wait (2.5f);
		Assert.InRange (porta.transform.eulerAngles.y, 20, 24.1f);
		Assert.Equal (3, Application.loadedLevel);
		Player.Wait (1);
		Assert.Equal ("Please wait...", line.text);
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void SelectingOneThingUnselectsTheOthersAndNoBoxWithTheBarrel ()
	{
		// Selecting one thing clears the others. A box tapped while the barrel is selected is
		// refused and stays unselected.
		Player.Tap (boxes[0]);
		Assert.Equal ("These may come handy…", line.text);
		Assert.Same (lit, boxes[0].GetComponent<Renderer> ().material);
		Player.Tap (barrel);
		Assert.Equal (0, boxes[0].GetComponent<Touvla> ().isselected);
		Assert.Same (plain, boxes[0].GetComponent<Renderer> ().material);
		Player.Tap (boxes[1]);
		Assert.Equal ("Cant combine those...", line.text);
		Assert.Equal (0, boxes[1].GetComponent<Touvla> ().isselected);
		Player.Tap (platform);
		Assert.Equal (0, barrel.GetComponent<touchvareli> ().isclickedbarrel);
		Player.Tap (boxes[1]);
		Assert.Equal (0, platform.GetComponent<TouchPlatform> ().isclicked);
		// Only one box is selected at a time, so the newer tap wins.
		Player.Tap (boxes[2]);
		Assert.Equal (0, boxes[1].GetComponent<Touvla> ().isselected);
		Assert.Equal (1, boxes[2].GetComponent<Touvla> ().isselected);
	}

	[Fact]
	public void BarrelOutsideTheTriggerOrTooFewBoxesIsNotRolledBeforeOrAfterTheRamp ()
	{
		// Outside the trigger the barrel gets the drag line and is deselected.
		Player.Tap (barrel);
		Player.Tap (spot);
		Assert.Equal ("That is not heavy, I can drag it...", line.text);
		Assert.Equal (0, barrel.GetComponent<touchvareli> ().isclickedbarrel);
		Scene.Enter (cube050, barrel);
		// Five boxes are too few: the barrel is refused with the walls line and is not destroyed.
		BoxesToTheDoor (5);
		Player.Tap (barrel);
		Player.Tap (spot);
		Assert.StartsWith ("That's a good idea, but it will hit the walls and not the door.", line.text);
		Assert.Equal (0, barrel.GetComponent<touchvareli> ().isclickedbarrel);
		Assert.True (barrel != null);
		Player.Tap (platform);
		Player.Tap (spot);
		// Leaving the trigger after the ramp is built brings the drag line back.
		cube050.SendMessage ("OnTriggerExit", barrel.GetComponent<Collider> ());
		Player.Tap (barrel);
		Player.Tap (spot);
		Assert.Equal ("That is not heavy, I can drag it...", line.text);
		Assert.Equal (0, barrel.GetComponent<touchvareli> ().isclickedbarrel);
	}

	[Fact]
	public void TriggerDropsTheRigidbodyOnlyForCubefortrigger ()
	{
		// The barrel entering keeps pCube050's Rigidbody. Only Cubefortrigger removes it, and the
		// removal shows after a step.
		Scene.Enter (cube050, barrel);
		Assert.NotNull (cube050.GetComponent<Rigidbody> ());
		Scene.Enter (cube050, Scene.On ("Cubefortrigger", typeof (BoxCollider)));
		Player.Step ();
		Assert.Null (cube050.GetComponent<Rigidbody> ());
	}

	[Fact]
	public void BoxawayPushesTheBoxRight ()
	{
		GameObject box = Scene.On ("box", typeof (boxaway), typeof (Rigidbody), typeof (BoxCollider));
		Player.Tap (boxes[0]);
		// Tapping the box while a box is selected pushes it along +x and deselects the selected
		// box.
		Player.Tap (box);
		Assert.Equal ("Come on! Push!", line.text);
		Assert.True (box.GetComponent<Rigidbody> ().velocity.x > 0);
		Assert.Equal (0, boxes[0].GetComponent<Touvla> ().isselected);
	}
}
