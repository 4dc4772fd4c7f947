/*
 * Defines the static art for three tile kinds, Orca, Overlays and Ox, all cut from rectangles of
 * the shared atlas Textures.Tex017 and built once when each nested class is first used. Orca and
 * Ox each get a layered ZIAnimType made of three pieces: a list of animation parts with scene
 * frames and timeline strings, a table mapping the Default, Idle and Death variants to time
 * ranges, and a table of pre-rendered first or last frames per variant. Each kind also gets small
 * standalone sprites gathered into a Frames array, which is then wrapped in an animation. Every
 * array and animation refers to sprites built earlier in the same class, so the order of the
 * assignments matters.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites
{
	public static partial class Tiles
	{
		public static partial class Orca
		{
			/// <summary>
			/// Assigns Anim, then Tiny, then Frames and Animation in that order, because the last
			/// two both read Tiny and would store null if moved above it. An exception thrown in
			/// here, such as from a duplicate dictionary key, surfaces as a
			/// TypeInitializationException on the first use of Orca.
			/// </summary>
			static Orca()
			{
				// Each frame is anchored at its own center: the drag texture is 76x37 with origin
				// (38, 18.5), dead frame 3 is 78x63 with origin (39, 31.5), and alive frame 3 is
				// 79x64 with origin (39.5, 32). The "empty" part pads a 50x53 space with one texel
				// at (49, 52), its bottom-right corner, and then centers it at (25, 26.5). Death
				// spans 1/24 to 40/24, about 0.0417 to 1.667, matching the last key
				// 1.66666666666667 in the drag and dead timelines. Default and Idle both cover
				// only 0 to 1/24. A second variant key equal under AnimationVariant.Comparer would
				// make the initializer throw.
				Anim = new ZIAnimType(new AnimRef<IAnimationPartType>[]
				{
					new AnimRef<IAnimationPartType>(
						Maybe.Nothing,
						new SpriteAnimationType("Ground5Copy") { Frames = new Dictionary<int, Scene>
						{
							
						}, Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1" }
					),
					new AnimRef<IAnimationPartType>(
						4,
						new SpriteAnimationType("Anim_B993BAA17A79B4CC_drag (3)") { Frames = new Dictionary<int, Scene>
						{
							{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1474, 1620, 76, 37))).MoveOrigin(38, 18.5f) }
						}, Timeline = "Image;C;1#Position;C;0.9652779,28.62039,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;T;0.75:Linear:1;1.66666666666667:Linear:0" }
					),
					new AnimRef<IAnimationPartType>( // Disappearance animation
						4,
						new SpriteAnimationType("dead") { Frames = new Dictionary<int, Scene>
						{
						   { 1, Scene.FromTexture( new Texture(Textures.Tex017, new Rectangle(2010, 1611, 1, 1)))          		.MoveOrigin(0.5f, 0.5f) },
						   { 2, Scene.FromTexture( new Texture(Textures.Tex017, new Rectangle(2015, 1611, 1, 1)))          		.MoveOrigin(0.5f, 0.5f) },
						   { 3, Scene.FromTexture( new Texture(Textures.Tex017, new Rectangle(947, 1266, 78, 63)))          		.MoveOrigin(39, 31.5f) },
						}, Timeline = "Image;C;3#Position;T;0.458333333333333:Linear:3.2,-32,0:0:0;0.625:Linear:3.2,-32,0:0:0;0.75:Linear:0,0,0:0:0;1.66666666666667:Linear:0,20,0:0:0#Rotation;T;0.458333333333333:EaseOut:0,0,4.101524;0.5:Linear:0,0,6.283185#Scale;T;0.75:Linear:1,1;1.66666666666667:Linear:0.25,0.25#Opacity;T;0.416666666666667:Linear:0;0.458333333333333:Linear:1;0.75:Linear:1;1.66666666666667:Linear:0" }
					),
					new AnimRef<IAnimationPartType>( // Appearance animation
						4,
						new SpriteAnimationType("alive") { Frames = new Dictionary<int, Scene>
						{
						   { 1, Scene.FromTexture( new Texture(Textures.Tex017, new Rectangle(2020, 1611, 1, 1)))          		.MoveOrigin(0.5f, 0.5f) },
						   { 2, Scene.FromTexture( new Texture(Textures.Tex017, new Rectangle(2025, 1611, 1, 1)))          		.MoveOrigin(0.5f, 0.5f) },
						   { 3, Scene.FromTexture( new Texture(Textures.Tex017, new Rectangle(864, 1266, 79, 64)))             	.MoveOrigin(39.5f, 32) },
						}, Timeline = "Image;C;3#Position;T;0.0416666666666667:Linear:0,0,0:0:0;0.0833333333333333:Linear:6.99611257E-16,4,0:0:0;0.208333333333333:Linear:3.150769,-32,0:0:0;0.333333333333333:Linear:3.150769,-32,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.333333333333333:Linear:0,0,0;0.375:EaseOut:0,0,-0.2617994;0.5:Linear:0,0,6.283185#Scale;T;0.0416666666666667:Linear:1,1;0.0833333333333333:Linear:1,0.797;0.166666666666667:Linear:1,1.193667;0.208333333333333:Linear:1,1;0.333333333333333:Linear:1,1#Opacity;T;0.416666666666667:Linear:1;0.458333333333333:Linear:0" }
					),
					new AnimRef<IAnimationPartType>( // Empty
						Maybe.Nothing,
						new SpriteAnimationType("empty") { Frames = new Dictionary<int, Scene>
						{
							{ 1, Scene.Group(new Scene[]
								{
									Scene.Space(new Rectangle(0, 0, 50, 53)),
									Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(2030, 1611, 1, 1)))  .Translate(new Vector2(49, 52))
								})	.MoveOrigin(25, 26.5f) }
						}, Timeline = "Image;C;1#Position;C;-0.292653561,-5.34352541,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1" }
					),
				}, new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer)
					{
						{ AnimationVariant.Default, new TimeRange(0, (1f/24f)) },
						{ new AnimationVariant("Death"), new TimeRange((1f/24f), (40f/24f)) },
						{ new AnimationVariant("Idle"), new TimeRange(0, (1f/24f)) },
					}, new Dictionary<PreRenderedFrame, Scene>()
					{
						{ new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), 	Scene.Group(new Scene[]	{
																								Scene.Space(new Rectangle(-45.26542f, -87.35811f, 96.34554f, 129.135f)),
																								Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(263, 1105, 79, 79))).Translate(new Vector2(-39.26542f, -37.35811f)) })
						},
						{ new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), 		Scene.Group(new Scene[]	{
																								Scene.Space(new Rectangle(-45.26542f, -87.35811f, 96.34554f, 129.135f)),
																								Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(346, 1105, 79, 79))).Translate(new Vector2(-39.26542f, -37.35811f)) })
						},
						{ new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), 		Scene.Group(new Scene[]	{
																								Scene.Space(new Rectangle(-37.32738f, -69.34354f, 79.6855f, 111.1204f)),
																								Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(2005, 1611, 1, 1))).Translate(new Vector2(41.67262f, 41.65646f)) })
						} });

				// A 33x31 cut from the atlas, and the only sprite that Orca's Frames and Animation
				// hold.
				Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(602, 1666, 33, 31)));

				// Holds just Tiny. The Animation below wraps that same Tiny directly in a
				// ConstantAnimation instead of being built from this array.
				Frames = new Sprite[]
				{
					Tiny,
				};

				// For support contiguous animations (if/when it happens)
				Animation = new ConstantAnimation<Sprite>(Tiny);
			}
		}

		/// <summary>
		/// Five same-sized overlays. Each one cuts a 42x37 region and is given a 42x39 rectangle
		/// and a (0, 2) vector. Since 37 + 2 = 39, the extra height and the offset agree and should
		/// be changed together.
		/// </summary>
		public static class Overlays
		{ 
			/// <summary>
			/// The source regions lie side by side on row y 1620, 46 pixels apart (42 wide plus a
			/// 4-pixel gap): 1554, 1600, 1646, 1692 and 1738. Orca's drag region ends just before
			/// this run, at 1474 + 76 + 4 = 1554, and Ox's left leg follows it at 1738 + 42 + 4 =
			/// 1784. Widening any of these regions would make it overlap its neighbor.
			/// </summary>
			public static readonly Sprite Death = new Sprite(new Texture(Textures.Tex017,  new Rectangle(1554, 1620, 42, 37)), new Rectangle(0, 0, 42, 39), new Vector2 (0, 2));
			public static readonly Sprite Hatch = new Sprite(new Texture(Textures.Tex017,  new Rectangle(1600, 1620, 42, 37)), new Rectangle(0, 0, 42, 39), new Vector2 (0, 2));
			public static readonly Sprite NoHatch = new Sprite(new Texture(Textures.Tex017,  new Rectangle(1646, 1620, 42, 37)), new Rectangle(0, 0, 42, 39), new Vector2 (0, 2));
			public static readonly Sprite Sleepy = new Sprite(new Texture(Textures.Tex017,  new Rectangle(1692, 1620, 42, 37)), new Rectangle(0, 0, 42, 39), new Vector2 (0, 2));
			public static readonly Sprite Timer = new Sprite(new Texture(Textures.Tex017,  new Rectangle(1738, 1620, 42, 37)), new Rectangle(0, 0, 42, 39), new Vector2 (0, 2));
		
			/// <summary>
			/// Static field initializers run in text order, so this array must stay below the five
			/// sprites it lists, or it would capture nulls. The Animation below is built from this
			/// array with a 1/24 interval, so the array order is the order in which it receives the
			/// overlays.
			/// </summary>
			public static readonly Sprite[] Frames = new Sprite[]
			{
				Death,
				Hatch,
				NoHatch,
				Sleepy,
				Timer,
			};

			// For support contiguous animations (if/when it happens)
			public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(1f / 24, Frames);
		}

		/// <summary>
		/// Ox's art is built entirely by field initializers, top to bottom, when Ox is first used.
		/// Its Death variant spans 1/24 to 27/24, that is to 1.125, which is the last key in the
		/// Muskox Dead timeline. Between keys 0.958333 and 1, the Muskox part's opacity goes from 1
		/// to 0 while Muskox Dead's goes from 0 to 1, so those two timelines must be retimed
		/// together.
		/// </summary>
		public static class Ox
		{
			/// <summary>
			/// Body parts are pre-scaled and then recentered. Muskox scales its 131x174 space by
			/// 4.10959 to about 538x715 and moves the origin to (269, 357), its center. Muskox Dead
			/// scales 75x94 by 4.545455 to about 341x427 with origin (171, 213). These factors are
			/// the reciprocals of the timeline scales used on the same parts, 0.2433333 and 0.22,
			/// so 4.545455 × 0.22 = 1. Shadow likewise pairs Scale(4.347826) with the timeline
			/// scale 0.23. The legs share the first argument 5, Muskox and Muskox Dead share 2, and
			/// Shadow and muskoxRoot share 7.
			/// </summary>
			public static readonly ZIAnimType Anim = new ZIAnimType(new AnimRef<IAnimationPartType>[]
			{
			//SpriteAnimation
				new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("001")
					{
						Frames = new Dictionary<int, Scene>
						{
						},
						Timeline = "Image;C;1#Position;C;0,27.3,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1",
					}
				),
				new AnimRef<IAnimationPartType>(7, new SpriteAnimationType("Shadow")
					{
						Frames = new Dictionary<int, Scene>
						{
							{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(0, 1571, 66, 45))).Scale(4.347826f).MoveOrigin(144.5f, 98.5f) }
						},
						Timeline = "Image;C;1#Position;C;-1.2288,27.44318,0#Rotation;C;0,0,0#Scale;C;0.23,0.17#Opacity;C;1",
					}
				),
			//HotspotAnimation
				new AnimRef<IAnimationPartType>(7, new HotspotAnimationType("muskoxRoot")
					{
						Timeline = "Position;C;1,-2,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1",
					}
				),
			//SpriteAnimation
				new AnimRef<IAnimationPartType>(5, new SpriteAnimationType("Left leg")
					{
						Frames = new Dictionary<int, Scene>
						{
							{ 1, Scene.Group(new Scene[]
								{
									Scene.Space(new Rectangle(0, 0, 147, 195)),
									Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1784, 1620, 21, 37)))         .Translate(new Vector2(45, 123))
								})  .Scale(3.654689f)  .MoveOrigin(211.4f, 461.8f) }
						},
						Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:-55.89096,102.5956,0:0:0;0.208333333333333:Linear:-56.98751,75.182,0:0:0;0.291666666666667:Linear:-54.79442,101.4991,0:0:0;0.791666666666667:Linear:-54.79442,101.4991,0:0:0;0.875:Linear:-57.16373,75.43669,0:0:0;0.916666666666667:Linear:-59.16059,105.8504,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,-0.1745329;0.291666666666667:Linear:0,0,0.2094396;0.416666666666667:Linear:0,0,-0.01745329;0.5:Linear:0,0,0;0.541666666666667:Linear:0,0,0.5148721;0.583333333333333:Linear:0,0,0.5905031;0.666666666666667:Linear:0,0,-0.1047197;0.75:Linear:0,0,0;0.875:Linear:0,0,0;0.958333333333333:Linear:0,0,0.3403392#Scale;C;1,1#Opacity;C;1",
					}
				),
			//SpriteAnimation
				new AnimRef<IAnimationPartType>(5, new SpriteAnimationType("Right leg")
					{
						Frames = new Dictionary<int, Scene>
						{
							{ 1, Scene.Group(new Scene[]
								{
									Scene.Space(new Rectangle(0, 0, 143, 190)),
									Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(2013, 1266, 20, 36)))         .Translate(new Vector2(79, 120))
								})  .Scale(3.749701f)  .MoveOrigin(326.1045f, 474.4046f) }
						},
						Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:57.6,114.3999,0:0:0;0.208333333333333:Linear:57.6,89.17941,0:0:0;0.291666666666667:Linear:58.69654,114.3999,0:0:0;0.791666666666667:Linear:58.69654,114.3999,0:0:0;0.875:Linear:57.95613,88.48552,0:0:0;0.916666666666667:Linear:53.96242,118.8992,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,0.2705261;0.291666666666667:Linear:0,0,-0.2443461;0.416666666666667:Linear:0,0,0.01745329;0.5:Linear:0,0,0;0.541666666666667:Linear:0,0,0.3926991;0.583333333333333:Linear:0,0,0.5934119;0.666666666666667:Linear:0,0,-0.1832596;0.75:Linear:0,0,0;0.875:Linear:0,0,0;0.958333333333333:Linear:0,0,-0.3141593#Scale;C;1,1#Opacity;C;1",
					}
				),
			//SpriteAnimation
				new AnimRef<IAnimationPartType>(2, new SpriteAnimationType("Muskox")
					{
						Frames = new Dictionary<int, Scene>
						{
							{ 1, Scene.Group(new Scene[]
								{
									Scene.Space(new Rectangle(0, 0, 131, 174)),
									Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(381, 512, 84, 105)))         .Translate(new Vector2(23, 29))
								})  .Scale(4.10959f)  .MoveOrigin(269, 357) },
							{ 2, Scene.Group(new Scene[]
								{
									Scene.Space(new Rectangle(0, 0, 131, 174)),
									Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(469, 512, 84, 105)))         .Translate(new Vector2(23, 29))
								})  .Scale(4.10959f)  .MoveOrigin(269, 357) }
						},
						Timeline = "Image;T;0.666666666666667:Stepped:1;0.708333333333333:Linear:2#Position;T;0.0416666666666667:Linear:-1.7344,-12.56481,0:0:0;0.166666666666667:Linear:-1.7344,1.427117,0:0:0;0.333333333333333:Linear:-1.49316,-40.54869,0:0:0;0.791666666666667:Linear:-1.49316,-40.54869,0:0:0;0.875:Linear:-1.750399,-57.959,0:0:0;0.958333333333333:Linear:-1.31109,-19.73917,0:0:0;1:Linear:-0.4324727,-6.120597,0:0:0;1.04166666666667:Linear:-0.8717815,-12.71023,0:0:0#Rotation;T;0.5:EaseOut:0,0,0;0.666666666666667:Linear:0,0,-3.141593#Scale;T;0.0416666666666667:Linear:0.22,0.22;0.166666666666667:Linear:0.22,0.1833333;0.333333333333333:Linear:0.22,0.2433333;0.458333333333333:Linear:0.22,0.22;0.791666666666667:Linear:0.22,0.22;0.875:Linear:0.22,0.19;0.958333333333333:Linear:0.22,0.2433333;1:Linear:0.22,0.1733333;1.04166666666667:Linear:0.22,0.22#Opacity;T;0.958333333333333:Linear:1;1:Linear:0",
					}
				),
			//SpriteAnimation
				new AnimRef<IAnimationPartType>(2,	new SpriteAnimationType("Muskox Dead")
					{
						Frames = new Dictionary<int, Scene>
						{
							{ 1, Scene.Group(new Scene[]
								{
									Scene.Space(new Rectangle(0, 0, 75, 94)),
									Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1698, 728, 75, 92)))         .Translate(new Vector2(0, 0))
								})  .Scale(4.545455f)  .MoveOrigin(171, 213) }
						},
						Timeline = "Image;C;1#Position;T;1:Linear:0,0,0:0:0;1.125:Linear:-0.02970871,-4,0:0:0#Rotation;C;0,0,0#Scale;T;1:EaseInOut:0.22,0.1999999;1.125:Linear:0.22,0.22#Opacity;T;0.958333333333333:Linear:0;1:Linear:1",
					}
				),
			//HotspotAnimation
				new AnimRef<IAnimationPartType>(Maybe.Nothing,	new HotspotAnimationType("root")
					{
						Timeline = "Position;C;0.6506853,-5.924265,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1",
					}
				),
			},
			new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer)
				{
					{ new AnimationVariant("Death"), new TimeRange((1f/24f), (27f/24f)) },
					{ AnimationVariant.Default, new TimeRange(0, (1f/24f)) },
					{ new AnimationVariant("Idle"), new TimeRange(0, (1f/24f)) },
				}, new Dictionary<PreRenderedFrame, Scene>()
				{
					{ new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), 	Scene.Group(new Scene[]	{
																							Scene.Space(new Rectangle(-59.26371f, -99.69011f, 118.736f, 157.741f)),
																							Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(79, 396, 79, 112))).Translate(new Vector2(-39.26371f, -73.69011f)) })
					},
					{ new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), 		Scene.Group(new Scene[]	{
																							Scene.Space(new Rectangle(-59.26371f, -99.69011f, 118.736f, 157.741f)),
																							Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(162, 396, 79, 112))).Translate(new Vector2(-39.26371f, -73.69011f)) })
					},
					{ new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), 		Scene.Group(new Scene[]	{
																							Scene.Space(new Rectangle(-87.84986f, -120.2078f, 177.2405f, 187.5795f)),
																							Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1706, 623, 75, 97))).Translate(new Vector2(-35.84986f, -58.20779f)) })
					},
				});

			/// <summary>
			/// Tiny (26x37 at x 1809) and TinyDead (30x37 at x 1839) continue the row at y 1620
			/// with the same 4-pixel gap: 1784 + 21 + 4 = 1809, and 1809 + 26 + 4 = 1839.
			/// </summary>
			public static readonly Sprite Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(1809, 1620, 26, 37)));
			public static readonly Sprite TinyDead = new Sprite(new Texture(Textures.Tex017, new Rectangle(1839, 1620, 30, 37)));

			/// <summary>
			/// Must stay below Tiny and TinyDead, because field initializers run in text order.
			/// Tiny sits at index 0 and TinyDead at index 1 of the array that the keyframe
			/// Animation is built from.
			/// </summary>
			public static readonly Sprite[] Frames = new Sprite[]
			{
				Tiny,
				TinyDead,
			};

			// For support contiguous animations (if/when it happens)
			public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(1f / 24, Frames);

			/// <summary>
			/// As a nested class with its own static initialization, it builds its sprites on first
			/// use of DeathParticles, separately from Ox's own fields.
			/// </summary>
			public static class DeathParticles
			{
				/// <summary>
				/// Bone (23x23 at x 294) and Tuft1 (16x23 at x 321) sit next to each other with a
				/// 4-pixel gap, since 294 + 23 + 4 = 321. Tuft2 is cut from another part of the
				/// atlas.
				/// </summary>
				public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017, new Rectangle(294, 1706, 23, 23)));
				public static readonly Sprite Tuft1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(321, 1706, 16, 23)));
				public static readonly Sprite Tuft2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1641, 1666, 19, 25)));

				/// <summary>
				/// Follows the same ordering rule as the other Frames arrays: it is declared after
				/// its three sprites so none is null. Its order, Bone, Tuft1, Tuft2, is the order
				/// passed to the keyframe Animation.
				/// </summary>
				public static readonly Sprite[] Frames = new Sprite[]
				{
					Bone,
					Tuft1,
					Tuft2,
				};

				// For support contiguous animations (if/when it happens)
				public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(1f / 24, Frames);
			}
		}

		public static partial class Rabbit
		{
		}
	}
}
