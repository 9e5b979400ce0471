/*
 * The office level: lights, keypad, hints, the plant on the table, the torch and the CCTV,
 * the hidden text and the window.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OfficeTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test runs in a fresh level 8.
	/// </summary>
	Text line = Scene.Level (8);

	[Fact]
	public void LightsKeypadAndHints ()
	{
		Light alllight = Scene.On ("alllight", typeof (Light)).GetComponent<Light> ();
		Canvas keypad = Scene.On ("Canvas2", typeof (Canvas)).GetComponent<Canvas> ();
		BoxCollider back = Scene.On ("backkeyboard", typeof (BoxCollider)).GetComponent<BoxCollider> ();
		// The light, the keypad and its back collider start off, so the taps below can be seen to
		// turn them on.
		alllight.enabled = keypad.enabled = back.enabled = false;
		// A code is stored first, so opening the keypad can be seen to clear it to an empty
		// string.
		PlayerPrefs.SetString ("code", "A1B");
		Player.Tap (Scene.On ("switch", typeof (alllights), typeof (BoxCollider)));
		Assert.True (alllight.enabled);
		// The switch also sets the ambient light to white.
		Assert.True (RenderSettings.ambientLight.r == 1 && RenderSettings.ambientLight.g == 1 && RenderSettings.ambientLight.b == 1);
		Assert.StartsWith ("Those scums have it nice in here!", line.text);
		Player.Tap (Scene.On ("keyboard", typeof (openkeyboard), typeof (BoxCollider)));
		Assert.True (keypad.enabled && back.enabled);
		Assert.Equal ("", PlayerPrefs.GetString ("code"));
		Assert.StartsWith ("Today's combination: Letter - Number - Letter.", line.text);
		// Each hint script is paired with the exact line its tap shows. Each gets its own new
		// object named thing.
		var hints = new[] { (typeof (selectsirtari), "Let's open this and look inside..."), (typeof (touchkarekla), "It has wheels..."),
			(typeof (touchpillow), "Just normal couch pillows..."), (typeof (selectligth2), "Hmmm... I can rotate this...") };
		foreach (var (script, said) in hints) {
			Player.Tap (Scene.On ("thing", script, typeof (BoxCollider)));
			Assert.Equal (said, line.text);
		}
		Player.Tap (Scene.On ("select", typeof (playselect), typeof (BoxCollider)));
		// Tapping the select object plays the sound on Main Camera.
		Assert.True (Scene.Playing ("Main Camera"));
	}

	[Fact]
	public void PlantPickedAndPlacedOnTheTableMarkSlidesToItsEnd ()
	{
		// The check reads glastra's material, not the plant's, to see the selection highlight.
		Material plain = new Material (), lit = new Material ();
		Renderer glastra = Scene.On ("glastra", typeof (Renderer)).GetComponent<Renderer> ();
		GameObject plant = Scene.Obj ("plantitem", typeof (selectplant), typeof (BoxCollider));
		(plant.GetComponent<selectplant> ().theNewMaterial, plant.GetComponent<selectplant> ().theOldMaterial) = (lit, plain);
		GameObject table = Scene.Obj ("table", typeof (selecttable), typeof (BoxCollider));
		table.GetComponent<selecttable> ().theOldMaterial = plain;
		plant.SetActive (true);
		table.SetActive (true);
		// Tapping the table before the plant is held only describes the mark.
		Player.Tap (table);
		Assert.Equal ("It seems that there is a mark on the table left from some kind of vase...", line.text);
		Player.Tap (plant);
		Assert.Same (lit, glastra.material);
		Assert.Equal ("Weird-looking plant...", line.text);
		// With the plant selected, tapping the table restores glastra's material and disables the
		// plant's collider. After 3 s the plant rests on the mark.
		Player.Tap (table);
		Assert.Same (plain, glastra.material);
		Assert.False (plant.GetComponent<BoxCollider> ().enabled);
		Assert.StartsWith ("Aha! This must be the vase that left the mark on the table...", line.text);
		Player.Wait (3);
		Assert.True (plant.transform.position == new Vector3 (0.2716016f, 0.703f, 1.2f));
	}

	[Fact]
	public void TorchLightsWhileWalkingAndRevealsTheHiddenText ()
	{
		GameObject torch = Scene.Obj ("torch"), torch2 = Scene.Obj ("torch2"), cctv = Scene.Obj ("cctvlight", typeof (Light));
		Light torchlight = Scene.On ("torchlight", typeof (Light)).GetComponent<Light> ();
		GameObject capsule = Scene.Obj ("Capsule", typeof (ThidPersonExampleController), typeof (CharacterController), typeof (Animator));
		capsule.GetComponent<ThidPersonExampleController> ().animator = capsule.GetComponent<Animator> ();
		GameObject pickup = Scene.Obj ("pickup", typeof (selecttorch), typeof (BoxCollider));
		pickup.GetComponent<selecttorch> ().torch = torch2;
		GameObject tv = Scene.Obj ("tv", typeof (tvcontrol), typeof (BoxCollider));
		var t = tv.GetComponent<tvcontrol> ();
		(t.light, t.torch, t.torch2) = (cctv, torch, torch2);
		foreach (GameObject o in new[] { capsule, pickup, tv })
			o.SetActive (true);
		// Tapping the tv activates the CCTV light and the torch and moves the tv to (100, 100,
		// 100).
		Player.Tap (tv);
		Assert.True (cctv.activeSelf && torch.activeSelf && tv.transform.position == new Vector3 (100, 100, 100));
		Assert.Equal ("Just CCTV...", line.text);
		Player.Wait (2.1f);
		// After 2.1 s the CCTV light intensity is between 2 and 5.
		Assert.InRange (cctv.GetComponent<Light> ().intensity, 2, 5);
		// Picking up the torch activates torch2 and hides the pickup. The torchlight stays off
		// until the player walks.
		Player.Tap (pickup);
		Assert.True (torch2.activeSelf && !pickup.activeSelf && !torchlight.enabled);
		Assert.Equal ("Weird torch… Oh! a black-light one..I see..", line.text);
		// Holding Vertical turns the torchlight on within 0.1 s, and releasing it turns it off.
		Player.Axis ("Vertical", 1);
		Player.Wait (0.1f);
		Assert.True (torchlight.enabled);
		GameObject text = Scene.On ("hiddentext", typeof (textreveak));
		// With the torchlight on, entering moves the hidden text to x −2.049, and leaving puts it
		// back at −2.065.
		Scene.Enter (text, capsule);
		Assert.True (text.transform.position == new Vector3 (-2.049f, 0.9f, 3));
		text.SendMessage ("OnTriggerExit", capsule.GetComponent<Collider> ());
		Assert.True (text.transform.position == new Vector3 (-2.065f, 0.9f, 3));
		Player.Axis ("Vertical", 0);
		Player.Wait (0.1f);
		Assert.False (torchlight.enabled);
		// With the torchlight off, entering leaves the text at −2.065.
		Scene.Enter (text, capsule);
		Assert.True (text.transform.position == new Vector3 (-2.065f, 0.9f, 3));
	}

	[Fact]
	public void WindowTurnsFrom359To259 ()
	{
		GameObject pane = Scene.On ("pane"), handle = Scene.Obj ("window", typeof (window), typeof (BoxCollider));
		handle.GetComponent<window> ().gameobject2 = pane;
		handle.SetActive (true);
		Player.Step ();
		// The pane starts at 359 degrees. Two seconds after the tap it is at 259, a turn of 100
		// degrees.
		Assert.Equal (359, pane.transform.eulerAngles.y, 2);
		Player.Tap (handle);
		Player.Wait (2);
		Assert.Equal (259, pane.transform.eulerAngles.y, 1);
	}
}
