// Stand-in for Unity's built-in components and assets: Camera (orthographic), Light, Renderer,
// Material, AudioSource, AudioClip, AudioListener, GUIText and GUITexture. Art and sound are blank
// placeholders with a name.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>
		/// The camera on the object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get { return PlayerLoop.Live<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); }
		}

		float halfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Ray(new Vector3(p.x + (position.x / Screen.width - 0.5f) * 2 * halfWidth,
				p.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize, p.z), new Vector3(0, 0, 1));
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3((position.x - p.x) / (2 * halfWidth) + 0.5f, (position.y - p.y) / (2 * orthographicSize) + 0.5f, position.z - p.z);
		}
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
		public Vector2 pixelOffset;
		public Material material;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}
}
