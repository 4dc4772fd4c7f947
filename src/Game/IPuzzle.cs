/*
 * Declares what a puzzle exposes to game code: the read-only board view inherited from
 * IPuzzleState, plus tile writes, migration counts, scoring, transitions, timed animation and
 * particle scheduling, and tutorial hooks. The interface sets no call order, so that is left to
 * implementations.
 */
using System;
using Impeller;

namespace Game
{
	public interface IPuzzle : IPuzzleState
	{
		RandomGenerator Random { get; }
		
		int TurnCount { get; }
		
		IScoreTracker ScoreTracker { get; }
		
		void Bloom();
		bool WinterBloom();
		void MigrateIn(PuzzleTileType tileType, int fallbackAmount);
		void MigrateOut(PuzzleTileType tileType);
		int GetMigrationCount(PuzzleTileType tileType);
		void SetMigrationCount(PuzzleTileType tileType, int count);
		void SpawnBaseFood(Index2 key);
		bool SpawnWinterBaseFood(Index2 key);
		void ClearTutorialHackIDs();
		/// <summary>
		/// Takes a Maybe rather than a bare tile, so one call can write a square either with or
		/// without a tile.
		/// </summary>
		void SetTile(Index2 location, Maybe<PuzzleTile> tile);
		Maybe<PuzzleTile> GetTile(Index2 location);
		void AdjustAbilityUses(PuzzleTileType tileType, int adjustment);
		void AwardPoints(int points, PuzzleTileType typeCausedBy);
		float TransitionProgress { get; }
		void StartTransition(bool toSecondary);
		/// <summary>
		/// In this overload the float comes after the animation and is its length; the next two
		/// overloads take a start time first.
		/// </summary>
		void ScheduleAnimation(PuzzleLayerItem<IAnimatable<Scene>> anim, float animationLength);
		void ScheduleAnimation(float startTime, PuzzleLayerItem<IAnimatable<Scene>> anim);
		void ScheduleAnimation(float startTime, Action callback);
		void SpawnParticles(ParticleEmitter particles);
		void PlayScoreAnimation(float startTimeOffset, int score, Index2 square);
		void PlayBloomAnimation();

		void ForceGameTimeForTutorial(int time);
		bool IsInTutorial();
	}
}
