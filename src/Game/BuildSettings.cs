namespace Game
{
	/// <summary>
	/// Build-time switches, set for a release build.
	/// </summary>
	public static class BuildSettings
	{
		public static readonly bool IsDebug = false;
		public static readonly bool Debug_EarnedAllTrophies = false;

		public static bool CanUseCheats
		{
			get { return UnityEngine.Debug.isDebugBuild; }
		}
	}
}
