// Stand-in for the Unity engine (UnityEngine): only the members this project calls; draws nothing.
namespace UnityEngine
{
	using System.Collections;

	public class YieldInstruction
	{
	}

	/// <summary>
	/// Yielded from a coroutine: it resumes once this many seconds of Time.deltaTime have passed.
	/// </summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A running routine; yielding it makes the yielding coroutine wait until it ends.
	/// </summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal bool done;
		internal double resumeAt;
		internal Coroutine waitFor;
		internal int lastStepFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}
}
