/*
 * Builds the levels of each build for the stub engine. builds maps a build name to its level
 * actions in order, and Engine.Load calls one of them to create that level's objects. Each action
 * makes objects and attaches a game script through Add, which uses reflection to fill the script's
 * public art fields with blank textures, clips or objects named after the field and index. Printed
 * sound and label lines therefore read like abcSound0. Target gives each tapped object a speaker,
 * a renderer, a collider box and a one-second clip whose events call script methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The host's part: each build's scene list, and each scene's objects with blank placeholder art.
public static class Scenes
{
	/// <summary>
	/// The index in each array is the level number used by Engine.Load and Application.LoadLevel,
	/// so build d has four levels and Menu has eight.
	/// </summary>
	public static Dictionary<string, Action[]> builds = new Dictionary<string, Action[]>
	{
		["d"] = new Action[] { MenuD, Alphabet, Numbers, Poems },
		["Menu"] = new Action[] { () => Add<Menu>(Speaker("Menu")), Figures, Alphabet, Numbers, Apples, LetterQuiz, NumberQuiz, Poems },
	};

	static void MenuD()
	{
		Add<d>(Speaker("d"));
		var i = new GameObject("icon");
		Add<Texture2Dmy>(i).obj = i;
	}

	static void Alphabet()
	{
		var o = Target("Targetabc", new Rect(540, 200, 200, 200), "Amove", Jump(), End("Reset"));
		// abc[0] is the placeholder named abc0, so it is the first material shown.
		o.renderer.material = Add<Touch>(o, ("abc", 27), ("abcSound", 26), ("abcContainer", 26)).abc[0];
		o.AddComponent<JumpSound>();
	}

	static void Numbers()
	{
		var o = Target("TargetNumber", new Rect(540, 200, 200, 200), "Amove", Jump(), End("Reset"));
		Add<Simplenumber>(o, ("numberImg", 20), ("numberSound", 20), ("numberImgContainer", 20));
		o.AddComponent<ASoundplay>();
	}

	static void Figures()
	{
		var names = new[] { "Circle", "triangle", "Rectangle", "Squre" };
		var clips = new[] { "circleAnim", "TriangleAnim", "RectangleAnim", "SquareAnim" };
		for (int i = 0; i < 4; i++)
		{
			// Box i spans x from 40+200i to 190+200i. The end event's method is Reset plus the
			// letter at i of ctrs, so Circle calls Resetc and Squre calls Resets.
			var o = Target(names[i], new Rect(40 + 200 * i, 300, 150, 150), clips[i], End("Reset" + "ctrs"[i]));
			Add<Shapes>(o, ("img", 4), ("shapesound", 4)).shape = o.transform;
		}
	}

	static void Poems()
	{
		var p = new GameObject("planee");
		p.AddComponent<Renderer>();
		Add<poems>(new GameObject("poems"), ("background", 3), ("ppimg", 4), ("poem", 3)).planee = p;
	}

	static void Apples()
	{
		Add<AppleGui>(Speaker("AppleGui"), ("img", 27), ("abc", 56), ("appleSound", 27), ("applenames", 27));
	}

	static void LetterQuiz()
	{
		Add<AppleMove>(Speaker("AppleMove"), ("abc", 25), ("apple", 0), ("abcpress", 25), ("sadimg", 7), ("happyimg", 4), ("abcSound", 25));
	}

	static void NumberQuiz()
	{
		Add<NumberChoice>(Speaker("NumberChoice"), ("number", 19), ("numberpress", 19), ("numberSound", 19), ("sadimg", 5), ("happyimg", 5));
	}

	static GameObject Speaker(string name)
	{
		var o = new GameObject(name);
		o.AddComponent<AudioSource>();
		return o;
	}

	// A tapped object: its collider box on the screen, and a one-second clip with its events.
	static GameObject Target(string name, Rect box, string clip, params AnimationEvent[] events)
	{
		var o = Speaker(name);
		o.AddComponent<Renderer>();
		o.AddComponent<Collider>().box = box;
		var c = new AnimationClip { length = 1 };
		foreach (var e in events)
			c.AddEvent(e);
		o.AddComponent<Animation>().AddClip(c, clip);
		return o;
	}

	static AnimationEvent Jump()
	{
		// Its time is the default 0, so it fires in the first frame the clip plays.
		return new AnimationEvent { functionName = "PlaySound", objectReferenceParameter = new AudioClip { name = "jump" } };
	}

	static AnimationEvent End(string method)
	{
		// Time 1 equals the clip length, so this event fires in the frame that reaches the end,
		// about 50 frames of 0.02 seconds.
		return new AnimationEvent { time = 1, functionName = method };
	}

	// Adds the script and gives its styles, art fields and arrays blank placeholders named after the
	// field, each array with as many as the script reads.
	static T Add<T>(GameObject o, params (string field, int count)[] arrays) where T : MonoBehaviour
	{
		var s = o.AddComponent<T>();
		foreach (var f in typeof(T).GetFields())
		{
			var t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (t == typeof(GUIStyle))
				((GUIStyle)f.GetValue(s)).normal.background = new Texture2D { name = f.Name };
			else if (f.FieldType.IsArray)
			{
				// First throws when no pair names this array field, so every array field of the
				// script needs a count. A count of 0 gives an empty array.
				var a = Array.CreateInstance(t, arrays.First(c => c.field == f.Name).count);
				for (int i = 0; i < a.Length; i++)
					a.SetValue(Art(t, f.Name + i), i);
				f.SetValue(s, a);
			}
			else if (t == typeof(Texture) || t == typeof(AudioClip))
				f.SetValue(s, Art(t, f.Name));
		}
		return s;
	}

	static UnityEngine.Object Art(Type t, string name)
	{
		// The GameObject constructor also adds the new object to Engine.objects, so these elements
		// join the scene.
		if (t == typeof(GameObject))
			return new GameObject(name);
		var a = (UnityEngine.Object)Activator.CreateInstance(t == typeof(Texture) ? typeof(Texture2D) : t);
		a.name = name;
		return a;
	}
}
