namespace Impeller
{
	/// <summary>
	/// One screen of the program. The host builds its scene once and calls Update every frame.
	/// </summary>
	public interface IProgramState
	{
		Scene BuildScene(InputMethod inputMethod, LogicalResolution resolution);
		ProgramStateCommand Update(double elapsedTime);
	}

	/// <summary>
	/// An animated change from one state's scene to the next; progress runs from 0 to 1 over Duration seconds.
	/// </summary>
	public interface ITransition
	{
		float Duration { get; }
		Scene GetScene(Scene oldScene, Scene newScene, float progress, LogicalResolution resolution);
	}

	/// <summary>
	/// What the host should do after a state's Update.
	/// </summary>
	public sealed class ProgramStateCommand
	{
		/// <summary>
		/// Null to stay in the current state.
		/// </summary>
		public IProgramState NextState { get; private set; }

		/// <summary>
		/// Null for an immediate switch.
		/// </summary>
		public ITransition Transition { get; private set; }

		private ProgramStateCommand(IProgramState nextState, ITransition transition)
		{
			NextState = nextState;
			Transition = transition;
		}

		public static ProgramStateCommand Continue()
		{
			return new ProgramStateCommand(null, null);
		}

		public static ProgramStateCommand TransitionTo(IProgramState nextState)
		{
			return new ProgramStateCommand(nextState, null);
		}

		public static ProgramStateCommand TransitionTo(IProgramState nextState, ITransition transition)
		{
			return new ProgramStateCommand(nextState, transition);
		}
	}

	/// <summary>
	/// How the player gives input; passed through to BuildScene and never read by the game.
	/// </summary>
	public enum InputMethod
	{
		Touch,
		Mouse,
	}
}
