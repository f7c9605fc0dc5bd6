// A stand-in for Unity 4 (UnityEngine), which no registry serves: art and sound with no renderer and no sound device.
// A texture, material or clip is a name; a renderer, animation, audio source or particle system only keeps its state.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Texture2D : Object
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public sealed class Material : Object
	{
		public Texture2D mainTexture;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Material(string name)
		{
			this.name = name;
		}

		public void SetColor(string propertyName, Color color)
		{
			colors[propertyName] = color;
		}
	}

	public sealed class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public sealed class AnimationClip : Object
	{
	}

	public sealed class AnimationState
	{
		public string name;
		public int layer;
		public float speed = 1;
		public float normalizedTime;
		internal bool playing;

		internal AnimationState Copy()
		{
			return (AnimationState)MemberwiseClone();
		}
	}

	public sealed class Animation : Behaviour
	{
		public AnimationClip clip;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState state = new AnimationState();
			state.name = newName;
			states[newName] = state;
		}

		// The state of a clip that was added, else null.
		public AnimationState this[string name]
		{
			get { AnimationState state; return states.TryGetValue(name, out state) ? state : null; }
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState state in states.Values)
					if (state.playing)
						return true;
				return false;
			}
		}

		public bool Play()
		{
			return clip != null && Play(clip.name);
		}

		// Stops the other states of its layer, as Unity does.
		public bool Play(string animation)
		{
			AnimationState played = this[animation];
			if (played == null)
				return false;
			foreach (AnimationState state in states.Values)
				if (state.layer == played.layer)
					state.playing = false;
			played.playing = true;
			return true;
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		public void CrossFade(string animation, float fadeLength)
		{
			Play(animation);
		}

		public void Stop(string name)
		{
			if (this[name] != null)
				this[name].playing = false;
		}

		internal override Component Clone()
		{
			Animation copy = (Animation)base.Clone();
			copy.states = new Dictionary<string, AnimationState>();
			foreach (AnimationState state in states.Values)
				copy.states[state.name] = state.Copy();
			return copy;
		}
	}

	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		float level = 1;

		// Kept within 0 and 1, as Unity does.
		public float volume { get { return level; } set { level = value < 0 ? 0 : value > 1 ? 1 : value; } }
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	// Alive while it plays, for its duration or for as long as it loops.
	public sealed class ParticleSystem : Component
	{
		public float duration = 1;
		public bool loop;
		public bool enableEmission = true;
		bool playing;
		float startTime;

		public void Play()
		{
			playing = true;
			startTime = Time.time;
		}

		public void Stop()
		{
			playing = false;
		}

		public bool IsAlive()
		{
			return playing && (loop || Time.time - startTime < duration);
		}
	}

	public sealed class GUITexture : Behaviour
	{
		public Texture2D texture;
	}

	public sealed class GUIText : Behaviour
	{
		public string text;
	}
}
