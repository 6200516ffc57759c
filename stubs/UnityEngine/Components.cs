// Stand-in for the Unity engine (not Unity): the components and assets that src/ uses. What a player would
// hear or see outside the GUI (a clip, particles) is printed as one line.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject o in Player.objects)
					if (o.tag == "MainCamera" && o.GetComponent<Camera>() is Camera camera && camera.enabled)
						return camera;
				return null;
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public float volume = 1;
		public void Play() => Player.Log("sound: " + (clip != null ? clip.name : gameObject.name));
		public void PlayOneShot(AudioClip clip) => Player.Log("sound: " + clip.name);
	}

	public class AudioClip : Object { }
	public class Font : Object { }

	public class ParticleSystem : Component
	{
		public void Play() => Player.Log("particles: " + gameObject.name);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Texture2D mainTexture;
	}

	// A box the size of `size` around the object's position, not turned with it.
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class Texture2D : Object
	{
		public int width;
		public int height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, name = texture.name };
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityScript.Lang
{
	// UnityScript's growing array: setting an index past the end grows it.
	public class Array
	{
		readonly List<object> items = new List<object>();

		public object this[int index]
		{
			get => items[index];
			set
			{
				while (items.Count <= index)
					items.Add(null);
				items[index] = value;
			}
		}
	}
}
