// Stand-in for Unity: not Unity. The drawing and sound components the game's scripts use. Nothing is
// drawn or heard: Renderer.enabled says whether an object shows, and a sound that plays is logged.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Material material = new Material();
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		// Nothing is heard while AudioListener.volume is 0.
		public void Play()
		{
			if (AudioListener.volume > 0)
				Debug.Log("plays " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
