/*
 * The cell in level 2: the cloth on the vent, the showers' steam, the guard that it calls and
 * the soap thrown at his head.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CellTests
{
	/// <summary>
	/// xUnit builds a new instance for every test and field initializers run before the
	/// constructor, so each test loads level 2 afresh and has its subtitle Text before the cell is
	/// built.
	/// </summary>
	Text line = Scene.Level (2);
	GameObject cloth, vent, hot, cold, hotwater, coldwater, steam, steambotton, guard, capsule, soap, joystick, porta;
	/// <summary>
	/// One component list shared by the four water and steam objects.
	/// </summary>
	System.Type[] water = { typeof (EllipsoidParticleEmitter) };

	// The cell as its scene has it: taps with colliders, the water and steam hidden, the guard waiting.
	public CellTests ()
	{
		hotwater = Scene.Obj ("hotwater", water);
		coldwater = Scene.Obj ("coldwater", water);
		steam = Scene.Obj ("steam", water);
		steambotton = Scene.Obj ("steambotton", water);
		Scene.On ("HotShower", typeof (AudioSource));
		joystick = Scene.On ("Joystick");
		porta = Scene.On ("porta");
		Animator skin = Scene.On ("niceskin", typeof (Animator)).GetComponent<Animator> ();
		capsule = Scene.Obj ("Capsule", typeof (ThidPersonExampleController), typeof (AudioSource), typeof (CharacterController));
		capsule.GetComponent<ThidPersonExampleController> ().animator = skin;
		guard = Scene.Obj ("Guard", typeof (moveguard), typeof (killguard), typeof (Animator));
		guard.transform.position = new Vector3 (3, 0, 0);
		var g = guard.GetComponent<moveguard> ();
		(g.porta, g.hotwater, g.steam, g.steamtop, g.Joystick) = (porta, hotwater, steam, steambotton, joystick);
		(g.animator, g.fortheend, g.solina3) = (guard.GetComponent<Animator> (), Scene.Obj ("fortheend"), Scene.Obj ("Solina3"));
		Scene.On ("hitonthehead").transform.position = new Vector3 (3, 2, 0);
		Scene.On ("SolinaGuide");
		Scene.On ("Boole", typeof (AudioSource));
		Scene.On ("Cube (2)", typeof (Triggerenter));
		soap = Scene.Obj ("Solina", typeof (TouchSolina), typeof (MeshRenderer), typeof (BoxCollider));
		soap.GetComponent<TouchSolina> ().solina2 = Scene.Obj ("Solina2");
		cloth = Scene.Obj ("strwma", typeof (Touchstrwma), typeof (Renderer), typeof (BoxCollider));
		cloth.GetComponent<Touchstrwma> ().theNewMaterial = new Material ();
		cloth.GetComponent<Touchstrwma> ().theOldMaterial = new Material ();
		vent = Scene.Obj ("eksaerismo", typeof (Toucheksaerismo), typeof (AudioSource), typeof (BoxCollider));
		var v = vent.GetComponent<Toucheksaerismo> ();
		(v.strwma, v.theOldMaterial, v.hotshower, v.coldshower, v.steam, v.steambotton, v.Guard) = (cloth, cloth.GetComponent<Touchstrwma> ().theOldMaterial, hotwater, coldwater, steam, steambotton, guard);
		hot = Scene.Obj ("hottap", typeof (TouchHot), typeof (BoxCollider));
		var h = hot.GetComponent<TouchHot> ();
		(h.hotshower, h.coldshower, h.steam, h.steambotton, h.Guard) = (hotwater, coldwater, steam, steambotton, guard);
		cold = Scene.Obj ("coldtap", typeof (TouchCold), typeof (BoxCollider));
		var c = cold.GetComponent<TouchCold> ();
		(c.hotshower, c.coldshower, c.steam, c.steambotton, c.Guard) = (hotwater, coldwater, steam, steambotton, guard);
		// These are switched on only once their fields are wired, since SetActive(true) is what
		// runs each script's Awake and OnEnable.
		foreach (GameObject o in new[] { capsule, soap, cloth, vent, hot, cold })
			o.SetActive (true);
		// One frame runs every active script's Start before the first tap.
		Player.Step ();
	}

	// Blocks the vent and runs the hot water alone, which calls the guard 5 s later.
	void CallTheGuard ()
	{
		Player.Tap (cloth);
		Player.Tap (vent);
		Player.Tap (hot);
		// Five seconds is 250 frames of 0.02 s, the wait after which the first test expects the
		// guard to be active.
		Player.Wait (5);
	}

	void Stand (string area)
	{
		// Plays the player walking into an area: the Triggerenter script on Cube (2) gets
		// OnTriggerEnter with that area's collider.
		GameObject.Find ("Cube (2)").SendMessage ("OnTriggerEnter", Scene.On (area, typeof (BoxCollider)).GetComponent<Collider> ());
	}

	[Fact]
	public void SteamCallsTheGuardAndTheSoapFromTheGoodAreaTakesHimDown ()
	{
		Player.Tap (cloth);
		// The counter is expected at 1 after the cloth is tapped and at 3 once the vent is tapped
		// with it selected.
		Assert.Equal (1, Touchstrwma.isclicked);
		Assert.Same (cloth.GetComponent<Touchstrwma> ().theNewMaterial, cloth.GetComponent<Renderer> ().material);
		Assert.Equal ("When objects turn green upon selection they can be combined.", line.text);
		Player.Tap (vent);
		Assert.Equal (3, Touchstrwma.isclicked);
		Assert.True (cloth.transform.position == new Vector3 (-2.48f, 1.56f, 1.69f));
		Assert.Equal ("Is it a good idea to block the ventilation?", line.text);
		// Destroy waits for the end of the frame, and the Step inside Tap runs that end, so a
		// component destroyed during the tap is already removed here.
		Assert.Null (vent.GetComponent<AudioSource> ());
		Player.Tap (soap);
		// GameObject.Find sees only active objects, so finding Solina2 shows that it was switched
		// on.
		Assert.True (soap.GetComponent<TouchSolina> ().ihavesolina && GameObject.Find ("Solina2") != null);
		Assert.Equal ("This may come handy…", line.text);
		Stand ("goodarea");
		Player.Tap (hot);
		Assert.True (hotwater.activeSelf && steam.activeSelf && steambotton.activeSelf && Scene.Playing ("HotShower"));
		Assert.Equal ("Let’s see if this draws the Guard’s attention… HELP, FIRE!", line.text);
		Player.Wait (4.5f);
		// The guard is expected to stay hidden 4.5 s after the hot tap and to show up by 5 s.
		Assert.False (guard.activeSelf);
		Player.Wait (0.5f);
		Assert.True (guard.activeSelf);
		Assert.False (capsule.GetComponent<ThidPersonExampleController> ().enabled || joystick.activeSelf || Scene.Playing ("HotShower"));
		Assert.False (hotwater.activeSelf || steam.activeSelf || steambotton.activeSelf);
		Assert.Equal ("Guard: Hey! Knock it off with the steam!", line.text);
		// A yaw of 90 means the player faces +x, the side where the guard was placed.
		Assert.Equal (90, capsule.transform.eulerAngles.y, 2);
		Player.Wait (3.1f);
		Assert.Equal ("Take that!", line.text);
		Assert.True (guard.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("throw"));
		Player.Wait (0.5f);
		GameObject thrown = GameObject.Find ("Solina3");
		// Solina3 now being found and Solina2 not means the one was switched on and the other off
		// or destroyed.
		Assert.True (thrown != null && GameObject.Find ("Solina2") == null);
		Player.Wait (0.5f);
		Assert.True (thrown.transform.position == new Vector3 (3, 2, 0));
		// Nothing simulates physics, so the test delivers the soap's hit on the guard itself.
		guard.SendMessage ("OnCollisionEnter", new Collision (thrown));
		Player.Wait (2);
		Assert.Equal (2, guard.GetComponent<moveguard> ().iskilled);
		Assert.NotNull (thrown.GetComponent<Rigidbody> ());
		Assert.True (Scene.Playing ("Boole"));
		// With precision 0 both sides are rounded to whole degrees, so an angle of about 270.5 to
		// 271.5 passes.
		Assert.Equal (271, guard.transform.eulerAngles.x, 0);
		Player.Wait (2);
		Assert.Equal ("Please wait...", line.text);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void ShowersToggleWaterSteamAndTheirSharedSound ()
	{
		Player.Tap (hot);
		// Hot water alone is expected to bring the upper steam but not steambotton, unlike the run
		// with the vent blocked.
		Assert.True (hotwater.activeSelf && steam.activeSelf && !steambotton.activeSelf && Scene.Playing ("HotShower"));
		Assert.Equal ("Ouch! That is hot!", line.text);
		Player.Tap (cold);
		Assert.True (coldwater.activeSelf && !steam.activeSelf);
		Assert.Equal ("Perfect, but really Stanley… a shower?", line.text);
		Player.Tap (hot);
		// With the cold water still running, the shared HotShower sound is expected to keep
		// playing; only the last tap, which stops the cold water, silences it.
		Assert.Equal ("Cooooooold!!!", line.text);
		Assert.True (Scene.Playing ("HotShower"));
		Player.Tap (cold);
		Assert.False (coldwater.activeSelf || Scene.Playing ("HotShower"));
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void ColdWaterComingOnCancelsTheGuard (bool hotBeforeVent)
	{
		if (hotBeforeVent)
			Player.Tap (hot);
		Player.Tap (cloth);
		Player.Tap (vent);
		if (!hotBeforeVent)
			Player.Tap (hot);
		Assert.Equal ("Let’s see if this draws the Guard’s attention… HELP, FIRE!", line.text);
		Player.Tap (cold);
		// Six seconds is past the 5 s after which the guard would otherwise show up.
		Player.Wait (6);
		Assert.False (guard.activeSelf);
	}

	[Theory]
	[InlineData (true, "badarea", "He saw me. In order to take him down I have to surprise him somehow.\nI should better keep my distance from him and have a clear view to the door…")]
	[InlineData (false, "goodarea", "I have nothing to take him down with...")]
	[InlineData (false, "badarea", "I have nothing to take him down with...")]
	[InlineData (true, "corridor", "Guard: Hey! Knock it off with the steam!")]
	public void BadAreaOrNoSoapHandsControlBackAndResetsTheRoom (bool withSoap, string area, string said)
	{
		if (withSoap)
			Player.Tap (soap);
		Stand (area);
		CallTheGuard ();
		// Waits the same 3.1 s the first test waits before the guard acts; here each failing case
		// shows its own line, and with soap in the corridor the guard's first line is still up.
		Player.Wait (3.1f);
		Assert.Equal (said, line.text);
		Assert.True (capsule.GetComponent<ThidPersonExampleController> ().enabled && joystick.activeSelf);
		Assert.False (guard.activeSelf || hotwater.activeSelf || steam.activeSelf || steambotton.activeSelf);
		Assert.Equal (0, porta.transform.eulerAngles.y, 2);
		Player.Wait (3);
		// Three seconds later level 2 is loaded again and the guard is hidden once more.
		Assert.Equal (2, Application.loadedLevel);
		Assert.False (guard.activeSelf);
	}

	[Fact]
	public void VentDoesNothingUnlessTheClothIsSelected ()
	{
		Vector3 before = cloth.transform.position;
		Player.Tap (vent);
		Assert.Equal (0, Touchstrwma.isclicked);
		Assert.True (cloth.transform.position == before);
		Assert.NotNull (vent.GetComponent<AudioSource> ());
		Assert.Equal ("", line.text);
	}
}
