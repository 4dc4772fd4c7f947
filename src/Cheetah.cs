/*
 * Holds the cheetah's art, all cut from the Tex016 and Tex017 atlases: a layered animation, two
 * single sprites and a bone particle. The layered animation is built from sprite and hotspot parts
 * whose motion is written as timeline strings. It splits one timeline into named variants by time
 * range and supplies pre-rendered frames for some variant ends. The single sprites and the
 * particle use the same Sprite and animation types as the caribou and desert shrub.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites
{
    public static partial class Tiles
    {
        /// <summary>
        /// Within Anim, the 87×89 shadow texture scaled by 1.395349 measures about 121.4×124.2, so
        /// MoveOrigin(60.5, 62) puts the origin near its centre; its scale and opacity keys change
        /// over time while its position stays 0,13,0. The two Idle pre-rendered frames differ only
        /// in atlas x (507 vs 586), and each places its 75×100 texture 20,24 in from the corner of
        /// a 115.2×144 space.
        /// </summary>
        public static class Cheetah
        {
            /// <summary>
            /// Each timeline string holds '#'-separated tracks (Image, Position, Rotation, Scale,
            /// Opacity); a C track holds one value, and a T track lists ';'-separated
            /// time:Linear:values entries. The body and dead scenes each scale a padded space to
            /// about 400×500 (169×2.366≈400, 211×2.366≈499; 167×2.391≈399, 209×2.391≈500), with
            /// origin 200,250 at its centre. Their opacities cross between 0.5 and 0.5417: body
            /// goes 1→0 and dead goes 0→1. Default and Idle share 0–0.0417, Death runs 0.0417–1;
            /// Idle has first and last pre-rendered frames, Death only a last one.
            /// </summary>
            public static readonly ZIAnimType Anim =
                new ZIAnimType(
                    new AnimRef<IAnimationPartType>[]
                    {
                        new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("Ground5Copy")
                        {
                            Frames = new Dictionary<int, Scene>(),
                            Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
                        }),
                        new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("lemming shadow")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1281, 829, 87, 89)))
                                    .Scale(1.395349f).MoveOrigin(60.5f, 62f) }
                            },
                            Timeline = "Image;C;1#Position;C;0,13,0#Rotation;C;0,0,0#Scale;T;0.041666666666667:Linear:0.62,0.4466667;0.16666666666667:Linear:0.5266667,0.4033334;0.41666666666667:Linear:0.55,0.4033334;0.5:Linear:0.7166667,0.3666667;0.625:Linear:0.62,0.4033334;0.70833333333333:Linear:0.4933333,0.4033334;0.75:Linear:0.6333333,0.4033334;0.79166666666667:Linear:0.6866667,0.4033334;0.91666666666667:Linear:0.62,0.44#Opacity;T;0.041666666666667:Linear:0.9;0.16666666666667:Linear:0.7733333;0.29166666666667:Linear:0.6266667;0.375:Linear:0.7;0.5:Linear:0.64;0.625:Linear:0.64;0.75:Linear:0.9"
                        }),
                        new AnimRef<IAnimationPartType>(4, new SpriteAnimationType("body")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                { 1, Scene.Group(Scene.Space(new Rectangle(0f, 0f, 169f, 211f)),
                                    Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(1782, 441, 103, 140))).Translate(new Vector2(33f, 35f)))
                                    .Scale(2.366026f).MoveOrigin(200f, 250f) }
                            },
                            Timeline = "Image;C;1#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:-1.024,16.384,0:0:0;0.25:Linear:-1.934222,-74.63822,0:0:0;0.29166666666667:Linear:-1.024,-81.66647,0:0:0;0.33333333333333:Linear:-1.024,-59.6,0:0:0;0.45833333333333:Linear:-1.024,-59.6,0:0:0;0.58333333333333:Linear:-1.024,-59.6,0:0:0;0.625:Linear:-1.024,-59.6,0:0:0;0.66666666666667:Linear:-1.024,-59.6,0:0:0;0.75:Linear:-1.934222,41.87024,0:0:0#Rotation;T;0.29166666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.41666666666667:Linear:0,0,0;0.45833333333333:Linear:0,0,0.2617994;0.58333333333333:Linear:0,0,-3.141593#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.8766667;0.16666666666667:Linear:0.74,1.11;0.29166666666667:Linear:1,0.8633333;0.33333333333333:Linear:1,1#Opacity;T;0.5:Linear:1;0.54166666666667:Linear:0"
                        }),
                        new AnimRef<IAnimationPartType>(4, new SpriteAnimationType("dead")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                { 1, Scene.Group(Scene.Space(new Rectangle(0f, 0f, 167f, 209f)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(188, 273, 125, 118))).Translate(new Vector2(8f, 60f)))
                                    .Scale(2.391209f).MoveOrigin(200f, 250f) }
                            },
                            Timeline = "Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.58333333333333:Linear:-0.6787865,-99.92041,0:0:0;0.625:Linear:-0.6787865,-99.9,0:0:0;0.66666666666667:Linear:-0.6787865,-98.47428,0:0:0;0.70833333333333:Linear:2.863891,-28.89299,0:0:0;0.70833333333333:Linear:2.863891,21.10701,0:0:0;0.75:Linear:3.968566,39.0877,0:0:0;0.75:Linear:3.968566,5,0:0:0;0.79166666666667:Linear:3.968571,16,0:0:0;0.91666666666667:Linear:2.863891,8,0:0:0#Rotation;T;0.5:Linear:0,0,0;0.54166666666667:Linear:0,0,-5.328489;0.58333333333333:Linear:0,0,-6.283185#Scale;T;0.58333333333333:Linear:1,1;0.625:Linear:1,1;0.70833333333333:Linear:0.6433333,1.266667;0.70833333333333:Linear:0.7766666,1.266667;0.75:Linear:1,1;0.79166666666667:Linear:1.19,0.89;0.91666666666667:Linear:1,1#Opacity;T;0.5:Linear:0;0.54166666666667:Linear:1"
                        }),
                        new AnimRef<IAnimationPartType>(Maybe.Nothing, new HotspotAnimationType("Hotspot 9")
                        {
                            Timeline = "Position;C;0,-12,0#Rotation;C;0,0,0#Scale;C;0.288,0.288#Opacity;C;1"
                        })
                    },
                    new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer)
                    {
                        { AnimationVariant.Default, new TimeRange(0f, 0.041666668f) },
                        { new AnimationVariant("Death"), new TimeRange(0.041666668f, 1f) },
                        { new AnimationVariant("Idle"), new TimeRange(0f, 0.041666668f) }
                    },
                    new Dictionary<PreRenderedFrame, Scene>
                    {
                        { new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(Scene.Space(new Rectangle(-57.6f, -84f, 115.2f, 144f)),
                            Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(507, 623, 75, 100))).Translate(new Vector2(-37.6f, -60f))) },
                        { new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(Scene.Space(new Rectangle(-57.6f, -84f, 115.2f, 144f)),
                            Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(586, 623, 75, 100))).Translate(new Vector2(-37.6f, -60f))) },
                        { new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(Scene.Space(new Rectangle(-58.15708f, -81.69601f, 116.5819f, 153.7547f)),
                            Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1854, 925, 75, 83))).Translate(new Vector2(-37.15708f, -40.69601f))) }
                    }
                );

            public static readonly Sprite Tiny = new Sprite(new Texture(Textures.Tex017,
                new Rectangle(752f, 1571f, 32f, 43f)), default(HotspotSet));
            /// <summary>
            /// TinyDead's 32×38 region sits at offset (0,5) in a 32×43 box, and 5+38=43, so both
            /// frames share Tiny's 32×43 footprint.
            /// </summary>
            public static readonly Sprite TinyDead = new Sprite(new Texture(Textures.Tex017,
                new Rectangle(1236f, 1620f, 32f, 38f)), new Rectangle(0f, 0f, 32f, 43f), new Vector2(0f, 5f), default(HotspotSet));
            public static readonly Sprite[] Frames = { Tiny, TinyDead };
            /// <summary>
            /// Animates Frames in order, Tiny then TinyDead, with the same 0.04166667 value (1/24)
            /// that Anim's variant boundaries use.
            /// </summary>
            public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);

            public static class DeathParticles
            {
                public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017,
                    new Rectangle(1972f, 1666f, 23f, 23f)), default(HotspotSet));

                public static readonly Sprite[] Frames = { Bone };
                /// <summary>
                /// With only Bone in Frames, this particle uses a ConstantAnimation of Bone rather
                /// than a keyframe animation.
                /// </summary>
                public static readonly IAnimatableType<Sprite> Animation = new ConstantAnimation<Sprite>(Bone);
            }
        }
    }
}
