namespace Impeller
{
	public interface ISoundHandle
	{
		void Play();

		/// <summary>
		/// Positional form; the game always passes default(Vector3).
		/// </summary>
		void Play(Vector3 position);
	}

	public interface IMusicHandle
	{
		float Volume { set; }
		bool IsPlaying { get; }
		void Play();
		void Stop();
	}

	public static class SoundHandle
	{
		/// <summary>
		/// A sound that plays nothing.
		/// </summary>
		public static readonly ISoundHandle Empty = new EmptySoundHandle();

		private sealed class EmptySoundHandle : ISoundHandle
		{
			public void Play()
			{
			}

			public void Play(Vector3 position)
			{
			}
		}
	}
}
