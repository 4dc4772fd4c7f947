namespace Impeller
{
	/// <summary>
	/// What the host provides: sounds, music, the save folder and text resources.
	/// </summary>
	public interface IPlatform
	{
		/// <summary>
		/// Path such as "Sounds/ButtonPress.wav"; a sound that isn't there gives a handle that plays nothing.
		/// </summary>
		ISoundHandle LoadSound(string path, float volume);

		IMusicHandle LoadMusic(string path);

		string InternalSavePath { get; }

		/// <summary>
		/// The text of a resource file such as "Fonts/Body_Large.fnt", or null when absent.
		/// </summary>
		string LoadTextResource(string path);
	}
}
