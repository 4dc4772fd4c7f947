/*
 * Builds static sprite and animation tables for terrain tiles, grass and fungi. Each sprite is cut
 * from a rectangle of one of the Textures sheets. Most groups follow one pattern: named Sprite
 * fields, then a Frames array listing them, then an Animation built from that array, or a
 * ConstantAnimation when the group has a single image. Fungi instead builds a multi-part
 * ZIAnimType in its static constructor, driven by timeline strings and by named variants mapped to
 * time windows. Hawk only declares the same four fields, with no values set here.
 */
using System.Collections.Generic;
using Impeller;

using RP = Impeller.AnimRef<Impeller.IAnimationPartType>;

public static partial class Sprites
{
    public static partial class Tiles
    {
        /// <summary>
        /// Terrain kinds; each nested class holds its own static fields and is initialized
        /// independently of its siblings.
        /// </summary>
        public static class Ground
        {
            public static class Forest
            {
                /// <summary>
                /// All five are 77 by 143 cells on Tex016; neighbouring cells sit 81 apart across
                /// (77 plus a 4-pixel gap) and 147 apart down (143 plus 4), e.g. Ground5Copy at
                /// (1782,147) and Ground6 at (1863,147).
                /// </summary>
                public static readonly Sprite
                    Ground5 = new Sprite(new Texture(Textures.Tex016, new Rectangle(1944, 000, 77, 143))),
                    Ground5Copy = new Sprite(new Texture(Textures.Tex016, new Rectangle(1782, 147, 77, 143))),
                    Ground6 = new Sprite(new Texture(Textures.Tex016, new Rectangle(1863, 147, 77, 143))),
                    Ground6Copy = new Sprite(new Texture(Textures.Tex016, new Rectangle(1944, 147, 77, 143))),
                    Ground7 = new Sprite(new Texture(Textures.Tex016, new Rectangle(1782, 294, 77, 143)));

                /// <summary>
                /// Static initializers run in textual order, so this array must stay below the
                /// sprite fields it lists; placed above them it would capture null entries. Its
                /// order is the order handed to the animation.
                /// </summary>
                public static readonly Sprite[]
                    Frames = { Ground5, Ground5Copy, Ground6, Ground6Copy, Ground7 };

                /// <summary>
                /// The first argument, 1f/24f (about 0.0417), and the third, named startAt in the
                /// Grass calls, are the same in every KeyFrameAnimationType here; like Frames, this
                /// field must follow the array it reads.
                /// </summary>
                public static readonly IAnimatableType<Sprite>
                    Animation = new KeyFrameAnimationType<Sprite>(1f / 24f, Frames, 1);
            }

            public static class Arctic
            {
                /// <summary>
                /// Same 77 by 143 cell size and sheet as Forest; Ground6Copy and Ground7 sit on the
                /// top row at x 1782 and 1863, beside Forest's Ground5 at 1944, so the two sets
                /// interleave on Tex016.
                /// </summary>
                public static readonly Sprite
                    Ground5 = new Sprite(new Texture(Textures.Tex016, new Rectangle(1879, 1820, 77, 143))),
                    Ground5Copy = new Sprite(new Texture(Textures.Tex016, new Rectangle(1960, 1820, 77, 143))),
                    Ground6 = new Sprite(new Texture(Textures.Tex016, new Rectangle(1945, 1609, 77, 143))),
                    Ground6Copy = new Sprite(new Texture(Textures.Tex016, new Rectangle(1782, 000, 77, 143))),
                    Ground7 = new Sprite(new Texture(Textures.Tex016, new Rectangle(1863, 000, 77, 143)));

                public static readonly Sprite[]
                    Frames = { Ground5, Ground5Copy, Ground6, Ground6Copy, Ground7 };

                public static readonly IAnimatableType<Sprite>
                    Animation = new KeyFrameAnimationType<Sprite>(1f / 24f, Frames, 1);
            }

