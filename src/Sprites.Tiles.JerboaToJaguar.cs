public static partial class Sprites {
	
	public static partial class Tiles {
		public static partial class Jerboa {
			/// <summary>
			/// Declared without an initializer, so this field and the four after it stay null
			/// unless a static constructor of this partial class assigns them. Code that reads them
			/// cannot count on the field-by-field setup that the other classes here use.
			/// </summary>
			public static readonly Impeller.ZIAnimType Anim;
			
			public static readonly Impeller.Sprite Burrowed;
			
			public static readonly Impeller.Sprite BurrowedTiny;
			
			/// <summary>
			/// In the other classes of this file, Frames and Animation form a pair, and Animation
			/// is built from Frames. Here both are only declared.
			/// </summary>
			public static readonly Impeller.Sprite[] Frames;
			
			/// <summary>
			/// It is typed as the interface, like the other Animation fields, so it can hold either
			/// a key-frame or a constant animation.
			/// </summary>
			public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation;
		}
		
		/// <summary>
		/// Each sprite is cut from the same atlas texture, Tex017, by a pixel region given as x, y,
		/// width and height.
		/// </summary>
		public static class Insects {
			/// <summary>
			/// The 57 by 59 region, shifted by (12, 13), ends at 69 and 72. That is inside the 81
			/// by 81 rectangle, with 12 pixels spare on the right and 9 at the bottom.
			/// </summary>
			public static readonly Impeller.Sprite Idle = new Impeller.Sprite(
				Textures.Tex017.Region(710, 1337, 57, 59),
				new Impeller.Rectangle(0, 0, 81, 81),
				new Impeller.Vector2(12, 13)
			);
			
			/// <summary>
			/// The margins are tight here: 1 + 35 = 36 of 37 across, and 1 + 36 = 37 of 37 down, so
			/// the region reaches the rectangle's bottom edge.
			/// </summary>
			public static readonly Impeller.Sprite Tiny = new Impeller.Sprite(
				Textures.Tex017.Region(2007, 925, 35, 36),
				new Impeller.Rectangle(0, 0, 37, 37),
				new Impeller.Vector2(1, 1)
			);
			
			/// <summary>
			/// Order matters: Idle is index 0 and Tiny is index 1, and the key-frame animation
			/// below takes its frames from this array in that order.
			/// </summary>
			public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[] { Idle, Tiny };
			
			/// <summary>
			/// 1f / 24 is about 0.0417, the same step the Jaguar timelines use. Frames must already
			/// be assigned when this line runs, and static fields initialize in textual order, so
			/// keeping Frames above this field is required.
			/// </summary>
			public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.KeyFrameAnimationType<Impeller.Sprite>(1f / 24, Frames, 1);
			
			/// <summary>
			/// Three small sprites, built and animated the same way as the parent's sprites.
			/// </summary>
			public static class DeathParticles {
				/// <summary>
				/// Uses the region-only constructor, with no frame rectangle or offset.
				/// </summary>
				public static readonly Impeller.Sprite Particle1 = new Impeller.Sprite(Textures.Tex017.Region(2025, 1647, 9, 8));
				/// <summary>
				/// The 6 by 5 region, offset by (1, 1) inside an 8 by 7 rectangle, leaves exactly
				/// one pixel on every side: 1 + 6 + 1 = 8 and 1 + 5 + 1 = 7.
				/// </summary>
				public static readonly Impeller.Sprite Particle2 = new Impeller.Sprite(Textures.Tex017.Region(2009, 1170, 6, 5), new Impeller.Rectangle(0, 0, 8, 7), new Impeller.Vector2(1f, 1f));
				/// <summary>
				/// Same one-pixel border as Particle2: 1 + 6 + 1 = 8 across and 1 + 7 + 1 = 9 down.
				/// </summary>
				public static readonly Impeller.Sprite Particle3 = new Impeller.Sprite(Textures.Tex017.Region(2038, 1647, 6, 7), new Impeller.Rectangle(0, 0, 8, 9), new Impeller.Vector2(1f, 1f));
				/// <summary>
				/// Indexes 0 to 2 follow declaration order. Particle1 is the only one with no
				/// rectangle or offset, so it keeps its raw 9 by 8 region.
				/// </summary>
				public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[] { Particle1, Particle2, Particle3 };
				/// <summary>
				/// Depends on Frames above being initialized first, as with the Insects animation.
				/// </summary>
				public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.KeyFrameAnimationType<Impeller.Sprite>(1f / 24, Frames, 1);
			}
		}
		
		public static partial class Hyena {
			/// <summary>
			/// A single bone sprite, 23 by 23 pixels, taken from a different atlas region than the
			/// Jaguar bone further down.
			/// </summary>
			public static class DeathParticles {
				public static readonly Impeller.Sprite Bone = new Impeller.Sprite(Textures.Tex017.Region(2009, 677, 23, 23));
				
				/// <summary>
				/// Holds just Bone, so this class offers the same Frames and Animation pair as the
				/// key-frame classes.
				/// </summary>
				public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[] { Bone };
				
				/// <summary>
				/// ConstantAnimation wraps the one sprite directly instead of stepping through
				/// Frames, so no frame duration is passed.
				/// </summary>
				public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.ConstantAnimation<Impeller.Sprite>(Bone);
			}
		}
		
		/// <summary>
		/// Unlike the sprite-based classes, this builds a jointed animation. Separate parts, each
		/// with its own texture piece and timeline, are combined into one ZIAnimType, and a bone
		/// sprite is kept for the death particle.
		/// </summary>
		public static class Jaguar {
			/// <summary>
			/// Takes three arguments: the part list, the time range of each variant, and
			/// pre-rendered scenes. Each Timeline separates channels with '#'. 'C' gives one
			/// constant value, and 'T' gives time:easing:value keys joined by ';'. Times are
			/// multiples of 1/24; for example, 1.125 = 27/24. Death runs from 1/24 to 32/24, while
			/// Idle and Default cover only the first 1/24. Between 27/24 and 28/24, the body's
			/// opacity falls from 1 to 0 while deadwolfvar switches Image from 0 to 1. Its last
			/// Scale key, 32/24, matches the end of Death. Variant lookups use
			/// AnimationVariant.Comparer.
			/// </summary>
			public static readonly Impeller.ZIAnimType Anim = new Impeller.ZIAnimType(
				new Impeller.AnimRef<Impeller.IAnimationPartType>[] {
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						Impeller.Maybe.Nothing,
						new Impeller.SpriteAnimationType("wolf shadow") {
							Timeline = @"Image;C;1#Position;C;-7,-24,0#Rotation;C;0,0,0#Scale;C;0.28,0.28#Opacity;C;1",
							Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.FromTexture(Textures.Tex017.Region(1390, 1401, 81, 55)).Scale(3.571429f).MoveOrigin(124.215f, -50.3214f) }
							}
						}
					),
					
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						2,
						new Impeller.SpriteAnimationType("wolf tail") {
							Timeline = @"Image;C;1#Position;C;9.639071,-80.03218,48#Rotation;T;0.0416666666666667:Linear:0,0,-0.1396263;0.125:Linear:0,0,0.5497788;0.25:Linear:0,0,0.1308997;0.375:Linear:0,0,-1.151917;0.458333333333333:Linear:0,0,-1.151917;0.583333333333333:Linear:0,0,0.1832596;0.666666666666667:Linear:0,0,0.5198588;0.875:Linear:0,0,-0.9293878#Scale;C;1,1#Opacity;T;1.04166666666667:Linear:1;1.08333333333333:Linear:0",
							Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.FromTexture(Textures.Tex017.Region(1978, 474, 52, 29)).Scale(2.543364f).MoveOrigin(111.8962f, 43.29953f) }
							}
						}
					),
					
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						0,
						new Impeller.SpriteAnimationType("wolf body") {
							Timeline = @"Image;T;1.125:Linear:1;1.16666666666667:Linear:1#Position;T;0.0416666666666667:Linear:17.99681,-4.101157,0:0:0;0.125:Linear:19.01168,27.35984,0:0:0;0.291666666666667:EaseOut:19.01168,27.35984,0:0:0;0.458333333333333:Linear:16.94324,-138.1163,0:0:0;0.666666666666667:Linear:15.89834,-81.6918,0:0:0;0.75:Linear:15.48038,-59.12199,0:0:0;0.875:Linear:15.48038,-59.12199,0:0:0;0.958333333333333:EaseIn:16.94324,-70.82485,0:0:0;1.08333333333333:Linear:25.72038,66.68373,0:0:0;1.125:Linear:24.93629,119.0892,0:0:0;1.125:Linear:33.93629,119.0892,0:0:0#Rotation;T;0.583333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,0;0.75:Linear:0,0,-3.141593#Scale;T;0.0416666666666667:Linear:1,1;0.208333333333333:Linear:1,0.9366667;0.25:Linear:1,1;0.333333333333333:Linear:1,1.126667;0.333333333333333:Linear:0.98,1.126667;0.541666666666667:Linear:1,1;1.08333333333333:Linear:0.9766667,1.056667#Opacity;T;1.125:Linear:1;1.16666666666667:Linear:0",
							Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.FromTexture(Textures.Tex017.Region(771, 1337, 58, 59)).Scale(3.169906f).MoveOrigin(92.2657f, 90.23127f) }
							}
						}
					),
					
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						2,
						new Impeller.SpriteAnimationType("wolf right leg upper") {
							Timeline = @"Image;C;1#Position;T;0.0416666666666667:Linear:83.68069,52.03057,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,-0.3490658;0.333333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,0;0.791666666666667:Linear:0,0,0.148353#Scale;C;1,1#Opacity;C;1",
							Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0f, 0, 29f, 56f)),
									Impeller.Scene.FromTexture(Textures.Tex017.Region(1939, 1461, 25, 50)).Translate(new Impeller.Vector2(0f, 0))
								).Scale(2.78645f).MoveOrigin(40.34207f, 55.51041f) }
							}
						}
					),
					
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						3,
						new Impeller.SpriteAnimationType("wolf left right lower") {
							Timeline = @"Image;C;1#Position;T;0.0416666666666667:Linear:-6.453384,44.06799,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,0.689405;0.333333333333333:Linear:0,0,0;0.625:Linear:0,0,0;0.75:Linear:0,0,0.6108653;0.833333333333333:Linear:0,0,-0.3403392;0.875:Linear:0,0,0#Scale;C;1,1#Opacity;C;1",
							Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0f, 0f, 30f, 49f)),
									Impeller.Scene.FromTexture(Textures.Tex017.Region(712, 1620, 30, 40)).Translate(new Impeller.Vector2(0f, 6f))
								).Scale(2.622508f).MoveOrigin(31.89087f, 25.73307f) }
							}
						}
					),
					
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						2,
						new Impeller.SpriteAnimationType("wolf left leg upper") {
							Timeline = @"Image;C;1#Position;T;0.0416666666666667:Linear:-66.8941,22.65993,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,0.2443461;0.333333333333333:Linear:0,0,0;0.625:Linear:0,0,0;0.75:Linear:0,0,-0.1570796#Scale;C;1,1#Opacity;C;1",
							Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.FromTexture(Textures.Tex017.Region(2014, 1401, 23, 45)).Scale(3.108457f).MoveOrigin(38.75308f, 24.93332f) }
							}
						}
					),
					
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						5,
						new Impeller.SpriteAnimationType("wolf left leg lower") {
							Timeline = @"Image;C;1#Position;T;0.0416666666666667:Linear:-0.06349921,73.90833,0:0:0;0.208333333333333:Linear:-5.09492,76.25294,0:0:0;0.333333333333333:Linear:-0.1411232,77.13232,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,-0.6370451;0.333333333333333:Linear:0,0,0;0.625:Linear:0,0,0;0.75:Linear:0,0,0.6108652;0.833333333333333:Linear:0,0,-0.5206898;0.875:Linear:0,0,0#Scale;C;1,1#Opacity;C;1",
							Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0f, 0, 29f, 42f)),
									Impeller.Scene.FromTexture(Textures.Tex017.Region(1375, 1620, 29, 38)).Translate(new Impeller.Vector2(0, 1f))
								).Scale(2.733453f).MoveOrigin(47.57793f, 12.94641f) }
							}
						}
					),
					
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						2,
						new Impeller.SpriteAnimationType("wolf face") {
							Timeline = @"Image;T;0.0416666666666667:Linear:1;0.0833333333333333:Linear:3;0.125:Linear:2;0.166666666666667:Linear:2;0.291666666666667:Linear:3;0.333333333333333:Linear:1;0.541666666666667:Linear:1;0.583333333333333:Linear:3;0.625:Linear:2;0.875:Linear:2;0.916666666666667:Linear:4#Position;T;0.0416666666666667:Linear:6.567686,89.2793,0:0:0;0.416666666666667:Linear:7.486696,116.3948,0:0:0;0.5:Linear:6.486399,85.84981,0:0:0;0.958333333333333:Linear:6.890809,64.45,0:0:0;1.08333333333333:Linear:7.898578,113.24,0:0:0;1.125:Linear:6.362529,69.76447,0:0:0#Rotation;T;0.666666666666667:Linear:0,0,0;0.75:Linear:0,0,0.1658063;0.875:Linear:0,0,0#Scale;C;1,1#Opacity;C;1",
							Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0f, 0, 67f, 63f)),
									Impeller.Scene.FromTexture(Textures.Tex017.Region(1737, 1266, 63, 61)).Translate(new Impeller.Vector2(4f, 2f))
								).Scale(3.169906f).MoveOrigin(106.5f, 100f) },
								{ 2, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0f, 0, 67f, 63f)),
									Impeller.Scene.FromTexture(Textures.Tex017.Region(1804, 1266, 67, 61)).Translate(new Impeller.Vector2(0f, 2f))
								).Scale(3.169906f).MoveOrigin(106.5f, 100f) },
								{ 3, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0f, 0, 67f, 63f)),
									Impeller.Scene.FromTexture(Textures.Tex017.Region(1875, 1266, 63, 61)).Translate(new Impeller.Vector2(4f, 2f))
								).Scale(3.169906f).MoveOrigin(106.5f, 100f) },
								{ 4, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0f, 0, 67f, 63f)),
									Impeller.Scene.FromTexture(Textures.Tex017.Region(1942, 1266, 67, 61)).Translate(new Impeller.Vector2(0f, 2f))
								).Scale(3.169906f).MoveOrigin(106.5f, 100f) },
								{ 5, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0f, 0f, 74f, 101f)),
									Impeller.Scene.FromTexture(Textures.Tex017.Region(1079, 925, 71, 85)).Translate(new Impeller.Vector2(0f, 4f))
								).Scale(3.169906f).MoveOrigin(117f, 160f) }
							}
						}
					),
					
					new Impeller.AnimRef<Impeller.IAnimationPartType>(
						0,
						new Impeller.SpriteAnimationType("deadwolfvar") {
							Timeline = @"Image;T;1.125:Linear:0;1.16666666666667:Linear:1#Position;C;23.14469,74.0108,0#Rotation;C;0,0,0#Scale;T;1.16666666666667:Linear:1,0.9066667;1.25:Linear:1,1.023333;1.33333333333333:Linear:1,1#Opacity;C;1",
							Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene>() {
								{ 1, Impeller.Scene.Group(
									Impeller.Scene.Space(new Impeller.Rectangle(0f, 0, 67f, 92f)),
									Impeller.Scene.FromTexture(Textures.Tex017.Region(578, 1105, 60, 78)).Translate(new Impeller.Vector2(5f, 4f))
								).Scale(3.489997f).MoveOrigin(117f, 160f) }
							}
						}
					)
				},
				new System.Collections.Generic.Dictionary<Impeller.AnimationVariant,Impeller.TimeRange>(Impeller.AnimationVariant.Comparer) {
					{ Impeller.AnimationVariant.Default, new Impeller.TimeRange(0f, 1f / 24) },
					{ new Impeller.AnimationVariant("Death"), new Impeller.TimeRange(1f / 24, 32f / 24) },
					{ new Impeller.AnimationVariant("Idle"), new Impeller.TimeRange(0f, 1f / 24) }
				},
				new System.Collections.Generic.Dictionary<Impeller.PreRenderedFrame,Impeller.Scene>() {
					{ new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Idle"), Impeller.FirstOrLast.First), Impeller.Scene.Group(
						Impeller.Scene.Space(new Impeller.Rectangle(-41.78021f, -60.30766f, 80.92f, 105.5576f)),
						Impeller.Scene.FromTexture(Textures.Tex017.Region(1328, 512, 81, 102)).Translate(new Impeller.Vector2(-41.78021f, -56.30766f))
					) },
					{ new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Idle"), Impeller.FirstOrLast.Last), Impeller.Scene.Group(
						Impeller.Scene.Space(new Impeller.Rectangle(-41.78021f, -60.30766f, 80.92f, 105.5576f)),
						Impeller.Scene.FromTexture(Textures.Tex017.Region(1413, 512, 81, 102)).Translate(new Impeller.Vector2(-41.78021f, -56.30766f))
					) },
					{ new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Death"), Impeller.FirstOrLast.Last), Impeller.Scene.Group(
						Impeller.Scene.Space(new Impeller.Rectangle(-41.78021f, -52.22264f, 80.92f, 97.47263f)),
						Impeller.Scene.FromTexture(Textures.Tex017.Region(710, 829, 81, 90)).Translate(new Impeller.Vector2(-41.78021f, -44.22264f))
					) }
				}
			);
			
			/// <summary>
			/// Same shape as the Hyena death particles: one 23 by 23 bone held in a constant
			/// animation, but cut from the atlas at (0, 1706).
			/// </summary>
			public static class DeathParticles {
				/// <summary>
				/// Shares the Hyena bone's 23 by 23 size, so both death particles have the same
				/// footprint.
				/// </summary>
				public static readonly Impeller.Sprite Bone = new Impeller.Sprite(Textures.Tex017.Region(0, 1706, 23, 23));
				
				/// <summary>
				/// Static fields initialize in declaration order, so Bone is already set when
				/// Frames and Animation capture it. Moving Bone below them would leave null in
				/// both.
				/// </summary>
				public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[] { Bone };
				
				/// <summary>
				/// Takes the sprite itself rather than Frames, so changing the Frames array has no
				/// effect on this animation.
				/// </summary>
				public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.ConstantAnimation<Impeller.Sprite>(Bone);
			}
		}
	}
}
