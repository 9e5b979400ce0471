/*
 * Stands in for the Unity engine's player loop and services: time, levels, PlayerPrefs, input and
 * Resources, and the frame that calls the scripts (Start, Update, invokes, coroutines, then the end
 * of the frame's destroys and level load). Player is the host's side: what Unity's player does
 * with taps, the joystick and time, for the example and the tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float time => Engine.frames * deltaTime;
		/// <summary>
		/// Every frame lasts a fixed 0.02 s in this stub, so time is frames times 0.02, whereas
		/// Unity's deltaTime follows the real length of each frame.
		/// </summary>
		public static float deltaTime => 0.02f;
		public static float fixedDeltaTime => 0.02f;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static event Action quitting;

		public static void LoadLevel (int index)
		{
			Engine.nextLevel = index;
		}

		/// <summary>
		/// Quit only raises quitting and the run goes on in this stub, whereas Unity's built player
		/// shuts down.
		/// </summary>
		public static void Quit ()
		{
			quitting?.Invoke ();
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs live in memory for one run in this stub, whereas Unity keeps PlayerPrefs between
		/// sessions.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static void SetInt (string key, int value)
		{
			prefs[key] = value;
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return prefs.TryGetValue (key, out var v) && v is int i ? i : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			prefs[key] = value;
		}

		public static string GetString (string key)
		{
			return prefs.TryGetValue (key, out var v) && v is string s ? s : "";
		}

		public static void DeleteAll ()
		{
			prefs.Clear ();
		}
	}

	public struct Touch
	{
		public Vector2 position, deltaPosition;
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static int touchCount => touches.Length;

		public static Touch GetTouch (int index)
		{
			return touches[index];
		}

		public static float GetAxis (string axisName)
		{
			return axes.GetValueOrDefault (axisName);
		}
	}

	public static class Resources
	{
		public static Object Load (string path)
		{
			foreach (var file in Directory.GetFiles (Path.Combine (AppContext.BaseDirectory, "Resources"), path + ".*")) {
				if (file.EndsWith (".prefab")) {
					var prefab = new GameObject (path, false);
					foreach (var line in File.ReadAllLines (file)) {
						Type type = typeof (Object).Assembly.GetType ("UnityEngine." + line.TrimEnd (':'));
						if (line.EndsWith (":") && type != null && type.IsSubclassOf (typeof (Component)) && type != typeof (Transform))
							prefab.AddComponent (type);
					}
					return prefab;
				}
				if (new[] { ".wav", ".ogg", ".mp3" }.Contains (Path.GetExtension (file)))
					return new AudioClip { name = path };
			}
			return null;
		}
	}

	static class Engine
	{
		internal class Timer
		{
			internal MonoBehaviour target;
			internal string method;
			internal IEnumerator routine;
			internal float due, rate;
		}

		internal static int frames;
		internal static int nextLevel = -1;
		internal static List<GameObject> scene = new List<GameObject> ();
		internal static List<(Object obj, float due)> destroys = new List<(Object, float)> ();
		internal static List<Timer> timers = new List<Timer> ();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		internal static object Call (MonoBehaviour target, string name, object value = null)
		{
			var key = (target.GetType (), name);
			if (!methods.TryGetValue (key, out var method))
				methods[key] = method = key.Item1.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				return method?.Invoke (target, method.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
				return null;
			}
		}

		internal static void Resume (Timer t)
		{
			try {
				if (!t.routine.MoveNext ())
					return;
			} catch (Exception e) {
				Console.WriteLine (e);
				return;
			}
			t.due = Time.time + ((t.routine.Current as WaitForSeconds)?.seconds ?? 0);
			timers.Add (t);
		}

		static List<MonoBehaviour> Scripts ()
		{
			return scene.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (m => m.enabled).ToList ();
		}

		internal static void Frame ()
		{
			frames++;
			foreach (var m in Scripts ())
				if (!m.started) {
					m.started = true;
					Call (m, "Start");
				}
			foreach (var m in Scripts ())
				if (m.started)
					Call (m, "Update");
			foreach (var t in timers.ToList ())
				if (t.due <= Time.time && timers.Contains (t) && !t.target.destroyed) {
					if (t.routine != null) {
						timers.Remove (t);
						Resume (t);
						continue;
					}
					if (t.rate > 0)
						t.due += t.rate;
					else
						timers.Remove (t);
					Call (t.target, t.method);
				}
			foreach (var d in destroys.Where (d => d.due <= Time.time).ToList ()) {
				destroys.Remove (d);
				Kill (d.obj);
			}
			if (nextLevel >= 0) {
				scene.ToList ().ForEach (Kill);
				destroys.Clear ();
				Application.loadedLevel = nextLevel;
				nextLevel = -1;
			}
			timers.RemoveAll (t => t.target.destroyed);
		}

		static void Kill (Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject o) {
				scene.Where (child => ReferenceEquals (child.transform.parent?.gameObject, o)).ToList ().ForEach (Kill);
				scene.Remove (o);
				o.components.ForEach (c => c.destroyed = true);
			} else if (obj is Component c)
				c.gameObject.components.Remove (c);
		}
	}

	public static class Player
	{
		public static void Step ()
		{
			Engine.Frame ();
		}

		public static void Wait (float seconds)
		{
			int end = Engine.frames + (int)Math.Round (seconds / Time.deltaTime);
			while (Engine.frames < end)
				Step ();
		}

		public static void Tap (GameObject gameObject)
		{
			if (gameObject.activeInHierarchy && gameObject.components.Exists (c => c is Collider k && k.enabled))
				gameObject.SendMessage ("OnMouseDown");
			Step ();
		}

		public static void Touches (params Touch[] touches)
		{
			Input.touches = touches;
		}

		public static void Axis (string axisName, float value)
		{
			Input.axes[axisName] = value;
		}
	}
}
