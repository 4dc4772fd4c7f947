// Stand-in for the Unity engine (UnityEngine): only the members this project calls; draws nothing.
namespace UnityEngine
{
	using System;
	using System.IO;

	/// <summary>
	/// Loads prefabs the host registered (EngineHost.RegisterPrefab) and text files from a Resources folder beside the program.
	/// </summary>
	public static class Resources
	{
		static readonly string[] TextExtensions = { "", ".csv", ".fnt" };

		/// <summary>
		/// Null when nothing is found under the path.
		/// </summary>
		public static Object Load(string path)
		{
			Func<GameObject> factory;
			if (EngineHost.prefabs.TryGetValue(path, out factory))
			{
				return new Prefab(path, factory);
			}
			// Unity paths leave the extension out, so each text extension is tried after the bare path.
			var basePath = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			foreach (var extension in TextExtensions)
			{
				if (File.Exists(basePath + extension))
				{
					var asset = new TextAsset(File.ReadAllText(basePath + extension));
					asset.name = Path.GetFileNameWithoutExtension(path);
					return asset;
				}
			}
			return null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}
}
