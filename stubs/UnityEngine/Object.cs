// A stand-in of the Unity engine, not the engine: objects and their components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// Only a GameObject is accepted here; anything else throws on the cast, unlike Unity,
			// which destroys any Object.
			Engine.dead.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			foreach (var f in type.GetFields())
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
					f.SetValue(c, new GUIStyle());
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var c in components)
				if (c is T t)
					return t;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public new string name
		{
			get { return gameObject.name; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}

		public Animation animation
		{
			get { return gameObject.GetComponent<Animation>(); }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	// The screen rect that a raycast from the pointer hits.
	public class Collider : Component
	{
		public Rect box;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Texture texture;
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public float pitch = 1;
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;

		public void PlayOneShot(AudioClip clip)
		{
			// This prints the clip's name instead of playing it.
			Console.WriteLine("sound " + clip.name);
		}

		public void Play()
		{
			Console.WriteLine("play " + clip.name);
		}

		public void Pause()
		{
			Console.WriteLine("pause " + clip.name);
		}
	}

	public class Material : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}
}
