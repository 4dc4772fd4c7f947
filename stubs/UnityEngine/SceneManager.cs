// Stand-in for the Unity engine (UnityEngine.SceneManagement): only the members this project calls.
namespace UnityEngine.SceneManagement
{
	using System;

	public struct Scene
	{
		internal Scene(string name)
		{
			this.name = name;
		}

		public string name { get; }
	}

	public static class SceneManager
	{
		/// <summary>
		/// Raised after each scene load with the previous scene and the new one.
		/// </summary>
		public static event Action<Scene, Scene> activeSceneChanged;

		internal static void RaiseActiveSceneChanged(Scene previous, Scene next)
		{
			var handler = activeSceneChanged;
			if (handler != null)
			{
				handler(previous, next);
			}
		}

		internal static void ClearHandlers()
		{
			activeSceneChanged = null;
		}
	}
}
