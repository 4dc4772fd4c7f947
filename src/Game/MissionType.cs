/*
 * Holds one mission's configuration as public fields, with hooks that are invoked against an
 * IPuzzle. Each delegate defaults to a no-op or empty result, so calling one needs no null check.
 */
using System;
using Impeller;

namespace Game
{
	public sealed class MissionType
	{
		public string SaveID = string.Empty;
		public EcosystemType Ecosystem;
		public LocString Name;
		public Scene Preview = Scene.Empty;
		public PuzzleTileType[] TileTypes = new PuzzleTileType[0];
		public ScoreChunk[] ScoreProgression = new ScoreChunk[0];
		public bool AllowDeath = true;
		public bool AllowExtinction;
		public Maybe<PuzzleTileType> BaseFoodType = Maybe.Nothing;
		public Maybe<PuzzleTileType> WinterBaseFoodType = Maybe.Nothing;
		public int BaseFoodQuantity;
		public Maybe<Index2[]> HandAnimationPath = Maybe.Nothing;
		public Action<IPuzzle> OnInitialize = (a => { });
		public Action<IPuzzle, PuzzleTileType, int> OnPointsGained = ((a, b, c) => { });
		public Action<IPuzzle> OnAdvanceGameTimer = (a => { });
		public Maybe<LocString> NormalInstructions = Maybe.Nothing;
		public TutorialInfo[] Tutorials = new TutorialInfo[0];
		/// <summary>
		/// True only when at least one tutorial is set, so the default empty array gives false.
		/// </summary>
		public bool HasTutorial { get { return Tutorials.Length > 0; } }
		public Maybe<PuzzleTileType> FactAnimal = Maybe.Nothing;
		/// <summary>
		/// Defaults to an empty scene for any handler or orientation flag passed.
		/// </summary>
		public Func<Action<PuzzleTileType>, bool, Scene> BuildFoodweb = ((onClick, isPortrait) => Scene.Empty);
		public int IsChallenge;
		public bool ReturnToEcosystemSelectWhenComplete = false;
		public bool UsesDayNight = false;
	}
}
