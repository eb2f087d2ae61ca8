// Stand-in for the engine's components and assets (Animation, ParticleSystem, Material, Mesh, Sprite,
// MeshFilter, MeshRenderer, SpriteRenderer, TextMesh, AudioSource): blank placeholders that hold what the
// scripts set and print what the screen would show.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Mesh : Object {}

	public class Sprite : Object {}

	public class AnimationClip : Object {}

	public class Material : Object
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetColor (string property, Color color) { colors[property] = color; }

		public Color GetColor (string property)
		{
			return colors.TryGetValue(property, out Color color) ? color : new Color();
		}
	}

	public class AnimationState
	{
		public float time;
		public float speed = 1;
	}

	/// <summary>A blank clip: once played it keeps playing until another is played.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public bool isPlaying { get; private set; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play ()
		{
			isPlaying = true;
			Host.Say("anim " + gameObject.name + ": " + clip.name);
		}
	}

	public class ParticleSystem : Component
	{
		public float playbackSpeed = 1;
	}

	public class MeshFilter : Component
	{
		Mesh shown;

		public Mesh mesh
		{
			get { return shown; }
			set
			{
				if (value != shown)
					Host.Say("mesh " + gameObject.name + ": " + value.name);
				shown = value;
			}
		}
	}

	public class MeshRenderer : Component
	{
		Material shown;

		public Material material
		{
			get { return shown; }
			set
			{
				if (value != shown)
					Host.Say("material " + gameObject.name + ": " + value.name);
				shown = value;
			}
		}
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1);
	}

	public class TextMesh : Component
	{
		public Color color = new Color(1, 1, 1);
	}

	public class AudioSource : Behaviour
	{
		bool muted;

		public bool mute
		{
			get { return muted; }
			set
			{
				if (value != muted)
					Host.Say(value ? "sound muted" : "sound on");
				muted = value;
			}
		}
	}
}
