using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Game;
using Impeller;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts the game as the host does (hooks, the splash scene, then the game scene) and drives it
/// with the host's commands. The save file is written before the start, so each test chooses its
/// progress.
/// </summary>
public static class GameDriver
{
	public static readonly List<string> Log = new List<string>();

	static string SaveFolder
	{
		get { return Path.Combine(Path.GetTempPath(), "game-jobs-" + System.Environment.ProcessId); }
	}

	/// <summary>
	/// Where the game keeps its save: fixed when PersistenceManager is first touched.
	/// </summary>
	public static string SavePath
	{
		get { return (string)typeof(PersistenceManager).GetField("SavePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
	}

	/// <summary>
	/// Starts a new run on a screen of the given size with the given completed levels (or, with
	/// keepSave, the save the last run left), and waits through the splash to the ecosystem menu.
	/// </summary>
	public static void Start(string completedLevels = "", bool portrait = false, bool debug = false, string dpi = "0", int width = 0, int height = 0, bool keepSave = false)
	{
		EngineHost.Reset();
		// A new app run: the loader's once-per-run guard starts unset.
		typeof(GameLoader).GetField("SceneInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Log.Clear();
		Application.logMessageReceived += (message, stack, type) => Log.Add(message);
		if (Global.Platform == null)
		{
			// The game's save path is fixed from the platform's folder at its first use: make it this run's folder.
			EngineHost.SetPersistentDataPath(SaveFolder);
			Global.Platform = new UnityPlatform();
		}
		Directory.CreateDirectory(Path.GetDirectoryName(SavePath));
		// A new run knows only the progress it loads from the save.
		typeof(PersistenceManager).GetField("saveFile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new PersistenceManager.SaveFile());
		typeof(MusicManager).GetField("themeMusicPlaying", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		if (!keepSave)
			File.WriteAllText(SavePath, completedLevels + "\n");
		L.CurrentLanguage = LocalizationLanguage.English;
		Host.Program.Start(width > 0 ? width : portrait ? 540 : 1280, height > 0 ? height : portrait ? 960 : 752, dpi, SaveFolder, debug);
		Run("wait 8");
		Assert.IsType<EcosystemSelectState>(State);
	}

	/// <summary>
	/// Runs host commands; asserts that none of them stopped the game.
	/// </summary>
	public static void Run(params string[] commands)
	{
		foreach (var command in commands)
			Assert.True(Host.Program.Execute(command), command);
	}

	public static UnityBehavior Behavior
	{
		get { return (UnityBehavior)Object.FindObjectOfType(typeof(UnityBehavior)); }
	}

	/// <summary>
	/// The program state the game runs now.
	/// </summary>
	public static IProgramState State
	{
		get { return Get<IProgramState>(Behavior, "state"); }
	}

	/// <summary>
	/// Reads a private field of one of the game's objects.
	/// </summary>
	public static T Get<T>(object target, string field)
	{
		for (var type = target.GetType(); type != null; type = type.BaseType)
		{
			var info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (info != null)
				return (T)info.GetValue(target);
		}
		throw new System.MissingFieldException(target.GetType().Name, field);
	}
}
