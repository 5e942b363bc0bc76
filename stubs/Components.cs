// Stand-in for Unity's built-in components and UI (the host engine is not rebuilt): each keeps what
// the project sets; NavMeshAgent walks straight to its destination, as there is no mesh.
using System;

namespace UnityEngine
{
	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Camera : Behaviour { }

	public class Light : Behaviour { }

	public class Texture : Object { }

	public class Material
	{
		public Texture mainTexture;
	}

	public class MeshRenderer : Component
	{
		public Material material = new Material();
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animator : Behaviour
	{
		readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
	}

	public class Animation : Behaviour
	{
		string playing;
		public void Play(string animation) => playing = animation;
		public void Stop(string name) => playing = playing == name ? null : playing;
		public bool IsPlaying(string name) => playing == name;
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed;
		/// <summary>
		/// The setter is private in this stub, unlike Unity, where destination can also be assigned
		/// directly.
		/// </summary>
		public Vector3 destination { get; private set; }
		bool hasPath;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			// This always reports success, while Unity returns false when the destination request
			// fails.
			return hasPath = true;
		}

		internal override void Tick()
		{
			if (hasPath)
				transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		float current;
		public float maxValue = 1;
		/// <summary>
		/// The lower bound is fixed at 0 here. Unity's Slider clamps to its settable minValue
		/// instead.
		/// </summary>
		public float value { get => current; set => current = Math.Clamp(value, 0, maxValue); }
	}
}
