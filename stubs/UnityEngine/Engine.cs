// Stand-in for the Unity engine (UnityEngine): only the members this project calls; draws nothing.
namespace UnityEngine
{
	using System;

	public static class Time
	{
		/// <summary>
		/// The seconds of the frame being run (EngineHost.Frame).
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// There is no sound output; the volume is only stored.
	/// </summary>
	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>
		/// A number in 0..1.
		/// </summary>
		public static float value
		{
			get { return (float)generator.NextDouble(); }
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	/// <summary>
	/// Marks a static method that EngineHost.RunInitializeHooks calls.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute
	{
		public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType)
		{
		}
	}

	public enum RuntimeInitializeLoadType
	{
		BeforeSceneLoad = 1,
	}
}
