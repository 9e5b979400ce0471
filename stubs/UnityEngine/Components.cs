/*
 * Stands in for the Unity engine's components: camera, sound, lights, renderers and materials,
 * colliders, rigid bodies, animator, canvas and particle emitter. Each keeps the state that the
 * game's scripts set and read; nothing is drawn or simulated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5;
		public float fieldOfView = 60;

		public static Camera main => Engine.scene.Where (o => o.tag == "MainCamera" && o.activeInHierarchy)
			.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		/// <summary>
		/// isPlaying stays true until Stop in this stub, whereas in Unity it turns false by itself
		/// when a clip that doesn't loop ends.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public class Material : Object
	{
		Dictionary<string, float> floats = new Dictionary<string, float> ();

		public void SetFloat (string name, float value)
		{
			floats[name] = value;
		}

		public float GetFloat (string name)
		{
			return floats.GetValueOrDefault (name);
		}
	}

	public class Renderer : Behaviour
	{
		Material own;

		public Material material {
			get { return own ?? (own = new Material ()); }
			set { own = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size, center;
	}

	public class CapsuleCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
		public float radius, height;

		/// <summary>
		/// Move just adds the motion while enabled, with no collisions, in this stub, whereas
		/// Unity's Move stops at colliders in the way.
		/// </summary>
		public void Move (Vector3 motion)
		{
			if (enabled)
				transform.position += motion;
		}
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision (GameObject other)
		{
			gameObject = other;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1;
		public Vector3 velocity;

		public void AddForce (Vector3 force)
		{
			velocity += force * Time.fixedDeltaTime / mass;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
	}

	public struct AnimatorStateInfo
	{
		internal string state;

		public bool IsName (string name)
		{
			return name == state;
		}
	}

	public class Animator : Behaviour
	{
		string state;
		Dictionary<string, int> ints = new Dictionary<string, int> ();

		public void PlayInFixedTime (string stateName)
		{
			state = stateName;
		}

		public void SetInteger (string name, int value)
		{
			ints[name] = value;
		}

		public int GetInteger (string name)
		{
			return ints.GetValueOrDefault (name);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			return new AnimatorStateInfo { state = state };
		}
	}

	public class Canvas : Behaviour
	{
	}

	public class EllipsoidParticleEmitter : Component
	{
		public void ClearParticles ()
		{
		}
	}

	public class PropertyAttribute : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}
