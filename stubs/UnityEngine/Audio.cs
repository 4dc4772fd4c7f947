// Stand-in for the Unity engine (UnityEngine): only the members this project calls; plays no sound.
namespace UnityEngine
{
	/// <summary>
	/// Clips are never loaded here (Resources.Load gives none), so every source is blank.
	/// </summary>
	public class AudioClip : Object
	{
	}

	/// <summary>
	/// Plays nothing: a source counts as playing only between Play and Stop when it has a clip.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public float volume { get; set; } = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
