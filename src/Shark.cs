/*
 * Builds the shark tile's layered animation when the class is first used. Eleven sprite parts and
 * one hotspot part each carry their own frames and a timeline string. Named variants then pick
 * time windows out of that shared timeline: Death, Leave, Enter, Idle and Default. Pre-rendered
 * scenes stand in for the first and last Idle frames and the last Death frame. All of this is
 * assembled into one ZIAnimType and stored in Anim.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites
{
    public static partial class Tiles
    {
        public static partial class Shark
        {
            /// <summary>
            /// The static constructor runs once, before any static member of Shark is first read,
            /// so Anim is filled before any caller can see it. Every part is built inline with no
            /// external input, and no part depends on the others at construction time. Each sprite
            /// frame is a Scene group made in the same way. An empty Space rectangle sets the frame
            /// bounds, a texture region is translated inside it, and the whole group is then scaled
            /// and its origin moved. For example, body frame 1 places a 159x156 region of Tex016 at
            /// (12,25) inside a 182x196 space. It then scales by 3.496503 and sets the origin to
            /// (318.5,343).
            /// </summary>
            static Shark()
            {
                // Timeline strings list the Image, Position, Rotation, Scale and Opacity tracks,
                // separated by '#'. Entries marked T hold time:interpolation:value keys separated
                // by ';'. Key times line up with the variant windows below. The dead part's last
                // keys sit at 1.625, the end of Death. Body scale reaches 0,0 and opacity reaches
                // 0 at 2.5, the end of Leave. The mouthOpen keys run from 2.5 to about 2.917,
                // inside Enter. Idle and Default share 3.4166667 to 3.4583333, a span of 1/24
                // second, or about 0.0417. Variant keys are fresh instances, so lookups rely on
                // AnimationVariant.Comparer.
                Anim = new ZIAnimType(
                    new[]
                    {
                        new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("Ground5Copy")
                        {
                            Frames = new Dictionary<int, Scene>(),
                            Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
                        }),
                        new AnimRef<IAnimationPartType>(11, new SpriteAnimationType("Shark Ripple")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                {
                                    1, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 85f, 64f)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(2040f, 1611f, 1f, 1f))).Translate(new Vector2(84f, 63f)) }).Scale(6.666667f).MoveOrigin(282f, 213f)
                                }
                            },
                            Timeline = "Image;C;1#Position;C;2.4576,14.336,0#Rotation;C;0,0,0#Scale;T;2.08333333333333:Linear:0.15,0.15;2.5:Linear:0.05,0.05;3.08333333333333:Linear:0.15,0.15#Opacity;T;0:Linear:1;0.708333333333333:Stepped:0;2:Linear:1;2.45833333333333:Linear:0;2.5:Linear:0;2.5:Linear:0;2.79166666666667:Linear:0;2.91666666666667:Linear:1;3.20833333333333:Linear:1"
                        }),
                        new AnimRef<IAnimationPartType>(7, new SpriteAnimationType("dead")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                {
                                    1, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 153f, 165f)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1907f, 0f, 134f, 125f))).Translate(new Vector2(1f, 33f)) }).Scale(4.166667f).MoveOrigin(318.5f, 343f)
                                }
                            },
                            Timeline = "Image;C;1#Position;T;0.541666666666667:Linear:0,-220.3,0:0:0;0.583333333333333:Linear:0,-220.3,0:0:0;0.708333333333333:Linear:0,0,0:0:0;1.625:Linear:1.957819,231.0106,0:0:0#Rotation;C;0,0,0#Scale;T;0.708333333333333:Linear:1,1;1.625:Linear:0.25,0.25#Opacity;T;0.5:Linear:0;0.541666666666667:Linear:1;0.708333333333333:Linear:1;1.625:Linear:0"
                        }),
                        new AnimRef<IAnimationPartType>(6, new SpriteAnimationType("dorsalFin")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                {
                                    1, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 91f, 98f)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1981f, 1454f, 1f, 1f))).Translate(new Vector2(90f, 97f)) }).Scale(7.00869f).MoveOrigin(318.5f, 343f)
                                }
                            },
                            Timeline = "Image;C;1#Position;C;0,77,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
                        }),
                        new AnimRef<IAnimationPartType>(6, new SpriteAnimationType("leftFin")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                {
                                    1, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 108f, 116f)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1986f, 1454f, 1f, 1f))).Translate(new Vector2(107f, 115f)) }).Scale(5.903568f).MoveOrigin(520.033f, 427.7981f)
                                }
                            },
                            Timeline = "Image;C;1#Position;C;200.4318,84.79807,0#Rotation;T;0:Linear:0,0,0;0.0416666666666667:Linear:0,0,-0.5061455;0.125:Linear:0,0,0.1308997;0.166666666666667:Linear:0,0,-0.2443461;0.208333333333333:Linear:0,0,0;0.291666666666667:Linear:0,0,0;0.333333333333333:Linear:0,0,-0.1832596;0.375:Linear:0,0,0.6195918;0.416666666666667:Linear:0,0,0.8464845;0.458333333333333:Linear:0,0,0.8464845;0.5:Linear:0,0,-0.5585055;0.541666666666667:Linear:0,0,0#Scale;C;1,1#Opacity;C;1"
                        }),
                        new AnimRef<IAnimationPartType>(6, new SpriteAnimationType("rightFin")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                {
                                    1, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 108f, 116f)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1991f, 1454f, 1f, 1f))).Translate(new Vector2(107f, 115f)) }).Scale(5.919811f).MoveOrigin(131.2835f, 453.1273f)
                                }
                            },
                            Timeline = "Image;C;1#Position;C;-186.1153,110.1274,0#Rotation;T;0:Linear:0,0,0;0.0416666666666667:Linear:0,0,0.2617994;0.125:Linear:0,0,-0.2792526;0.166666666666667:Linear:0,0,0.1570797;0.208333333333333:Linear:0,0,0;0.291666666666667:Linear:0,0,0;0.333333333333333:Linear:0,0,-0.3926991;0.375:Linear:0,0,0.7417649;0.416666666666667:Linear:0,0,0.8813912;0.458333333333333:Linear:0,0,0.8813912;0.5:Linear:0,0,-0.5759587;0.541666666666667:Linear:0,0,0#Scale;C;1,1#Opacity;T;0.5:Linear:1"
                        }),
                        new AnimRef<IAnimationPartType>(7, new SpriteAnimationType("body")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                {
                                    1, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 182f, 196f)),
                                    Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(0f, 1820f, 159f, 156f))).Translate(new Vector2(12f, 25f)) }).Scale(3.496503f).MoveOrigin(318.5f, 343f)
                                },
                                {
                                    2, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 190f, 177f)),
                                    Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(163f, 1820f, 159f, 156f))).Translate(new Vector2(9f, 6f)) }).Scale(3.496503f).MoveOrigin(300.5587f, 270.5705f)
                                }
                            },
                            Timeline = "Image;C;2#Position;T;0:Linear:0,0,0:0:0;0.0416666666666667:Linear:0,30.8,0:0:0;0.166666666666667:Linear:-2.384186E-07,-220.2907,0:0:0;0.291666666666667:Linear:-2.384186E-07,-220.2907,0:0:0;2:Linear:-2.384186E-07,0,0:0:0;2.04166666666667:Linear:-2.384186E-07,24.52055,0:0:0;2.08333333333333:Linear:1.290555,-25.8111,0:0:0;2.125:Linear:0,0,0:0:0;2.45833333333333:Linear:0,110.9878,0:0:0;2.875:Linear:0,0,0:0:0;2.91666666666667:Linear:0,0,0:0:0#Rotation;T;0:Linear:0,0,0;0.291666666666667:Linear:0,0,0;0.333333333333333:Linear:0,0,0.2094395;0.458333333333333:Linear:0,0,-6.283185#Scale;T;0:Linear:1,1;0.0416666666666667:Linear:1,0.797;0.125:Linear:0.8966666,1.189;0.166666666666667:Linear:1,1;0.291666666666667:Linear:1,1;2:Linear:1,1;2.04166666666667:Linear:1,0.8033333;2.08333333333333:Linear:0.9266667,1.1;2.125:Linear:1,1;2.5:Linear:0,0;2.875:Linear:1,1;2.91666666666667:Linear:1,1#Opacity;T;0.5:Linear:1;0.541666666666667:Linear:0;1.95833333333333:Linear:0;2:Linear:1;2.125:Linear:1;2.5:Linear:0;2.875:Stepped:0;2.91666666666667:Linear:1"
                        }),
                        new AnimRef<IAnimationPartType>(11, new SpriteAnimationType("sharkRoot")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                {
                                    1, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 8f, 8f)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1996f, 1454f, 1f, 1f))).Translate(new Vector2(7f, 7f)) }).Scale(6.666667f).MoveOrigin(25f, 26.5f)
                                }
                            },
                            Timeline = "Image;C;1#Position;C;0,0,0#Rotation;C;0,0,0#Scale;C;0.15,0.15#Opacity;C;1"
                        }),
                        new AnimRef<IAnimationPartType>(10, new SpriteAnimationType("leftFin2")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                {
                                    1, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 115f, 123f)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(2001f, 1454f, 1f, 1f))).Translate(new Vector2(114f, 122f)) }).Scale(5.555555f).MoveOrigin(318.5f, 343f)
                                }
                            },
                            Timeline = "Image;C;1#Position;C;-19.20314,-187.1155,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
                        }),
                        new AnimRef<IAnimationPartType>(10, new SpriteAnimationType("rightFin2")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                {
                                    1, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 115f, 123f)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(2006f, 1454f, 1f, 1f))).Translate(new Vector2(114f, 122f)) }).Scale(5.555555f).MoveOrigin(318.5f, 343f)
                                }
                            },
                            Timeline = "Image;C;1#Position;C;9.60157,-191.5707,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
                        }),
                        new AnimRef<IAnimationPartType>(7, new SpriteAnimationType("mouthOpen")
                        {
                            Frames = new Dictionary<int, Scene>
                            {
                                {
                                    1, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 229f, 247f)),
                                    Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(128f, 1609f, 204f, 199f))).Translate(new Vector2(13f, 30f)) }).Scale(2.777778f).MoveOrigin(324.9528f, 598.53f)
                                },
                                {
                                    2, Scene.Group(new[] {
                                    Scene.Space(new Rectangle(0f, 0f, 203f, 208f)),
                                    Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(336f, 1609f, 200f, 195f))).Translate(new Vector2(2f, 13f)) }).Scale(2.777778f).MoveOrigin(254.5334f, 488.473f)
                                }
                            },
                            Timeline = "Image;C;2#Position;T;2.5:Linear:6.452775,252.949,0:0:0;2.54166666666667:Linear:6.452775,218.1433,0:0:0;2.66666666666667:Linear:6.452775,218,0:0:0;2.875:Linear:6.452775,217.3079,0:0:0;2.91666666666667:Linear:6.452775,252.949,0:0:0#Rotation;C;0,0,0#Scale;T;2.5:Linear:0,0;2.58333333333333:Linear:1.16,1.5;2.66666666666667:Linear:1.16,1.5;2.91666666666667:Linear:1,1#Opacity;T;2.5:Linear:0;2.58333333333333:Linear:1;2.875:Stepped:1;2.91666666666667:Linear:0"
                        }),
                        new AnimRef<IAnimationPartType>(Maybe.Nothing, new HotspotAnimationType("root")
                        {
                            Timeline = "Position;C;-0.32768,-9.830398,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
                        })
                    },
                    new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer)
                    {
                        { AnimationVariant.Default, new TimeRange(3.4166667f, 3.4583333f) },
                        { new AnimationVariant("Death"), new TimeRange(0f, 1.625f) },
                        { new AnimationVariant("Leave"), new TimeRange(2f, 2.5f) },
                        { new AnimationVariant("Enter"), new TimeRange(2.5f, 3.2083333f) },
                        { new AnimationVariant("Idle"), new TimeRange(3.4166667f, 3.4583333f) }
                    },
                    new Dictionary<PreRenderedFrame, Scene>
                    {
                        {
                            new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(new[] { 
                            Scene.Space(new Rectangle(-50.01524f, -61.28041f, 104.5038f, 114.45f)),
                            Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1400f, 925f, 86f, 84f))).Translate(new Vector2(-41.01524f, -48.28041f)) })
                        },
                        {
                            new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(new[] { 
                            Scene.Space(new Rectangle(-50.01524f, -61.28041f, 104.5038f, 114.45f)),
                            Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1490f, 925f, 86f, 84f))).Translate(new Vector2(-41.01524f, -48.28041f)) })
                        },
                        {
                            new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(new[] { 
                            Scene.Space(new Rectangle(-48.26789f, -68.53389f, 102.7564f, 114.45f)),
                            Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(2035f, 1611f, 1f, 1f))).Translate(new Vector2(53.73211f, 45.46611f)) })
                        }
                    }
                );
            }
        }
    }
}
