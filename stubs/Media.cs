// Stand-in for the Unity engine's sound, animation, lights, cameras and renderers (not Unity
// itself): they print what starts and hold what the scripts set. Only the members called.
using System.Linq;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length;
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;

		public void Play() { Played(clip); }
		public void PlayOneShot(AudioClip clip) { Played(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Played(clip); }

		static void Played(AudioClip clip)
		{
			if (clip != null)
				Engine.Print("sound " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public sealed class AnimationClip : Object { }

	/// <summary>Prints a clip when it starts, not while it goes on playing.</summary>
	public sealed class Animation : Behaviour
	{
		string playing;

		public void Play(string animation)
		{
			if (playing != animation)
				Engine.Print("animation " + animation);
			playing = animation;
		}
	}

	public sealed class Light : Behaviour
	{
		public float intensity = 1;
		public float range = 10;
	}

	public sealed class Material : Object { }

	public sealed class Renderer : Component
	{
		public Material material;
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				return Engine.Objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
					.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
			}
		}
	}
}
