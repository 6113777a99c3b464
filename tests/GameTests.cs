/*
 * Runs the example's levels in the stub engine and checks what they print and draw. Start loads a
 * level and runs one frame. Frames clears the captured output before its frames, so each assertion
 * sees only the lines of its own frames. Click by label aims at the middle of a control from the
 * last frame. Console output and Engine state are static and shared, which is why the assembly
 * turns off parallel test runs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job from the start: a build's level as the example builds it, then frames with clicks and keys.
public class GameTests
{
	StringWriter output = new StringWriter();

	string Start(string build, int level)
	{
		Console.SetOut(output);
		Engine.Load(Scenes.builds[build], level);
		return Frames(1);
	}

	// Runs n frames, the first with the click or key, and returns what they printed.
	string Frames(int n, Vector3? click = null, KeyCode key = KeyCode.None)
	{
		output.GetStringBuilder().Clear();
		Engine.Frame(click, key);
		for (int i = 1; i < n; i++)
			Engine.Frame();
		return output.ToString();
	}

	string Click(float x, float y, int n = 1)
	{
		return Frames(n, new Vector3(x, y, 0));
	}

	// Clicks the middle of the last control that the last frame drew with this label.
	string Click(string label, int n = 1)
	{
		// This throws when the last frame drew no control with this label.
		var r = Engine.drawn.Last(c => c.label == label).rect;
		return Click(r.x + r.width / 2, r.y + r.height / 2, n);
	}

	static string[] Labels
	{
		get { return Engine.drawn.Select(c => c.label).ToArray(); }
	}

	static GameObject Find(string name)
	{
		return Engine.objects.First(o => o.name == name);
	}

	[Theory]
	[InlineData("d", 1, 2, 3, true)]
	[InlineData("Menu", 2, 3, 7, false)]
	public void Menus(string build, int alphabet, int numbers, int poems, bool prompt)
	{
		Assert.Equal("sound backsound\n", Start(build, 0));
		foreach (var b in new[] { "mystyle", "mystyle2", "myshapes", "mystyle4" })
		{
			Start(build, 0);
			Assert.StartsWith("url https://", Click(b));
		}
		foreach (var (b, level) in new[] { ("mystyle1", alphabet), ("mystyle3", numbers), ("mypoems", poems) })
		{
			Start(build, 0);
			Assert.Equal("level " + level + "\n", Click(b));
		}
		Start(build, 0);
		// In build d, exit opens a rating prompt and prints nothing; in Menu it quits at once.
		Assert.Equal(prompt ? "" : "quit\n", Click("myexit", 2));
		if (prompt)
		{
			// The first eight labels belong to the menu. The prompt adds its text, two answers and
			// the icon.
			Assert.Equal(new[] { "Please Rate This Application", "YES", "NO", "icon" }, Labels.Skip(8));
			Assert.StartsWith("url https://", Click("YES", 2));
			Assert.Equal("quit\n", Click("NO"));
		}
		Assert.True(Engine.quit);
		Start(build, 0);
		Assert.Equal("quit\n", Frames(1, key: KeyCode.Escape));
	}

	[Fact]
	public void Icon()
	{
		Start("d", 0);
		var g = Find("icon").guiTexture;
		// Rect prints x y width height, so the icon sits at 20,20 and is 20 pixels square.
		Assert.Equal("20 20 20 20 img", g.pixelInset + " " + g.texture.name);
	}

	[Theory]
	[InlineData(1, "Targetabc", "abcSound", 26, "abc1", 1f, "sound endsound\n")]
	[InlineData(2, "TargetNumber", "numberSound", 20, "numberImg0", 0.5f, "")]
	public void Tapping(int level, string target, string sound, int count, string shown, float volume, string end)
	{
		Start("d", level);
		var o = Find(target);
		var a = o.GetComponent<AudioSource>();
		Assert.Equal("", Click(10, 10));
		// 10,10 misses the 540..740 by 200..400 box, but 600,300 hits it. The tap speaks the first
		// sound, and the zero-time jump event fires in the same frame.
		Assert.Equal("sound " + sound + "0\nsound jump\n", Click(600, 300));
		Assert.Equal((volume, 1f), (a.volume, a.pitch));
		// 60 frames outlast the 50-frame clip, so its end event has run.
		Frames(60);
		Assert.Equal(shown, o.renderer.material.name);
		Assert.DoesNotContain(Engine.objects, x => x.name.EndsWith("Container0"));
		var last = "";
		// There are count taps in all, one per sound. The last tap, once its clip ends, loads
		// level 0.
		for (int i = 1; i < count; i++)
		{
			Click(600, 300);
			last = Frames(60);
		}
		Assert.Contains(end + "level 0\n", last);
	}

	[Fact]
	public void Shapes()
	{
		var clips = new[] { ("Squre", "SquareAnim"), ("Rectangle", "RectangleAnim"), ("Circle", "circleAnim"), ("triangle", "TriangleAnim") };
		for (int i = 0; i < 4; i++)
		{
			Start("Menu", 1);
			var o = Find(clips[i].Item1);
			var box = o.GetComponent<Collider>().box;
			var other = Engine.objects.First(x => x != o).GetComponent<Collider>().box;
			Assert.Contains("sound shapesound" + i, Click(box.x + 1, box.y + 1));
			Assert.True(o.transform.animation[clips[i].Item2].time > 0);
			Assert.Contains("img" + i, Labels);
			// While the tapped shape is busy, a tap on another shape makes no sound. The image
			// stays through 200 frames in all, and the next frame hides it and resets the clip
			// time to 0.
			Assert.DoesNotContain("sound", Click(other.x + 1, other.y + 1, 199));
			Assert.Contains("img" + i, Labels);
			Frames(1);
			Assert.DoesNotContain("img" + i, Labels);
			Assert.Equal(0, o.transform.animation[clips[i].Item2].time);
		}
	}

	[Theory, InlineData(1), InlineData(2), InlineData(3), InlineData(4), InlineData(5), InlineData(6), InlineData(7)]
	public void Escape(int level)
	{
		Start("Menu", level);
		Assert.EndsWith("level 0\n", Frames(1, key: KeyCode.Escape));
	}

	[Fact]
	public void Poems()
	{
		Start("Menu", 7);
		var plane = Find("planee").renderer;
		Assert.Equal("", Click("mynext"));
		Assert.Equal("play poem0\n", Click("mystop", 2));
		Assert.Equal("background0", plane.material.name);
		Assert.True(Find("poems").GetComponent<AudioSource>().loop);
		Assert.Equal("pause poem0\n", Click("ppimg0", 2));
		Assert.Equal("play poem1\n", Click("mynext", 2));
		Assert.Equal("background1", plane.material.name);
		Assert.Equal("pause poem1\n", Click("ppimg0", 2));
		Assert.Equal("play poem1\n", Click("ppimg2", 2));
		Click("mynext");
		Assert.Equal("", Click("mynext"));
		// From poem1, one next reaches the last poem and a further next prints nothing; myprevious
		// then plays poem1 again.
		Assert.Equal("play poem1\n", Click("myprevious"));
	}

	[Fact]
	public void Apples()
	{
		Start("Menu", 4);
		Assert.Equal("sound appleSound0\n", Click(150, 615, 2));
		Assert.Equal(new[] { "img0", "applenames0" }, Labels.Take(2));
		Assert.Equal("", Click(150, 615) + Click(1050, 615, 150));
		Assert.Equal("sound appleSound2\n", Click(1050, 615, 2));
		Assert.Equal("img2", Labels[0]);
		Frames(155);
		for (int i = 1; i < 26; i++)
			Assert.Equal("sound appleSound" + i + "\n", Click(150, 615, 155));
		// Index 26 is the 27th and last sound, and the same click then loads level 0.
		Assert.Equal("sound appleSound26\nlevel 0\n", Click(150, 615, 2));
	}

	[Theory]
	[InlineData(5, "abcSound", "snd")]
	[InlineData(6, "numberSound", "clip")]
	public void Quiz(int level, string sound, string wrong)
	{
		// The start speaks once, the shown one, also when its first draw clashes.
		for (int i = 0; i < 100; i++)
		{
			var start = Start("Menu", level);
			// Labels[0] is the shown image, such as abc3. Replacing its prefix with the sound
			// field's name gives abcSound3, the clip that must be spoken first.
			Assert.StartsWith("sound " + Labels[0].Replace(sound.Replace("Sound", ""), sound) + "\nlog ", start);
		}
		for (int i = 0; i < 600; i++)
		{
			var r = Engine.drawn[0].rect;
			if (i > 100)
				Assert.True(r.x >= 60 && r.x <= 960 && r.y >= 35 && r.y <= 280);
			Frames(1);
		}
		// The labels from index 2 on are the answer buttons. The one matching the shown image
		// speaks its sound and brings a happy face.
		Assert.Contains("sound " + sound, Click(Labels.Skip(2).First(l => l == Labels[0]), 2));
		Assert.StartsWith("happyimg", Labels[1]);
		// Any other answer plays the level's wrong clip, snd or clip, never the answer sound, and
		// shows a sad face.
		var answer = Click(Labels.Skip(2).First(l => l != Labels[0]), 2);
		Assert.Contains("sound " + wrong + "\n", answer);
		Assert.DoesNotContain("sound " + sound, answer);
		Assert.StartsWith("sadimg", Labels[1]);
	}

	[Fact]
	public void NumberQuizPressedFaces()
	{
		Start("Menu", 6);
		var q = Find("NumberChoice").GetComponent<NumberChoice>();
		var d = false;
		for (int i = 0; i < 100 && !d; i++)
		{
			foreach (var s in new[] { q.amystyle, q.bmystyle, q.cmystyle, q.dmystyle })
				Assert.Equal(s.normal.background.name.Replace("number", "numberpress"), s.active.background.name);
			// d turns true once the fourth choice shows the question's image, and up to 100
			// correct answers give that case a chance to occur.
			d = q.dmystyle.normal.background == q.mystyle.normal.background;
			Click(Labels.Skip(2).First(l => l == Labels[0]), 2);
		}
		Assert.True(d);
	}
}
