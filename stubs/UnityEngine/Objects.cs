/*
 * Stands in for the Unity engine: objects, game objects, components, scripts and transforms, as far
 * as the game's scripts rely on them. Destroying waits for the end of the frame and takes the
 * object's children with it, and a destroyed object compares equal to null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj, float t = 0)
		{
			if (obj != null)
				Engine.destroys.Add ((obj, Time.time + t));
		}

		public static void DestroyObject (Object obj)
		{
			Destroy (obj);
		}

		public static Object Instantiate (Object original)
		{
			// Only a GameObject can be copied in this stub, its own components shallowly and its
			// children not at all, whereas Unity also copies lone components and clones the whole
			// hierarchy.
			var from = (GameObject)original;
			var copy = new GameObject (from.name + "(Clone)");
			copy.SetActive (false);
			copy.tag = from.tag;
			copy.transform.position = from.transform.position;
			copy.transform.rotation = from.transform.rotation;
			foreach (var c in from.components)
				if (c != from.transform)
					copy.Add (c.Copy ());
			copy.SetActive (from.activeSelf);
			return copy;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aliveA = !(a is null) && !a.destroyed, aliveB = !(b is null) && !b.destroyed;
			return aliveA || aliveB ? ReferenceEquals (a, b) : true;
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component> ();
		bool self = true;

		public GameObject (string name) : this (name, true)
		{
		}

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			if (inScene)
				Engine.scene.Add (this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject => this;
		public bool activeSelf => self;
		internal bool activeInHierarchy => self && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public bool active {
			get { return activeInHierarchy; }
			set { SetActive (value); }
		}

		public void SetActive (bool value)
		{
			if (self == value)
				return;
			self = value;
			foreach (var m in components.OfType<MonoBehaviour> ().ToList ())
				m.Activate (value);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			return (T)Add (new T ());
		}

		public Component AddComponent (Type componentType)
		{
			return Add ((Component)Activator.CreateInstance (componentType));
		}

		internal Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour m && activeInHierarchy)
				m.Activate (true);
			return c;
		}

		public void SendMessage (string methodName, object value = null)
		{
			// A message that no script handles is dropped silently in this stub, whereas Unity by
			// default logs an error for it.
			foreach (var m in components.OfType<MonoBehaviour> ().ToList ())
				Engine.Call (m, methodName, value);
		}

		public static GameObject Find (string name)
		{
			// The name is matched whole, so a path with slashes finds nothing in this stub,
			// whereas Unity's Find follows such paths down the hierarchy.
			return Engine.scene.Find (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.scene.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy ()
		{
			var c = (Component)MemberwiseClone ();
			if (c is MonoBehaviour m)
				m.awoken = m.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				if (this is MonoBehaviour m && m.awoken && gameObject.activeInHierarchy)
					Engine.Call (m, on ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Activate (bool on)
		{
			if (on && !awoken) {
				awoken = true;
				Engine.Call (this, "Awake");
			}
			if (awoken && enabled)
				Engine.Call (this, on ? "OnEnable" : "OnDisable");
		}

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.timers.Add (new Engine.Timer { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			Engine.timers.RemoveAll (t => t.target == this && t.method == methodName);
		}

		public bool IsInvoking (string methodName)
		{
			return Engine.timers.Exists (t => t.target == this && t.method == methodName);
		}

		public void StartCoroutine (string methodName, object value)
		{
			Engine.Resume (new Engine.Timer { target = this, routine = (IEnumerator)Engine.Call (this, methodName, value) });
		}
	}

	public class Transform : Component
	{
		Transform up;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 position {
			// The parent's scale is left out of world position in this stub, whereas Unity scales
			// the local position by it.
			get { return up == null ? localPosition : up.position + up.rotation * localPosition; }
			set { localPosition = up == null ? value : Quaternion.Inverse (up.rotation) * (value - up.position); }
		}

		public Quaternion rotation {
			get { return up == null ? localRotation : up.rotation * localRotation; }
			set { localRotation = up == null ? value : Quaternion.Inverse (up.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		public Transform parent {
			get { return up; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				up = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void Rotate (Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler (eulers);
		}

		public void Rotate (float x, float y, float z)
		{
			Rotate (new Vector3 (x, y, z));
		}

		public void Translate (Vector3 translation)
		{
			position += rotation * translation;
		}

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 0)
				rotation = Quaternion.Euler (-Mathf.Degrees (Math.Asin (d.y / d.magnitude)), Mathf.Degrees (Math.Atan2 (d.x, d.z)), 0);
		}
	}
}
