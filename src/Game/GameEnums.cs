namespace Game
{
	/// <summary>
	/// The season of a score milestone; Summer and Winter drive the seasonal swaps.
	/// </summary>
	public enum ChunkType
	{
		Default,
		Summer,
		Winter,
	}

	/// <summary>
	/// The text styles; L.GetFont picks the font for the current language.
	/// </summary>
	public enum FontType
	{
		BodyLarge,
		BodyLargeBold,
		BodyMedium,
		BodyMediumItalic,
		GraphLarge,
		GraphSmall,
		TitleHandwritten,
		TitleHandwrittenSmall,
		TitleHandwrittenTiny,
		TitleHuge,
		TitleHugeOutline,
		TitleLarge,
		TitleMedium,
		TitleMediumOutline,
		TitleSmall,
	}

	/// <summary>
	/// Values of MissionType.IsChallenge (an int; 0 is an ordinary mission).
	/// </summary>
	public static class ChallengeType
	{
		public const int Hard = 1;
		public const int Normal = 2;
	}
}
