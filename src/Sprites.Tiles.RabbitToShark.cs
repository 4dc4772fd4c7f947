// AUTO GENERATED

using System.Collections.Generic;
using System.Linq;
using Impeller;

public static partial class Sprites
{
    public static partial class Tiles
    {
        public static partial class Rabbit
        {
            /// <summary>
            /// Three particle sprites all cut from row y=1706 of Tex017. Each uses the two-argument
            /// Sprite constructor, so none gives a separate box rectangle or offset vector the way
            /// Idle-style sprites below do.
            /// </summary>
            public static class DeathParticles
            {
                /// <summary>
                /// Bone is a 23×23 region at x=341; SandCat's Bone further down is also 23×23 but
                /// sits at x=368, so the two are distinct regions despite the shared name and size.
                /// </summary>
                public static readonly Sprite Bone = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(341, 1706, 23, 23)),
                    default(HotspotSet)
                );
                public static readonly Sprite tuft1 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(905, 1706, 13, 19)),
                    default(HotspotSet)
                );
                public static readonly Sprite tuft2 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(1134, 1706, 14, 18)),
                    default(HotspotSet)
                );

                /// <summary>
                /// Static fields initialize in textual order. Frames must stay below the sprites it
                /// lists and Animation below Frames, or the array or the animation would capture
                /// null entries.
                /// </summary>
                public static readonly Sprite[] Frames = new[] {
                    Bone ,
                    tuft1 ,
                    tuft2 
                };
                /// <summary>
                /// The first argument, 0.04166667, is 1/24. The same value goes to every
                /// KeyFrameAnimationType here, and it matches the 1/24 steps in SandCat's
                /// timelines. With three frames, the listed times span 3 × 1/24 = 0.125 in the same
                /// units.
                /// </summary>
                public static readonly IAnimatableType<Sprite> Animation
                    = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames);
            }
        }
        public static class RabbitPoop
        {
            /// <summary>
            /// The 88×59 region sits in an 88×70 rectangle with vector (0,11). Here 11 + 59 = 70,
            /// so the region's bottom meets the rectangle's bottom, and the widths are equal.
            /// </summary>
            public static readonly Sprite Idle = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(833, 1337, 88, 59)),
                new Rectangle(0, 0, 88, 70),
                new Vector2(0, 11),
                default(HotspotSet)
            );
            /// <summary>
            /// For Tiny, 9 + 31 = 40 falls 6 short of the rectangle's 46 height, while the 44 width
            /// matches. So unlike Idle, the region does not reach the bottom edge.
            /// </summary>
            public static readonly Sprite Tiny = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(639, 1666, 44, 31)),
                new Rectangle(0, 0, 44, 46),
                new Vector2(0, 9),
                default(HotspotSet)
            );

            /// <summary>
            /// Order is the index: Idle is frame 0 and Tiny frame 1. Reordering changes which
            /// sprite each animation time selects.
            /// </summary>
            public static readonly Sprite[] Frames = new[] {
                Idle ,
                Tiny 
            };
            public static readonly IAnimatableType<Sprite> Animation
                = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames);
            /// <summary>
            /// Five poop particle sprites. The first four are two-argument sprites on row 1706 at
            /// differing x; poop05 comes from another row and carries a box.
            /// </summary>
            public static class DeathParticles
            {
                public static readonly Sprite poop01 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(1152, 1706, 15, 18)),
                    default(HotspotSet)
                );
                public static readonly Sprite poop02 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(1391, 1706, 14, 17)),
                    default(HotspotSet)
                );
                public static readonly Sprite poop03 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(1620, 1706, 15, 14)),
                    default(HotspotSet)
                );
                public static readonly Sprite poop04 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(1171, 1706, 13, 18)),
                    default(HotspotSet)
                );
                /// <summary>
                /// The 9×20 region at (6,6) in a 21×32 rectangle leaves 21 − 15 = 6 and 32 − 26 = 6
                /// on the far sides. So the region has a 6-pixel margin on every side.
                /// </summary>
                public static readonly Sprite poop05 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(2026, 592, 9, 20)),
                    new Rectangle(0, 0, 21, 32),
                    new Vector2(6, 6),
                    default(HotspotSet)
                );

                /// <summary>
                /// Five frames in name order, so with the 1/24 step they cover 5 × 1/24 ≈ 0.208.
                /// </summary>
                public static readonly Sprite[] Frames = new[] {
                    poop01 ,
                    poop02 ,
                    poop03 ,
                    poop04 ,
                    poop05 
                };
                public static readonly IAnimatableType<Sprite> Animation
                    = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames);
            }
        }
        public static class RainforestGrass
        {
            /// <summary>
            /// The 81×80 region with vector (0,1) gives 1 + 80 = 81 and so fills the 81×81
            /// rectangle exactly.
            /// </summary>
            public static readonly Sprite Idle = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1741, 1018, 81, 80)),
                new Rectangle(0, 0, 81, 81),
                new Vector2(0, 1),
                default(HotspotSet)
            );
            /// <summary>
            /// A 37×37 two-argument sprite with no box rectangle.
            /// </summary>
            public static readonly Sprite Tiny = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1873, 1620, 37, 37)),
                default(HotspotSet)
            );

            public static readonly Sprite[] Frames = new[] {
                Idle ,
                Tiny 
            };
            public static readonly IAnimatableType<Sprite> Animation
                = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames);
        }
        /// <summary>
        /// Anim's variant table gives Default and Idle the same range, 0 to 0.041666668 (one 1/24
        /// step), and Death the range from there to 1.0. Pre-rendered scenes exist for Idle first
        /// and last, using different regions at x=1309 and x=1388, and for Death last only. In each
        /// Idle scene the 75×99 region, translated by (−37, −58.5), spans −37 to 38 and −58.5 to
        /// 40.5. That lies inside the space from −54 to 54 and −79.5 to 55.5.
        /// </summary>
        public static class SandCat
        {
            /// <summary>
            /// The body and dead parts each scale a padded group to about 400×500 and place the
            /// origin at its centre (200,250). The figures are 169×2.366026 ≈ 400, 211×2.366026 ≈
            /// 499, 167×2.391209 ≈ 399 and 209×2.391209 ≈ 500. The shadow's 87×89 region scaled by
            /// 1.395349 is about 121×124, with origin (60.5,62) near its middle. Timeline sections
            /// split on '#', and T sections hold ';'-separated time:Linear:value entries at
            /// multiples of 1/24. Between 0.5 and 0.54166667, body opacity falls from 1 to 0 while
            /// dead opacity rises from 0 to 1, handing over from one part to the other.
            /// </summary>
            public static readonly ZIAnimType Anim = (new ZIAnimType(
                new AnimRef<IAnimationPartType>[] {
                    new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("Ground5Copy") {
                        Frames = new Dictionary<int, Scene>(),
                        Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
                    }),
                    new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("lemming shadow") {
                        Frames = new Dictionary<int, Scene> {
                            { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(0, 925, 87, 89))).Scale(1.395349f).MoveOrigin(60.5f, 62) }
                        },
                        Timeline = "Image;C;1#Position;C;0,13,0#Rotation;C;0,0,0#Scale;T;0.041666666666667:Linear:0.62,0.4466667;0.16666666666667:Linear:0.5266667,0.4033334;0.41666666666667:Linear:0.55,0.4033334;0.5:Linear:0.7166667,0.3666667;0.625:Linear:0.62,0.4033334;0.70833333333333:Linear:0.4933333,0.4033334;0.75:Linear:0.6333333,0.4033334;0.79166666666667:Linear:0.6866667,0.4033334;0.91666666666667:Linear:0.62,0.44#Opacity;T;0.041666666666667:Linear:0.9;0.16666666666667:Linear:0.7733333;0.29166666666667:Linear:0.6266667;0.375:Linear:0.7;0.5:Linear:0.64;0.625:Linear:0.64;0.75:Linear:0.9"
                    }),
                    new AnimRef<IAnimationPartType>(4, new SpriteAnimationType("body") {
                        Frames = new Dictionary<int, Scene> {
                            { 1, Scene.Group(new Scene[] {
                                        Scene.Space(new Rectangle(0, 0, 169, 211)),
                                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(487, 0, 103, 139)))
                                            .Translate(new Vector2(33, 35))
                                    }).Scale(2.366026f).MoveOrigin(200, 250) }
                        },
                        Timeline = "Image;C;1#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:-1.024,16.384,0:0:0;0.25:Linear:-1.934222,-74.63822,0:0:0;0.29166666666667:Linear:-1.024,-81.66647,0:0:0;0.33333333333333:Linear:-1.024,-59.6,0:0:0;0.45833333333333:Linear:-1.024,-59.6,0:0:0;0.58333333333333:Linear:-1.024,-59.6,0:0:0;0.625:Linear:-1.024,-59.6,0:0:0;0.66666666666667:Linear:-1.024,-59.6,0:0:0;0.75:Linear:-1.934222,41.87024,0:0:0#Rotation;T;0.29166666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.41666666666667:Linear:0,0,0;0.45833333333333:Linear:0,0,0.2617994;0.58333333333333:Linear:0,0,-3.141593#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.8766667;0.16666666666667:Linear:0.74,1.11;0.29166666666667:Linear:1,0.8633333;0.33333333333333:Linear:1,1#Opacity;T;0.5:Linear:1;0.54166666666667:Linear:0"
                    }),
                    new AnimRef<IAnimationPartType>(4, new SpriteAnimationType("dead") {
                        Frames = new Dictionary<int, Scene> {
                            { 1, Scene.Group(new Scene[] {
                                        Scene.Space(new Rectangle(0, 0, 167, 209)),
                                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(836, 144, 90, 123)))
                                            .Translate(new Vector2(38, 43))
                                    }).Scale(2.391209f).MoveOrigin(200, 250) }
                        },
                        Timeline = "Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.58333333333333:Linear:-0.6787865,-99.92041,0:0:0;0.625:Linear:-0.6787865,-99.9,0:0:0;0.66666666666667:Linear:-0.6787865,-98.47428,0:0:0;0.70833333333333:Linear:2.863891,-28.89299,0:0:0;0.70833333333333:Linear:2.863891,21.10701,0:0:0;0.75:Linear:3.968566,39.0877,0:0:0;0.75:Linear:3.968566,5,0:0:0;0.79166666666667:Linear:3.968571,16,0:0:0;0.91666666666667:Linear:2.863891,8,0:0:0#Rotation;T;0.5:Linear:0,0,0;0.54166666666667:Linear:0,0,-5.328489;0.58333333333333:Linear:0,0,-6.283185#Scale;T;0.58333333333333:Linear:1,1;0.625:Linear:1,1;0.70833333333333:Linear:0.6433333,1.266667;0.70833333333333:Linear:0.7766666,1.266667;0.75:Linear:1,1;0.79166666666667:Linear:1.19,0.89;0.91666666666667:Linear:1,1#Opacity;T;0.5:Linear:0;0.54166666666667:Linear:1"
                    }),
                    new AnimRef<IAnimationPartType>(Maybe.Nothing, new HotspotAnimationType("Hotspot 9") {
                        Timeline = "Position;C;0,-12,0#Rotation;C;0,0,0#Scale;C;0.27,0.27#Opacity;C;1"
                    })
                },
                new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) {
                    { AnimationVariant.Default, new TimeRange(0.0f, 0.041666668f) },
                    { new AnimationVariant("Death"), new TimeRange(0.041666668f, 1.0f) },
                    { new AnimationVariant("Idle"), new TimeRange(0.0f, 0.041666668f) }
                },
                new Dictionary<PreRenderedFrame, Scene> {
                    { new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First) , Scene.Group(new Scene[] {
                        Scene.Space(new Rectangle(-54, -79.5f, 108, 135)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1309, 623, 75, 99)))
                            .Translate(new Vector2(-37, -58.5f))
                    }) },
                    { new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last) , Scene.Group(new Scene[] {
                        Scene.Space(new Rectangle(-54, -79.5f, 108, 135)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1388, 623, 75, 99)))
                            .Translate(new Vector2(-37, -58.5f))
                    }) },
                    { new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last) , Scene.Group(new Scene[] {
                        Scene.Space(new Rectangle(-54.52227f, -77.34001f, 109.2955f, 144.145f)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(953, 829, 75, 90)))
                            .Translate(new Vector2(-37.52227f, -49.34001f))
                    }) }
                }
            ));
            /// <summary>
            /// Burrowed (75×75) and BurrowedTiny (36×36) are square two-argument sprites. These
            /// frames live apart from Anim's parts and pre-rendered scenes.
            /// </summary>
            public static readonly Sprite Burrowed = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1449, 1105, 75, 75)),
                default(HotspotSet)
            );
            public static readonly Sprite BurrowedTiny = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(0, 1666, 36, 36)),
                default(HotspotSet)
            );
            /// <summary>
            /// The 28×39 region at (6,3) in a 40×43 rectangle reaches 6 + 28 = 34 across and 3 + 39
            /// = 42 down. That leaves 6 pixels on the right and 1 below.
            /// </summary>
            public static readonly Sprite Tiny = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1018, 1620, 28, 39)),
                new Rectangle(0, 0, 40, 43),
                new Vector2(6, 3),
                default(HotspotSet)
            );

            /// <summary>
            /// Index 0 is Burrowed, 1 is BurrowedTiny and 2 is Tiny. This array and Animation are
            /// separate from Anim and share no state with it.
            /// </summary>
            public static readonly Sprite[] Frames = new[] {
                Burrowed ,
                BurrowedTiny ,
                Tiny 
            };
            public static readonly IAnimatableType<Sprite> Animation
                = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames);
            /// <summary>
            /// Three particle sprites in the same pattern as the Rabbit set, but cut from different
            /// regions, and with Tuft1 given a box.
            /// </summary>
            public static class DeathParticles
            {
                public static readonly Sprite Bone = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(368, 1706, 23, 23)),
                    default(HotspotSet)
                );
                /// <summary>
                /// The 15×23 region at (1,0) in a 16×23 rectangle fills it exactly, since 1 + 15 =
                /// 16 and the heights are equal.
                /// </summary>
                public static readonly Sprite Tuft1 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(395, 1706, 15, 23)),
                    new Rectangle(0, 0, 16, 23),
                    new Vector2(1, 0),
                    default(HotspotSet)
                );
                /// <summary>
                /// Tuft2 comes from row 1666, while the other two particles here use row 1706.
                /// </summary>
                public static readonly Sprite Tuft2 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(1664, 1666, 19, 25)),
                    default(HotspotSet)
                );

                /// <summary>
                /// Same textual-order rule: Frames must follow the three particle fields, and
                /// Animation must follow Frames.
                /// </summary>
                public static readonly Sprite[] Frames = new[] {
                    Bone ,
                    Tuft1 ,
                    Tuft2 
                };
                public static readonly IAnimatableType<Sprite> Animation
                    = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames);
            }
        }
        public static class SavannahGrass
        {
            /// <summary>
            /// The 75×81 region at (3,1) in an 80×84 rectangle reaches 78 across and 82 down. That
            /// leaves 2 pixels on the right and 2 below, besides the 3 and 1 before it.
            /// </summary>
            public static readonly Sprite Idle = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1259, 1018, 75, 81)),
                new Rectangle(0, 0, 80, 84),
                new Vector2(3, 1),
                default(HotspotSet)
            );
            /// <summary>
            /// The 33×37 region at (2,0) in a 37×37 rectangle spans 2 to 35 across and the full
            /// height. That leaves 2 pixels on each side horizontally.
            /// </summary>
            public static readonly Sprite Tiny = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1914, 1620, 33, 37)),
                new Rectangle(0, 0, 37, 37),
                new Vector2(2, 0),
                default(HotspotSet)
            );

            /// <summary>
            /// Idle is frame 0 and Tiny frame 1, in the same layout as RainforestGrass and
            /// RabbitPoop.
            /// </summary>
            public static readonly Sprite[] Frames = new[] {
                Idle ,
                Tiny 
            };
            public static readonly IAnimatableType<Sprite> Animation
                = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames);
            /// <summary>
            /// Three grass-blade particles, all two-argument sprites on row 1706 of Tex017.
            /// </summary>
            public static class DeathParticles
            {
                public static readonly Sprite Grassblade1 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(414, 1706, 12, 23)),
                    default(HotspotSet)
                );
                public static readonly Sprite Grassblade2 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(1558, 1706, 18, 15)),
                    default(HotspotSet)
                );
                public static readonly Sprite Grassblade3 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(1786, 1706, 17, 12)),
                    default(HotspotSet)
                );

                /// <summary>
                /// Three frames, so with the 1/24 step they span 0.125.
                /// </summary>
                public static readonly Sprite[] Frames = new[] {
                    Grassblade1 ,
                    Grassblade2 ,
                    Grassblade3 
                };
                public static readonly IAnimatableType<Sprite> Animation
                    = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames);
            }
        }
        public static partial class Shark
        {
            /// <summary>
            /// Being static readonly, Anim can only be set by an initializer or a static
            /// constructor of Shark. Any read before that sees null.
            /// </summary>
            public static readonly ZIAnimType Anim;
        }
    }
}
