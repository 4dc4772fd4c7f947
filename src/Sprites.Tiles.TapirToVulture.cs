/*
 * Declares read-only sprite and animation data for three tile entities, each nested in the partial
 * Sprites.Tiles classes and cut from regions of Textures.Tex017. Each group pairs named Sprite
 * fields with a Frames array that lists them and an IAnimatableType<Sprite> built from that array
 * or from a single sprite. Tuna also holds a layered ZIAnimType made of named sprite parts,
 * variant time ranges and pre-rendered frames. C# runs static field initializers in textual order
 * within a class, so the sprite fields are set before the arrays and animations that reference
 * them.
 */
using System.Collections.Generic;
using Impeller;


public static partial class Sprites {




	public static partial class Tiles {




		public static partial class Tapir {
			public static class DeathParticles {
				public static readonly Sprite Bone = new Sprite(Textures.Tex017[484, 1706, 23, 23]);
				/// <summary>
				/// Unlike Bone and Tuft2, this passes an explicit 16×23 rectangle, one unit wider
				/// than its 15-wide texture region, plus a Vector2(1,0) argument.
				/// </summary>
				public static readonly Sprite Tuft1 = new Sprite(Textures.Tex017[511, 1706, 15, 23], new Rectangle(0f,0f,16f,23f), new Vector2(1f,0f));
				public static readonly Sprite Tuft2 = new Sprite(Textures.Tex017[1716, 1666, 19, 25]);
				/// <summary>
				/// The order Bone, Tuft1, Tuft2 is the key-frame order Animation steps through, so
				/// reordering changes which sprite shows at each step.
				/// </summary>
				public static readonly Sprite[] Frames = new Sprite[]{
					Bone,
					Tuft1,
					Tuft2
				};
				/// <summary>
				/// With frameInterval 1/24 s, the three frames take 3 × 1/24 = 0.125 s in all.
				/// </summary>
				public static readonly IAnimatableType<Sprite> Animation = new Impeller.KeyFrameAnimationType<Sprite>(frameInterval: 1f/24f, frames: Frames, startAt: 1);

			}
		}






