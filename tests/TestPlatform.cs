using System;
using System.Collections.Concurrent;
using System.IO;
using Impeller;

/// <summary>
/// The platform for tests: sounds and music are silent, saves go to a new temporary folder, and
/// text resources are read from the Resources folder copied beside the tests.
/// </summary>
public class TestPlatform : IPlatform
{
	/// <summary>
	/// Every text resource asked for that was not there, from any instance.
	/// </summary>
	public static readonly ConcurrentBag<string> MissingTextResources = new ConcurrentBag<string>();

	public TestPlatform()
	{
		InternalSavePath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(InternalSavePath);
	}

	/// <summary>
	/// Sets Global.Platform to a TestPlatform unless it already is one. The static data classes keep
	/// the handles of whichever platform was current when they first loaded.
	/// </summary>
	public static void Install()
	{
		if (!(Global.Platform is TestPlatform))
			Global.Platform = new TestPlatform();
	}

	public string InternalSavePath { get; }

	public ISoundHandle LoadSound(string path, float volume)
	{
		return SoundHandle.Empty;
	}

	public IMusicHandle LoadMusic(string path)
	{
		return new SilentMusic();
	}

	public string LoadTextResource(string path)
	{
		var file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
		if (File.Exists(file))
			return File.ReadAllText(file);
		MissingTextResources.Add(path);
		return null;
	}

	class SilentMusic : IMusicHandle
	{
		public float Volume { get; set; } = 1f;

		public bool IsPlaying { get; private set; }

		public void Play()
		{
			IsPlaying = true;
		}

		public void Stop()
		{
			IsPlaying = false;
		}
	}
}
