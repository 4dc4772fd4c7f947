/*
 * Keeps the puzzle board state as a map from grid square to tile plus a set of empty squares, and
 * the two always cover the grid between them. It turns touches into predator-prey match chains,
 * location picks or area-drag selections. The touch handlers build a selection chain, and on
 * release CheckForMatch either drops the chain or schedules a match animation whose callback
 * rewrites the grid according to the predator's match behavior. Update advances tiles, particles,
 * egg hatching and the clock that GetScene uses to sample the shared timeline of animations,
 * delayed callbacks and scripted tutorial touches. While waitingForAnimations is set, touch input
 * is ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Impeller;

namespace Game
{
	public class PuzzleGridWidget : IWidget
	{
		/// <summary>
		/// Occupied squares only; a square is in exactly one of tiles or emptyLocations, and
		/// SetTile keeps the two in step.
		/// </summary>
		readonly Dictionary<Index2, PuzzleTile>        tiles          = new Dictionary<Index2, PuzzleTile>(Index2.Comparer);
		readonly HashSet<Index2>                       emptyLocations = new HashSet<Index2>(Index2.Comparer);
		/// <summary>
		/// The predicate marks a timeline entry as finished once its animation no longer reports
		/// Playing at the sampled time.
		/// </summary>
		readonly Timeline<PuzzleLayerItem<IAnimatable<Scene>>> timeline       = new Timeline<PuzzleLayerItem<IAnimatable<Scene>>>((anim, t) => anim.Item.GetStatus(t) != AnimationStatus.Playing);

		public Maybe<PuzzleQuery> ActivePuzzleQuery { get; private set; }

		/// <summary>
		/// Wraps the live dictionary in a new read-only view on each access, so callers see later
		/// changes but cannot add or remove tiles through it.
		/// </summary>
		public ReadOnlyDictionary<Index2, PuzzleTile> Tiles { get { return new ReadOnlyDictionary<Index2, PuzzleTile>(tiles); } }

		/// <summary>
		/// Returns the same set that SetTile updates rather than a copy.
		/// </summary>
		public HashSet<Index2> EmptyLocations { get { return emptyLocations; } }

		/// <summary>
		/// Base depth offset; overlays, highlights and the selection path use multiples of it to
		/// sort in front of or behind the tile sprites.
		/// </summary>
		float zValue = -0.1f;

		/// <summary>
		/// Running total of elapsed time from Update. It is the clock for the timeline, flashing,
		/// press fading and the tutorial hand repeat, and it is zero until the first Update.
		/// </summary>
		double lastUpdateTime;
		/// <summary>
		/// Set on each accepted touch-down so GetScene can fade non-matchable tiles over the
		/// following 0.2 seconds.
		/// </summary>
		double lastPressTime;
		double lastFlashTime;
		/// <summary>
		/// Countdown in seconds to hatching; only values above zero are counted down.
		/// </summary>
		double eggTimer;
		/// <summary>
		/// Makes the hatch sound play once per countdown, when 0.25 seconds are left.
		/// </summary>
		bool hatchNoise;
		Maybe<Scene> handAnimation = Maybe.Nothing;
		/// <summary>
		/// The first square of the tutorial swipe path; a real touch there dismisses the tutorial
		/// hand.
		/// </summary>
		Index2 squareToTouchToEndTheHandAnimation;

		readonly ParticleSystem particleSystem = new ParticleSystem();

		public Maybe<Index2> SquareToFlash
		{
			get { return squareToFlash; }
			// The flash begins FlashStartDelay after the current clock, not immediately.
			set
			{
				squareToFlash = value;
				lastFlashTime = lastUpdateTime + PuzzleState.FlashStartDelay;
			}
		}

		public float TransitionProgress { get; set; }

		readonly List<Index2> selectionChain = new List<Index2>();
		/// <summary>
		/// Only the touch that started a chain or an area drag is followed; motion and release
		/// events with other IDs are ignored.
		/// </summary>
		Maybe<int> activeTouchID = Maybe.Nothing;
		Index2 currentAreaSelection = Index2.Zero;
		/// <summary>
		/// Drag distance not yet turned into whole-square moves of the area selection.
		/// </summary>
		Vector2 accumulatedAreaDrag = Vector2.Zero;
		private readonly EcosystemType ecosystem;

		/// <summary>
		/// Set while a match or blocking animation plays; all three touch handlers return early
		/// while it is true.
		/// </summary>
		bool waitingForAnimations;
		readonly Action<PuzzleTileType, PuzzleTileType[]> onMatchMade;
		Maybe<Index2> squareToFlash = Maybe.Nothing;
		/// <summary>
		/// ID carried by the scripted tutorial touches so OnTouchDown can tell them from real ones.
		/// </summary>
		const int SpecialTutorialHandTouchId = 998563;

		/// <summary>
		/// When set, tiles and empty squares are drawn gray, input is ignored and a no-matches
		/// panel is shown.
		/// </summary>
		public bool NoPossibleMoves;
		public bool InfinitePitMode;
		public bool BlockInputEvents;
		public float ActualNightEffectIntensity;// the effect intensity that this puzzle grid is rendering with.


		/// <summary>
		/// Creates a new puzzle grid with no tiles in it.
		/// </summary>
		public PuzzleGridWidget(MissionType mission, Action<PuzzleTileType, PuzzleTileType[]> onMatchMade, bool infinitePitMode)
		{
			// Any square not yet holding a tile is treated as empty, so every grid square starts
			// in emptyLocations.
			ecosystem = mission.Ecosystem;
			this.onMatchMade = onMatchMade;
			InfinitePitMode = infinitePitMode;

			// Track the empty squares in the grid.
			for (int i = 0; i < GameGlobal.GridCount.I; ++i)
			{
				for (int j = 0; j < GameGlobal.GridCount.J; ++j)
				{
					// All squares are empty to start.
					emptyLocations.Add(new Index2(i, j));
				}
			}

			// A mission with a hand path gets the tutorial hand, which also schedules its first
			// virtual swipe on the timeline.
			if (mission.HandAnimationPath.HasValue)
			{
				handAnimation = BuildTutorialHand(mission.HandAnimationPath.Value);
			}
		}


		/// <summary>
		/// Get a tile by coordinates.
		/// </summary>
		public Maybe<PuzzleTile> GetTile(Index2 key)
		{
			return tiles.Get(key);
		}

		/// <summary>
		/// Sets or clears a tile at the given coordinates.
		/// </summary>
		public void SetTile(Index2 key, Maybe<PuzzleTile> tile)
		{
			// Stores or clears the tile and moves the key between tiles and emptyLocations, then
			// checks that their counts still add up to the grid size. Overwriting an occupied key
			// or clearing an empty one leaves the counts balanced, because the dictionary
			// assignment and the set operations do not duplicate.
			if (tile.HasValue)
			{
				// Tiles placed before the first Update, such as the initial board, appear without
				// the deploy animation.
				if (lastUpdateTime > 0)
				{
					tile.Value.PlayDeployAnimation();
				}

				tiles[key] = tile.Value;	
				emptyLocations.Remove(key);				
			}
			else
			{
				tiles.Remove(key);
				emptyLocations.Add(key);
			}

			// Catch any bugs in the grid arithmetic.
			Verify.Require(tiles.Count + emptyLocations.Count == GameGlobal.GridCount.I * GameGlobal.GridCount.J, "invalid grid state");
		}

		/// <summary>
		/// True when the player is drawing a selection path.
		/// </summary>
		public bool MatchSelectionInProgress { get { return selectionChain.Count > 0; } }

		/// <summary>
		/// Asks the user to select something on the grid.
		/// </summary>
		public void BeginPuzzleQuery(PuzzleQuery puzzleQuery)
		{			
			ActivePuzzleQuery = puzzleQuery;

			// An area query centers its selection using integer division; for example, a 7-wide
			// grid with a 3-wide area gives I = 3 - 1 = 2.
			if (puzzleQuery is AreaQuery)
			{
				var query = puzzleQuery as AreaQuery;
				// Begin with the selection in the middle of the board.
				currentAreaSelection = new Index2(
					GameGlobal.GridCount.I / 2 - query.AreaSize.I / 2,
					GameGlobal.GridCount.J / 2 - query.AreaSize.J / 2);
			}
		}

		public void OnQueryDone()
		{			
			// Commits the current area position to an area query. Location queries are completed
			// in OnTouchDown instead. This method reads ActivePuzzleQuery.Value, so a query must
			// be active when it is called.
			if (ActivePuzzleQuery.Value is AreaQuery)
			{
				var query = ActivePuzzleQuery.Value as AreaQuery;
				query.LocationSelected(currentAreaSelection);
			}

			ActivePuzzleQuery = Maybe.Nothing;
		}

		public void OnQueryCancel()
		{
			ActivePuzzleQuery = Maybe.Nothing;
		}

		/// <summary>
		/// Gets the scene for the whole grid, including animations.
		/// </summary>
		public Scene Scene
		{
			get
			{
				// The touch handlers are attached alongside a dynamic node, so GetScene runs again
				// each time the scene is evaluated and reflects the current state.
				return Scene.Group(
					Scene.EventHandler<TouchDownEvent>(OnTouchDown),
					Scene.EventHandler<TouchMotionEvent>(OnTouchMotion),
					Scene.EventHandler<TouchUpEvent>(OnTouchUp),
					Scene.Dynamic(() => Scene.Group(GetScene()))
				);
			}
		}

		/// <summary>
		/// Starts the egg hatching countdown when there are eggs waiting to hatch.
		/// </summary>
		public void SetEggTimer(double time)
		{
			// The timer starts only if some dead tile has a HatchesInto type; otherwise the call
			// does nothing.
			if (tiles.Any(t => t.Value.IsDead && t.Value.HatchesInto.HasValue))
			{
				eggTimer = time;
				hatchNoise = true;
			}
		}

		public void Update(double elapsedTime)
		{
			foreach (var tile in tiles)
			{
				tile.Value.Update(elapsedTime);
			}

			particleSystem.Update((float)elapsedTime);
			lastUpdateTime += elapsedTime;

			// While the tutorial hand is shown, a pending flash is redirected to the hand's start
			// square and begins at once.
			if (handAnimation.HasValue && lastFlashTime > lastUpdateTime)
			{
				squareToFlash = squareToTouchToEndTheHandAnimation;
				lastFlashTime = lastUpdateTime;
			}

			if (eggTimer > 0)
			{
				eggTimer -= elapsedTime;

				// The sound is tied to the countdown crossing 0.25 seconds, so it plays just
				// before the hatch.
				if (eggTimer <= 0.25 && hatchNoise)
				{
					Sounds.EggHatch.Play(default(Vector3));
					hatchNoise = false;
				}

				if (eggTimer <= 0)
				{
					// Hatch every waiting egg into the animal it belongs to.
					var hatchlings = tiles
						.Where(t => t.Value.IsDead && t.Value.HatchesInto.HasValue)
						.Select(t => Tuple.Create(t.Key, t.Value.HatchesInto.Value))
						.ToList();

					foreach (var hatchling in hatchlings)
					{
						var inactive = tiles[hatchling.Item1].IsInactiveBecauseOfTimeOfDay;

						// A monitor lizard that hatches while inactive for the time of day hatches
						// as its burrowed form, with a burrow particle burst, and keeps the
						// inactive flag.
						if (hatchling.Item2 == PuzzleTileTypes.MonitorLizard && inactive)
						{
							SetTile(hatchling.Item1, new PuzzleTile(PuzzleTileTypes.MonitorLizardBurrowed));
							SpawnParticles(new ParticleEmitter(ParticleEffects.DesertBurrow, 100f, hatchling.Item1 * GameGlobal.SquareSize + GameGlobal.SquareSize * 0.5f, new Layer(PuzzleLayer.TileOverlay, hatchling.Item1).SortOrder, 30));
							tiles[hatchling.Item1].IsInactiveBecauseOfTimeOfDay = true;
						}
						else
						{
							SetTile(hatchling.Item1, new PuzzleTile(hatchling.Item2));
						}
					}
				}
			}
		}

		/// <summary>
		/// Burrows or unburrows the desert animals and updates which tiles are active for the time of day.
		/// </summary>
		public void UpdateTimeofDay(bool dayNotNight)
		{
			// Swaps in a fresh tile of the given type and plays the burrow particles at the
			// square's center.
			Action<Index2, PuzzleTileType> replaceTile = (key, type) =>
			{
				SetTile(key, new PuzzleTile(type));
				SpawnParticles(new ParticleEmitter(ParticleEffects.DesertBurrow, 100f, key * GameGlobal.SquareSize + GameGlobal.SquareSize * 0.5f, new Layer(PuzzleLayer.TileOverlay, key).SortOrder, 30));
			};

			// Dead tiles are skipped. The snapshot lets replaceTile modify the dictionary during
			// the loop.
			foreach (var entry in tiles.Where(x => !x.Value.IsDead).ToArray())
			{
				var deathTimer = entry.Value.DeathTimer;
				var type = entry.Value.Type;

				// Jerboa, fennec fox and sand cat burrow by day and come out at night, while the
				// monitor lizard does the opposite. A tile matching none of these pairs keeps its
				// object.
				if (type == PuzzleTileTypes.Jerboa && dayNotNight)
				{
					replaceTile(entry.Key, PuzzleTileTypes.JerboaBurrowed);
				}
				if (type == PuzzleTileTypes.JerboaBurrowed && !dayNotNight)
				{
					replaceTile(entry.Key, PuzzleTileTypes.Jerboa);
				}
				if (type == PuzzleTileTypes.FennecFox && dayNotNight)
				{
					replaceTile(entry.Key, PuzzleTileTypes.FennecFoxBurrowed);
				}
				if (type == PuzzleTileTypes.FennecFoxBurrowed && !dayNotNight)
				{
					replaceTile(entry.Key, PuzzleTileTypes.FennecFox);
				}
				if (type == PuzzleTileTypes.SandCat && dayNotNight)
				{
					replaceTile(entry.Key, PuzzleTileTypes.SandCatBurrowed);
				}
				if (type == PuzzleTileTypes.SandCatBurrowed && !dayNotNight)
				{
					replaceTile(entry.Key, PuzzleTileTypes.SandCat);
				}
				if (type == PuzzleTileTypes.MonitorLizardBurrowed && dayNotNight)
				{
					replaceTile(entry.Key, PuzzleTileTypes.MonitorLizard);
				}
				if (type == PuzzleTileTypes.MonitorLizard && !dayNotNight)
				{
					replaceTile(entry.Key, PuzzleTileTypes.MonitorLizardBurrowed);
				}

				// Replacement tiles start fresh, so the saved death timer is copied onto whatever
				// tile now holds the square.
				tiles[entry.Key].DeathTimer = deathTimer;

				// Activity is decided from the type read before any replacement.
				switch (type.TimeActive)
				{
					case TimeActive.Always:
						tiles[entry.Key].IsInactiveBecauseOfTimeOfDay = false;
						break;

					case TimeActive.Diurnal:
						tiles[entry.Key].IsInactiveBecauseOfTimeOfDay = !dayNotNight;
						break;

					case TimeActive.Nocturnal:
						tiles[entry.Key].IsInactiveBecauseOfTimeOfDay = dayNotNight;
						break;
				}
			}
		}

		/// <summary>
		/// Advances the death timers; eggs only advance while a living parent is next to them.
		/// </summary>
		public void AdvanceDeathTimers(bool deathSpiralIsHappening)
		{
			foreach (var entry in tiles)
			{
				// Tiles that need no parent always age. A tile that needs one ages only while a
				// living tile of its HatchesInto type is on one of the eight neighbouring squares.
				if (!entry.Value.Type.NeedsParentToHatch)
				{
					entry.Value.AdvanceDeathTimer(deathSpiralIsHappening);
				}
				else
				{
					var parentNearby = false;
					foreach (var direction in DirectionExtensions.EightDirections)
					{
						var neighbour = GetTile(entry.Key + direction.ToIndex2());
						if (neighbour.HasValue && neighbour.Value.Type == entry.Value.HatchesInto.Value && !neighbour.Value.IsDead)
						{
							parentNearby = true;
						}
					}

					// The flag is rewritten on every call, so it clears once the parent leaves or
					// dies.
					GetTile(entry.Key).Value.ParentNearby = parentNearby;

					if (parentNearby)
					{
						entry.Value.AdvanceDeathTimer(deathSpiralIsHappening);
					}
				}
			}
		}

		public void ScheduleAnimation(float startTime, PuzzleLayerItem<IAnimatable<Scene>> anim)
		{
			timeline.Add(startTime, anim);
		}

		public void ScheduleAnimation(float startTime, Action callback)
		{
			timeline.Add(startTime, callback);
		}

		/// <summary>
		/// Plays an animation and blocks input until it has finished.
		/// </summary>
		public void ScheduleAnimation(PuzzleLayerItem<IAnimatable<Scene>> anim, float animationLength)
		{
			// Input stays blocked from now until a callback at animationLength clears the flag.
			waitingForAnimations = true;
			timeline.Add(0f, anim);
			timeline.Add(animationLength, () => { waitingForAnimations = false; });
		}

		public void SpawnParticles(ParticleEmitter particles)
		{
			particleSystem.AddEmitter(particles);
		}

		IEnumerable<Scene> GetScene()
		{
			// Entries active at the current clock are sampled at their own local time and turned
			// into layered scenes that are sorted together with the tiles further down.
			var activeAnimations = timeline.GetAt((float)lastUpdateTime).ToList();
			var allScenes = new List<PuzzleLayerItem<Scene>>(activeAnimations.Select(evt => PuzzleLayerItem.Make(evt.State.Layer, evt.State.Item.GetAt(evt.Time))));

			// Ramps from white toward gray as the time since the last press goes from 0 to 0.2
			// seconds; it applies only while a chain is being drawn.
			var colorMod = Utility.Interp(Color4.White, Color4.Gray, (float)(lastUpdateTime - lastPressTime) / 0.2f, InterpFuncs.Linear);

			if (selectionChain.Count == 0)
			{
				colorMod = Color4.White;
			}
			
			if (ActivePuzzleQuery.HasValue)
			{
				// Highlight the valid locations.
				if (ActivePuzzleQuery.Value is LocationQuery)
				{
					var query = ActivePuzzleQuery.Value as LocationQuery;

					foreach (var loc in query.ValidLocations)
					{
						// Each valid location draws its targeting scene centered on that square
						// and pushed to depth 1.75 times zValue.
						var targeting = loc.Item2.Center().Translate(GridCoordinateToScreenCoordinate(loc.Item1).X, GridCoordinateToScreenCoordinate(loc.Item1).Y, 0f).Translate(0f, 0f, zValue *1.75f);
						yield return targeting;
					}
				}
				else if (ActivePuzzleQuery.Value is AreaQuery)
				{
					var query = ActivePuzzleQuery.Value as AreaQuery;
					// The area indicator's top-left is aligned with the top-left corner of the
					// selected square, because the center minus half a square gives that corner.
					var highlight = query.AreaIndicator.MoveTopLeftTo(GridCoordinateToScreenCoordinate(currentAreaSelection) - GameGlobal.SquareSize / 2).Translate(0f, 0f, zValue *1.75f);
					yield return highlight;
				}
			}

			// Draw the tiles.
			foreach (var gridCoordinate in GameGlobal.AllGridSquares)
			{
				if (tiles.ContainsKey(gridCoordinate)) // Square contains a tile.
				{
					var tile = tiles[gridCoordinate];

					// While chaining, the first tile and any tile that can extend a chain from its
					// first and last tiles stay white, and the rest take the fading gray.
					var finalColorMod = (selectionChain.Count == 0 || gridCoordinate == selectionChain[0]) ? Color4.White : 
						tile.CanBeMatchedBy(tiles[selectionChain[0]], tiles[selectionChain[selectionChain.Count - 1]])
							? Color4.White
							: colorMod;

					if (NoPossibleMoves)
					{
						finalColorMod = Color4.Gray;
					}

					// Desert boards skip all tinting, including the fade passed to the tile as
					// colorMod.
					if (ecosystem == EcosystemTypes.Desert)
					{
						finalColorMod = Color4.White;
						colorMod = Color4.White;
					}

					var tileScenes = tile.GetScenes(ecosystem, gridCoordinate, finalColorMod, colorMod, TransitionProgress, waitingForAnimations);

					// Flashing pauses while a chain is being drawn. The phase is elapsed time
					// divided by FlashSpeed, taken modulo 1, so one full cycle lasts FlashSpeed
					// seconds.
					if ((squareToFlash.HasValue && gridCoordinate == squareToFlash.Value) && lastFlashTime <= lastUpdateTime && selectionChain.Count == 0)
					{
						var flashColor = Utility.Interp(Color4.Black, PuzzleState.FlashColor, (lastUpdateTime - lastFlashTime) / PuzzleState.FlashSpeed % 1, InterpFuncs.SmoothCycle);

						// Highlight the square.
						tileScenes = tileScenes.Select(pli =>
						{
							if (pli.Layer.Group == PuzzleLayer.TileSprite ||
							    pli.Layer.Group == PuzzleLayer.TileSpriteBig)
							{
								return pli.WithItem(pli.Item.WithOverlayColor(flashColor).Translate(0, 0, zValue * .8f));
							}

							return pli;
						});
					}

					if (ActualNightEffectIntensity > 0)
					{
						tileScenes = tileScenes.Select(pli =>
							{
								if (pli.Layer.Group == PuzzleLayer.TileSprite ||
								    pli.Layer.Group == PuzzleLayer.TileSpriteBig)
								{
									// Only 70 percent of the grid's night intensity is applied to
									// tile sprites.
									const float colorTransitionFactor = 0.7f;
									return pli.WithItem(pli.Item.WithNightEffect(ActualNightEffectIntensity * colorTransitionFactor));
								}

								return pli;
							});
					}


					allScenes.AddRange(tileScenes);
				}
				else if (!InfinitePitMode)
				{
					// Square is empty.
					var finalColorMod = selectionChain.Count == 0 ? Color4.White : colorMod;
					if (NoPossibleMoves)
					{
						finalColorMod = Color4.Gray;
					}

					if (ecosystem == EcosystemTypes.Desert)
					{
						finalColorMod = Color4.White;
					}

					// Empty squares draw ground, shifted 5 units toward negative Y and placed at
					// depth 0.05. In infinite pit mode nothing is drawn there.
					allScenes.Add(PuzzleLayerItem.Make(PuzzleLayer.TileBackground, ecosystem.GetGroundSceneFor(gridCoordinate, TransitionProgress).Translate(new Vector2(0, -5) + gridCoordinate * GameGlobal.SquareSize).Translate(0f, 0f, 0.05f).WithColor(finalColorMod), gridCoordinate));					
				}
			}

			// Draw particles.
			allScenes.AddRange(particleSystem.GetLayerScenes().Select(kvp => PuzzleLayerItem.Make(new Layer(kvp.Key), kvp.Value)));

			// Draw the selection path.
			if (selectionChain.Count > 0 && !waitingForAnimations)
			{
				// The path is hidden while the match animation plays. Each link draws a stretched
				// line to the next square, and the square at index ChainLength, which is the last
				// square of a full chain, gets the End sprite.
				var predatorType = tiles[selectionChain[0]].Type;
				for (var i = 0; i < selectionChain.Count; ++i)
				{
					if (i < selectionChain.Count - 1)
					{
						// Draw the line preceding this chain segment.
						var pos = GridCoordinateToScreenCoordinate(selectionChain[i]);
						var nextPos = GridCoordinateToScreenCoordinate(selectionChain[i + 1]);
						allScenes.Add(new PuzzleLayerItem<Scene>(new Layer(PuzzleLayer.OverEverything), Sprites.UI.Selection.Line.Scene.StretchBetween(pos, nextPos).Translate(0f, 0f, zValue)));
					}

					Scene chainSquare = i == predatorType.ChainLength ? Sprites.UI.Selection.End : (Scene)Sprites.UI.Selection.Joint;

					chainSquare = chainSquare.Center().Translate(GridCoordinateToScreenCoordinate(selectionChain[i]).X, GridCoordinateToScreenCoordinate(selectionChain[i]).Y, zValue);
					allScenes.Add(new PuzzleLayerItem<Scene>(new Layer(PuzzleLayer.OverEverything), chainSquare));
				}
			}

			// Sorting by layer puts tiles, particles, overlays and the path in draw order before
			// they are grouped.
			allScenes.Sort(PuzzleLayerItem.Compare);			

			var animatedScene = Scene.Group(allScenes.Select(pli => pli.Item)).Translate(0f, 0f, zValue);

			yield return animatedScene;

			// The tutorial hand group is returned separately so its update handler stays live.
			if (handAnimation.HasValue)
			{
				yield return handAnimation.Value;
			}

			if (NoPossibleMoves)
			{
				// The panel text is drawn in front of the grid at twice zValue.
				yield return Sprites.UI.TutorialPanel.Scene.AddAtCenter(Scene.Text(L._("There are no possible matches."), L.GetFont(FontType.BodyLarge), TextSettings.AlignCenter, 1024).Translate(0f, 0, zValue).WithColor(Color4.FromRgbHex(0x441F07))).Center().Translate(310f, 320f, zValue *2);
			}
		}

		private static Maybe<Index2> ScreenCoordinateToGridCoordinate(Vector2 screenCoordinate, bool enforceCircleCheck)
		{
			// Points outside the grid rectangle map to nothing.
			if (screenCoordinate.X < 0 || screenCoordinate.Y < 0 || screenCoordinate.X > GameGlobal.GridCount.I * GameGlobal.SquareSize.X || screenCoordinate.Y > GameGlobal.GridCount.J * GameGlobal.SquareSize.Y)
			{
				return Maybe.Nothing;
			}

			var gridCoord = new Index2(
				Utility.Clamp(0, GameGlobal.GridCount.I, (int)(screenCoordinate.X / GameGlobal.SquareSize.X)),
				Utility.Clamp(0, GameGlobal.GridCount.J, (int)(screenCoordinate.Y / GameGlobal.SquareSize.Y)));

			// With the circle check, only points within half a square of a square's center count.
			// With SquareSize 100, (180, 120) maps to (1, 1) at 42 units from center (150, 150)
			// and is accepted, while (195, 195) is 64 units away and rejected. This lets a drag
			// cut across corners without picking up diagonal squares by accident.
			if (enforceCircleCheck)
			{
				// Touching outside this circle shouldn't count.
				var gridCoordAsScreenCoord = GridCoordinateToScreenCoordinate(gridCoord);
				var dist = (screenCoordinate - gridCoordAsScreenCoord).Length;
				if (dist > GameGlobal.SquareSize.X / 2)
				{
					return Maybe.Nothing;
				}
			}

			return gridCoord;
		}

		private static Vector2 GridCoordinateToScreenCoordinate(Index2 gridCoordinate)
		{
			// Returns the square's center; with SquareSize 100, square (2, 3) maps to (250, 350).
			return new Vector2(gridCoordinate.I * GameGlobal.SquareSize.X + GameGlobal.SquareSize.X / 2, gridCoordinate.J * GameGlobal.SquareSize.Y + GameGlobal.SquareSize.Y / 2);
		}

		void OnTouchDown(TouchDownEvent e)
		{
			if (waitingForAnimations || NoPossibleMoves || BlockInputEvents)
			{
				return;
			}

			lastPressTime = lastUpdateTime;
			var pos = ScreenCoordinateToGridCoordinate(e.Position, false);

			// A real touch on the tutorial's start square ends the tutorial: the hand is removed,
			// every timeline entry is dropped (including pending virtual touches) and any chain is
			// cleared.
			if (handAnimation.HasValue && e.ID != SpecialTutorialHandTouchId && pos.HasValue && pos.Value == squareToTouchToEndTheHandAnimation)
			{
				handAnimation = Maybe.Nothing;
				timeline.Clear();
				ClearSelection();
			}

			if (!activeTouchID.HasValue)
			{
				// Start a chain.
				if (ActivePuzzleQuery.HasValue)
				{
					// Look for incoming queries.
					if (ActivePuzzleQuery.Value is LocationQuery)
					{
						var query = ActivePuzzleQuery.Value as LocationQuery;
						// A location pick completes on touch-down and only when the square is one
						// of the valid locations; other touches leave the query open.
						if (pos.HasValue && query.ValidLocations.Any(key => key.Item1 == pos.Value))
						{
							query.LocationSelected(pos.Value);
							ActivePuzzleQuery = Maybe.Nothing;
						}
					}
					else if (ActivePuzzleQuery.Value is AreaQuery)
					{
						// An area query starts a drag with a fresh remainder; the selection moves
						// in OnTouchMotion.
						accumulatedAreaDrag = Vector2.Zero;
						activeTouchID = e.ID;
					}
				}
				else if (pos.HasValue && tiles.ContainsKey(pos.Value) && tiles[pos.Value].CanStartMatch)
				{
					// Start a new tile chain.
					Select(pos.Value);
					// A chain can only start on a tile whose CanStartMatch is true, and the touch
					// ID is recorded so that only it can extend the chain.
					activeTouchID = e.ID;
				}
			}
		}

		void OnTouchMotion(TouchMotionEvent e)
		{
			if (waitingForAnimations || NoPossibleMoves || BlockInputEvents)
			{
				return;
			}

			if (activeTouchID.ValueEquals(e.ID))
			{
				if (ActivePuzzleQuery.HasValue)
				{
					// Look for incoming queries.
					if (ActivePuzzleQuery.Value is LocationQuery)
					{
						// We don't really do anything special here.
					}
					else if (ActivePuzzleQuery.Value is AreaQuery)
					{
						var query = ActivePuzzleQuery.Value as AreaQuery;
						accumulatedAreaDrag += e.Motion;
						// Whole squares of drag are turned into one-square steps, and the leftover
						// stays accumulated. With SquareSize 100, a drag of -250 moves two squares
						// left and keeps -50. At an edge the loop stops and the excess stays
						// stored, so dragging back must first cancel it.
						while (accumulatedAreaDrag.X <= -GameGlobal.SquareSize.X && currentAreaSelection.I > 0)
						{
							currentAreaSelection -= Index2.UnitI;
							accumulatedAreaDrag.X += GameGlobal.SquareSize.X;
						}
						while (accumulatedAreaDrag.X >= GameGlobal.SquareSize.X && currentAreaSelection.I < GameGlobal.GridCount.I - query.AreaSize.I)
						{
							currentAreaSelection += Index2.UnitI;
							accumulatedAreaDrag.X -= GameGlobal.SquareSize.X;
						}
						while (accumulatedAreaDrag.Y <= -GameGlobal.SquareSize.Y && currentAreaSelection.J > 0)
						{
							currentAreaSelection -= Index2.UnitJ;
							accumulatedAreaDrag.Y += GameGlobal.SquareSize.Y;
						}
						while (accumulatedAreaDrag.Y >= GameGlobal.SquareSize.Y && currentAreaSelection.J < GameGlobal.GridCount.J - query.AreaSize.J)
						{
							currentAreaSelection += Index2.UnitJ;
							accumulatedAreaDrag.Y -= GameGlobal.SquareSize.Y;
						}
					}
				}
				else if (selectionChain.Count > 0)
				{
					// Append to the chain.
					var pos = ScreenCoordinateToGridCoordinate(e.Position, true);
					if (pos.HasValue && tiles.ContainsKey(pos.Value))
					{
						// A new square joins only if it can be matched against the predator and
						// the current end tile, is one step from the end by EvlatiaDistanceTo, and
						// the chain is still shorter than 1 + ChainLength.
						if (!selectionChain.Contains(pos.Value, Index2.Comparer))
						{
							// NOTE: We make the entire chain the same type as the predator (first key index)
							var predatorTile = tiles[selectionChain.First()];
							var meetsBasicTypeCriteria = tiles[pos.Value].CanBeMatchedBy(predatorTile, tiles[selectionChain[selectionChain.Count - 1]]);
							var dist = selectionChain[selectionChain.Count - 1].EvlatiaDistanceTo(pos.Value);
							var adjecentToEndOfChain = dist == 1;
							var notTooLongYet = selectionChain.Count < 1 + predatorTile.Type.ChainLength;

							if (meetsBasicTypeCriteria && adjecentToEndOfChain && notTooLongYet)
							{
								Select(pos.Value);
							}
						}
						else if (selectionChain.Count >= 2 && selectionChain[selectionChain.Count - 2] == pos.Value)
						{
							// The user might be backtracking; attempt take off the last key index in the chain.
							DeselectLast();
						}
					}
				}
			}
		}

		Index2[] GetSelectionPathSegments()
		{
			var allSegments = new List<Index2>();
			// Reads the first two squares without checking the count, so the chain must hold at
			// least two; CheckForMatch calls it only for a full chain.
			allSegments.Add(selectionChain[0]);
			allSegments.Add(selectionChain[1]);
			foreach (var ind in selectionChain.Skip(2))
			{
				// If an in-between, colinear coordinate is participating, we can skip the segment for it.
				if (ind.IsColinearWith(allSegments[allSegments.Count - 1], allSegments[allSegments.Count - 2]))
				{
					// When the new square is colinear with the last two kept points, the middle
					// one is dropped, so a straight run keeps only its two ends.
					allSegments.RemoveAt(allSegments.Count - 1);
				}

				allSegments.Add(ind);
			}

			return allSegments.ToArray();
		}

		void CheckForMatch()
		{
			// If the chain is the correct length, then the match animation fires.
			if (selectionChain.Count == 0)
			{
				return;
			}

			var targetType = tiles[selectionChain.First()].Type; // predator

			// Check if the chain is the right size; if it is, it causes the match animation to fire.
			var chainSuccessful = false;
			// Only a chain of exactly 1 + ChainLength squares counts. Any other length is cleared
			// on release.
			if (selectionChain.Count == 1 + targetType.ChainLength)
			{
				chainSuccessful = true;
				waitingForAnimations = true;

				var pathSegments = GetSelectionPathSegments();						

				// Setup the timeline of events, and fire off the animation.
				var predatorTile = tiles[selectionChain[0]];			
				// Runs when the match animation hands control back. It reads selectionChain when
				// it runs, which is why the chain is only cleared at its end, and why input stays
				// blocked meanwhile.
				Action cleanUpAnimation = () =>
				{
					PlayScoreAnimation(0, predatorTile.Type.ComboPointValue, selectionChain[selectionChain.Count - 1]);

					var targetSpriteTypes = new List<PuzzleTileType>();

					// Prey types are recorded for the callback and their squares emptied first, so
					// the end square is free when the predator or a new tile is placed there.
					foreach(var loc in selectionChain.Skip(1)) // skip 1
					{
						targetSpriteTypes.Add(tiles[loc].Type);
						// prey tiles are cleared out
						SetTile(loc, Maybe.Nothing);
					}

					switch (targetType.MatchBehavior)
					{
						case MatchBehavior.MovesAlongChain:
							// The predator is moved to a new location on the grid.
							predatorTile.ResetDeathTimer();
							// Example with ChainLength 2 and chain [P, a, b]: a and b are cleared,
							// P moves to b's square, and P's old square is emptied.
							SetTile(selectionChain[targetType.ChainLength], tiles[selectionChain[0]]);
							SetTile(selectionChain[0], Maybe.Nothing);
							break;

						case MatchBehavior.MatchesOnce:
							// The predator's tile disappears from the grid.
							if (predatorTile.Type == PuzzleTileTypes.Whale)
							{
								float waitTime;
								// Whales and elephants also play a blocking migration toward a
								// point 10 columns to the right of the chain's end before their
								// square is cleared.
								var anim = predatorTile.BuildMigrationAnimation(selectionChain[selectionChain.Count - 1], selectionChain[selectionChain.Count-1] + new Index2(10,0), out waitTime);
								ScheduleAnimation(anim, waitTime);
							}

							SetTile(selectionChain[0], Maybe.Nothing);
							break;

						case MatchBehavior.MatchesOnceThenMigrates:
							// The predator's tile disappears from the grid.
							if (predatorTile.Type == PuzzleTileTypes.Elephant)
							{
								float waitTime;
								var anim = predatorTile.BuildMigrationAnimation(selectionChain[selectionChain.Count - 1], selectionChain[selectionChain.Count - 1] + new Index2(10, 0), out waitTime);
								ScheduleAnimation(anim, waitTime);
							}

							SetTile(selectionChain[0], Maybe.Nothing);
							break;

						case MatchBehavior.Reproduces:
							// The predator spawns a new tile at the end of the chain.
							if (predatorTile.SpawnsWhenMakingMatch)
							{
								// A reproducing predator that spawns stays put and a new tile of
								// its type fills the chain's end; otherwise it moves like
								// MovesAlongChain.
								SetTile(selectionChain[targetType.ChainLength], new PuzzleTile(targetType));
							}
							else
							{
								goto case MatchBehavior.MovesAlongChain;
							}
							break;

						case MatchBehavior.Snake:
							// The predator snake not only moves along the chain, it also spawns a new snake 
							predatorTile.TurnsBeforeWakesUp = predatorTile.Type.TurnsBetweenMatches + 1;
							SetTile(selectionChain[targetType.ChainLength], tiles[selectionChain[0]]);
							SetTile(selectionChain[0], new PuzzleTile(targetType));
							break;

						case MatchBehavior.Egg:
							predatorTile.ResetDeathTimer();
							// The predator moves to the chain's end and leaves an egg on its old
							// square. The egg's HatchesInto is the predator's type, which
							// AdvanceDeathTimers and the egg timer use.
							SetTile(selectionChain[targetType.ChainLength], tiles[selectionChain[0]]);
							UnityEngine.Debug.Log(targetType.Name);
							UnityEngine.Debug.Log(targetType.Egg.Value.Name);
							var eggTile = new PuzzleTile(targetType.Egg.Value);
							eggTile.HatchesInto = targetType;
							SetTile(selectionChain[0], eggTile); 
							break;
					}
					// Decrements on the tile object that now sits at its new square, or at its old
					// square in the spawning case.
					predatorTile.MatchesBeforeNextReproduction--;
					onMatchMade(targetType, targetSpriteTypes.ToArray());
					ClearSelection();
					waitingForAnimations = false;
				};

				// The cleanup callback is handed to the match animation, which is scheduled at
				// time 0 on the timeline.
				timeline.Add(0, predatorTile.BuildMatchAnimation(this, selectionChain.ToArray(), pathSegments, cleanUpAnimation));
			}

			if (!chainSuccessful)
			{
				ClearSelection();
			}
		}

		public void PlayScoreAnimation(float startTimeOffset, int score, Index2 square)
		{
			var scoreScene = Theme.TitleMediumOutline(string.Format("+{0}", score));
			var scoreSceneAnim = scoreScene.Center().AsAnimatable();
			// The score starts at the end square's center, offset 22 units toward negative Y.
			var driftUpFrom = GameGlobal.SquareSize * square + GameGlobal.SquareRect.Center + new Vector2(0, -22);


			// Plays three stages in order: a 0.1 second ease-out scale from almost zero to 1.6, a
			// 0.25 second hold, then a 0.5 second ballistic move.
			var scoreSceneAnimQueue = new AnimationQueue<Scene>(scoreScene);
			scoreSceneAnimQueue.Add(scoreSceneAnim.WithTransform(Animatable.TwoPoint(new Transform2(driftUpFrom, 0, new Vector2(0.001f, 0.001f))
				, new Transform2(driftUpFrom, 0, new Vector2(1.6f)), 0.1f, InterpFuncs.EaseOut), false));
			scoreSceneAnimQueue.Add(scoreSceneAnim.WithTransform(new Transform2(driftUpFrom, 0, new Vector2(1.6f))).WithDuration(0.25f));
			scoreSceneAnimQueue.Add(scoreSceneAnim.WithTransform(Animatable.Ballistic(new Transform2(driftUpFrom, 0, new Vector2(1.6f)), new Transform2(-224f, 80f, 0, 3f, 3f, 0f), new Vector2(-300f, 200f), 0.5f), false));

			ScheduleAnimation(startTimeOffset, new PuzzleLayerItem<IAnimatable<Scene>>(PuzzleLayer.OverEverything, scoreSceneAnimQueue, square));
		}

		void OnTouchUp(TouchUpEvent e)
		{
			if (waitingForAnimations || NoPossibleMoves || BlockInputEvents)
			{
				return;
			}

			if (activeTouchID.ValueEquals(e.ID))
			{
				if (ActivePuzzleQuery.HasValue)
				{
					// Look for incoming queries.
					if (ActivePuzzleQuery.Value is LocationQuery)
					{
						// We don't really do anything special here.
					}
					else if (ActivePuzzleQuery.Value is AreaQuery)
					{
						// Releasing ends the area drag but keeps the query open; the area is
						// committed only through OnQueryDone.
						activeTouchID = Maybe.Nothing;
					}
				}
				else
				{
					// Check if the chain was made correctly and calls ClearSelection
					CheckForMatch();
				}
			}
		}

		void Select(Index2 pos)
		{
			// Picks the sound from the length before adding: the first square plays the start
			// sound, the square that makes the length 1 + ChainLength plays the finished sound,
			// and all others play the change sound.
			if (selectionChain.Count == 0)
			{
				Sounds.MatchStart.Play(default(Vector3));
			}
			else if (tiles[selectionChain[0]].Type.ChainLength == selectionChain.Count)
			{
				Sounds.MatchFinished.Play(default(Vector3));
			}
			else
			{
				Sounds.MatchChange.Play(default(Vector3));
			}

			selectionChain.Add(pos);

			// Selected tiles show as pressed until DeselectLast cancels them or ClearSelection
			// resets every tile to idle.
			tiles[pos].State = TileState.Depressed;
		}

		void DeselectLast()
		{
			tiles[selectionChain[selectionChain.Count - 1]].State = TileState.Canceled;

			selectionChain.RemoveAt(selectionChain.Count - 1);

			Sounds.MatchChange.Play(default(Vector3));
		}

		void ClearSelection()
		{
			// Releasing the touch ID here is what allows a new chain to start.
			selectionChain.Clear();
			activeTouchID = Maybe.Nothing;

			foreach (var tile in tiles)
			{
				tile.Value.State = TileState.Idle;
			}
		}

		Scene BuildTutorialHand(Index2[] swipePath)
		{
			// The first path square becomes the square that dismisses the tutorial.
			squareToTouchToEndTheHandAnimation = swipePath[0];
			var handGraphic = Sprites.UI.Hand.Scene.Translate(-30, -12, zValue).AsAnimatable();

			// Schedules one scripted swipe. For a three-square path it schedules the hand dropping
			// at 0, a touch-down at 0.25, slides at 0.25 and 0.75, motions at 0.6 and 1.1, a lift
			// at 1.25 and a release at 1.5. Each motion fires 0.35 seconds into its 0.5 second
			// slide.
			Action addVirtualTouches = () =>
			{
				const float durationPerJump = 0.5f;
				var nextTime = 0f;
	
				var initialPos = GameGlobal.GetCenterOfSquare(swipePath[0]);

				timeline.Add(0.25f, () => OnTouchDown(new TouchDownEvent(SpecialTutorialHandTouchId, initialPos)));
				timeline.Add(nextTime, new PuzzleLayerItem<IAnimatable<Scene>>(new Layer(PuzzleLayer.OverEverything), 
					handGraphic.WithTransform(Animatable.TwoPoint(new Transform2(initialPos + new Vector2(0, -30)), new Transform2(initialPos),0.25f, InterpFuncs.Linear), false)));
				
				nextTime += 0.25f;

				for (var i = 1; i < swipePath.Length; i++)
				{
					var startPos = GameGlobal.GetCenterOfSquare(swipePath[i - 1]);
					var endPos = GameGlobal.GetCenterOfSquare(swipePath[i]);
					timeline.Add(nextTime + 0.35f, () => OnTouchMotion(new TouchMotionEvent(SpecialTutorialHandTouchId, endPos, endPos - startPos)));
					timeline.Add(nextTime, new PuzzleLayerItem<IAnimatable<Scene>>(new Layer(PuzzleLayer.OverEverything), 
						handGraphic.WithTransform(Animatable.TwoPoint(new Transform2(startPos), new Transform2(endPos),durationPerJump, InterpFuncs.Linear), false)));
					nextTime += durationPerJump;
				}

				timeline.Add(nextTime + 0.25f, () =>
				{
					// The release clears only a chain still held by the virtual touch, so a real
					// chain in progress is left alone.
					if (activeTouchID.HasValue && activeTouchID.Value == SpecialTutorialHandTouchId)
					{
						ClearSelection();
					}
				});
				
				var endPos2 = GameGlobal.GetCenterOfSquare(swipePath[swipePath.Length-1]);
				timeline.Add(nextTime, new PuzzleLayerItem<IAnimatable<Scene>>(new Layer(PuzzleLayer.OverEverything), 
					handGraphic.WithTransform(Animatable.TwoPoint(new Transform2(endPos2), new Transform2(endPos2 + new Vector2(0, -30)), 0.25f, InterpFuncs.Linear), false)));
			};

			// The first swipe runs at 2 seconds on the timeline.
			timeline.Add(2f, addVirtualTouches);

			var lastHandStartTime = 2.0;
			return Scene.Group(
				Scene.EventHandler((UpdateEvent evt) =>
				{
					// Replays the swipe whenever more than 5 seconds have passed since the last
					// one started, measured by the grid clock, until a real touch removes the
					// hand.
					if (lastUpdateTime - lastHandStartTime > 5)
					{
						lastHandStartTime = lastUpdateTime;
						addVirtualTouches();
					}
				})
			);
		}
	}
}
