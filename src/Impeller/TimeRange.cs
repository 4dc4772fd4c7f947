namespace Impeller
{
	/// <summary>
	/// A span of seconds on a rig's part timelines, from Start to End.
	/// </summary>
	public struct TimeRange
	{
		public readonly float Start;
		public readonly float End;

		public TimeRange(float start, float end)
		{
			this.Start = start;
			this.End = end;
		}

		public float Duration { get { return End - Start; } }
	}
}
