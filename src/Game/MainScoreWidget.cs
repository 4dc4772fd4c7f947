/*
 * Tracks a score against an ordered list of score thresholds (chunks). It draws the score as a
 * number, a status message and a row of bar segments that animate toward the score. Setting Score
 * stores the real score, schedules a delay before the display catches up, and recomposes the
 * scene. The update handler in that scene accumulates time and, once the delay passes, copies the
 * real score into displayScore and eases each bar's fill and width. The segment for the chunk the
 * displayed score is in takes most of the width, and the rest collapse to a fixed small width.
 */
using Impeller;
using System;

namespace Game
{
    /// <summary>
    /// A score threshold with the message shown while the score is below it. Chunks are read in
    /// array order as rising thresholds, and Message is formatted with Score as argument {0}.
    /// </summary>
    public struct ScoreChunk
    {
        public readonly int Score;
        public readonly LocString Message;
        public readonly ChunkType Type;

        public ScoreChunk(int score, LocString message, ChunkType type = ChunkType.Default)
        {
            Score = score;
            Message = message;
            Type = type;
        }
    }

    public sealed class MainScoreWidget : IWidget, IScoreTracker
    {
        private static readonly Rectangle NumberBounds = new Rectangle(0, 0, 238, 125);
        /// <summary>
        /// The number area is 238x125 at the origin, and the bar area is 318x125, placed by the
        /// Right region relative to the number area.
        /// </summary>
        private static readonly Rectangle BarBounds = new Rectangle(0, 0, 318, 125).At(RectRegion.Right, NumberBounds);
        private Scene composedScene;

        private readonly ScoreChunk[] scoreChunks;
        private readonly ScoreChunkBar[] chunkBars;
        private int realScore;
        /// <summary>
        /// Score currently drawn. It lags realScore until ScoreDelay has passed since the last
        /// change.
        /// </summary>
        private int displayScore;
        /// <summary>
        /// Time summed from update events, which nextScoreTime is compared against.
        /// </summary>
        private float lastUpdateTime = 0;
        private float nextScoreTime = 0;
        /// <summary>
        /// Score units per second that a bar's fill advances.
        /// </summary>
        private const float FillRate = 800;
        private const float ScoreDelay = .9f; // s
        private float zValue = -0.1f;
        /// <summary>
        /// Width of a collapsed segment: the empty bar's left and right caps with no middle.
        /// </summary>
        private static readonly int SmallProgressBarChunkWidth = (int)(Sprites.UI.Score.EmptyBarLeft.Scene.Bounds.Width + Sprites.UI.Score.EmptyBarRight.Scene.Bounds.Width);
        /// <summary>
        /// Middle piece of the empty bar, with one pixel trimmed from each side, stretched to fill
        /// wider segments.
        /// </summary>
        private static readonly Scene EmptyBarMiddle = Scene.FromTexture(Sprites.UI.Score.EmptyBarMiddle.Textures[0].CreateSubtexture(new Rectangle(new Vector2(1, 0), Sprites.UI.Score.EmptyBarMiddle.Scene.Bounds.Size - new Vector2(2, 0))));

        public MainScoreWidget(ScoreChunk[] scoreChunks)
        {
            this.scoreChunks = scoreChunks;
            // Widths are computed for score 0, so the first chunk starts expanded.
            var chunkWidths = CalculateChunkBarWidths(0, scoreChunks);
            this.chunkBars = new ScoreChunkBar[scoreChunks.Length];
            for (var i = 0; i < scoreChunks.Length; ++i)
            {
                // Each bar spans from the previous threshold to its own. The first bar starts at a
                // default ScoreChunk, whose Score is 0. For example, thresholds 100 and 250 give
                // bars 0–100 and 100–250.
                this.chunkBars[i] = new ScoreChunkBar(i == 0 ? default(ScoreChunk) : scoreChunks[i - 1], ref scoreChunks[i], chunkWidths[i]);
            }
            // Must run before Scene is drawn, because the dynamic scene returns composedScene.
            this.Compose();

            this.Scene = Scene.Dynamic(() =>
            {
                return this.composedScene;
            });
        }

        public Scene Scene { get; private set; }

        public int Score
        {
            get { return this.realScore; }
            set
            {
                // An unchanged value returns early, so the delay is not restarted.
                if (this.realScore == value) return;
                this.realScore = value;
                // The display catches up ScoreDelay after the latest accumulated time: with
                // lastUpdateTime at 12.0, the new score shows from 12.9.
                this.nextScoreTime = this.lastUpdateTime + ScoreDelay;
                this.Compose();
            }
        }

        public int ChunkIndex
        {
            // Index of the first chunk not yet reached. It equals the chunk count once every
            // threshold is reached.
            get { return GetChunkIndexFor(this.realScore); }
        }

        public Maybe<ScoreChunk> Chunk
        {
            get
            {
                var chunkIndex = this.ChunkIndex;
                // Nothing once every threshold has been reached.
                return chunkIndex < this.scoreChunks.Length ? Maybe.Just(this.scoreChunks[chunkIndex]) : Maybe.Nothing;
            }
        }