            public static class Savannah
            {
                /// <summary>
                /// Each texture is only 140 pixels tall; the second rectangle states a 77 by 143
                /// size, the same as the Forest tiles, and the Vector2(0, 3) covers the gap (140 +
                /// 3 = 143).
                /// </summary>
                public static readonly Sprite
                    Tile1 = new Sprite(new Texture(Textures.Tex017_New, new Rectangle(0, 0, 77, 140)), new Rectangle(0, 0, 77, 143), new Vector2(0, 3)),
                    Tile2 = new Sprite(new Texture(Textures.Tex017_New, new Rectangle(81, 0, 77, 140)), new Rectangle(0, 0, 77, 143), new Vector2(0, 3)),
                    Tile3 = new Sprite(new Texture(Textures.Tex017_New, new Rectangle(162, 0, 77, 140)), new Rectangle(0, 0, 77, 143), new Vector2(0, 3));

                public static readonly Sprite[]
                    Frames = { Tile1, Tile2, Tile3 };

                public static readonly IAnimatableType<Sprite>
                    Animation = new KeyFrameAnimationType<Sprite>(1f / 24f, Frames, 1);
            }

            public static class Water
            {
                /// <summary>
                /// Same padding scheme with a shorter tile: 131-pixel textures plus the 3-pixel
                /// offset give 134, nine pixels less than the land tiles.
                /// </summary>
                public static readonly Sprite
                    Tile1 = new Sprite(new Texture(Textures.Tex017_New, new Rectangle(1408, 0, 77, 131)), new Rectangle(0, 0, 77, 134), new Vector2(0, 3)),
                    Tile2 = new Sprite(new Texture(Textures.Tex017_New, new Rectangle(1489, 0, 77, 131)), new Rectangle(0, 0, 77, 134), new Vector2(0, 3)),
                    Tile3 = new Sprite(new Texture(Textures.Tex017_New, new Rectangle(1570, 0, 77, 131)), new Rectangle(0, 0, 77, 134), new Vector2(0, 3));

                public static readonly Sprite[]
                    Frames = { Tile1, Tile2, Tile3 };

                public static readonly IAnimatableType<Sprite>
                    Animation = new KeyFrameAnimationType<Sprite>(1f / 24f, Frames, 1);
            }

            public static class Desert
            {
                /// <summary>
                /// Two 140-pixel textures padded to 143 as in Savannah, but cut from Tex016 rather
                /// than Tex017_New.
                /// </summary>
                public static readonly Sprite
                    Tile1 = new Sprite(new Texture(Textures.Tex016, new Rectangle(1889, 441, 77, 140)), new Rectangle(0, 0, 77, 143), new Vector2(0, 3)),
                    Tile2 = new Sprite(new Texture(Textures.Tex016, new Rectangle(1944, 294, 77, 140)), new Rectangle(0, 0, 77, 143), new Vector2(0, 3));

                public static readonly Sprite[]
                    Frames = { Tile1, Tile2 };

                public static readonly IAnimatableType<Sprite>
                    Animation = new KeyFrameAnimationType<Sprite>(1f / 24f, Frames, 1);