		public static class Tuna {
			/// <summary>
			/// Parts are passed as AnimRef values whose first argument is either Maybe.Nothing or
			/// 4, each wrapping a SpriteAnimationType whose Timeline string drives its numbered
			/// Frames scenes. The variant table uses AnimationVariant.Comparer for lookups. Default
			/// and Idle cover only the first 1/24 s. Death runs from 1/24 s to about 1.6667 s,
			/// which matches the last Position, Scale and Opacity keys at 1.66666666666667 in the
			/// "dead" part's timeline. Pre-rendered frames are keyed by variant and FirstOrLast;
			/// Idle has both ends, but Death has only its Last frame.
			/// </summary>
			public static readonly ZIAnimType Anim = new ZIAnimType(new AnimRef<IAnimationPartType>[]{new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("Ground5Copy") {
				Timeline = @"Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1", 
				Frames = new Dictionary<int, Scene>(){}
			}),new AnimRef<IAnimationPartType>(4, new SpriteAnimationType("Anim_B993BAA17A79B4CC_drag (3)") {
				Timeline = @"Image;C;1#Position;C;0.9652779,28.62039,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1", 
				Frames = new Dictionary<int, Scene>(){
					{ 1, Scene.Group(
						Scene.Space(new Rectangle(0f,0f,76f,37f)),
						Scene.FromTexture(Textures.Tex017[1656, 130, 1, 1]).Translate(new Vector2(75f,36f))
					).MoveOrigin(38f, 18.5f) }
				}
			}),new AnimRef<IAnimationPartType>(4, new SpriteAnimationType("dead") {
				Timeline = @"Image;C;3#Position;T;0.458333333333333:Linear:3.2,-32,0:0:0;0.625:Linear:3.2,-32,0:0:0;0.75:Linear:0,0,0:0:0;1.66666666666667:Linear:0,20,0:0:0#Rotation;T;0.458333333333333:EaseOut:0,0,4.101524;0.5:Linear:0,0,6.283185#Scale;T;0.75:Linear:1,1;1.66666666666667:Linear:0.25,0.25#Opacity;T;0.416666666666667:Linear:0;0.458333333333333:Linear:1;0.75:Linear:1;1.66666666666667:Linear:0", 
				Frames = new Dictionary<int, Scene>(){
					{ 1, Scene.FromTexture(Textures.Tex017[1661, 130, 1, 1]).MoveOrigin(0.5f, 0.5f) },
					{ 2, Scene.FromTexture(Textures.Tex017[1666, 130, 1, 1]).MoveOrigin(0.5f, 0.5f) },
					{ 3, Scene.Group(
						Scene.Space(new Rectangle(0f,0f,178f,163f)),
						Scene.FromTexture(Textures.Tex017[1048, 623, 67, 100]).Translate(new Vector2(59f,35f))
					).MoveOrigin(89f, 81.5f) }
				}
			}),new AnimRef<IAnimationPartType>(4, new SpriteAnimationType("alive") {
				Timeline = @"Image;C;3#Position;T;0.0416666666666667:Linear:0,0,0:0:0;0.0833333333333333:Linear:6.99611257E-16,4,0:0:0;0.208333333333333:Linear:3.150769,-32,0:0:0;0.333333333333333:Linear:3.150769,-32,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.333333333333333:Linear:0,0,0;0.375:EaseOut:0,0,-0.2617994;0.5:Linear:0,0,6.283185#Scale;T;0.0416666666666667:Linear:1,1;0.0833333333333333:Linear:1,0.797;0.166666666666667:Linear:1,1.193667;0.208333333333333:Linear:1,1;0.333333333333333:Linear:1,1#Opacity;T;0.416666666666667:Linear:1;0.458333333333333:Linear:0", 
				Frames = new Dictionary<int, Scene>(){
					{ 1, Scene.FromTexture(Textures.Tex017[1671, 130, 1, 1]).MoveOrigin(0.5f, 0.5f) },
					{ 2, Scene.FromTexture(Textures.Tex017[1676, 130, 1, 1]).MoveOrigin(0.5f, 0.5f) },
					{ 3, Scene.Group(
						Scene.Space(new Rectangle(0f,0f,179f,164f)),
						Scene.FromTexture(Textures.Tex017[1119, 623, 67, 100]).Translate(new Vector2(53f,29f))
					).MoveOrigin(89.5f, 82f) }
				}
			}),new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("empty") {
				Timeline = @"Image;C;1#Position;C;-0.292653561,-5.34352541,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1", 
				Frames = new Dictionary<int, Scene>(){
					{ 1, Scene.Group(
						Scene.Space(new Rectangle(0f,0f,50f,53f)),
						Scene.FromTexture(Textures.Tex017[1681, 130, 1, 1]).Translate(new Vector2(49f,52f))
					).MoveOrigin(25f, 26.5f) }
				}
			})}, new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer){
				{ AnimationVariant.Default, new TimeRange(0f, 1f/24f) },
				{ new AnimationVariant("Death"), new TimeRange(1f/24f, 1.6666666f) },
				{ new AnimationVariant("Idle"), new TimeRange(0f, 1f/24f) }
			}, new Dictionary<PreRenderedFrame, Scene>(){
				{ new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(
					Scene.Space(new Rectangle(-114.9018f,-156.9945f,235.6184f,239.302f)),
					Scene.FromTexture(Textures.Tex017[906, 623, 67, 100]).Translate(new Vector2(-36.90184f,-58.99454f))
				) },
				{ new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(
					Scene.Space(new Rectangle(-114.9018f,-156.9945f,235.6184f,239.302f)),
					Scene.FromTexture(Textures.Tex017[977, 623, 67, 100]).Translate(new Vector2(-36.90184f,-58.99454f))
				) },
				{ new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(
					Scene.Space(new Rectangle(-86.64191f,-119.3436f,179f,164.0001f)),
					Scene.FromTexture(Textures.Tex017[1651, 130, 1, 1]).Translate(new Vector2(92.35809f,44.65645f))
				) }
			});
			/// <summary>
			/// The 24×36 rectangle is one unit taller than the 24×35 texture region.
			/// </summary>
			public static readonly Sprite TinyDead = new Sprite(Textures.Tex017[159, 1666, 24, 35], new Rectangle(0f,0f,24f,36f), new Vector2(0f,0f));
			/// <summary>
			/// This array has a single entry, so it matches what the constant Animation below
			/// yields.
			/// </summary>
			public static readonly Sprite[] Frames = new Sprite[]{
				TinyDead
			};
			/// <summary>
			/// ConstantAnimation is given TinyDead alone, so it yields that sprite without stepping
			/// through Frames.
			/// </summary>
			public static readonly IAnimatableType<Sprite> Animation = new Impeller.ConstantAnimation<Sprite>(TinyDead);
			public static class DeathParticles {
				/// <summary>
				/// The 60×31 rectangle is one unit larger on each side than the 59×30 region. The
				/// Vector2(0,1) argument differs from Tuft1's (1,0).
				/// </summary>
				public static readonly Sprite Fishbone = new Sprite(Textures.Tex017[738, 1666, 59, 30], new Rectangle(0f,0f,60f,31f), new Vector2(0f,1f));
				public static readonly Sprite[] Frames = new Sprite[]{
					Fishbone
				};
				/// <summary>
				/// As with Tuna.Animation, this wraps the single Fishbone sprite rather than the
				/// Frames array.
				/// </summary>
				public static readonly IAnimatableType<Sprite> Animation = new Impeller.ConstantAnimation<Sprite>(Fishbone);

			}
		}






		public static partial class Vulture {
			/// <summary>
			/// This field has no initializer, so it stays null until something assigns it.
			/// </summary>
			public static readonly ZIAnimType Anim;
		}
	}



}
