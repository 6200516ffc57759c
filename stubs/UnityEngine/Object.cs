// Stand-in for the Unity engine (not Unity): objects, components and transforms, only as src/ uses them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Given a component, keeps its GameObject; children stay with a kept parent.
		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Console.WriteLine(message);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public GameObject gameObject => this;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		/// <summary>
		/// Matches the whole name only, whereas Unity's Find also accepts a path with slashes.
		/// </summary>
		public static GameObject Find(string name) => Player.objects.Find(o => o.name == name);
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Player.objects.Find(o => o.tag == tag);
	}

	public class Transform : Component
	{
		Vector3 place;
		Transform above;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 eulerAngles;

		// World position; children move along with it.
		public Vector3 position
		{
			get => place;
			set
			{
				Vector3 moved = value - place;
				place = value;
				foreach (Transform child in children)
					child.position += moved;
			}
		}

		public Transform parent
		{
			get => above;
			set
			{
				above?.children.Remove(this);
				above = value;
				above?.children.Add(this);
			}
		}

		public void Translate(float x, float y, float z) => position += Turn(new Vector3(x, y, z));
		/// <summary>
		/// Adds the angles straight onto eulerAngles with no wrap into 0 to 360, unlike Unity,
		/// which turns about the object's own axes.
		/// </summary>
		public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - place;
			float pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
			eulerAngles = new Vector3((pitch + 360) % 360, (MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg + 360) % 360, 0);
		}

		// Turns a local direction into the world the way Unity does: about z, then x, then y.
		Vector3 Turn(Vector3 v)
		{
			float z = eulerAngles.z * Mathf.Deg2Rad, x = eulerAngles.x * Mathf.Deg2Rad, y = eulerAngles.y * Mathf.Deg2Rad;
			v = new Vector3(v.x * MathF.Cos(z) - v.y * MathF.Sin(z), v.x * MathF.Sin(z) + v.y * MathF.Cos(z), v.z);
			v = new Vector3(v.x, v.y * MathF.Cos(x) - v.z * MathF.Sin(x), v.y * MathF.Sin(x) + v.z * MathF.Cos(x));
			return new Vector3(v.x * MathF.Cos(y) + v.z * MathF.Sin(y), v.y, -v.x * MathF.Sin(y) + v.z * MathF.Cos(y));
		}
	}
}
