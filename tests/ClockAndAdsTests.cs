/*
 * The start of a level and the clock, and the first screen's ad.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ClockAndAdsTests
{
	/// <summary>
	/// Each call to Clock replaces this with a new Joystick object, so a test must call Clock
	/// before it uses joystick, as the first test does before deactivating it.
	/// </summary>
	static GameObject joystick;

	// The clock object of a level (clock and its Text), with the objects that its fields name.
	static GameObject Clock (bool enabled)
	{
		joystick = Scene.On ("Joystick");
		GameObject o = Scene.Obj ("clock", typeof (clock), typeof (Text));
		var c = o.GetComponent<clock> ();
		// With the clock disabled, the panel test can check that kripsepanel turns it on. The
		// time-up tests start it enabled.
		c.enabled = enabled;
		c.joystick = joystick;
		c.guard2 = Scene.Obj ("guard2");
		c.fortheend = Scene.Obj ("fortheend", typeof (Renderer));
		c.porta = Scene.On ("porta");
		return o;
	}

	[Fact]
	public void PanelStartsTheLevelAndTheClockCountsDownFromFiveMinutes ()
	{
		// Scene.Level returns the dialogue Text. Its content and alignment are checked after the
		// intro panel is dismissed.
		Text line = Scene.Level (2);
		GameObject clockObject = Clock (false), panelObject = Scene.On ("Panel"), buttonfine = Scene.On ("Buttonfine");
		// The joystick starts inactive, so the assertion below shows that kripsepanel turns it on.
		joystick.SetActive (false);
		GameObject intro = Scene.Obj ("intro", typeof (panel));
		intro.GetComponent<panel> ().clock = clockObject;
		intro.GetComponent<panel> ().joystick = joystick;
		intro.SetActive (true);
		// The first step lets the panel run its start-up before kripsepanel is called. The second
		// step gives the clock its first tick.
		Player.Step ();
		intro.GetComponent<panel> ().kripsepanel ();
		Player.Step ();
		Assert.True (joystick.activeSelf && clockObject.activeSelf && clockObject.GetComponent<clock> ().enabled);
		Assert.False (panelObject.activeSelf || buttonfine.activeSelf);
		// Unity's overloaded == reports a destroyed object as null, so this checks that the intro
		// panel is gone.
		Assert.True (intro == null);
		Assert.StartsWith ("What the…? I am a prisoner?", line.text);
		Assert.Equal (TextAnchor.MiddleCenter, line.alignment);
		// Five minutes counted down reads 04:59 after the first tick. After 2.5 more seconds it is
		// expected to read 04:57, two whole seconds lower.
		Assert.Equal ("04:59", clockObject.GetComponent<Text> ().text);
		Player.Wait (2.5f);
		Assert.Equal ("04:57", clockObject.GetComponent<Text> ().text);
	}

	[Fact]
	public void TimeUpInLevelTwoPlaysTheDoorSceneAndStartsTheLevelAgain ()
	{
		Text line = Scene.Level (2);
		GameObject clockObject = Clock (true), guard = Scene.On ("Guard");
		Scene.On ("doorfordeath", typeof (AudioSource));
		clockObject.SetActive (true);
		Player.Step ();
		// TimeLeft is zeroed only after the clock has started, so the test expects the clock to
		// read the time left from PlayerPrefs on a later tick.
		PlayerPrefs.SetInt ("TimeLeft", 0);
		Player.Wait (1.5f);
		var c = clockObject.GetComponent<clock> ();
		// In level 2, time up shows fortheend and hides the guard and the joystick while the door
		// sound plays.
		Assert.True (c.fortheend.activeSelf && !guard.activeSelf && !joystick.activeSelf);
		Assert.True (Scene.Playing ("doorfordeath"));
		Assert.Equal ("Guard: Ok let's do this...\nStanley: No please, no no no nooooo...", line.text);
		Player.Wait (1);
		// One second later the fortheend material must have a metallic value above zero, and the
		// door must have turned into the 224–359 degree range.
		Assert.True (c.fortheend.GetComponent<Renderer> ().material.GetFloat ("_Metallic") > 0);
		Assert.InRange (c.porta.transform.eulerAngles.y, 224, 359);
		Player.Wait (5);
		Assert.Equal ("Please wait...", line.text);
		// Five seconds after that, the clock object is destroyed and level 2, the current level,
		// is loaded again.
		Assert.True (clockObject == null);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void TimeUpInAnotherLevelSendsTheGuardAndStopsThePlayer ()
	{
		Text line = Scene.Level (4);
		// Here TimeLeft is zeroed before the clock starts, so time is already up on its first
		// tick.
		PlayerPrefs.SetInt ("TimeLeft", 0);
		GameObject clockObject = Clock (true), dirs = Scene.On ("3dtextfordirs");
		Light alllight = Scene.On ("alllight", typeof (Light)).GetComponent<Light> ();
		alllight.enabled = false;
		GameObject capsule = Scene.On ("Capsule", typeof (CharacterController), typeof (Animator), typeof (ThidPersonExampleController));
		capsule.GetComponent<ThidPersonExampleController> ().animator = capsule.GetComponent<Animator> ();
		// Horizontal is held at 1 through the time-up second. The capsule position recorded after
		// the first step must not change, which shows the player is stopped.
		Player.Axis ("Horizontal", 1);
		clockObject.SetActive (true);
		Player.Step ();
		Vector3 at = capsule.transform.position;
		Player.Wait (1);
		Player.Axis ("Horizontal", 0);
		Assert.Equal (at, capsule.transform.position);
		Assert.True (clockObject.GetComponent<clock> ().guard2.activeSelf);
		Assert.Equal ("HEY YOU! Back to your cell!", line.text);
		// The lights come back on, the directions text is destroyed and the joystick is hidden.
		Assert.True (alllight.enabled && dirs == null && !joystick.activeSelf);
	}

	[Fact]
	public void AdTimerLoadsEveryElevenTicksAndOpeningPutsTheNextFiveAway ()
	{
		Scene.Level (2);
		// Clearing the static interstitial keeps an ad left by an earlier test from passing the
		// Null check below.
		clock.interstitial = null;
		Clock (true).SetActive (true);
		// At 9.5 seconds no ad exists yet. By 10.5 seconds one has been created and loaded.
		Player.Wait (9.5f);
		Assert.Null (clock.interstitial);
		Player.Wait (1);
		Assert.True (clock.interstitial.IsLoaded ());
		clock.interstitial.Show ();
		// Showing the ad stores 5 in lastadshown and clears the static field, so a new ad must be
		// loaded after it.
		Assert.Equal (5, PlayerPrefs.GetInt ("lastadshown"));
		Assert.Null (clock.interstitial);
	}

	[Fact]
	public void FirstScreenAdLoadsAfterTwentySecondsAndClosingDirectionsShowsIt ()
	{
		Scene.Level (0);
		// The static first-screen ad is cleared, so the object read at 19.5 s is the one the ads
		// script created.
		ad.interstitialfirstscreen = null;
		GameObject directions = Scene.On ("directions");
		var script = Scene.On ("ads", typeof (ad)).GetComponent<ad> ();
		Player.Wait (19.5f);
		// The ad object already exists before 20 seconds but is not loaded. The same reference
		// reports loaded after 20.5 s.
		InterstitialAd shown = ad.interstitialfirstscreen;
		Assert.False (shown.IsLoaded ());
		Player.Wait (1);
		Assert.True (shown.IsLoaded ());
		// Closing the directions hides them, uses up the loaded ad and clears the static field.
		script.closedirections ();
		Assert.False (directions.activeSelf);
		Assert.False (shown.IsLoaded ());
		Assert.Null (ad.interstitialfirstscreen);
	}
}
