// Stand-in for the Unity engine (UnityEngine): only the members this project calls; draws nothing.
namespace UnityEngine
{
	using System;
	using System.IO;

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		/// <summary>
		/// Raised for every Debug log line.
		/// </summary>
		public static event LogCallback logMessageReceived;

		/// <summary>
		/// The name of the last scene loaded; empty before the first load.
		/// </summary>
		public static string loadedLevelName { get; internal set; } = string.Empty;

		public static string persistentDataPath { get; internal set; } = Path.Combine(Path.GetTempPath(), "Game-persistent");

		/// <summary>
		/// Loads at once: see EngineHost.LoadScene.
		/// </summary>
		public static void LoadLevel(string name)
		{
			EngineHost.LoadScene(name);
		}

		/// <summary>
		/// No browser here: the address is printed.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL: " + url);
		}

		/// <summary>
		/// Only sets EngineHost.QuitRequested; the host stops its loop on it.
		/// </summary>
		public static void Quit()
		{
			EngineHost.QuitRequested = true;
		}

		internal static void RaiseLogMessage(string condition, string stackTrace, LogType type)
		{
			var handler = logMessageReceived;
			if (handler != null)
			{
				handler(condition, stackTrace, type);
			}
		}

		internal static void ClearLogHandlers()
		{
			logMessageReceived = null;
		}
	}
}
