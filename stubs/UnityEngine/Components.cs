// Stand-ins for the Unity engine's built-in components and assets: plain data holders, since nothing
// is drawn, played or simulated here. Sprites and audio clips are blank placeholders with a name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1f;

		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { return integers.TryGetValue(name, out int v) ? v : 0; }
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TrailRenderer : Renderer
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			Debug.Log("Sound: " + (oneShot == null ? "none" : oneShot.name));
		}
	}

	public class Collider : Component
	{
	}

	public enum ForceMode
	{
		Force,
		Acceleration,
		Impulse,
		VelocityChange
	}

	public class Rigidbody : Component
	{
		public float mass = 1f;
		public Vector3 velocity;

		/// <summary>An impulse changes the velocity at once by force over mass; other modes are left to the absent physics.</summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.Impulse)
				velocity = velocity + new Vector3(force.x / mass, force.y / mass, force.z / mass);
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main = new Camera();

		/// <summary>Width over height of the screen; a phone held sideways by default.</summary>
		public float aspect = 16f / 9f;
	}
}
