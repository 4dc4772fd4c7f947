// Stand-in for the Unity engine (UnityEngine): only the members this project calls; draws nothing.
namespace UnityEngine
{
	using System;

	/// <summary>
	/// Each line is printed to standard output and raised through Application.logMessageReceived.
	/// </summary>
	public static class Debug
	{
		public static bool isDebugBuild { get; internal set; }

		public static ILogger unityLogger { get; } = new UnityLogger();

		public static void Log(object message)
		{
			Write(LogType.Log, message == null ? "Null" : message.ToString());
		}

		public static void LogFormat(string format, params object[] args)
		{
			Write(LogType.Log, string.Format(format, args));
		}

		internal static void Write(LogType type, string message)
		{
			Console.WriteLine(type == LogType.Log ? message : type + ": " + message);
			Application.RaiseLogMessage(message, StackTraceUtility.ExtractStackTrace(), type);
		}

		sealed class UnityLogger : ILogger
		{
			public void Log(LogType logType, string tag, object message)
			{
				Write(logType, tag + ": " + message);
			}
		}
	}

	public interface ILogger
	{
		void Log(LogType logType, string tag, object message);
	}

	public enum LogType
	{
		Error = 0,
		Assert = 1,
		Warning = 2,
		Log = 3,
		Exception = 4,
	}

	public static class StackTraceUtility
	{
		/// <summary>
		/// The caller's stack, one frame a line.
		/// </summary>
		public static string ExtractStackTrace()
		{
			return new System.Diagnostics.StackTrace(1, false).ToString();
		}
	}
}
