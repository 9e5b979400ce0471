/*
 * Menus and dialogs: credits, quit with its ad and dialog, and the ways back to level 0
 * and level 2.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenusLeadBackAndDialogsOpenAndClose ()
	{
		Text line = Scene.Level (5);
		// One capsule carries both menu scripts. isintrigger opens and closes the dialog, and
		// getout shows the credits.
		GameObject dialog = Scene.Obj ("dialog"), capsule = Scene.Obj ("Capsule", typeof (isintrigger), typeof (getout));
		capsule.GetComponent<isintrigger> ().dialog = dialog;
		capsule.SetActive (true);
		Canvas credits = Scene.On ("Canvas3", typeof (Canvas), typeof (AudioSource)).GetComponent<Canvas> ();
		credits.enabled = false;
		var buttons = capsule.GetComponent<isintrigger> ();
		capsule.GetComponent<getout> ().showcredits ();
		Assert.True (credits.enabled && Scene.Playing ("Canvas3"));
		buttons.quit2 ();
		Assert.True (dialog.activeSelf);
		buttons.closedialog ();
		Assert.False (dialog.activeSelf);
		// The flags are set by handlers, so quit must both open the loaded clock ad and quit the
		// application.
		bool quit = false, shown = false;
		Application.quitting += () => quit = true;
		clock.interstitial = new InterstitialAd ("unit");
		clock.interstitial.LoadAd (new AdRequest.Builder ().Build ());
		clock.interstitial.OnAdOpening += (sender, args) => shown = true;
		buttons.quit ();
		Assert.True (quit && shown);
		// After a step this shows the loading line and loads level 0.
		buttons.gotolevel1 ();
		Player.Step ();
		Assert.Equal ("Please wait...", line.text);
		Assert.Equal (0, Application.loadedLevel);
		// Each way out is checked from a freshly loaded level 5.
		Scene.Level (5);
		Scene.On ("menu", typeof (getout)).GetComponent<getout> ().quitfromlast ();
		Player.Step ();
		Assert.Equal (0, Application.loadedLevel);
		Scene.Level (5);
		// Tapping reset loads level 2.
		Player.Tap (Scene.On ("reset", typeof (resetlevels), typeof (BoxCollider)));
		Assert.Equal (2, Application.loadedLevel);
	}
}
