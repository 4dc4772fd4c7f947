/*
 * Builds the vulture tile's layered animation from three parts: a Ground5Copy part whose scene
 * dictionary is empty, a Shadow, and a body image with two scenes. Each part's track string uses
 * '#' to separate Image, Position, Rotation, Scale and Opacity. A track is either one value or a
 * semicolon list of time:interpolation:value keys on one shared timeline. The variants cut that
 * timeline into ranges: Default and Idle run from 0 to 0.9583333, Leave from 1 to 1.5 and Enter
 * from 1.5 to 2. Two pre-rendered scenes supply Idle's first and last frames.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites {
	public static partial class Tiles {
		public static partial class Vulture {
			/// <summary>
			/// Because Anim is assigned in the static constructor, it is set before any static
			/// member of Vulture is first used.
			/// </summary>
			static Vulture() {
				// The body's y position goes from -10 at time 1 to -700 at 1.5, which is where
				// Leave ends, and returns to -1 by 1.9167 within Enter. Over that same span the
				// Image track steps to scene 2 at 1.125 and back to scene 1 at 1.9167. The
				// shadow's opacity falls from 0.8 to 0 by 1.3333 and returns to 0.8 at 1.9167.
				// Each body origin sits near the middle of its scaled scene; for height, 97 × 4 /
				// 2 = 194.
				Anim = new ZIAnimType(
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
								"Shadow",
								new Dictionary<int, Scene>() {
									{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(215f,1189f,148f,73f))).Scale(1.158301f).MoveOrigin(85.5f,42.5f) },
								},
								"Image;C;1#Position;C;0,26,0#Rotation;C;0,0,0#Scale;T;0:Stepped:0.25,0.25;1.125:Stepped:0.8633333,0.2466667;1.91666666666667:Linear:0.25,0.25#Opacity;T;0:Linear:0.8;1.125:Linear:0.8;1.33333333333333:Linear:0;1.66666666666667:Linear:0;1.91666666666667:Linear:0.8"
							)
						),
						new AnimRef<IAnimationPartType>(
							Maybe.Nothing,
							new SpriteAnimationType(
								"Image 3F4FE1A0",
								new Dictionary<int, Scene>() {
									{ 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1862f,623f,51f,97f))).Scale(4f).MoveOrigin(101f,194f) },
									{ 2, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(0f,728f,163f,97f))).Scale(4f).MoveOrigin(328.0486f,194f) },
								},
								"Image;T;0:Stepped:1;1.125:Stepped:2;1.91666666666667:Linear:1#Position;T;1:Linear:0,-10,0:0:0;1.08333333333333:Linear:0,-1,0:0:0;1.16666666666667:Linear:0,-10,0:0:0;1.25:Linear:0,-56,0:0:0;1.33333333333333:Linear:0,-195,0:0:0;1.41666666666667:Linear:0,-428.5,0:0:0;1.5:Linear:0,-700,0:0:0;1.58333333333333:Linear:0,-428,0:0:0;1.70833333333333:Linear:0,-195,0:0:0;1.83333333333333:Linear:0,-55,0:0:0;1.91666666666667:Linear:0,-1,0:0:0;2:Linear:0,-10,0:0:0#Rotation;C;0,0,0#Scale;T;1:Linear:0.22,0.22;1.08333333333333:Linear:0.25,0.1733333;1.16666666666667:Linear:0.22,0.22;1.83333333333333:Linear:0.22,0.22;1.91666666666667:Linear:0.25,0.17;2:Linear:0.22,0.22#Opacity;C;1"
							)
						),
					},
					// Variants:
					new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) {
						{ AnimationVariant.Default, new TimeRange(0, 0.9583333f) },
						{ AnimationVariant.Named("Idle"), new TimeRange(0, 0.9583333f) },
						{ AnimationVariant.Named("Leave"), new TimeRange(1, 1.5f) },
						{ AnimationVariant.Named("Enter"), new TimeRange(1.5f, 2) },
					},
					// Pre-Rendered Frames:
					new Dictionary<PreRenderedFrame, Scene>() {
						{ new PreRenderedFrame(AnimationVariant.Named("Idle"), FirstOrLast.First), Scene.Group(
							Scene.Space(new Rectangle(-22.22f,-52.68f,44.44f,89.305f)),
							Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1986f,829f,45f,89f))).Translate(new Vector2(-22.22f,-52.68f))
						) },
						{ new PreRenderedFrame(AnimationVariant.Named("Idle"), FirstOrLast.Last), Scene.Group(
							Scene.Space(new Rectangle(-22.22f,-52.68f,44.44f,89.305f)),
							Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(239f,925f,45f,89f))).Translate(new Vector2(-22.22f,-52.68f))
						) },
					}
				);
			}
		}
	}
}
