/*
 * Defines the springbok tile animation: a ZIAnimType of layered parts over one timeline, named
 * time ranges over it, and ready snapshot Scenes. Most regions come from Textures.Tex017, and the
 * body comes from Tex016. A nested DeathParticles class separately groups three loose sprites into
 * an array and builds a key-frame animation over them.
 */
using Impeller;

public static partial class Sprites {
  public static partial class Tiles {

    /// <summary>
    /// Anim and the nested DeathParticles are static readony, so each is built once. DeathParticles
    /// has its own type initialization, so reading Anim does not build the particle sprites.
    /// </summary>
    public static class Springbok {
      /// <summary>
      /// Five parts: Ground5Copy with empty Frames, a shadow whose Scale and Opacity tracks vary,
      /// body and dead at 4, and a hotspot with no Frames. Death runs from 1/24 to 1, so it skips
      /// the first step that Default and Idle cover. Body Opacity falls from 1 to 0 while dead
      /// rises from 0 to 1 between 12/24 and 13/24, so the swap happens inside Death. Both scale to
      /// about 400×500 with origin (200, 250): 169×2.366026≈400 and 211×2.366026≈499.
      /// </summary>
      public static readonly ZIAnimType Anim = new ZIAnimType(new AnimRef<IAnimationPartType>[] { new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("Ground5Copy")
{Frames = new System.Collections.Generic.Dictionary<int, Scene>
()
,Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"})
, new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("lemming shadow")
{Frames = new System.Collections.Generic.Dictionary<int, Scene>
{{1, Scene.Group(new [] {Scene.Space(new Rectangle(0f, 0f, 87f, 89f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(0f, 1266f, 67f, 67f))).Translate(new Vector2(10f, 11f))}
).Scale(1.395349f).MoveOrigin(60.5f, 62f)}}
,Timeline = "Image;C;1#Position;C;0,13,0#Rotation;C;0,0,0#Scale;T;0.041666666666667:Linear:0.62,0.4466667;0.16666666666667:Linear:0.5266667,0.4033334;0.41666666666667:Linear:0.55,0.4033334;0.5:Linear:0.7166667,0.3666667;0.625:Linear:0.62,0.4033334;0.70833333333333:Linear:0.4933333,0.4033334;0.75:Linear:0.6333333,0.4033334;0.79166666666667:Linear:0.6866667,0.4033334;0.91666666666667:Linear:0.62,0.44#Opacity;T;0.041666666666667:Linear:0.9;0.16666666666667:Linear:0.7733333;0.29166666666667:Linear:0.6266667;0.375:Linear:0.7;0.5:Linear:0.64;0.625:Linear:0.64;0.75:Linear:0.9"})
, new AnimRef<IAnimationPartType>((Maybe<int>)4, new SpriteAnimationType("body")
{Frames = new System.Collections.Generic.Dictionary<int, Scene>
{{1, Scene.Group(new [] {Scene.Space(new Rectangle(0f, 0f, 169f, 211f)), Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(326f, 1820f, 126f, 155f))).Translate(new Vector2(21f, 28f))}
).Scale(2.366026f).MoveOrigin(200f, 250f)}}
,Timeline = "Image;C;1#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:-1.024,16.384,0:0:0;0.25:Linear:-1.934222,-74.63822,0:0:0;0.29166666666667:Linear:-1.024,-81.66647,0:0:0;0.33333333333333:Linear:-1.024,-59.6,0:0:0;0.45833333333333:Linear:-1.024,-59.6,0:0:0;0.58333333333333:Linear:-1.024,-59.6,0:0:0;0.625:Linear:-1.024,-59.6,0:0:0;0.66666666666667:Linear:-1.024,-59.6,0:0:0;0.75:Linear:-1.934222,41.87024,0:0:0#Rotation;T;0.29166666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.41666666666667:Linear:0,0,0;0.45833333333333:Linear:0,0,0.2617994;0.58333333333333:Linear:0,0,-3.141593#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.8766667;0.16666666666667:Linear:0.74,1.11;0.29166666666667:Linear:1,0.8633333;0.33333333333333:Linear:1,1#Opacity;T;0.5:Linear:1;0.54166666666667:Linear:0"})
, new AnimRef<IAnimationPartType>((Maybe<int>)4, new SpriteAnimationType("dead")
{Frames = new System.Collections.Generic.Dictionary<int, Scene>
{{1, Scene.Group(new [] {Scene.Space(new Rectangle(0f, 0f, 167f, 209f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(708f, 144f, 124f, 124f))).Translate(new Vector2(21f, 42f))}
).Scale(2.391209f).MoveOrigin(200f, 250f)}}
,Timeline = "Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.58333333333333:Linear:-0.6787865,-99.92041,0:0:0;0.625:Linear:-0.6787865,-99.9,0:0:0;0.66666666666667:Linear:-0.6787865,-98.47428,0:0:0;0.70833333333333:Linear:2.863891,-28.89299,0:0:0;0.70833333333333:Linear:2.863891,21.10701,0:0:0;0.75:Linear:3.968566,39.0877,0:0:0;0.75:Linear:3.968566,5,0:0:0;0.79166666666667:Linear:3.968571,16,0:0:0;0.91666666666667:Linear:2.863891,8,0:0:0#Rotation;T;0.5:Linear:0,0,0;0.54166666666667:Linear:0,0,-5.328489;0.58333333333333:Linear:0,0,-6.283185#Scale;T;0.58333333333333:Linear:1,1;0.625:Linear:1,1;0.70833333333333:Linear:0.6433333,1.266667;0.70833333333333:Linear:0.7766666,1.266667;0.75:Linear:1,1;0.79166666666667:Linear:1.19,0.89;0.91666666666667:Linear:1,1#Opacity;T;0.5:Linear:0;0.54166666666667:Linear:1"})
, new AnimRef<IAnimationPartType>(Maybe.Nothing, new HotspotAnimationType("Hotspot 9")
{Timeline = "Position;C;0,-12,0#Rotation;C;0,0,0#Scale;C;0.225,0.225#Opacity;C;1"})}, new System.Collections.Generic.Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) { {AnimationVariant.Default, new TimeRange(0f, 0.041666668f)}
, {new AnimationVariant("Death"), new TimeRange(0.041666668f, 1f)}
, {new AnimationVariant("Idle"), new TimeRange(0f, 0.041666668f)}}
, new System.Collections.Generic.Dictionary<PreRenderedFrame, Scene> { {new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(new [] {Scene.Space(new Rectangle(-45f, -68.25f, 90f, 112.5f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(91f, 925f, 70f, 89f))).Translate(new Vector2(-35f, -54.25f))}
)}
, {new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(new [] {Scene.Space(new Rectangle(-45f, -68.25f, 90f, 112.5f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(165f, 925f, 70f, 89f))).Translate(new Vector2(-35f, -54.25f))}
)}
, {new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(new [] {Scene.Space(new Rectangle(-45.43522f, -66.45001f, 91.07961f, 120.1208f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1826f, 1018f, 70f, 80f))).Translate(new Vector2(-34.43522f, -45.45001f))}
)}});
      
      /// <summary>
      /// Static readonly fields are set top to bottom. Frames must stay below the three sprites it
      /// collects, and Animation below Frames, or they would read fields that are not yet assigned.
      /// </summary>
      public static class DeathParticles {
        /// <summary>
        /// Each particle is a bare Tex017 region paired with default(HotspotSet) rather than any
        /// hotspot data.
        /// </summary>
        public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017, new Rectangle(430f, 1706f, 23f, 23f)), default(HotspotSet));
        public static readonly Sprite tuft1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(922f, 1706f, 13f, 19f)), default(HotspotSet));
        public static readonly Sprite tuft2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1213f, 1706f, 14f, 18f)), default(HotspotSet));
        /// <summary>
        /// The array order fixes each sprite's index: Bone is 0, tuft1 is 1, tuft2 is 2.
        /// </summary>
        public static readonly Sprite[] Frames = new [] {Bone, tuft1, tuft2};
        /// <summary>
        /// The 0.04166667 step equals 1/24, the same spacing as the key times in Anim's timelines.
        /// </summary>
        public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
      }
    }
  }
}
