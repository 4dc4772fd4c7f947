// Stand-in for the Unity engine (UnityEngine): only the members this project calls; draws nothing.
namespace UnityEngine
{
	using System.Collections;

	/// <summary>
	/// A part attached to a GameObject.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Behaviour : Component
	{
	}

	/// <summary>
	/// Its private messages (Awake, Start, Update, OnGUI, OnDestroy) are found by name and called by EngineHost.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Runs the routine up to its first yield at once; EngineHost.Frame steps it afterwards.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineHost.StartCoroutine(this, routine);
		}
	}
}
