/*
 * Reports the score, its current chunk and index, and win status, and maps scores to chunks.
 */
using Impeller;

namespace Game
{
	public interface IScoreTracker
	{
		int Score { get; }
		int ChunkIndex { get; }
		Maybe<ScoreChunk> Chunk { get; }
		bool HasWon { get; }
		int GetChunkIndexFor(int score);
		Maybe<ScoreChunk> GetChunkIfPassedMilestone(int newPoints);
	}
}
