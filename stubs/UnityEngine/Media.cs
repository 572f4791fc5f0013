// Stand-in for the Unity engine (not Unity's code): what is drawn and heard. Textures are named
// placeholders with no pixels; the stand-in is the speaker too, and writes a line for each sound
// and animation.
namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material[] materials;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("sound plays: " + gameObject.name);
		}

		public void Stop()
		{
			isPlaying = false;
			Debug.Log("sound stops: " + gameObject.name);
		}

		public void Pause()
		{
			isPlaying = false;
			Debug.Log("sound pauses: " + gameObject.name);
		}

		public void PlayOneShot(AudioClip clip) { Debug.Log("sound plays once: " + clip?.name); }
	}

	public class Animation : Behaviour
	{
		public void Play(string animation) { Debug.Log("animation: " + gameObject.name + " plays " + animation); }
	}
}
