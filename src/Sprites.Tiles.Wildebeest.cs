/*
 * Defines the wildebeest tile's layered death animation, its small Tiny and TinyDead sprites, and
 * a set of death-particle sprites. The ZIAnimType combines a ground part, a shadow, a "body" and a
 * "dead" part that swap midway through Death, and a hotspot with a fixed position and no image.
 * Default and Idle cover 0 to 1/24 second, and Death runs from 0.041666668 to 1. The small sprites
 * and the particles are each gathered into a Frames array. Each array is then driven by a keyframe
 * animation stepping every 0.04166667 seconds, which is 1/24, the same step as the timeline keys.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites {
	public static partial class Tiles {
		public static partial class Wildebeest {
			/// <summary>
			/// "body" squashes to a y scale of 0.8767 and then stretches to 0.74 × 1.11. It jumps
			/// to y -81.67 at 0.2917, rotates toward -π by 0.5833, and fades from 1 to 0 between
			/// 0.5 and 0.5417. Over that same fade "dead" goes from 0 to 1 and spins to -6.283185,
			/// a full turn. "dead" then falls from y -99.9 and squashes and rebounds in scale until
			/// 0.9167. In its Position and Scale tracks the times 0.70833 and 0.75 each appear
			/// twice with different values, so keep each pair together and in order when editing.
			/// The shadow's scale and opacity keys run from 0.0417 to 0.9167.
			/// </summary>
			public static readonly ZIAnimType Anim = new ZIAnimType(
				new [] {
					new AnimRef<IAnimationPartType>(
						Maybe.Nothing,
						new SpriteAnimationType(
							"Ground5Copy",
							new Dictionary<int, Scene>() {
							},
							"Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
						)
					),
					new AnimRef<IAnimationPartType>(
						Maybe.Nothing,
						new SpriteAnimationType(
							"lemming shadow",
							new Dictionary<int, Scene>() {
								{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(288f,925f,87f,89f))).Scale(1.395349f).MoveOrigin(60.5f,62f) },
							},
							"Image;C;1#Position;C;0,13,0#Rotation;C;0,0,0#Scale;T;0.041666666666667:Linear:0.62,0.4466667;0.16666666666667:Linear:0.5266667,0.4033334;0.41666666666667:Linear:0.55,0.4033334;0.5:Linear:0.7166667,0.3666667;0.625:Linear:0.62,0.4033334;0.70833333333333:Linear:0.4933333,0.4033334;0.75:Linear:0.6333333,0.4033334;0.79166666666667:Linear:0.6866667,0.4033334;0.91666666666667:Linear:0.62,0.44#Opacity;T;0.041666666666667:Linear:0.9;0.16666666666667:Linear:0.7733333;0.29166666666667:Linear:0.6266667;0.375:Linear:0.7;0.5:Linear:0.64;0.625:Linear:0.64;0.75:Linear:0.9"
						)
					),
					new AnimRef<IAnimationPartType>(
						Maybe.Of(4),
						new SpriteAnimationType(
							"body",
							new Dictionary<int, Scene>() {
								{ 1, Scene.Group(
									Scene.Space(new Rectangle(0f,0f,169f,211f)),
									Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(456f,1820f,126f,155f))).Translate(new Vector2(21f,21f))
								).Scale(2.366026f).MoveOrigin(200f,250f) },
							},
							"Image;C;1#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:-1.024,16.384,0:0:0;0.25:Linear:-1.934222,-74.63822,0:0:0;0.29166666666667:Linear:-1.024,-81.66647,0:0:0;0.33333333333333:Linear:-1.024,-59.6,0:0:0;0.45833333333333:Linear:-1.024,-59.6,0:0:0;0.58333333333333:Linear:-1.024,-59.6,0:0:0;0.625:Linear:-1.024,-59.6,0:0:0;0.66666666666667:Linear:-1.024,-59.6,0:0:0;0.75:Linear:-1.934222,41.87024,0:0:0#Rotation;T;0.29166666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.41666666666667:Linear:0,0,0;0.45833333333333:Linear:0,0,0.2617994;0.58333333333333:Linear:0,0,-3.141593#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.8766667;0.16666666666667:Linear:0.74,1.11;0.29166666666667:Linear:1,0.8633333;0.33333333333333:Linear:1,1#Opacity;T;0.5:Linear:1;0.54166666666667:Linear:0"
						)
					),
					new AnimRef<IAnimationPartType>(
						Maybe.Of(4),
						new SpriteAnimationType(
							"dead",
							new Dictionary<int, Scene>() {
								{ 1, Scene.Group(
									Scene.Space(new Rectangle(0f,0f,167f,209f)),
									Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(350f,0f,133f,140f))).Translate(new Vector2(17f,34f))
								).Scale(2.391209f).MoveOrigin(200f,250f) },
							},
							"Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.58333333333333:Linear:-0.6787865,-99.92041,0:0:0;0.625:Linear:-0.6787865,-99.9,0:0:0;0.66666666666667:Linear:-0.6787865,-98.47428,0:0:0;0.70833333333333:Linear:2.863891,-28.89299,0:0:0;0.70833333333333:Linear:2.863891,21.10701,0:0:0;0.75:Linear:3.968566,39.0877,0:0:0;0.75:Linear:3.968566,5,0:0:0;0.79166666666667:Linear:3.968571,16,0:0:0;0.91666666666667:Linear:2.863891,8,0:0:0#Rotation;T;0.5:Linear:0,0,0;0.54166666666667:Linear:0,0,-5.328489;0.58333333333333:Linear:0,0,-6.283185#Scale;T;0.58333333333333:Linear:1,1;0.625:Linear:1,1;0.70833333333333:Linear:0.6433333,1.266667;0.70833333333333:Linear:0.7766666,1.266667;0.75:Linear:1,1;0.79166666666667:Linear:1.19,0.89;0.91666666666667:Linear:1,1#Opacity;T;0.5:Linear:0;0.54166666666667:Linear:1"
						)
					),
					new AnimRef<IAnimationPartType>(
						Maybe.Nothing,
						new HotspotAnimationType(
							"Hotspot 9",
							"Position;C;0,-12,0#Rotation;C;0,0,0#Scale;C;0.27,0.27#Opacity;C;1"
						)
					),
				},
				// Variants:
				new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) {
					{ AnimationVariant.Default, new TimeRange(0, 0.041666668f) },
					{ AnimationVariant.Named("Death"), new TimeRange(0.041666668f, 1) },
					{ AnimationVariant.Named("Idle"), new TimeRange(0, 0.041666668f) },
				},
				// Pre-Rendered Frames:
				new Dictionary<PreRenderedFrame, Scene>() {
					{ new PreRenderedFrame(AnimationVariant.Named("Idle"), FirstOrLast.First), Scene.Group(
						Scene.Space(new Rectangle(-54f,-79.5f,108f,135f)),
						Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1716f,396f,81f,107f))).Translate(new Vector2(-40f,-66.5f))
					) },
					{ new PreRenderedFrame(AnimationVariant.Named("Idle"), FirstOrLast.Last), Scene.Group(
						Scene.Space(new Rectangle(-54f,-79.5f,108f,135f)),
						Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1801f,396f,81f,107f))).Translate(new Vector2(-40f,-66.5f))
					) },
					{ new PreRenderedFrame(AnimationVariant.Named("Death"), FirstOrLast.Last), Scene.Group(
						Scene.Space(new Rectangle(-54.52227f,-77.34001f,109.2955f,144.145f)),
						Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1917f,623f,88f,97f))).Translate(new Vector2(-43.52227f,-56.34001f))
					) },
				}
			);
			/// <summary>
			/// Adding the vector's y to the texture height gives 1 + 42 = 43, the height of the
			/// shared 32-by-43 rectangle. TinyDead gives the same result.
			/// </summary>
			public static readonly Sprite Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(1661f,1571f,32f,42f)), new Rectangle(0f,0f,32f,43f), new Vector2(0f,1f));
			/// <summary>
			/// 5 + 38 = 43, so the shorter dead texture ends at the same bottom edge as Tiny.
			/// </summary>
			public static readonly Sprite TinyDead = new Sprite(new Texture(Textures.Tex017, new Rectangle(1438f,1620f,32f,38f)), new Rectangle(0f,0f,32f,43f), new Vector2(0f,5f));
			/// <summary>
			/// Tiny must be index 0 and TinyDead index 1, and both must be declared above this
			/// array, because static fields initialize in textual order.
			/// </summary>
			public static readonly Sprite[] Frames = new Sprite[] {
				Tiny,
				TinyDead,
			};
			/// <summary>
			/// This must come after Frames; declared earlier, it would receive a null array, since
			/// static initializers run top to bottom.
			/// </summary>
			public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(
				frameInterval: 0.04166667f,
				frames: Frames
			);
			public static partial class DeathParticles {
				/// <summary>
				/// Bone and tuft1 pass only a texture, while tuft2 also passes a rectangle and a
				/// vector.
				/// </summary>
				public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017, new Rectangle(530f,1706f,23f,23f)));
				public static readonly Sprite tuft1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(980f,1706f,13f,19f)));
				/// <summary>
				/// The 13-by-17 region plus the (1,1) vector matches the 14-by-18 rectangle.
				/// </summary>
				public static readonly Sprite tuft2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1426f,1706f,13f,17f)), new Rectangle(0f,0f,14f,18f), new Vector2(1f,1f));
				/// <summary>
				/// The order Bone, tuft1, tuft2 is the order the particle animation steps through,
				/// at 1/24-second intervals.
				/// </summary>
				public static readonly Sprite[] Frames = new Sprite[] {
					Bone,
					tuft1,
					tuft2,
				};
				/// <summary>
				/// Like the outer Animation, this reads Frames, so it has to stay below that array.
				/// </summary>
				public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(
					frameInterval: 0.04166667f,
					frames: Frames
				);
			}
		}
	}
}
