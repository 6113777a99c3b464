// A stand-in of the Unity engine, not the engine: the loaded scene and its frame, the screen, time,
// chance and the application's calls, printed as lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static List<(string kind, Rect rect, string label)> drawn = new List<(string, Rect, string)>();
		public static bool quit;
		internal static List<GameObject> dead = new List<GameObject>();
		internal static int next;
		static Action[] levels;

		// Builds scene LEVEL of a build's scene list.
		public static void Load(Action[] build, int level)
		{
			levels = build;
			next = -1;
			quit = false;
			objects.Clear();
			levels[level]();
		}

		public static void Frame(Vector3? click = null, KeyCode key = KeyCode.None)
		{
			Input.up = click.HasValue;
			Input.mousePosition = click ?? Input.mousePosition;
			Input.key = key;
			drawn.Clear();
			var live = objects.ToArray();
			var scripts = live.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
			foreach (var s in scripts.Where(s => !s.started))
			{
				s.started = true;
				Send(s, "Start");
			}
			foreach (var s in scripts)
				Send(s, "Update");
			foreach (var o in live)
				o.GetComponent<Animation>()?.Step(Time.deltaTime);
			foreach (var s in scripts)
				Send(s, "OnGUI");
			objects.RemoveAll(dead.Contains);
			dead.Clear();
			if (next >= 0)
			{
				Console.WriteLine("level " + next);
				Load(levels, next);
			}
		}

		internal static void Send(MonoBehaviour s, string method, params object[] args)
		{
			var m = s.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null)
				m.Invoke(s, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Engine.next = index;
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url)
		{
			// This prints the URL instead of opening it, as Unity does.
			Console.WriteLine("url " + url);
		}
	}

	public static class Screen
	{
		public static int width
		{
			// This is fixed at 1280, unlike Unity, which reports the actual screen width.
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}

	public static class Time
	{
		public static float deltaTime
		{
			// This is fixed at 0.02, unlike Unity, which measures the last frame.
			get { return 0.02f; }
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("log " + message);
		}
	}
}
