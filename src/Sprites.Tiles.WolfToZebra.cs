/*
 * Builds static animation data for a wolf and a zebra under Sprites.Tiles. Each is a ZIAnimType
 * made of parts, and each part pairs a layer, either a number or Maybe.Nothing, with a
 * SpriteAnimationType or HotspotAnimationType. A part's Frames map image numbers to Scenes taken
 * from a Tex017 or Tex016 region and then scaled and re-origined, sometimes grouped with a
 * Scene.Space box first. Its Timeline string holds '#'-separated channels (Image, Position,
 * Rotation, Scale, Opacity); a C channel carries one value, and a T channel carries ';'-separated
 * keys written as time, easing and value. A time-range table names the slices of the shared
 * timeline played as Default, Idle and Death, and pre-rendered Scenes give fixed first or last
 * frames. Small Sprite arrays wrapped in KeyFrameAnimationType sit beside each Anim.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites
{
	public static partial class Tiles
	{
		public static partial class Wolf
		{
			/// <summary>
			/// Assigned only in the static constructor below. C# runs that constructor before any
			/// static member of Wolf is first read, so every reader sees the finished ZIAnimType,
			/// and all readers share one instance.
			/// </summary>
			public static readonly ZIAnimType Anim;

			/// <summary>
			/// Timeline keys sit on multiples of 1/24 (0.0416667): 0.125 is 3/24 and 1.125 is
			/// 27/24. Death runs from 1/24 to 1.3333334, which is 32/24, where the last deadwolfvar
			/// scale key sits. Near the end the parts hand over: wolf body's opacity falls from 1
			/// at 27/24 to 0 at 28/24, while deadwolfvar's Image goes from 0 to 1 over the same
			/// step. The tail fades out one step earlier, from 25/24 to 26/24. Default and Idle
			/// cover only the first step, 0 to 1/24. Idle has a first and a last pre-rendered
			/// Scene; Death has only a last one.
			/// </summary>
			static Wolf() =>
				Anim = new ZIAnimType(
					parts: new AnimRef<IAnimationPartType>[] {
						new AnimRef<IAnimationPartType>(
							layer: Maybe.Nothing,
							animation: new SpriteAnimationType("wolf shadow")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1569f, 1401f, 81f, 55f))).Scale(3.571429f).MoveOrigin(124.215f, -50.3214f) },
								},
								Timeline = "Image;C;1#Position;C;-7,-24,0#Rotation;C;0,0,0#Scale;C;0.28,0.28#Opacity;C;1",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 2,
							animation: new SpriteAnimationType("wolf tail")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1818f, 1666f, 42f, 24f))).Scale(2.543364f).MoveOrigin(99.39624f, 36.29953f) },
								},
								Timeline = "Image;C;1#Position;C;9.639071,-80.03218,48#Rotation;T;0.0416666666666667:Linear:0,0,-0.1396263;0.125:Linear:0,0,0.5497788;0.25:Linear:0,0,0.1308997;0.375:Linear:0,0,-1.151917;0.458333333333333:Linear:0,0,-1.151917;0.583333333333333:Linear:0,0,0.1832596;0.666666666666667:Linear:0,0,0.5198588;0.875:Linear:0,0,-0.9293878#Scale;C;1,1#Opacity;T;1.04166666666667:Linear:1;1.08333333333333:Linear:0",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 0,
							animation: new SpriteAnimationType("wolf body")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(925f, 1337f, 58f, 59f))).Scale(3.169906f).MoveOrigin(92.2657f, 90.23127f) },
								},
								Timeline = "Image;T;1.125:Linear:1;1.16666666666667:Linear:1#Position;T;0.0416666666666667:Linear:17.99681,-4.101157,0:0:0;0.125:Linear:19.01168,27.35984,0:0:0;0.291666666666667:EaseOut:19.01168,27.35984,0:0:0;0.458333333333333:Linear:16.94324,-138.1163,0:0:0;0.666666666666667:Linear:15.89834,-81.6918,0:0:0;0.75:Linear:15.48038,-59.12199,0:0:0;0.875:Linear:15.48038,-59.12199,0:0:0;0.958333333333333:EaseIn:16.94324,-70.82485,0:0:0;1.08333333333333:Linear:25.72038,66.68373,0:0:0;1.125:Linear:24.93629,119.0892,0:0:0;1.125:Linear:33.93629,119.0892,0:0:0#Rotation;T;0.583333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,0;0.75:Linear:0,0,-3.141593#Scale;T;0.0416666666666667:Linear:1,1;0.208333333333333:Linear:1,0.9366667;0.25:Linear:1,1;0.333333333333333:Linear:1,1.126667;0.333333333333333:Linear:0.98,1.126667;0.541666666666667:Linear:1,1;1.08333333333333:Linear:0.9766667,1.056667#Opacity;T;1.125:Linear:1;1.16666666666667:Linear:0",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 2,
							animation: new SpriteAnimationType("wolf right leg upper")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.Group(Scene.Space(new Rectangle(0f, 0f, 29f, 56f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1533f, 1461f, 26f, 52f))).Translate(new Vector2(0f, 0f))).Scale(2.78645f).MoveOrigin(40.34207f, 55.51041f) },
								},
								Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:83.68069,52.03057,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,-0.3490658;0.333333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,0;0.791666666666667:Linear:0,0,0.148353#Scale;C;1,1#Opacity;C;1",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 3,
							animation: new SpriteAnimationType("wolf left right lower")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.Group(Scene.Space(new Rectangle(0f, 0f, 30f, 49f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1981f, 1401f, 29f, 49f))).Translate(new Vector2(1f, 0f))).Scale(2.622508f).MoveOrigin(31.89087f, 25.73307f) },
								},
								Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:-6.453384,44.06799,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,0.689405;0.333333333333333:Linear:0,0,0;0.625:Linear:0,0,0;0.75:Linear:0,0,0.6108653;0.833333333333333:Linear:0,0,-0.3403392;0.875:Linear:0,0,0#Scale;C;1,1#Opacity;C;1",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 2,
							animation: new SpriteAnimationType("wolf left leg upper")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.Group(Scene.Space(new Rectangle(0f, 0f, 23f, 45f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(842f, 1571f, 23f, 43f))).Translate(new Vector2(0f, 0f))).Scale(3.108457f).MoveOrigin(38.75308f, 24.93332f) },
								},
								Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:-66.8941,22.65993,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,0.2443461;0.333333333333333:Linear:0,0,0;0.625:Linear:0,0,0;0.75:Linear:0,0,-0.1570796#Scale;C;1,1#Opacity;C;1",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 5,
							animation: new SpriteAnimationType("wolf left leg lower")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.Group(Scene.Space(new Rectangle(0f, 0f, 29f, 42f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1924f, 1571f, 27f, 41f))).Translate(new Vector2(0f, 1f))).Scale(2.733453f).MoveOrigin(47.57793f, 12.94641f) },
								},
								Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:-0.06349921,73.90833,0:0:0;0.208333333333333:Linear:-5.09492,76.25294,0:0:0;0.333333333333333:Linear:-0.1411232,77.13232,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,-0.6370451;0.333333333333333:Linear:0,0,0;0.625:Linear:0,0,0;0.75:Linear:0,0,0.6108652;0.833333333333333:Linear:0,0,-0.5206898;0.875:Linear:0,0,0#Scale;C;1,1#Opacity;C;1",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 2,
							animation: new SpriteAnimationType("wolf face")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1617f, 1337f, 67f, 57f))).Scale(3.169906f).MoveOrigin(106.5f, 90.5f) },
									{ 2, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1688f, 1337f, 67f, 57f))).Scale(3.169906f).MoveOrigin(106.5f, 90.5f) },
									{ 3, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1759f, 1337f, 67f, 57f))).Scale(3.169906f).MoveOrigin(106.5f, 90.5f) },
									{ 4, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1830f, 1337f, 67f, 57f))).Scale(3.169906f).MoveOrigin(106.5f, 90.5f) },
									{ 5, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(236f, 623f, 74f, 101f))).Scale(3.169906f).MoveOrigin(117f, 160f) },
								},
								Timeline = "Image;T;0.0416666666666667:Linear:1;0.0833333333333333:Linear:3;0.125:Linear:2;0.166666666666667:Linear:2;0.291666666666667:Linear:3;0.333333333333333:Linear:1;0.541666666666667:Linear:1;0.583333333333333:Linear:3;0.625:Linear:2;0.875:Linear:2;0.916666666666667:Linear:4#Position;T;0.0416666666666667:Linear:6.567686,89.2793,0:0:0;0.416666666666667:Linear:7.486696,116.3948,0:0:0;0.5:Linear:6.486399,85.84981,0:0:0;0.958333333333333:Linear:6.890809,64.45,0:0:0;1.08333333333333:Linear:7.898578,113.24,0:0:0;1.125:Linear:6.362529,69.76447,0:0:0#Rotation;T;0.666666666666667:Linear:0,0,0;0.75:Linear:0,0,0.1658063;0.875:Linear:0,0,0#Scale;C;1,1#Opacity;C;1",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 7,
							animation: new SpriteAnimationType("wolf ear right")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1697f, 1571f, 18f, 42f))).Scale(2.550544f).MoveOrigin(23.49734f, 94.05486f) },
								},
								Timeline = "Image;C;1#Position;C;41.23943,-65.96336,0#Rotation;T;0.0416666666666667:Linear:0,0,0.148353;0.166666666666667:Linear:0,0,0.4799655;0.583333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,0;0.75:Linear:0,0,0.5323254;0.833333333333333:Linear:0,0,-0.2923426;0.916666666666667:Linear:0,0,0;1:Linear:0,0,0;1.04166666666667:Linear:0,0,0.4750568;1.16666666666667:Linear:0,0,0.7832165#Scale;C;1,1#Opacity;C;1",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 7,
							animation: new SpriteAnimationType("wolf ear left")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1098f, 1620f, 19f, 39f))).Scale(2.647936f).MoveOrigin(26.57286f, 92.39445f) },
								},
								Timeline = "Image;C;1#Position;C;-41.07713,-58.18361,33#Rotation;T;0.0416666666666667:Linear:0,0,-0.1570796;0.166666666666667:Linear:0,0,-0.4799655;0.583333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,0;0.75:Linear:0,0,0.4886922;0.833333333333333:Linear:0,0,-0.1745329;0.916666666666667:Linear:0,0,0;1:Linear:0,0,0;1.04166666666667:Linear:0,0,-0.4270602;1.16666666666667:Linear:0,0,-0.7657632#Scale;C;1,1#Opacity;C;1",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 0,
							animation: new SpriteAnimationType("deadwolfvar")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.Group(Scene.Space(new Rectangle(0f, 0f, 67f, 92f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1854f, 728f, 66f, 92f))).Translate(new Vector2(1f, 0f))).Scale(3.489997f).MoveOrigin(117f, 160f) },
								},
								Timeline = "Image;T;1.125:Linear:0;1.16666666666667:Linear:1#Position;C;23.14469,74.0108,0#Rotation;C;0,0,0#Scale;T;1.16666666666667:Linear:1,0.9066667;1.25:Linear:1,1.023333;1.33333333333333:Linear:1,1#Opacity;C;1",
							}
						),
					},
					timeRanges: new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) {
						{ AnimationVariant.Default, new TimeRange(0f, 0.041666668f) },
						{ new AnimationVariant("Death"), new TimeRange(0.041666668f, 1.3333334f) },
						{ new AnimationVariant("Idle"), new TimeRange(0f, 0.041666668f) },
					},
					preRenderedFrames: new Dictionary<PreRenderedFrame, Scene> {
						{ new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(Scene.Space(new Rectangle(-41.78021f, -57.87963f, 80.92f, 103.1296f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1498f, 512f, 81f, 102f))).Translate(new Vector2(-41.78021f, -56.87963f))) },
						{ new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(Scene.Space(new Rectangle(-41.78021f, -57.87963f, 80.92f, 103.1296f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1583f, 512f, 81f, 102f))).Translate(new Vector2(-41.78021f, -56.87963f))) },
						{ new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(Scene.Space(new Rectangle(-41.78021f, -52.22264f, 80.92f, 97.47263f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(864f, 728f, 81f, 94f))).Translate(new Vector2(-41.78021f, -48.22264f))) },
					}
				);

			/// <summary>
			/// A nested static class has its own type initialization. Reading these sprites does
			/// not run Wolf's static constructor, so they can be used without building Wolf.Anim.
			/// </summary>
			public static class DeathParticles
			{
				/// <summary>
				/// Bone, tuft1 and tuft2 are single-region sprites from Tex017, built directly
				/// rather than through Scene like the Anim parts.
				/// </summary>
				public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017, new Rectangle(557f, 1706f, 23f, 23f)));
				public static readonly Sprite tuft1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(997f, 1706f, 13f, 19f)));
				public static readonly Sprite tuft2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1231f, 1706f, 14f, 18f)));
				/// <summary>
				/// The array order fixes each sprite's position in the animation: Bone is first,
				/// tuft1 second and tuft2 third. The array must stay below the three fields,
				/// because static field initializers run top to bottom. Placed above them, it would
				/// capture null entries.
				/// </summary>
				public static readonly Sprite[] Frames = { Bone, tuft1, tuft2 };
				/// <summary>
				/// Built from Frames, so it depends on the same declaration order. Its first
				/// argument is 1/24f, the same step the Anim timelines use, and its last is 1.
				/// Being static readonly, one instance is shared by every user.
				/// </summary>
				public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(1 / 24f, Frames, 1);
			}
		}

		public static partial class Zebra
		{
			/// <summary>
			/// Assigned in the static constructor. Because Zebra has a static constructor, the
			/// Tiny, TinyDead, Frames and Animation initializers further down run in source order
			/// before that constructor's body. Those members are therefore already set by the time
			/// Anim is built.
			/// </summary>
			public static readonly ZIAnimType Anim;

			/// <summary>
			/// Ground5Copy, the shadow and the hotspot have no layer number. The body and dead
			/// parts both use layer 4, and the opacity keys below hand the visible role from one to
			/// the other.
			/// </summary>
			static Zebra()
			{
				// Death runs from 1/24 to 1, which is 24/24. The body's opacity goes from 1 at 0.5
				// (12/24) to 0 at 0.5417 (13/24), while dead's goes from 0 to 1 across the same
				// step. Dead's later position and scale keys end at 22/24, inside the range.
				// Ground5Copy has an empty Frames dictionary, so it supplies no image of its own
				// even though its timeline names image 1. Hotspot 9 has no Frames and no Image
				// channel, only position, rotation, scale and opacity. The shadow animates only
				// its scale and opacity; its position stays at 0,13.
				Anim = new ZIAnimType(
					parts: new AnimRef<IAnimationPartType>[] {
						new AnimRef<IAnimationPartType>(
							layer: Maybe.Nothing,
							animation: new SpriteAnimationType("Ground5Copy")
							{
								Frames = new Dictionary<int, Scene>(),
								Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: Maybe.Nothing,
							animation: new SpriteAnimationType("lemming shadow")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(379f, 925f, 87f, 89f))).Scale(1.395349f).MoveOrigin(60.5f, 62f) },
								},
								Timeline = "Image;C;1#Position;C;0,13,0#Rotation;C;0,0,0#Scale;T;0.041666666666667:Linear:0.62,0.4466667;0.16666666666667:Linear:0.5266667,0.4033334;0.41666666666667:Linear:0.55,0.4033334;0.5:Linear:0.7166667,0.3666667;0.625:Linear:0.62,0.4033334;0.70833333333333:Linear:0.4933333,0.4033334;0.75:Linear:0.6333333,0.4033334;0.79166666666667:Linear:0.6866667,0.4033334;0.91666666666667:Linear:0.62,0.44#Opacity;T;0.041666666666667:Linear:0.9;0.16666666666667:Linear:0.7733333;0.29166666666667:Linear:0.6266667;0.375:Linear:0.7;0.5:Linear:0.64;0.625:Linear:0.64;0.75:Linear:0.9",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 4,
							animation: new SpriteAnimationType("body")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.Group(Scene.Space(new Rectangle(0f, 0f, 169f, 211f)), Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(1383f, 1820f, 86f, 151f))).Translate(new Vector2(41f, 24f))).Scale(2.366026f).MoveOrigin(200f, 250f) },
								},
								Timeline = "Image;C;1#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:-1.024,16.384,0:0:0;0.25:Linear:-1.934222,-74.63822,0:0:0;0.29166666666667:Linear:-1.024,-81.66647,0:0:0;0.33333333333333:Linear:-1.024,-59.6,0:0:0;0.45833333333333:Linear:-1.024,-59.6,0:0:0;0.58333333333333:Linear:-1.024,-59.6,0:0:0;0.625:Linear:-1.024,-59.6,0:0:0;0.66666666666667:Linear:-1.024,-59.6,0:0:0;0.75:Linear:-1.934222,41.87024,0:0:0#Rotation;T;0.29166666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.41666666666667:Linear:0,0,0;0.45833333333333:Linear:0,0,0.2617994;0.58333333333333:Linear:0,0,-3.141593#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.8766667;0.16666666666667:Linear:0.74,1.11;0.29166666666667:Linear:1,0.8633333;0.33333333333333:Linear:1,1#Opacity;T;0.5:Linear:1;0.54166666666667:Linear:0",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: 4,
							animation: new SpriteAnimationType("dead")
							{
								Frames = new Dictionary<int, Scene> {
									{ 1, Scene.Group(Scene.Space(new Rectangle(0f, 0f, 167f, 209f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(0f, 144f, 114f, 125f))).Translate(new Vector2(26f, 42f))).Scale(2.391209f).MoveOrigin(200f, 250f) },
								},
								Timeline = "Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.58333333333333:Linear:-0.6787865,-99.92041,0:0:0;0.625:Linear:-0.6787865,-99.9,0:0:0;0.66666666666667:Linear:-0.6787865,-98.47428,0:0:0;0.70833333333333:Linear:2.863891,-28.89299,0:0:0;0.70833333333333:Linear:2.863891,21.10701,0:0:0;0.75:Linear:3.968566,39.0877,0:0:0;0.75:Linear:3.968566,5,0:0:0;0.79166666666667:Linear:3.968571,16,0:0:0;0.91666666666667:Linear:2.863891,8,0:0:0#Rotation;T;0.5:Linear:0,0,0;0.54166666666667:Linear:0,0,-5.328489;0.58333333333333:Linear:0,0,-6.283185#Scale;T;0.58333333333333:Linear:1,1;0.625:Linear:1,1;0.70833333333333:Linear:0.6433333,1.266667;0.70833333333333:Linear:0.7766666,1.266667;0.75:Linear:1,1;0.79166666666667:Linear:1.19,0.89;0.91666666666667:Linear:1,1#Opacity;T;0.5:Linear:0;0.54166666666667:Linear:1",
							}
						),
						new AnimRef<IAnimationPartType>(
							layer: Maybe.Nothing,
							animation: new HotspotAnimationType("Hotspot 9")
							{
								Timeline = "Position;C;0,-12,0#Rotation;C;0,0,0#Scale;C;0.3,0.3#Opacity;C;1",
							}
						),
					},
					timeRanges: new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) {
						{ AnimationVariant.Default, new TimeRange(0f, 0.041666668f) },
						{ new AnimationVariant("Death"), new TimeRange(0.041666668f, 1f) },
						{ new AnimationVariant("Idle"), new TimeRange(0f, 0.041666668f) },
					},
					preRenderedFrames: new Dictionary<PreRenderedFrame, Scene> {
						{ new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(Scene.Space(new Rectangle(-60f, -87f, 120f, 150f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(343f, 396f, 75f, 111f))).Translate(new Vector2(-37f, -71f))) },
						{ new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(Scene.Space(new Rectangle(-60f, -87f, 120f, 150f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(422f, 396f, 75f, 111f))).Translate(new Vector2(-37f, -71f))) },
						{ new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(Scene.Space(new Rectangle(-60.58029f, -84.60001f, 121.4395f, 160.1611f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(342f, 728f, 82f, 96f))).Translate(new Vector2(-40.58029f, -55.60001f))) },
					}
				);
			}

			/// <summary>
			/// Tiny and TinyDead are plain Sprites kept apart from Anim. They are read through
			/// Frames and Animation below, not through the part timelines.
			/// </summary>
			public static readonly Sprite Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(869f, 1571f, 32f, 43f)));
			/// <summary>
			/// The sourceSubRect of 32 by 43 gives TinyDead the same size as Tiny's region,
			/// although its own texture region is 32 by 39. The pivot's 4 equals 43 minus 39, the
			/// height its region lacks. The two sprites can therefore be swapped in one
			/// KeyFrameAnimationType without a change of size.
			/// </summary>
			public static readonly Sprite TinyDead = new Sprite(new Texture(Textures.Tex017, new Rectangle(1121f, 1620f, 32f, 39f)), sourceSubRect: new Rectangle(0f, 0f, 32f, 43f), pivot: new Vector2(0f, 4f));
			/// <summary>
			/// Tiny comes first and TinyDead second. The array must stay below both fields, or
			/// static initialization order would fill it with nulls.
			/// </summary>
			public static readonly Sprite[] Frames = { Tiny, TinyDead };
			/// <summary>
			/// Built like the wolf's death-particle animation: a 1/24f step, this Frames array and
			/// a last argument of 1. It must follow Frames in the source for the same ordering
			/// reason.
			/// </summary>
			public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(1 / 24f, Frames, 1);
		}
	}
}