                public static class Particles
                {
                    /// <summary>
                    /// Debris pieces from 12 by 12 up to 20 by 17 on Tex017; unlike the tiles they
                    /// pass no second rectangle or offset.
                    /// </summary>
                    public static readonly Sprite
                        dirt1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1706, 1706, 12, 12))),
                        dirt2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(2009, 704, 16, 16))),
                        dirt3 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1504, 1706, 14, 15))),
                        dirt4 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1319, 1706, 20, 17)));

                    public static readonly Sprite[]
                        Frames = { dirt1, dirt2, dirt3, dirt4 };

                    public static readonly IAnimatableType<Sprite>
                        Animation = new KeyFrameAnimationType<Sprite>(1f / 24f, Frames, 1);
                }
            }

            public static class Snow
            {
                /// <summary>
                /// The 141-pixel texture needs only a 2-pixel offset to reach 143, where Savannah
                /// and Desert use 3.
                /// </summary>
                public static readonly Sprite
                    Tile1 = new Sprite(new Texture(Textures.Tex016, new Rectangle(1863, 294, 77, 141)), new Rectangle(0, 0, 77, 143), new Vector2(0, 2));

                /// <summary>
                /// One-element array kept for the same Frames shape as the other groups, although
                /// Animation below reads Tile1 directly, not this array.
                /// </summary>
                public static readonly Sprite[]
                    Frames = { Tile1 };

                /// <summary>
                /// With a single image there is nothing to step through, so a ConstantAnimation
                /// over Tile1 replaces the key-frame type.
                /// </summary>
                public static readonly IAnimatableType<Sprite>
                    Animation = new ConstantAnimation<Sprite>(Tile1);

                public static class Particles
                {
                    /// <summary>
                    /// The rocks use the same four sizes as the Desert dirt pieces but in another
                    /// order (12x12, 14x15, 20x17, 16x16 here against 12x12, 16x16, 14x15, 20x17),
                    /// so a given Frames index does not give the same size in both sets.
                    /// </summary>
                    public static readonly Sprite
                        smallrock1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1722, 1706, 12, 12))),
                        smallrock2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1522, 1706, 14, 15))),
                        smallrock3 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1343, 1706, 20, 17))),
                        smallrock4 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1443, 1706, 16, 16)));

                    public static readonly Sprite[]
                        Frames = { smallrock1, smallrock2, smallrock3, smallrock4 };

                    public static readonly IAnimatableType<Sprite>
                        Animation = new KeyFrameAnimationType<Sprite>(1f / 24f, Frames, 1);
                }
            }
        }

        public static class Grass
        {
            /// <summary>
            /// Idle is a 79 by 82 texture given an 80 by 84 size with no offset, while Tiny uses
            /// its 44 by 46 texture as is.
            /// </summary>
            public static readonly Sprite
                Idle = new Sprite(new Texture(Textures.Tex017, new Rectangle(920, 1018, 79, 82)), new Rectangle(0, 0, 80, 84)),
                Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(1907, 1518, 44, 46)));

            public static readonly Sprite[]
                Frames = { Idle, Tiny };

            /// <summary>
            /// Passes startAt by name, with the same value 1 the other key-frame animations pass by
            /// position.
            /// </summary>
            public static readonly IAnimatableType<Sprite>
                Animation = new KeyFrameAnimationType<Sprite>(1f / 24f, Frames, startAt: 1);

            public static class DeathParticles
            {
                /// <summary>
                /// Three blade pieces of different sizes on Tex017, listed in Frames in field
                /// order.
                /// </summary>
                public static readonly Sprite
                    Grassblade1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(2030, 1337, 12, 23))),
                    Grassblade2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1482, 1706, 18, 15))),
                    Grassblade3 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1685, 1706, 17, 12)));

                public static readonly Sprite[]
                    Frames = { Grassblade1, Grassblade2, Grassblade3 };

                public static readonly IAnimatableType<Sprite>
                    Animation = new KeyFrameAnimationType<Sprite>(1f / 24f, Frames, startAt: 1);
            }
        }

        public static partial class Fungi
        {
            /// <summary>
            /// Sets Anim, Tiny, Frames and Animation. Tiny must be assigned before Frames and
            /// Animation, which read it; moved below them, both would capture null. The variant
            /// table gives each name a window on the parts' shared timeline, each a whole number of
            /// 1/24 steps: Default and Idle 0 to 1/24, Leave 1/24 to 19/24 (18 steps), Enter 21/24
            /// to 35/24 (14), Eat 37/24 to 58/24 (21). Idle's pre-rendered first and last images
            /// are adjacent 68x74 cuts at x 1590 and 1662, placed 1 unit inside the Space box's
            /// left edge.
            /// </summary>
            static Fungi()
            {
                // Seven parts play against one timeline. Each Timeline string has '#'-separated
                // sections for Image, Position, Rotation, Scale and Opacity; T entries read
                // time:interpolation:value, with times in 1/24 steps. Scene scale multiplies with
                // the resting timeline Scale: Hyphae 4 × 0.25 = 1.0, Eat1 3.571429 × 0.28 = 1.0.
                // Hyphae's origin (126,132) is the centre of its 63x66 box scaled to 252x264, and
                // the Space groups pad frames 2 and 3 to that box. In Leave the shrooms and
                // Hyphaebase shrink to 0.01–0.05 and fade; in Enter they rise to 0.27–0.29, then
                // settle at 0.25. Eat1's Image steps 1 to 8 across Eat.
                Anim = new ZIAnimType(new RP[]
                {
                    new RP(Maybe.Nothing, new SpriteAnimationType("Ground5")
                    {
                        Frames = new Dictionary<int, Scene>(),
                        Timeline = @"Image;T;0.833333333333333:Linear:1;1.5:Linear:1#Position;T;0.833333333333333:Linear:0.383998,0.127987,0:0:0;1.5:Linear:0.383998,0.127987,0:0:0#Rotation;T;0.833333333333333:Linear:0,0,0;1.5:Linear:0,0,0#Scale;T;0:Linear:1,1;0.833333333333333:Linear:1,1;1.5:Linear:1,1#Opacity;T;0.833333333333333:Linear:1;1.5:Linear:1;1.54166666666667:Linear:1"
                    }),
                    new RP(Maybe.Nothing, new SpriteAnimationType("Hyphaebase")
                    {
                        Frames = new Dictionary<int, Scene>
                        {
                            { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1676, 1189, 75, 68))).Scale(3.703704f).MoveOrigin(138f, 126.5f) },
                        },
                        Timeline = @"Image;T;0.833333333333333:Linear:1;1.5:Linear:1#Position;T;0.833333333333333:Linear:0.5242881,1.048576,0:0:0;1.5:Linear:0.5242881,1.048576,0:0:0#Rotation;T;0.833333333333333:Linear:0,0,0;1.5:Linear:0,0,0#Scale;T;0.0833333333333333:Linear:0.25,0.25;0.166666666666667:Linear:0.27,0.27;0.291666666666667:Linear:0.15,0.15;0.541666666666667:Linear:0.05,0.05;0.833333333333333:Linear:0.05,0.05;1.20833333333333:Linear:0.27,0.27;1.25:Linear:0.25,0.25;1.5:Linear:0.25,0.25;1.875:Linear:0.25,0.25;2.16666666666667:Linear:0.15,0.15;2.20833333333333:Linear:0,0#Opacity;T;0.375:Linear:1;0.541666666666667:Linear:0;0.833333333333333:Linear:0;0.875:Linear:0;1.20833333333333:Linear:1;1.5:Linear:1;1.54166666666667:Linear:0;1.875:Linear:0;1.91666666666667:Linear:1;2.20833333333333:Linear:0"
                    }),
                    new RP(Maybe.Nothing, new SpriteAnimationType("Hyphae")
                    {
                        Frames = new Dictionary<int, Scene>
                        {
                            { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(148, 1266, 63, 66))).Scale(4f).MoveOrigin(126f, 132f) },
                            { 2, Scene.Group(
                                    Scene.Space(new Rectangle(0, 0, 63, 66)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(987, 1337, 62, 58))).Translate(new Vector2(0, 6))
                                ).Scale(4f).MoveOrigin(126f, 132f) },
                            { 3, Scene.Group(
                                    Scene.Space(new Rectangle(0, 0, 63, 66)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(800, 1266, 60, 64))).Translate(new Vector2(0, 0))
                                ).Scale(4f).MoveOrigin(126f, 132f) },
                        },
                        Timeline = @"Image;T;0.125:Linear:1;0.208333333333333:Linear:2;0.291666666666667:Stepped:3;0.333333333333333:Stepped:0;0.833333333333333:Linear:0;0.958333333333333:Linear:3;1:Linear:2;1.125:Linear:1;1.5:Linear:1#Position;T;0.833333333333333:Linear:0,0,0:0:0;1.5:Linear:0,0,0:0:0#Rotation;T;0.833333333333333:Linear:0,0,0;1.5:Linear:0,0,0#Scale;T;0.833333333333333:Linear:0.25,0.25;1.5:Linear:0.25,0.25#Opacity;T;0.833333333333333:Linear:1;1.5:Linear:1;1.54166666666667:Linear:0"
                    }),
                    new RP(Maybe.Nothing, new SpriteAnimationType("Shroom3")
                    {
                        Frames = new Dictionary<int, Scene>
                        {
                            { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1896, 1461, 39, 50))).Scale(3.571429f).MoveOrigin(119.2132f, 161.4775f) },
                        },
                        Timeline = @"Image;T;0.833333333333333:Linear:1;1.5:Linear:1#Position;T;0.833333333333333:Linear:0.1564116,0.2822413,0:0:0;1.5:Linear:0.1564116,0.2822413,0:0:0#Rotation;T;0.833333333333333:Linear:0,0,0;1.5:Linear:0,0,0#Scale;T;0.208333333333333:Linear:0.25,0.25;0.25:Linear:0.27,0.27;0.375:Linear:0.01,0.01;0.833333333333333:Linear:0.01,0.01;0.958333333333333:Linear:0.0425,0.0425;1.29166666666667:Linear:0.28,0.28;1.33333333333333:Linear:0.25,0.25;1.5:Linear:0.25,0.25#Opacity;T;0.333333333333333:Linear:1;0.375:Linear:0;0.833333333333333:Linear:0;1.08333333333333:Linear:0;1.125:Linear:1;1.5:Linear:1;1.54166666666667:Linear:0"
                    }),
                    new RP(Maybe.Nothing, new SpriteAnimationType("Shroom2")
                    {
                        Frames = new Dictionary<int, Scene>
                        {
                            { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(909, 1620, 28, 39))).Scale(3.448276f).MoveOrigin(19.4721f, 122.5819f) },
                        },
                        Timeline = @"Image;T;0.833333333333333:Linear:1;1.5:Linear:1#Position;T;0.833333333333333:Linear:8.974915,1.010136,0:0:0;0.875:Linear:8.974915,1.010136,0:0:0;1.20833333333333:Linear:8.974915,-1.006291,0:0:0;1.25:Linear:8.974915,1.010136,0:0:0;1.5:Linear:8.974915,1.010136,0:0:0#Rotation;T;0.833333333333333:Linear:0,0,0;1.5:Linear:0,0,0#Scale;T;0.291666666666667:Linear:0.25,0.25;0.333333333333333:Linear:0.28,0.28;0.458333333333333:Linear:0.01,0.01;1:Linear:0.01,0.01;1.20833333333333:Linear:0.29,0.29;1.25:Linear:0.25,0.25;1.5:Linear:0.25,0.25#Opacity;T;0.416666666666667:Linear:1;0.458333333333333:Linear:0;0.833333333333333:Linear:0;1:Linear:0;1.04166666666667:Linear:1;1.5:Linear:1;1.54166666666667:Linear:0"
                    }),
                    new RP(Maybe.Nothing, new SpriteAnimationType("Shroom1")
                    {
                        Frames = new Dictionary<int, Scene>
                        {
                            { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(667, 1620, 41, 40))).Scale(2.679564f).MoveOrigin(93.97572f, 93.37053f) },
                        },
                        Timeline = @"Image;T;0.833333333333333:Linear:1;1.5:Linear:1#Position;T;0.833333333333333:Linear:3.835992,13.48557,0:0:0;0.875:Linear:3.835992,13.48557,0:0:0;1.125:Linear:3.835992,12.18082,0:0:0;1.16666666666667:Linear:3.835992,13.48557,0:0:0;1.5:Linear:3.835992,13.48557,0:0:0#Rotation;T;0.833333333333333:Linear:0,0,0.3577925;1.5:Linear:0,0,0.3577925#Scale;T;0.125:Linear:0.25,0.25;0.166666666666667:Linear:0.28,0.28;0.333333333333333:Linear:0.01,0.01;0.333333333333333:Linear:0,0;0.833333333333333:Linear:0.01,0.01;1.125:Linear:0.29,0.29;1.16666666666667:Linear:0.25,0.25;1.5:Linear:0.25,0.25#Opacity;T;0.291666666666667:Linear:1;0.333333333333333:Linear:0;0.833333333333333:Linear:0;0.958333333333333:Linear:0;1:Linear:1;1.5:Linear:1;1.54166666666667:Linear:0"
                    }),
                    new RP(Maybe.Nothing, new SpriteAnimationType("Eat1")
                    {
                        Frames = new Dictionary<int, Scene>
                        {
                            { 1, Scene.Group(
                                    Scene.Space(new Rectangle(0, 0, 66, 69)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(215, 1266, 66, 66))).Translate(new Vector2(0, 3))
                                ).Scale(3.571429f).MoveOrigin(117f, 122.5f) },
                            { 2, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(640, 829, 66, 90))).Scale(3.571429f).MoveOrigin(118.6289f, 192.2832f) },
                            { 3, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1924, 728, 66, 91))).Scale(3.571429f).MoveOrigin(120.919f, 195.36f) },
                            { 4, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(0, 1189, 66, 73))).Scale(3.571429f).MoveOrigin(120.085f, 133.919f) },
                            { 5, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(285, 1266, 66, 66))).Scale(3.571429f).MoveOrigin(118.083f, 110.077f) },
                            { 6, Scene.Group(
                                    Scene.Space(new Rectangle(0, 0, 66, 66)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1434, 1266, 66, 62))).Translate(new Vector2(0, 4))
                                ).Scale(3.571429f).MoveOrigin(117.5f, 117f) },
                            { 7, Scene.Group(
                                    Scene.Space(new Rectangle(0, 0, 53, 61)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(674, 1571, 44, 44))).Translate(new Vector2(5, 10))
                                ).Scale(3.571429f).MoveOrigin(95f, 109.5f) },
                            { 8, Scene.Group(
                                    Scene.Space(new Rectangle(0, 0, 23, 21)),
                                    Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(2000, 592, 22, 20))).Translate(new Vector2(0, 1))
                                ).Scale(3.571429f).MoveOrigin(41.5f, 38f) },
                        },
                        Timeline = @"Image;T;1.54166666666667:Linear:1;1.66666666666667:Linear:2;1.75:Linear:3;1.83333333333333:Linear:4;1.91666666666667:Linear:5;2:Linear:6;2.08333333333333:Linear:7;2.16666666666667:Linear:8#Position;C;2.5,0.1,0#Rotation;C;0,0,0#Scale;T;1.54166666666667:Linear:0.28,0.28;2.16666666666667:Linear:0.28,0.28;2.20833333333333:Linear:0,0#Opacity;T;1.5:Stepped:0;1.54166666666667:Stepped:1;2.16666666666667:Linear:1;2.20833333333333:Linear:0"
                    }),
                },
                new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer)
                {
                    [AnimationVariant.Default] = new TimeRange(0f, 0.041666668f),
                    [new AnimationVariant("Leave")] = new TimeRange(0.041666668f, 0.7916667f),
                    [new AnimationVariant("Enter")] = new TimeRange(0.875f, 1.4583334f),
                    [new AnimationVariant("Eat")] = new TimeRange(1.5416666f, 2.4166667f),
                    [new AnimationVariant("Idle")] = new TimeRange(0f, 0.041666668f),
                },
                new Dictionary<PreRenderedFrame, Scene>
                {
                    [new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First)] = Scene.Group(
                        Scene.Space(new Rectangle(-33.97571f, -40.08714f, 69.23571f, 74.48714f)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1590, 1105, 68, 74))).Translate(new Vector2(-32.97571f, -40.08714f))
                    ),
                    [new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last)] = Scene.Group(
                        Scene.Space(new Rectangle(-33.97571f, -40.08714f, 69.23571f, 74.48714f)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1662, 1105, 68, 74))).Translate(new Vector2(-32.97571f, -40.08714f))
                    ),
                });

                // A 43 by 48 cut from Tex017 used on its own, apart from the ZIAnimType parts.
                Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(1421, 1518, 43, 48)));

                // Single-element Frames, matching the shape of the other groups.
                Frames = new[] { Tiny };

                // Constant animation over Tiny, as with Snow; it relies on Tiny being set two
                // statements earlier.
                Animation = new ConstantAnimation<Sprite>(Tiny);
            }
        }

        public static partial class Hawk
        {
            /// <summary>
            /// Static readonly with no initializer, so only a static constructor of Hawk can assign
            /// it; it has the same ZIAnimType type that Fungi builds.
            /// </summary>
            public static readonly ZIAnimType
                Anim;

            /// <summary>
            /// These, with Frames and Animation below, follow the same readonly-without-initializer
            /// rule; TinyDead has no counterpart among the fields Fungi assigns.
            /// </summary>
            public static readonly Sprite
                Tiny,
                TinyDead;

            public static readonly Sprite[]
                Frames;

            /// <summary>
            /// Same IAnimatableType&lt;Sprite&gt; type as each Animation field above.
            /// </summary>
            public static readonly IAnimatableType<Sprite>
                Animation;
        }
    }
}
