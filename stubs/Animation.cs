// Stand-in for Unity's Animation and AudioSource: no skinning and no sound device, only the state
// of each clip that the scripts read (playing, time, layer, wrap mode).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, ClampForever = 8 }

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public bool enabled;
		public int layer;
		public WrapMode wrapMode;
		public float speed = 1;
		public float time;
		public float length { get { return clip.length; } }
	}

	public class Animation : Behaviour
	{
		readonly List<AnimationState> states = new List<AnimationState>();
		public AnimationClip clip;
		public WrapMode wrapMode;
		// The default clip plays by itself when its object starts.
		public bool playAutomatically;
		bool started;

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }
		public bool isPlaying { get { return states.Any(s => s.enabled); } }
		internal IEnumerable<string> Playing { get { return states.Where(s => s.enabled).Select(s => s.name); } }

		public void AddClip(AnimationClip clip, string newName)
		{
			states.Add(new AnimationState { name = newName, clip = clip });
			if (this.clip == null) this.clip = clip;
		}

		AnimationState Named(string name)
		{
			var state = this[name];
			if (state == null) Debug.Log("The animation state " + name + " could not be played because it couldn't be found!");
			return state;
		}

		public bool Play() { return clip != null && Play(states.First(s => s.clip == clip).name); }
		public bool Play(string animation)
		{
			var state = Named(animation);
			if (state == null) return false;
			foreach (var s in states) if (s != state && s.layer == state.layer) s.enabled = false;
			if (!state.enabled) state.time = 0;
			state.enabled = true;
			return true;
		}
		// The state plays from its start; the others on its layer stop.
		public void CrossFade(string animation)
		{
			var state = Named(animation);
			if (state == null) return;
			foreach (var s in states) if (s != state && s.layer == state.layer) s.enabled = false;
			state.time = 0;
			state.enabled = true;
		}
		// A weight of 0 stops the state.
		public void Blend(string animation, float targetWeight)
		{
			var state = Named(animation);
			if (state == null) return;
			state.enabled = targetWeight > 0;
		}
		public void Stop() { foreach (var s in states) { s.enabled = false; s.time = 0; } }
		public void SyncLayer(int layer) { }

		internal void Advance()
		{
			if (playAutomatically && !started) Play();
			started = true;
			foreach (var s in states.Where(s => s.enabled))
			{
				s.time += Time.deltaTime * s.speed;
				var mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				if (s.time < s.length) continue;
				if (mode == WrapMode.Loop) s.time %= s.length;
				else if (mode == WrapMode.ClampForever) s.time = s.length;
				else { s.enabled = false; s.time = 0; }
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool isPlaying;
		float playedFor;
		public readonly List<AudioClip> oneShots = new List<AudioClip>();
		// One-shots still sounding, with the frame each ends at.
		internal readonly List<(AudioClip clip, int until)> sounding = new List<(AudioClip, int)>();

		public void Play() { isPlaying = clip != null; playedFor = 0; }
		// Ends the clip and every one-shot of this source.
		public void Stop() { isPlaying = false; sounding.Clear(); }
		public void PlayOneShot(AudioClip clip)
		{
			oneShots.Add(clip);
			sounding.Add((clip, Host.frame + (int)Math.Round(clip.length / Host.FrameTime)));
		}

		// Sound runs in real time, paused game or not.
		internal void Advance()
		{
			sounding.RemoveAll(s => s.until <= Host.frame);
			if (!isPlaying || loop) return;
			playedFor += Host.FrameTime;
			if (playedFor >= clip.length) isPlaying = false;
		}
	}
}