        public bool HasWon
        {
            // Won once the real score reaches the last threshold. This expects at least one chunk.
            get { return this.realScore >= this.scoreChunks[this.scoreChunks.Length - 1].Score; }
        }

        private void Compose()
        {
            // Time keeps accumulating while the display waits. Once the delay has passed, every
            // later update resets displayScore to realScore and steps the bars toward it.
            var setupScene = Scene.EventHandler<UpdateEvent>(evt =>
            {
                this.lastUpdateTime += (float)evt.Time;
                if (this.lastUpdateTime >= this.nextScoreTime)
                {
                    this.displayScore = this.realScore;
                    var widths = this.CalculateChunkBarWidths();
                    for (var i = 0; i < this.chunkBars.Length; ++i)
                    {
                        this.chunkBars[i].Update(evt.Time, this.displayScore, widths[i]);
                    }
                }
            });

            var background = Sprites.UI.Score.Background.Scene.Translate(0, 0, zValue * 0.5f);
            Scene mainScoreStuff = null;
            // Portrait applies zValue to the whole group. Landscape offsets the number by zValue
            // and the bars by half of it.
            if (UnityBehavior.isPortrait)
            {
                mainScoreStuff = Scene.Dynamic(() =>
                {
                    return Scene.Group(
                        Theme.TitleHuge(this.displayScore.ToString()).MoveToRegion(RectRegion.Center, NumberBounds),
                        Scene.Column(AlignHorizontally.Center, 5,
                            Theme.TitleLarge(GetScoreStatusText()),
                            Scene.Row(AlignVertically.Top, -4, this.GetChunkBarScenes())).MoveToRegion(RectRegion.Center, BarBounds)
                    );
                }).Translate(0, 0, zValue);
            }
            else
            {
                mainScoreStuff = Scene.Dynamic(() =>
                {
                    return Scene.Group(

                        Theme.TitleHuge(this.displayScore.ToString()).MoveToRegion(RectRegion.Center, NumberBounds).Translate(0, 0, zValue),
                        Scene.Column(AlignHorizontally.Center, 5,
                                     Theme.TitleLarge(GetScoreStatusText()),
                                     Scene.Row(AlignVertically.Top, -4, this.GetChunkBarScenes())).MoveToRegion(RectRegion.Center, BarBounds).Translate(0, 0, zValue * 0.5f)
                );
                });
            }
            this.composedScene = Scene.Group(setupScene, background, mainScoreStuff);
        }

        private Scene[] GetChunkBarScenes()
        {
            var result = new Scene[this.chunkBars.Length];
            for (var i = 0; i < result.Length; ++i)
            {
                result[i] = this.chunkBars[i].GetScene(this.displayScore);
            }
            return result;
        }

        private string GetScoreStatusText()
        {
            // Uses the first chunk whose threshold is still above the displayed score. If the
            // score is at or past every threshold, "ROUND COMPLETE" is shown.
            string result = L._("ROUND COMPLETE");
            foreach (var chunk in scoreChunks)
            {
                if (this.displayScore < chunk.Score)
                {
                    result = string.Format((string)chunk.Message, chunk.Score);
                    break;
                }
            }
            return result;
        }

        private int[] CalculateChunkBarWidths()
        {
            return CalculateChunkBarWidths(this.displayScore, this.scoreChunks);
        }

        /// <summary>
        /// The expanded width is the bar area width minus (n-1)*(small width - 3). A chunk expands
        /// when the previous threshold &lt;= score &lt; its own threshold, and a single chunk is
        /// always expanded. A score past the last threshold collapses every segment.
        /// </summary>
        private static int[] CalculateChunkBarWidths(int score, ScoreChunk[] scoreChunks)
        {
            var totalWidth = (int)BarBounds.Width;
            var currentChunkWidth = totalWidth - (scoreChunks.Length - 1) * (SmallProgressBarChunkWidth - 3);
            var result = new int[scoreChunks.Length];
            var previousChunkScore = 0;
            for (var i = 0; i < scoreChunks.Length; ++i)
            {
                result[i] = (score >= previousChunkScore && score < scoreChunks[i].Score || scoreChunks.Length == 1) ? currentChunkWidth : SmallProgressBarChunkWidth;
                previousChunkScore = scoreChunks[i].Score;
            }
            return result;
        }

