#if UNITY_5_0 || UNITY_WEBGL
using Impeller;
#endif

namespace Game
{
	public enum MatchMixing
	{
		None,
		All,
		One,
	}

	public enum MatchAnimation
	{
		BabySnowball,
		Fungus,
	}

	public enum MatchBehavior
	{
		Reproduces,
		Default = Reproduces,
		MovesAlongChain,
		MatchesOnce,
		MatchesOnceThenMigrates,
		Snake,
		Egg,
	}
}
