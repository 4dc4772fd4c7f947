/*
 * Defines the whale tile in two forms. The first is a layered ZIAnimType whose "alive" and "dead"
 * parts play a death sequence on one shared timeline. The second is a single small Tiny sprite
 * with its own frame list and animation. Default and Idle both cover only the first 1/24 second
 * (0.041666668), while Death runs from there to 1.6666666. Track strings follow the same
 * '#'-separated layout of single values or time:interpolation:value keys. Pre-rendered scenes
 * supply Idle's first and last frames and Death's last frame.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites { 
	public static partial class Tiles {
		public static partial class Whale {
			/// <summary>
			/// Both "alive" and "dead" hold Image at 3, so their 1-by-1 pixel scenes under keys 1
			/// and 2 are never selected by these tracks. "alive" squashes to a y scale of 0.797 at
			/// 0.0833, stretches to 1.193667, and rises to y -32 by 0.2083. Its rotation then eases
			/// to -0.26 and reaches 6.283185, a full turn, at 0.5. Between 0.4167 and 0.4583
			/// "alive" fades from 1 to 0 while "dead" fades from 0 to 1, so one replaces the other.
			/// "dead" then drops to y 20, shrinks from 1 to 0.25 and fades out by 1.6666. This is
			/// why Death's last pre-rendered frame holds only a 1-by-1 pixel texture.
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
						Maybe.Of(4),
						new SpriteAnimationType(
							"Anim_B993BAA17A79B4CC_drag (3)",
							new Dictionary<int, Scene>() {
								{ 1, Scene.Group(
									Scene.Space(new Rectangle(0f,0f,76f,37f)),
									Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1691f,130f,1f,1f))).Translate(new Vector2(75f,36f))
								).MoveOrigin(38f,18.5f) },
							},
							"Image;C;1#Position;C;0.9652779,28.62039,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
						)
					),
					new AnimRef<IAnimationPartType>(
						Maybe.Of(4),
						new SpriteAnimationType(
							"dead",
							new Dictionary<int, Scene>() {
								{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1696f,130f,1f,1f))).MoveOrigin(0.5f,0.5f) },
								{ 2, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1701f,130f,1f,1f))).MoveOrigin(0.5f,0.5f) },
								{ 3, Scene.Group(
									Scene.Space(new Rectangle(0f,0f,108f,93f)),
									Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1754f,925f,96f,84f))).Translate(new Vector2(6f,3f))
								).MoveOrigin(54f,46.5f) },
							},
							"Image;C;3#Position;T;0.45833333333333:Linear:3.2,-32,0:0:0;0.625:Linear:3.2,-32,0:0:0;0.75:Linear:0,0,0:0:0;1.6666666666667:Linear:0,20,0:0:0#Rotation;T;0.45833333333333:EaseOut:0,0,4.101524;0.5:Linear:0,0,6.283185#Scale;T;0.75:Linear:1,1;1.6666666666667:Linear:0.25,0.25#Opacity;T;0.41666666666667:Linear:0;0.45833333333333:Linear:1;0.75:Linear:1;1.6666666666667:Linear:0"
						)
					),
					new AnimRef<IAnimationPartType>(
						Maybe.Of(4),
						new SpriteAnimationType(
							"alive",
							new Dictionary<int, Scene>() {
								{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1706f,130f,1f,1f))).MoveOrigin(0.5f,0.5f) },
								{ 2, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1711f,130f,1f,1f))).MoveOrigin(0.5f,0.5f) },
								{ 3, Scene.Group(
									Scene.Space(new Rectangle(0f,0f,218f,188f)),
									Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(1193f,1609f,188f,164f))).Translate(new Vector2(16f,7f))
								).MoveOrigin(109f,94f) },
							},
							"Image;C;3#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:6.99611257E-16,4,0:0:0;0.20833333333333:Linear:3.150769,-32,0:0:0;0.33333333333333:Linear:3.150769,-32,0:0:0#Rotation;T;0.041666666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.375:EaseOut:0,0,-0.2617994;0.5:Linear:0,0,6.283185#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.797;0.16666666666667:Linear:1,1.193667;0.20833333333333:Linear:1,1;0.33333333333333:Linear:1,1#Opacity;T;0.41666666666667:Linear:1;0.45833333333333:Linear:0"
						)
					),
					new AnimRef<IAnimationPartType>(
						Maybe.Nothing,
						new SpriteAnimationType(
							"empty",
							new Dictionary<int, Scene>() {
								{ 1, Scene.Group(
									Scene.Space(new Rectangle(0f,0f,50f,53f)),
									Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1716f,130f,1f,1f))).Translate(new Vector2(49f,52f))
								).MoveOrigin(25f,26.5f) },
							},
							"Image;C;1#Position;C;-0.292653561,-5.34352541,0#Rotation;C;0,0,0#Scale;C;0.5,0.5#Opacity;C;1"
						)
					),
				},
				// Variants:
				new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) {
					{ AnimationVariant.Default, new TimeRange(0, 0.041666668f) },
					{ AnimationVariant.Named("Death"), new TimeRange(0.041666668f, 1.6666666f) },
					{ AnimationVariant.Named("Idle"), new TimeRange(0, 0.041666668f) },
				},
				// Pre-Rendered Frames:
				new Dictionary<PreRenderedFrame, Scene>() {
					{ new PreRenderedFrame(AnimationVariant.Named("Idle"), FirstOrLast.First), Scene.Group(
						Scene.Space(new Rectangle(-54.79265f,-56.79628f,109f,98.45276f)),
						Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(168f,1018f,94f,83f))).Translate(new Vector2(-46.79265f,-49.79628f))
					) },
					{ new PreRenderedFrame(AnimationVariant.Named("Idle"), FirstOrLast.Last), Scene.Group(
						Scene.Space(new Rectangle(-54.79265f,-56.79628f,109f,98.45276f)),
						Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(266f,1018f,94f,83f))).Translate(new Vector2(-46.79265f,-49.79628f))
					) },
					{ new PreRenderedFrame(AnimationVariant.Named("Death"), FirstOrLast.Last), Scene.Group(
						Scene.Space(new Rectangle(-53.21729f,-68.34354f,109f,95.94353f)),
						Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1686f,130f,1f,1f))).Translate(new Vector2(55.78271f,26.65646f))
					) },
				}
			);
			/// <summary>
			/// The 37-by-32 texture region plus the (2,4) vector fits the 40-by-43 rectangle, since
			/// 2 + 37 = 39 and 4 + 32 = 36.
			/// </summary>
			public static readonly Sprite Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(458f,1666f,37f,32f)), new Rectangle(0f,0f,40f,43f), new Vector2(2f,4f));
			/// <summary>
			/// Static fields initialize in textual order, so Tiny must stay above this array;
			/// otherwise the array would hold null.
			/// </summary>
			public static readonly Sprite[] Frames = new Sprite[] {
				Tiny,
			};
			/// <summary>
			/// Animation wraps Tiny directly in a ConstantAnimation instead of a keyframe animation
			/// over Frames, so Frames is not read by it.
			/// </summary>
			public static readonly IAnimatableType<Sprite> Animation = new ConstantAnimation<Sprite>(Tiny);
		}
	}
}
