#if UNITY_5_0 || UNITY_WEBGL
using Impeller;
#endif

namespace Game
{
	public enum MatchMixing
	{
		None,
		All,
	}

	public enum MatchAnimation
	{
		BabySnowball,
		Fungus,
	}

	public enum MatchBehavior
	{
		Reproduces,
		MovesAlongChain,
		MatchesOnce,
		MatchesOnceThenMigrates,
		Snake,
		Egg,
	}
}
