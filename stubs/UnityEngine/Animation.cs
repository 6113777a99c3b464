// A stand-in of the Unity engine, not the engine: legacy animations and their events, with no pose.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get { return states[name]; }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { clip = clip };
		}

		public bool Play(string animation)
		{
			var s = states[animation];
			if (!s.playing)
				s.time = 0;
			s.playing = true;
			return true;
		}

		public void Stop(string name)
		{
			states[name].playing = false;
			states[name].time = 0;
		}

		public void Sample()
		{
		}

		// Advances each playing clip by one frame and sends the events whose time it passes to the
		// scripts on this object; a clip stops at its end.
		internal void Step(float dt)
		{
			foreach (var s in states.Values)
			{
				if (!s.playing)
					continue;
				float t0 = s.time;
				bool end = t0 + dt >= s.clip.length;
				s.time = end ? s.clip.length : t0 + dt;
				s.playing = !end;
				foreach (var e in s.clip.events)
					if (e.time >= t0 && (end || e.time < t0 + dt))
						foreach (var c in gameObject.components.OfType<MonoBehaviour>().ToArray())
							Engine.Send(c, e.functionName, e.objectReferenceParameter);
			}
		}
	}

	public class AnimationState
	{
		public float time;
		internal AnimationClip clip;
		internal bool playing;
	}

	public class AnimationClip : Object
	{
		public float length;
		internal List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent evt)
		{
			events.Add(evt);
		}
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
		public Object objectReferenceParameter;
	}
}
