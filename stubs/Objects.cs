// Stand-in for Unity's object model (the host engine is not rebuilt): objects, components,
// behaviours, transforms and vectors, with only the members the project and its host's part call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj, float t = 0)
		{
			// Only GameObjects are handled here. Destroying a component does nothing in this stub,
			// whereas Unity removes that component.
			if (obj is GameObject go)
				go.destroyAt = Math.Min(go.destroyAt, Engine.now + t);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal float destroyAt = float.MaxValue;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this, name = name };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// A name with no receiver is silently ignored here. Unity's SendMessage logs an error by
		/// default when no component has that method.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToArray()) {
				var m = b.GetType().GetMethod(methodName, MonoBehaviour.Flags);
				if (m != null)
					m.Invoke(b, m.GetParameters().Length == 1 ? new[] { value } : null);
			}
		}

		public static GameObject Find(string name) =>
			Engine.objects.FirstOrDefault(o => o.active && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal virtual void Tick() { }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class MonoBehaviour : Behaviour
	{
		internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal bool awoken, started;

		/// <summary>
		/// The return value is dropped, so an IEnumerator Start runs only to its first yield here,
		/// while Unity runs it as a coroutine.
		/// </summary>
		internal void Call(string method) => GetType().GetMethod(method, Flags, Type.EmptyTypes)?.Invoke(this, null);
		internal override void Tick() => Call("Update");

		public void Invoke(string methodName, float time)
		{
			var m = GetType().GetMethod(methodName, Flags, Type.EmptyTypes);
			if (m == null)
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
			else
				Engine.timers.Add((Engine.now + time, this, m));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Engine.Routine { owner = this, steps = routine };
			if (r.Step())
				Engine.routines.Add(r);
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public void LookAt(Transform target)
		{
			var d = target.position - position;
			var flat = Math.Sqrt(d.x * d.x + d.z * d.z);
			if (d == new Vector3(0, 0, 0))
				return;
			eulerAngles = new Vector3((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI),
				(float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}

		/// <summary>
		/// This stub only adds to the Euler angles. Unity's Rotate composes the rotation, by
		/// default in the object's local space.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) =>
			eulerAngles = new Vector3((eulerAngles.x + xAngle) % 360, (eulerAngles.y + yAngle) % 360, (eulerAngles.z + zAngle) % 360);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static bool operator ==(Vector3 a, Vector3 b) => Distance(a, b) < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";

		public static float Distance(Vector3 a, Vector3 b)
		{
			var d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var distance = Distance(current, target);
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			var d = target - current;
			var k = maxDistanceDelta / distance;
			return new Vector3(current.x + d.x * k, current.y + d.y * k, current.z + d.z * k);
		}
	}
}