        public int GetChunkIndexFor(int score)
        {
            // Scans from the last chunk and returns 1 plus the highest index whose threshold the
            // score reaches. With thresholds 100 and 250: score 50 gives 0, 100 gives 1, and 300
            // gives 2.
            for (var i = this.scoreChunks.Length - 1; i >= 0; --i)
            {
                if (score >= this.scoreChunks[i].Score)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks with the score widget whether adding the given number of points passed a milestone, i.e. crossed from one chunk into the next
        /// and returns a maybe chunk (the new chunk) if a milestone was passed or a maybe nothing if none was passed.
        /// </summary>
        /// <param name="newPoints">New number of possible points to be added</param>
        /// <returns>Maybe.Just(chunk) if it passed a milestone, otherwise Maybe.Nothing</returns>
        public Maybe<ScoreChunk> GetChunkIfPassedMilestone(int newPoints)
        {
            // Compares the chunk of the current score with the chunk before newPoints were added.
            // With thresholds 100 and 250, score 120 and newPoints 30: 90 gives index 0, 120 gives
            // index 1, so the 250 chunk is returned. Once HasWon is true, this returns Nothing.
            if (ChunkIndex != GetChunkIndexFor(realScore - newPoints) && !HasWon)
            {
                return Chunk;
            }
            else
            {
                return Maybe.Nothing;
            }
        }

        /// <summary>
        /// Animated state of one segment. It is a mutable struct called through array indexing, so
        /// Update changes the array element in place.
        /// </summary>
        struct ScoreChunkBar
        {
            readonly int BeforeScore;
            readonly int AfterScore;
            float Score;
            float Width;

            public ScoreChunkBar(ScoreChunk prevChunk, ref ScoreChunk currentChunk, float width)
            {
                BeforeScore = prevChunk.Score;
                AfterScore = currentChunk.Score;
                // The fill starts empty, at the lower threshold.
                Score = prevChunk.Score;
                Width = width;
            }

            public void Update(double elapsedTime, int targetScore, int targetWidth)
            {
                // Zero elapsed time skips both the fill and the width steps.
                if (elapsedTime == 0) return;
                // A target below BeforeScore leaves the fill as it is. When the target is higher,
                // the fill rises by at most FillRate * elapsed, e.g. 800 * 0.05 = 40 points in one
                // update.
                if (targetScore >= BeforeScore && targetScore < AfterScore && targetScore != Score)
                {
                    var distance = targetScore - Score;
                    distance = Math.Min(distance, Math.Sign(distance) * FillRate * (float)elapsedTime);
                    Score += distance;
                }
                else if (targetScore >= AfterScore)
                {
                    // Snaps to full once the target passes this segment's range.
                    Score = AfterScore;
                }

                if (Width != targetWidth)
                {
                    var distance = targetWidth - Width;
                    // Width moves at most 400 pixels per second, in either direction.
                    distance = Math.Sign(distance) * Math.Min(Math.Abs(distance), 400f * (float)elapsedTime);
                    Width += distance;
                }
            }

            public Scene GetScene(int score)
            {
                return Scene.Group(
                    Scene.Row(AlignVertically.Top, 0, BuildProgressBarBackgroundChunk()),
                    Scene.Group(BuildProgressBarForegroundChunk(score))
                );
            }

            /// <summary>
            /// Left cap, then a stretched middle only when wider than the collapsed width, then the
            /// right cap.
            /// </summary>
            private System.Collections.Generic.IEnumerable<Scene> BuildProgressBarBackgroundChunk()
            {
                yield return Sprites.UI.Score.EmptyBarLeft;
                if (SmallProgressBarChunkWidth != Width)
                {
                    yield return EmptyBarMiddle.ScaleTo(Width - SmallProgressBarChunkWidth, EmptyBarMiddle.Bounds.Height);
                }
                yield return Sprites.UI.Score.EmptyBarRight;
            }

            private System.Collections.Generic.IEnumerable<Scene> BuildProgressBarForegroundChunk(int actualScore)
            {
                // 0 <= fullness <= 1.0
                var fullness = Utility.Clamp(0, 1, (Score - BeforeScore) / (AfterScore - BeforeScore));

                // Pixel extent of the fill inside 12 pixels of padding, at least 2. For example,
                // fullness 0.5 and width 200 give 94.
                var rightEdge = Math.Max(2, (int)(fullness * (Width - 12)));

                // Draws no fill until the given score reaches this segment's lower threshold.
                if (actualScore >= BeforeScore)
                {
                    yield return Sprites.UI.Score.FilledBarLeft.Scene.
                        Translate(3, 2);

                    // Collapsed segments and short fills put the right cap directly after the left
                    // cap.
                    if (SmallProgressBarChunkWidth == (int)Width || rightEdge < 39)
                    {
                        yield return Sprites.UI.Score.FilledBarRight.Scene.
                            Translate(Sprites.UI.Score.FilledBarLeft.Scene.Bounds.Width + 3, 2);
                    }

                    // Below 39 pixels, the transition sprite sits at rightEdge + 1. Otherwise the
                    // middle is cropped to rightEdge - 39 and the right cap is placed at rightEdge
                    // - 13.
                    if (rightEdge < 39)
                    {
                        yield return Sprites.UI.Score.BarTransition.Scene.
                            Translate(rightEdge + 1, 0);
                    }
                    else if (SmallProgressBarChunkWidth != (int)Width)
                    {
                        yield return Scene.FromTexture(Sprites.UI.Score.FilledBarMiddle.Textures[0].
                            CreateSubtexture(new Rectangle(0, 0, rightEdge - 39, Sprites.UI.Score.FilledBarMiddle.Scene.Bounds.Height))).
                                Translate(Sprites.UI.Score.FilledBarLeft.Scene.Bounds.Width + 3, 2);

                        yield return Sprites.UI.Score.FilledBarRight.Scene.
                            Translate(rightEdge - 13, 2);
                    }
                }
            }
        }
    }
}
