/*
 * Builds a level as a scene load would: the level is loaded and a frame played, then the objects
 * that its scripts find by name are made inactive, given their components and fields, and shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

static class Scene
{
	// Loads the level with its main camera (Camera, AudioSource) and returns the subtitle line.
	public static Text Level (int level)
	{
		Application.LoadLevel (level);
		Player.Step ();
		GameObject camera = Obj ("Main Camera", typeof (Camera), typeof (AudioSource));
		camera.tag = "MainCamera";
		camera.SetActive (true);
		return On ("TextUI", typeof (Text)).GetComponent<Text> ();
	}

	// An object with these components, inactive until its fields are set.
	public static GameObject Obj (string name, params Type[] components)
	{
		var o = new GameObject (name);
		o.SetActive (false);
		foreach (Type t in components)
			o.AddComponent (t);
		return o;
	}

	public static GameObject On (string name, params Type[] components)
	{
		GameObject o = Obj (name, components);
		o.SetActive (true);
		return o;
	}

	public static bool Playing (string name)
	{
		return GameObject.Find (name).GetComponent<AudioSource> ().isPlaying;
	}

	public static void Enter (GameObject who, GameObject what)
	{
		who.SendMessage ("OnTriggerEnter", what.GetComponent<Collider> ());
		Player.Step ();
	}
}
