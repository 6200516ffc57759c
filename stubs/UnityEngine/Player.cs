// Stand-in for the Unity engine (not Unity): the player loop that the host example drives. Levels are
// registered by the host; frames call Update, coroutines, OnTriggerEnter and OnGUI on the live scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public const float Step = 1f / 30;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		static readonly Dictionary<int, (string name, Action build)> levels = new Dictionary<int, (string, Action)>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static int? next;

		public static void Log(string line) => Console.WriteLine(line);
		public static void AddLevel(int number, string name, Action build) => levels[number] = (name, build);
		public static string LevelName => levels[Application.loadedLevel].name;
		internal static int Number(string name) => levels.First(l => l.Value.name == name).Key;

		// A new game: nothing is kept from before, then the level is loaded.
		public static void Begin(int level)
		{
			objects.Clear();
			coroutines.Clear();
			Time.timeScale = 1;
			quit = false;
			Load(level);
		}

		public static void Click(float x, float y) => GUI.click = new Vector2(x, y);
		public static void Press(string key) => Input.pressed.Add(key);

		// What a UI button wired in a scene does: calls the method on the object's scripts.
		public static void Send(string target, string method)
		{
			foreach (MonoBehaviour script in GameObject.Find(target).components.OfType<MonoBehaviour>())
				Call(script, method);
		}

		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			Input.down = Input.pressed;
			Input.pressed = new HashSet<string>();
			foreach (MonoBehaviour script in Scripts())
				Call(script, "Update");
			foreach (var coroutine in coroutines.ToArray())
				Resume(coroutine);
			Triggers();
			GUI.drawn.Clear();
			foreach (MonoBehaviour script in Scripts())
				Call(script, "OnGUI");
			GUI.click = null;
			if (next != null)
				Load(next.Value);
		}

		static MonoBehaviour[] Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToArray();

		static void Load(int level)
		{
			next = null;
			objects.RemoveAll(o => !Kept(o));
			coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
			touching.Clear();
			Application.loadedLevel = level;
			Log("level " + level + " " + levels[level].name);
			int before = objects.Count;
			levels[level].build();
			MonoBehaviour[] fresh = objects.Skip(before).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour script in fresh)
				Call(script, "Awake");
			foreach (MonoBehaviour script in fresh)
				if (Call(script, "Start") is IEnumerator routine)
				{
					coroutines.Add((script, routine));
					Resume((script, routine));
				}
		}

		static bool Kept(GameObject o) => o.kept || o.transform.parent != null && Kept(o.transform.parent.gameObject);

		static void Resume((MonoBehaviour owner, IEnumerator routine) coroutine)
		{
			try
			{
				if (coroutine.routine.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Report(e);
			}
			coroutines.Remove(coroutine);
		}

		// OnTriggerEnter on a trigger's scripts when another collider's box first overlaps it.
		static void Triggers()
		{
			Collider[] colliders = objects.SelectMany(o => o.components.OfType<Collider>()).ToArray();
			foreach (Collider trigger in colliders.Where(c => c.isTrigger))
				foreach (Collider other in colliders.Where(c => c != trigger))
				{
					if (!Overlap(trigger, other))
						touching.Remove((trigger, other));
					else if (touching.Add((trigger, other)))
						foreach (MonoBehaviour script in trigger.gameObject.components.OfType<MonoBehaviour>().ToArray())
							Call(script, "OnTriggerEnter", other);
				}
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position;
			return Math.Abs(d.x) * 2 <= a.size.x + b.size.x && Math.Abs(d.y) * 2 <= a.size.y + b.size.y && Math.Abs(d.z) * 2 <= a.size.z + b.size.z;
		}

		// A script's method, if it has one; an exception in it is reported and the frame goes on.
		static object Call(MonoBehaviour script, string method, params object[] args)
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, args.Select(a => a.GetType()).ToArray(), null);
			try
			{
				return m?.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return null;
			}
		}

		// An exception in a script is printed, as Unity's console does.
		static void Report(Exception e) => Log(e.GetType().Name + ": " + e.Message);
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) => Player.next = index;
		public static void LoadLevel(string name) => Player.next = Player.Number(name);
		/// <summary>
		/// Only prints the URL; nothing is opened.
		/// </summary>
		public static void OpenURL(string url) => Player.Log("open URL: " + url);

		public static void Quit()
		{
			Player.Log("quit");
			Player.quit = true;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Set each frame to a fixed Step × timeScale, 1/30 s at normal speed, whereas Unity
		/// measures how long the frame really took.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>
	/// Holds only Escape, unlike Unity's full list of keys.
	/// </summary>
	public enum KeyCode { Escape }

	public static class Input
	{
		internal static HashSet<string> pressed = new HashSet<string>();
		internal static HashSet<string> down = new HashSet<string>();
		public static bool GetKeyDown(string name) => down.Contains(name);
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size here, where Unity reports the real screen's.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Handheld
	{
		/// <summary>
		/// Only prints a line; nothing vibrates.
		/// </summary>
		public static void Vibrate() => Player.Log("vibrate");
	}
}
