/*
 * The falls and obstacles: the triggers that take Stanley to another level, the crates, the
 * deadly light, the drops, the cannon, the patrols and the gravity of each level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FallsTests
{
	/// <summary>
	/// xUnit makes a new instance for each case, so each one starts in a fresh level 3 with its own
	/// capsule and niceskin Animator.
	/// </summary>
	Text line = Scene.Level (3);
	GameObject capsule;
	Animator skin = Scene.On ("niceskin", typeof (Animator)).GetComponent<Animator> ();

	public FallsTests ()
	{
		Scene.On ("Canvas", typeof (AudioSource));
		Scene.On ("Cube (2)", typeof (AudioSource));
		Scene.On ("Joystick");
		// The isintrigger and controller scripts share the niceskin Animator, whose states the
		// tests inspect.
		capsule = Scene.Obj ("Capsule", typeof (isintrigger), typeof (CharacterController), typeof (AudioSource), typeof (ThidPersonExampleController));
		capsule.GetComponent<isintrigger> ().animator = skin;
		capsule.GetComponent<ThidPersonExampleController> ().animator = skin;
		capsule.SetActive (true);
	}

	[Fact]
	public void PlayfallScreamsFallsAndLoadsLevelFive ()
	{
		// Timeline for playfall: the scream and the Canvas sound start at once, falling plays by
		// 0.5 s, the loading text shows by 2.5 s and level 5 loads by 3 s.
		Scene.Enter (capsule, Scene.On ("playfall", typeof (BoxCollider)));
		Assert.Equal ("Ahhhhhhhhhhh!!!", line.text);
		Assert.True (Scene.Playing ("Canvas"));
		Player.Wait (0.5f);
		Assert.True (skin.GetCurrentAnimatorStateInfo (0).IsName ("falling"));
		Player.Wait (2);
		Assert.Equal ("Please wait...", line.text);
		Assert.Equal (3, Application.loadedLevel);
		Player.Wait (0.5f);
		Assert.Equal (5, Application.loadedLevel);
	}

	/// <summary>
	/// Each row gives the exit trigger, the delay before loading and the level loaded.
	/// </summary>
	[Theory]
	[InlineData ("playfall2", 3, 6)]
	[InlineData ("playfall4", 3, 4)]
	[InlineData ("playfall8", 3, 8)]
	[InlineData ("exitscene7", 0, 5)]
	[InlineData ("opendoorscene5trigger", 0, 7)]
	[InlineData ("exitscene5", 0, 8)]
	[InlineData ("takemetonine", 0.5f, 9)]
	[InlineData ("exitnine", 0.5f, 6)]
	public void EachExitLoadsItsLevel (string exit, float after, int level)
	{
		// The trigger message is sent straight to the capsule with the exit's collider, without
		// moving anything through physics.
		capsule.SendMessage ("OnTriggerEnter", Scene.On (exit, typeof (BoxCollider)).GetComponent<Collider> ());
		// Example takemetonine: at 0.4 s level 3 is still loaded, and at 0.6 s level 9 is loaded.
		// Rows with a delay of 0 only wait 0.2 s.
		if (after > 0) {
			Player.Wait (after - 0.1f);
			Assert.Equal (3, Application.loadedLevel);
		}
		Player.Wait (0.2f);
		Assert.Equal ("Please wait...", line.text);
		Assert.Equal (level, Application.loadedLevel);
	}

	[Fact]
	public void BadCrateDropsWithTheBreakSound ()
	{
		Scene.On ("breakcrate", typeof (AudioSource));
		GameObject crate = Scene.On ("bad", typeof (BoxCollider));
		Scene.Enter (capsule, crate);
		// Touching the bad crate makes it fall, turns off its collider and plays breakcrate.
		Assert.True (crate.GetComponent<Rigidbody> ().velocity.y < 0);
		Assert.False (crate.GetComponent<BoxCollider> ().enabled);
		Assert.True (Scene.Playing ("breakcrate"));
	}

	[Fact]
	public void LightKillsOnceAndLoadsLevelSeven ()
	{
		Scene.On ("Killme", typeof (AudioSource));
		GameObject light = Scene.On ("spot light", typeof (BoxCollider));
		// The spot light is given the lighttag tag before the capsule enters it.
		light.tag = "lighttag";
		Scene.Enter (capsule, light);
		Assert.Equal ("Arrrgggggggggg!!!", line.text);
		Assert.True (Scene.Playing ("Killme") && skin.GetCurrentAnimatorStateInfo (0).IsName ("falling_back_death"));
		// Death turns off the trigger script and the CharacterController and destroys the
		// Joystick.
		Assert.False (capsule.GetComponent<isintrigger> ().enabled || capsule.GetComponent<CharacterController> ().enabled);
		Assert.Null (GameObject.Find ("Joystick"));
		// The line is cleared and the light entered again: the line staying empty shows the kill
		// happens once.
		line.text = "";
		Scene.Enter (capsule, light);
		Assert.Equal ("", line.text);
		// Level 7 loads between 3.9 and 4.1 seconds after death.
		Player.Wait (3.9f);
		Assert.Equal (3, Application.loadedLevel);
		Player.Wait (0.2f);
		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void TriggerdropsWakesTheDropThatBreaksAndGoes ()
	{
		GameObject dropper = Scene.On ("dropper", typeof (Triggerdrops));
		Assert.Equal (-3, Physics.gravity.y);
		GameObject crate = Scene.Obj ("crate", typeof (drop), typeof (BoxCollider));
		// The drop script is disabled before activation, so anything that plays on the crate comes
		// after the dropper is entered.
		crate.GetComponent<drop> ().enabled = false;
		crate.SetActive (true);
		Player.Step ();
		// On start the dropper moves to a negative x.
		Assert.True (dropper.transform.position.x < 0);
		Scene.Enter (dropper, crate);
		AudioSource sound = crate.GetComponent<AudioSource> ();
		// The crate then has an AudioSource playing conbreak, and it is destroyed within 1.1 s.
		Assert.Equal ("conbreak", sound.clip.name);
		Assert.True (sound.isPlaying);
		Player.Wait (1.1f);
		Assert.True (crate == null);
	}

	[Fact]
	public void CannonFiresABallFromResourcesEverySecond ()
	{
		GameObject cannon = Scene.On ("cannon", typeof (fire));
		cannon.transform.position = new Vector3 (1, 2, 3);
		Player.Step ();
		GameObject ball = GameObject.Find ("cannonball(Clone)");
		// A cannonball clone appears 0.5 ahead of the cannon on z and moves along +z.
		Assert.True (ball.transform.position == new Vector3 (1, 2, 3.5f));
		Assert.True (ball.GetComponent<Rigidbody> ().velocity.z > 0);
		Player.Wait (1.5f);
		// After 1.5 s a second ball exists. FindGameObjectsWithTag lists the untagged objects,
		// filtered to the clones by name.
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Untagged").Count (o => o.name == "cannonball(Clone)"));
		Player.Wait (0.6f);
		// The first ball is gone 2.1 s after it was fired.
		Assert.True (ball == null);
	}

	[Fact]
	public void PatrolsSwingAlongTheirAxisAndGravityFitsTheLevel ()
	{
		var z = Scene.On ("patrol", typeof (Patrol)).transform;
		var x = Scene.On ("patrolY", typeof (PatrolY)).transform;
		// low starts above and high below the expected x range, so the first sample replaces both.
		float low = 9, high = 0;
		for (int i = 0; i < 20; i++) {
			Player.Wait (0.3f);
			// Over 20 samples 0.3 s apart, Patrol stays at x 0 with z in 1 to 6, and PatrolY stays
			// at z 1 with x in 0 to 5.
			Assert.True (z.position.x == 0 && z.position.z >= 1 && z.position.z <= 6);
			Assert.True (x.position.z == 1 && x.position.x >= 0 && x.position.x <= 5);
			(low, high) = (System.Math.Min (low, x.position.x), System.Math.Max (high, x.position.x));
		}
		// A spread above 4 shows PatrolY really swept most of its five-unit range, not just stayed
		// inside it.
		Assert.True (high - low > 4);
		// Gravity per level after one step with a gravity object: level 6 gives −3, level 5 gives
		// −6 and level 2 gives −9.84.
		foreach (var (level, g) in new[] { (6, -3f), (5, -6f), (2, -9.84f) }) {
			Scene.Level (level);
			Scene.On ("world", typeof (gravity));
			Player.Step ();
			Assert.Equal (g, Physics.gravity.y);
		}
	}
}
