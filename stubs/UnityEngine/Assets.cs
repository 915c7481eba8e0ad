// Stand-in for the game engine's assets and plain components (audio, lights, cameras, renderers,
// UI images and texts, events, the ad service). Assets are blank: the art is not in the project.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		Material _material;
		public Material material { get { return _material ?? (_material = new Material { name = name }); } set { _material = value; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main
		{
			get
			{
				return Player.components.OfType<Camera>().FirstOrDefault(c => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy && c.tag == "MainCamera");
			}
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying here only records whether a clip was set and never turns false, whereas the
		/// engine clears it when playback ends.
		/// </summary>
		public void Play() { isPlaying = clip != null; }
		/// <summary>
		/// Plays nothing and ignores both arguments, whereas the engine plays the clip once at that
		/// volume scale.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class LensFlare : Behaviour
	{
		public float brightness = 1;
	}

	public class Canvas : Behaviour { }

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height,
				pixelInset.width + s.x * Screen.width, pixelInset.height + s.y * Screen.height);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
		public Color color = Color.white;
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	[Serializable]
	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>Stand-in for the ad service: shows nothing, prints a line.</summary>
	public static class Advertisement
	{
		public static void Show() { Player.Print("Advertisement.Show"); }
	}
}
