namespace Impeller
{
	/// <summary>
	/// A finger (or the mouse button) touching down. Position is in the receiving handler's local frame.
	/// </summary>
	public sealed class TouchDownEvent
	{
		public readonly int ID;
		public readonly Vector2 Position;

		public TouchDownEvent(int id, Vector2 position)
		{
			ID = id;
			Position = position;
		}
	}

	/// <summary>
	/// A touch moving. Motion is the change since the last event for this touch, as a local vector.
	/// </summary>
	public sealed class TouchMotionEvent
	{
		public readonly int ID;
		public readonly Vector2 Position;
		public readonly Vector2 Motion;

		public TouchMotionEvent(int id, Vector2 position, Vector2 motion)
		{
			ID = id;
			Position = position;
			Motion = motion;
		}
	}

	public sealed class TouchUpEvent
	{
		public readonly int ID;
		public readonly Vector2 Position;

		public TouchUpEvent(int id, Vector2 position)
		{
			ID = id;
			Position = position;
		}
	}

	/// <summary>
	/// Sent once a frame; Time is the seconds elapsed since the previous frame.
	/// </summary>
	public sealed class UpdateEvent
	{
		public readonly double Time;

		public UpdateEvent(double time)
		{
			Time = time;
		}
	}

	/// <summary>
	/// The Android back key (Escape on a desktop).
	/// </summary>
	public sealed class BackPressedEvent
	{
	}
}
