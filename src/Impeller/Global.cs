using System;

namespace Impeller
{
	public static class Global
	{
		/// <summary>
		/// Set by the host before Sounds, Music or the save code are first touched.
		/// </summary>
		public static IPlatform Platform { get; set; }

		public static void LogFormattedInfo(string category, string format, params object[] args)
		{
			Console.WriteLine("[" + category + "] " + string.Format(format, args));
		}
	}
}
