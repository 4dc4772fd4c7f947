/*
 * Builds the sprite and animation data for the Lemming, Lion and MonitorLizard tiles, with every
 * image cut from the atlas Textures.Tex017 by a pixel rectangle. Lemming assigns its fields in a
 * static constructor. Lion and the particle classes use static field initializers, which run in
 * textual order, so each Frames array and Animation is built after the sprites it uses. Each ZI
 * animation combines a list of parts, a table of time ranges per variant and pre-rendered first
 * and last frames. MonitorLizard gets its values from BlankAnim and BlankSprite.
 */
using System.Collections.Generic;

/// <summary>
/// Container for all sprites in a given library
/// </summary>
public static partial class Sprites {
	/// <summary>
	/// Container of sprites and ZI animations
	/// </summary>
	public static partial class Tiles {
		public static partial class Lemming {
			/// <summary>
			/// Assigns every Lemming field in one place, in a fixed order. Each part scene is
			/// scaled so that it is about twice its origin. For example, "dead" is 70×94 × 6.740816
			/// ≈ 472×634 against an origin of (237, 316.5), and "Shadow" is 85×58 × 3.409091 ≈
			/// 290×198 against (144.5, 98.5).
			/// </summary>
			static Lemming() {
				// Parts 2–4 pass 5 as their first argument, which matches the "// 5" index of the
				// "empty" part; parts 0, 1 and 5 pass Maybe.Nothing. Key times are multiples of
				// 1/24: "alive" fades from opacity 1 at 0.375 to 0 at 0.4583, "deadTop" is fully
				// shown from 0.4583 to 0.5, and "dead" goes from 0 at 0.5 to 1 at 0.5417. Default
				// and Idle share the one-frame range 0–0.0417, and Death runs from there to 1.
				// Lookups with newly built variants depend on AnimationVariant.Comparer.
				Anim = new Impeller.ZIAnimType(
					new Impeller.AnimRef<Impeller.IAnimationPartType>[] {
						// 0
						new Impeller.AnimRef<Impeller.IAnimationPartType>(
							Impeller.Maybe.Nothing,
							new Impeller.SpriteAnimationType("Ground5Copy") {
								Frames = new Dictionary<int,Impeller.Scene>(),
								Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1",
							}
						),
						// 1
						new Impeller.AnimRef<Impeller.IAnimationPartType>(
							Impeller.Maybe.Nothing,
							new Impeller.SpriteAnimationType("Shadow") {
								Frames = new Dictionary<int,Impeller.Scene>() {
									{ 1, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1053.0f, 1337.0f, 85.0f, 58.0f))).Scale(3.409091f).MoveOrigin(144.5f, 98.5f) }
								},
								Timeline = "Image;C;1#Position;C;-0.5791665,12.45208,0#Rotation;C;0,0,0#Scale;C;0.2,0.2933333#Opacity;C;1",
							}
						),
						// 2
						new Impeller.AnimRef<Impeller.IAnimationPartType>(
							5,
							new Impeller.SpriteAnimationType("dead") {
								Frames = new Dictionary<int,Impeller.Scene>() {
									{ 1, Impeller.Scene.Group(
										Impeller.Scene.Space(new Impeller.Rectangle(0.0f, 0.0f, 70.0f, 94.0f)),
										Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1329.0f, 925.0f, 67.0f, 84.0f))).Translate(new Impeller.Vector2(0.0f, 9.0f))
									).Scale(6.740816f).MoveOrigin(237.0f, 316.5f) }
								},
								Timeline = "Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.541666666666667:Linear:0,-246.3,0:0:0;0.666666666666667:Linear:0,-246.3,0:0:0;0.708333333333333:Linear:0,-278.2999,0:0:0;0.75:Linear:0,-26.39204,0:0:0;0.791666666666667:Linear:0,71.88891,0:0:0;0.875:Linear:0,-1,0:0:0#Rotation;C;0,0,0#Scale;T;0.541666666666667:Linear:1,1;0.666666666666667:Linear:1,1;0.708333333333333:Linear:1,0.9466667;0.75:Linear:0.7866667,1.213333;0.791666666666667:Linear:1.29,0.76;0.875:Linear:1,1.1;1:Linear:1,1#Opacity;T;0.0416666666666667:Linear:0;0.5:Linear:0;0.541666666666667:Linear:1",
							}
						),
						// 3
						new Impeller.AnimRef<Impeller.IAnimationPartType>(
							5,
							new Impeller.SpriteAnimationType("deadTop") {
								Frames = new Dictionary<int,Impeller.Scene>() {
									{ 1, Impeller.Scene.Group(
										Impeller.Scene.Space(new Impeller.Rectangle(0.0f, 0.0f, 76.0f, 102.0f)),
										Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1622.0f, 728.0f, 72.0f, 92.0f))).Translate(new Impeller.Vector2(3.0f, 0.0f))
									).Scale(6.201812f).MoveOrigin(237.0f, 316.5f) }
								},
								Timeline = "Image;C;1#Position;T;0.375:Linear:0,0,0:0:0;0.416666666666667:Linear:0,-246.3,0:0:0;0.541666666666667:Linear:0,-246.3,0:0:0;0.583333333333333:Linear:0,0,0:0:0#Rotation;T;0.375:Linear:0,0,0;0.416666666666667:Linear:0,0,-0.6544985;0.458333333333333:Linear:0,0,-2.071706;0.541666666666667:Linear:0,0,-3.141593;0.583333333333333:Linear:0,0,0#Scale;C;1,1#Opacity;T;0.0416666666666667:Linear:0;0.375:Linear:0;0.458333333333333:Linear:1;0.5:Linear:1;0.541666666666667:Linear:0"	
							}
						),
						// 4
						new Impeller.AnimRef<Impeller.IAnimationPartType>(
							5,
							new Impeller.SpriteAnimationType("alive") {
								Frames = new Dictionary<int,Impeller.Scene>() {
									{ 1, Impeller.Scene.Group(
										Impeller.Scene.Space(new Impeller.Rectangle(0.0f, 0.0f, 76.0f, 101.0f)),
										Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(382.0f, 829.0f, 73.0f, 91.0f))).Translate(new Impeller.Vector2(3.0f, 0.0f))
									).Scale(6.269215f).MoveOrigin(237.0f, 316.5f) }
								},
								Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:0,-1,0:0:0;0.0833333333333333:Linear:0,6.11111,0:0:0;0.125:Linear:0,13.22222,0:0:0;0.25:Linear:0,-246.3332,0:0:0;0.291666666666667:Linear:0,-246.3332,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.291666666666667:Linear:0,0,0;0.375:Linear:0,0,0.2617994;0.541666666666667:Linear:0,0,-3.141593#Scale;T;0.0416666666666667:Linear:1,1;0.125:Linear:1,0.9;0.25:Linear:1,1.15;0.291666666666667:Linear:1,1#Opacity;T;0.375:Linear:1;0.458333333333333:Linear:0",
							}
						),
						// 5
						new Impeller.AnimRef<Impeller.IAnimationPartType>(
							Impeller.Maybe.Nothing,
							new Impeller.SpriteAnimationType("empty") {
								Frames = new Dictionary<int,Impeller.Scene>() {
									{ 1, Impeller.Scene.Group(
										Impeller.Scene.Space(new Impeller.Rectangle(0.0f, 0.0f, 6.0f, 6.0f)),
										Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(2000.0f, 1611.0f, 1.0f, 1.0f))).Translate(new Impeller.Vector2(5.0f, 5.0f))
									).Scale(8.695652f).MoveOrigin(25.0f, 26.5f) }
								},
								Timeline = "Image;C;1#Position;C;0,0,0#Rotation;C;0,0,0#Scale;C;0.115,0.115#Opacity;C;1",
							}
						),
					},
					new Dictionary<Impeller.AnimationVariant, Impeller.TimeRange>(Impeller.AnimationVariant.Comparer) {
						{ Impeller.AnimationVariant.Default, new Impeller.TimeRange(0.000000f, 0.041666668f) },
						{ new Impeller.AnimationVariant("Death"), new Impeller.TimeRange(0.041666668f, 1.000000f) },
						{ new Impeller.AnimationVariant("Idle"), new Impeller.TimeRange(0.000000f, 0.041666668f) }
					},
					new Dictionary<Impeller.PreRenderedFrame, Impeller.Scene>() {
						{ new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Idle"), Impeller.FirstOrLast.First), Impeller.Scene.Group(new Impeller.Scene[] {
							Impeller.Scene.Space(new Impeller.Rectangle(-29.479170f, -36.512500f, 57.800000f, 77.857910f)),
							Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(780.000000f, 1105.000000f, 58.000000f, 78.000000f))).Translate(new Impeller.Vector2(-29.479170f, -36.512500f))
						}) },
						{ new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Idle"), Impeller.FirstOrLast.Last), Impeller.Scene.Group(new Impeller.Scene[] {
							Impeller.Scene.Space(new Impeller.Rectangle(-29.479170f, -36.512500f, 57.800000f, 77.857910f)),
							Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(842.000000f, 1105.000000f, 58.000000f, 78.000000f))).Translate(new Impeller.Vector2(-29.479170f, -36.512500f))
						}) },
						{ new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Death"), Impeller.FirstOrLast.Last), Impeller.Scene.Group(new Impeller.Scene[] {
							Impeller.Scene.Space(new Impeller.Rectangle(-29.479170f, -64.725830f, 57.800000f, 106.071200f)),
							Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(153.000000f, 1189.000000f, 58.000000f, 73.000000f))).Translate(new Impeller.Vector2(-29.479170f, -31.725830f))
						}) }
					}
				);

				// A plain sprite of the full 75×75 atlas cell with an empty HotspotSet, so it
				// exposes no hotspots.
				Burrowed = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1141.0f, 1105.0f, 75.0f, 75.0f)), new Impeller.HotspotSet());
				// A 36×36 cell, smaller than Burrowed; MonitorLizard.BurrowedTiny asks BlankSprite
				// for the same 36×36 size.
				BurrowedTiny = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(2000.0f, 512.0f, 36.0f, 36.0f)), new Impeller.HotspotSet());
				// A 28×32 cell with no hotspots, unlike Lion.TinyDead, which pads its image into a
				// larger box.
				TinyDead = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(368.0f, 1666.0f, 28.0f, 32.0f)), new Impeller.HotspotSet());

				// The array holds the values the three fields have at this moment, so they must be
				// assigned before it. Position in the array gives each sprite's index: Burrowed is
				// 0, BurrowedTiny 1 and TinyDead 2.
				Frames = new Impeller.Sprite[] {
					Burrowed, BurrowedTiny, TinyDead
				};
				// Steps through Frames with a step of 0.0416666 (1/24), the same unit as the
				// one-frame Default and Idle ranges of Anim. It has to come after Frames is set.
				Animation = new Impeller.KeyFrameAnimationType<Impeller.Sprite>(
					0.0416666666666667f, Frames, 1
				);
			}

			/// <summary>
			/// Six loose sprites with no hotspots. Most sit in the atlas row at y = 1706; the tufts
			/// and rocks vary in size between 12×12 and 19×25.
			/// </summary>
			public static class BurrowedDeathParticles {
				/// <summary>
				/// 23×23, the same size as the Bone in DeathParticles and in Lion.DeathParticles,
				/// but cut from a different place in the atlas.
				/// </summary>
				public static readonly Impeller.Sprite Bone = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(81.0f, 1706.0f, 23.0f, 23.0f)), new Impeller.HotspotSet());
				/// <summary>
				/// 12×12, the smallest of the three rocks; smallrock2 is 14×15 and smallrock3 is
				/// 20×17.
				/// </summary>
				public static readonly Impeller.Sprite smallrock1 = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1738.0f, 1706.0f, 12.0f, 12.0f)), new Impeller.HotspotSet());
				public static readonly Impeller.Sprite smallrock2 = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1540.0f, 1706.0f, 14.0f, 15.0f)), new Impeller.HotspotSet());
				public static readonly Impeller.Sprite smallrock3 = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1367.0f, 1706.0f, 20.0f, 17.0f)), new Impeller.HotspotSet());
				/// <summary>
				/// 16×23, the same size as DeathParticles.Tuft1 at a different atlas spot.
				/// </summary>
				public static readonly Impeller.Sprite Tuft1 = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(108.0f, 1706.0f, 16.0f, 23.0f)), new Impeller.HotspotSet());
				/// <summary>
				/// 19×25 in the y = 1666 row, next to DeathParticles.Tuft2 at x = 1572.
				/// </summary>
				public static readonly Impeller.Sprite Tuft2 = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1549.0f, 1666.0f, 19.0f, 25.0f)), new Impeller.HotspotSet());

				/// <summary>
				/// Declared after the six sprites, so the initializer sees them already set. The
				/// order fixes the index of each sprite: Bone is 0 and Tuft2 is 5.
				/// </summary>
				public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[] {
					Bone, smallrock1, smallrock2, smallrock3, Tuft1, Tuft2
				};
				/// <summary>
				/// Uses the same 1/24 step as the other key-frame animations here, over the six
				/// sprites in Frames.
				/// </summary>
				public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.KeyFrameAnimationType<Impeller.Sprite>(
					0.0416666666666667f, Frames, 1
				);
			}

			/// <summary>
			/// Holds the same Bone and two tuft sizes as BurrowedDeathParticles but no rocks, each
			/// cut from a separate atlas cell.
			/// </summary>
			public static class DeathParticles {
				public static readonly Impeller.Sprite Bone = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(128.0f, 1706.0f, 23.0f, 23.0f)), new Impeller.HotspotSet());
				public static readonly Impeller.Sprite Tuft1 = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(155.0f, 1706.0f, 16.0f, 23.0f)), new Impeller.HotspotSet());
				public static readonly Impeller.Sprite Tuft2 = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1572.0f, 1666.0f, 19.0f, 25.0f)), new Impeller.HotspotSet());

				/// <summary>
				/// Three entries in the order Bone, Tuft1, Tuft2, so index 2 is Tuft2.
				/// </summary>
				public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[] {
					Bone, Tuft1, Tuft2
				};
				/// <summary>
				/// Built from Frames, which the textual order of the initializers has already
				/// filled.
				/// </summary>
				public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.KeyFrameAnimationType<Impeller.Sprite>(
					0.0416666666666667f, Frames, 1
				);
			}
		}
		/// <summary>
		/// Lion's fields are static initializers, run top to bottom. Its Anim matches the Lemming
		/// variant ranges. Both "body" and "dead" reach about 400×500 after scaling (169×211 ×
		/// 2.366026 and 167×209 × 2.391209), twice their shared origin (200, 250). Both pass 4, the
		/// index of "Hotspot 9". "body" goes from opacity 1 at 0.5 to 0 at 0.5417 while "dead" goes
		/// from 0 to 1 over the same keys. The pre-rendered Death frame uses a wider box than the
		/// Idle ones.
		/// </summary>
		public static class Lion {
			/// <summary>
			/// Animation source for ZI animations
			/// </summary>
			public static readonly Impeller.ZIAnimType Anim = new Impeller.ZIAnimType(
				new Impeller.AnimRef<Impeller.IAnimationPartType>[] {
					// 0
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						Impeller.Maybe.Nothing,
						new Impeller.SpriteAnimationType("Ground5Copy") {
							Frames = new Dictionary<int,Impeller.Scene>(),
							Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1",
						}
					),
					// 1
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						Impeller.Maybe.Nothing,
						new Impeller.SpriteAnimationType("lemming shadow") {
							Frames = new Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1713.0f, 829.0f, 87.0f, 89.0f))).Scale(1.395349f).MoveOrigin(60.5f, 62.0f) }
							},
							Timeline = "Image;C;1#Position;C;0,13,0#Rotation;C;0,0,0#Scale;T;0.041666666666667:Linear:0.62,0.4466667;0.16666666666667:Linear:0.5266667,0.4033334;0.41666666666667:Linear:0.55,0.4033334;0.5:Linear:0.7166667,0.3666667;0.625:Linear:0.62,0.4033334;0.70833333333333:Linear:0.4933333,0.4033334;0.75:Linear:0.6333333,0.4033334;0.79166666666667:Linear:0.6866667,0.4033334;0.91666666666667:Linear:0.62,0.44#Opacity;T;0.041666666666667:Linear:0.9;0.16666666666667:Linear:0.7733333;0.29166666666667:Linear:0.6266667;0.375:Linear:0.7;0.5:Linear:0.64;0.625:Linear:0.64;0.75:Linear:0.9",
						}
					),
					// 2
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						4,
						new Impeller.SpriteAnimationType("body") {
							Frames = new Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0.0f, 0.0f, 169.0f, 211.0f)),
									Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(243.0f, 0.0f, 103.0f, 140.0f))).Translate(new Impeller.Vector2(33.0f, 35.0f))
								).Scale(2.366026f).MoveOrigin(200.0f, 250.0f) }
							},
							Timeline = "Image;C;1#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:-1.024,16.384,0:0:0;0.25:Linear:-1.934222,-74.63822,0:0:0;0.29166666666667:Linear:-1.024,-81.66647,0:0:0;0.33333333333333:Linear:-1.024,-59.6,0:0:0;0.45833333333333:Linear:-1.024,-59.6,0:0:0;0.58333333333333:Linear:-1.024,-59.6,0:0:0;0.625:Linear:-1.024,-59.6,0:0:0;0.66666666666667:Linear:-1.024,-59.6,0:0:0;0.75:Linear:-1.934222,41.87024,0:0:0#Rotation;T;0.29166666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.41666666666667:Linear:0,0,0;0.45833333333333:Linear:0,0,0.2617994;0.58333333333333:Linear:0,0,-3.141593#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.8766667;0.16666666666667:Linear:0.74,1.11;0.29166666666667:Linear:1,0.8633333;0.33333333333333:Linear:1,1#Opacity;T;0.5:Linear:1;0.54166666666667:Linear:0",
						}
					),
					// 3
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						4,
						new Impeller.SpriteAnimationType("dead") {
							Frames = new Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0.0f, 0.0f, 167.0f, 209.0f)),
									Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1894.0f, 144.0f, 90.0f, 119.0f))).Translate(new Impeller.Vector2(38.0f, 44.0f))
								).Scale(2.391209f).MoveOrigin(200.0f, 250.0f) }
							},
							Timeline = "Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.58333333333333:Linear:-0.6787865,-99.92041,0:0:0;0.625:Linear:-0.6787865,-99.9,0:0:0;0.66666666666667:Linear:-0.6787865,-98.47428,0:0:0;0.70833333333333:Linear:2.863891,-28.89299,0:0:0;0.70833333333333:Linear:2.863891,21.10701,0:0:0;0.75:Linear:3.968566,39.0877,0:0:0;0.75:Linear:3.968566,5,0:0:0;0.79166666666667:Linear:3.968571,16,0:0:0;0.91666666666667:Linear:2.863891,8,0:0:0#Rotation;T;0.5:Linear:0,0,0;0.54166666666667:Linear:0,0,-5.328489;0.58333333333333:Linear:0,0,-6.283185#Scale;T;0.58333333333333:Linear:1,1;0.625:Linear:1,1;0.70833333333333:Linear:0.6433333,1.266667;0.70833333333333:Linear:0.7766666,1.266667;0.75:Linear:1,1;0.79166666666667:Linear:1.19,0.89;0.91666666666667:Linear:1,1#Opacity;T;0.5:Linear:0;0.54166666666667:Linear:1",
						}
					),
					// 4
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						Impeller.Maybe.Nothing,
						new Impeller.HotspotAnimationType("Hotspot 9") {
							Timeline = "Position;C;0,-12,0#Rotation;C;0,0,0#Scale;C;0.288,0.288#Opacity;C;1",
						}
					),
				},
				new Dictionary<Impeller.AnimationVariant, Impeller.TimeRange>(Impeller.AnimationVariant.Comparer) {
					{ Impeller.AnimationVariant.Default, new Impeller.TimeRange(0.000000f, 0.041666668f) },
					{ new Impeller.AnimationVariant("Death"), new Impeller.TimeRange(0.041666668f, 1.000000f) },
					{ new Impeller.AnimationVariant("Idle"), new Impeller.TimeRange(0.000000f, 0.041666668f) }
				},
				new Dictionary<Impeller.PreRenderedFrame, Impeller.Scene>() {
					{ new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Idle"), Impeller.FirstOrLast.First), Impeller.Scene.Group(new Impeller.Scene[] {
						Impeller.Scene.Space(new Impeller.Rectangle(-57.600000f, -84.000000f, 115.200000f, 144.000000f)),
						Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(665.000000f, 623.000000f, 75.000000f, 100.000000f))).Translate(new Impeller.Vector2(-37.600000f, -60.000000f))
					}) },
					{ new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Idle"), Impeller.FirstOrLast.Last), Impeller.Scene.Group(new Impeller.Scene[] {
						Impeller.Scene.Space(new Impeller.Rectangle(-57.600000f, -84.000000f, 115.200000f, 144.000000f)),
						Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(744.000000f, 623.000000f, 75.000000f, 100.000000f))).Translate(new Impeller.Vector2(-37.600000f, -60.000000f))
					}) },
					{ new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Death"), Impeller.FirstOrLast.Last), Impeller.Scene.Group(new Impeller.Scene[] {
						Impeller.Scene.Space(new Impeller.Rectangle(-58.157080f, -81.696010f, 116.581900f, 153.754700f)),
						Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1043.000000f, 728.000000f, 75.000000f, 93.000000f))).Translate(new Impeller.Vector2(-37.157080f, -52.696010f))
					}) }
				}
			);

			/// <summary>
			/// Places a 32×40 image at offset (0, 3) inside a 32×43 box, so 3 + 40 = 43 fills the
			/// box exactly down to its bottom edge.
			/// </summary>
			public static readonly Impeller.Sprite Tiny = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(782.0f, 1620.0f, 32.0f, 40.0f)), new Impeller.Rectangle(0.0f, 0.0f, 32.0f, 43.0f), new Impeller.Vector2(0.0f, 3.0f), new Impeller.HotspotSet());
			/// <summary>
			/// The image is one pixel shorter than Tiny, so the offset is 4: 4 + 39 = 43. This
			/// keeps both sprites inside the same 32×43 box.
			/// </summary>
			public static readonly Impeller.Sprite TinyDead = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(941.0f, 1620.0f, 32.0f, 39.0f)), new Impeller.Rectangle(0.0f, 0.0f, 32.0f, 43.0f), new Impeller.Vector2(0.0f, 4.0f), new Impeller.HotspotSet());

			/// <summary>
			/// Must follow Tiny and TinyDead in the source, because static initializers run in
			/// textual order; index 0 is Tiny and index 1 is TinyDead.
			/// </summary>
			public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[] {
				Tiny, TinyDead
			};
			/// <summary>
			/// Switches between the two Tiny sprites with the same 1/24 step used across this file.
			/// </summary>
			public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.KeyFrameAnimationType<Impeller.Sprite>(
				0.0416666666666667f, Frames, 1
			);

			/// <summary>
			/// Holds a single bone sprite, so its animation does not step through frames.
			/// </summary>
			public static class DeathParticles {
				public static readonly Impeller.Sprite Bone = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(175.0f, 1706.0f, 23.0f, 23.0f)), new Impeller.HotspotSet());

				/// <summary>
				/// Lists Bone as its only entry, to keep the same Frames shape as the other
				/// particle classes.
				/// </summary>
				public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[] {
					Bone 
				};
				/// <summary>
				/// Always yields Bone and does not read Frames, so changes to that array do not
				/// reach this animation.
				/// </summary>
				public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.ConstantAnimation<Impeller.Sprite>(Bone);
			}
		}

		public static partial class MonitorLizard {
			/// <summary>
			/// Animation source for ZI animations
			/// </summary>
			public static readonly Impeller.ZIAnimType Anim = BlankAnim();

			/// <summary>
			/// The art is missing: Burrowed and BurrowedTiny are blank placeholders.
			/// </summary>
			public static readonly Impeller.Sprite Burrowed = BlankSprite(75f, 75f);
			/// <summary>
			/// The sizes 75 and 36 passed to BlankSprite match the Lemming Burrowed (75×75) and
			/// BurrowedTiny (36×36) atlas cells.
			/// </summary>
			public static readonly Impeller.Sprite BurrowedTiny = BlankSprite(36f, 36f);

			public static readonly Impeller.Sprite[] Frames;
			public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation;
		}
	}
}
