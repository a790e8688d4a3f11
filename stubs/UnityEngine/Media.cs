// Stand-in for the Unity engine's sound, animation, rendering and UI parts: plain replacements
// with only the members that the scripts call. Nothing is heard or drawn; each visible change
// (a clip that starts, an animation state, a material value, the skybox, a sprite, a fill, a
// label) prints one line through Debug.Log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class Collider : Component { }

	public enum AudioRolloffMode { Logarithmic, Linear }

	public class AudioSource : Component
	{
		float level = 1;

		public AudioClip clip;
		public float pitch = 1;
		public float spatialBlend;
		public float dopplerLevel = 1;
		public float spread;
		public AudioRolloffMode rolloffMode;
		public float minDistance = 1;
		public float maxDistance = 500;

		// Kept within 0..1, as the engine does.
		public float volume { get { return level; } set { level = Math.Clamp(value, 0f, 1f); } }

		public void Play()
		{
			Debug.Log(name + " plays " + clip + " (volume " + volume + ", pitch " + pitch + ")");
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Debug.Log(name + " plays " + clip + " once (volume " + volume * volumeScale + ", pitch " + pitch + ")");
		}
	}

	public class Animator : Component
	{
		public void Play(string stateName)
		{
			Debug.Log(name + " animation " + stateName);
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> values = new Dictionary<string, float>();

		public void SetFloat(string property, float value)
		{
			float old;
			if (values.TryGetValue(property, out old) && old == value) return;
			values[property] = value;
			Debug.Log(name + " " + property + " " + value);
		}
	}

	public static class RenderSettings
	{
		static Material sky;

		public static Material skybox {
			get { return sky; }
			set { sky = value; Debug.Log("skybox " + value); }
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		float fill = 1;
		Sprite shown;

		public Material material;

		// Kept within 0..1, as the engine does.
		public float fillAmount {
			get { return fill; }
			set {
				float next = Math.Clamp(value, 0f, 1f);
				if (next == fill) return;
				fill = next;
				Debug.Log(name + " fill " + fill);
			}
		}

		public Sprite sprite {
			get { return shown; }
			set { shown = value; Debug.Log(name + " sprite " + value); }
		}
	}

	public class Text : Component
	{
		string shown;

		public string text {
			get { return shown; }
			set {
				if (value == shown) return;
				shown = value;
				Debug.Log(name + " text \"" + value + "\"");
			}
		}
	}
}
