/*
 * The start: plays level 1, the crash site, on the engine stand-in, doing Unity's part. It builds
 * the objects that the level's scripts find by name, as the scene would (each inactive until its
 * scripts and fields are set), taps the rock and the phone, walks into the spot where the raised
 * phone finds no bar, and prints each subtitle as it changes, with the game time, then the level
 * that the game went on to.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static string shown = "";

	static GameObject Make (string name, params Type[] components)
	{
		var o = new GameObject (name);
		o.SetActive (false);
		foreach (Type t in components)
			o.AddComponent (t);
		return o;
	}

	static void Watch (Text subtitle, float seconds)
	{
		for (float end = Time.time + seconds; Time.time < end - 0.001f; Player.Step ())
			if (subtitle.text != shown)
				Console.WriteLine ("{0,6:0.00} s  {1}", Time.time, shown = subtitle.text);
	}

	static void Main ()
	{
		Application.LoadLevel (1);
		Player.Step ();
		GameObject textUI = Make ("TextUI", typeof (Text));
		GameObject camera = Make ("Main Camera", typeof (Camera), typeof (AudioSource));
		camera.tag = "MainCamera";
		GameObject niceskin = Make ("niceskin", typeof (Animator));
		GameObject capsule = Make ("Capsule", typeof (isintrigger), typeof (ThidPersonExampleController), typeof (CharacterController), typeof (AudioSource));
		capsule.GetComponent<isintrigger> ().animator = niceskin.GetComponent<Animator> ();
		capsule.GetComponent<ThidPersonExampleController> ().animator = niceskin.GetComponent<Animator> ();
		GameObject rock = Make ("rock", typeof (SelectRock), typeof (BoxCollider));
		GameObject cellPhone2 = Make ("CellPhone2", typeof (AudioSource));
		GameObject phone = Make ("phone", typeof (SelectPhone), typeof (BoxCollider));
		phone.GetComponent<SelectPhone> ().phone2 = cellPhone2;
		GameObject playfall = Make ("playfall", typeof (AudioSource));
		GameObject noBar = Make ("nobar", typeof (BoxCollider));
		foreach (GameObject o in new[] { textUI, camera, niceskin, capsule, rock, phone, playfall, noBar })
			o.SetActive (true);

		Text subtitle = textUI.GetComponent<Text> ();
		Watch (subtitle, 2);
		Player.Tap (rock);
		Watch (subtitle, 3);
		Player.Tap (phone);
		Watch (subtitle, 3);
		capsule.SendMessage ("OnTriggerEnter", noBar.GetComponent<Collider> ());
		Watch (subtitle, 6);
		Console.WriteLine ("Level {0}", Application.loadedLevel);
	}
}
