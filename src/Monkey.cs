/*
 * Describes the monkey tile's art as one layered, timeline-driven animation plus small keyframe
 * sprites and death particles, all taken from the Tex017 atlas. The layered animation stacks five
 * parts: ground, shadow, a living body, a dead body and a hotspot. Each part has its own timeline,
 * and a variant name selects the time window that plays. Near the death switch, the body image
 * fades out while the dead image fades in, and both sit on z-index 4. Pre-rendered scenes cover
 * the first and last Idle frames, which differ only in texture x (78 vs 157), and the last Death
 * frame.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites {
    public static partial class Tiles {
        /// <summary>
        /// Declared without partial, so no other declaration of Monkey can add members. Every
        /// monkey sprite has to live here.
        /// </summary>
        public static class Monkey {
            /// <summary>
            /// In each timeline, '#' separates the tracks. A C track gives one fixed value, and a T
            /// track lists time:Linear:value keys on 1/24 steps. The body and dead scenes wrap
            /// their textures in Space boxes of 169x211 and 167x209, scaled by 2.366026 and
            /// 2.391209 to about 400x500. That puts MoveOrigin(200, 250) at half the scaled size.
            /// Between 0.5 and 0.54166, body opacity goes from 1 to 0 while dead goes from 0 to 1.
            /// Default and Idle span 0 to 1/24, and Death spans 1/24 to 1.0. Each variant key is a
            /// new instance, so lookups depend on AnimationVariant.Comparer.
            /// </summary>
            public static readonly ZIAnimType Anim = new ZIAnimType(
                new[] {
                    new AnimRef<IAnimationPartType> { ZIndex = default, Animation = new SpriteAnimationType("Ground5Copy") {                        Frames = new Dictionary<int, Scene> {                        },                        Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"                    }},
                    new AnimRef<IAnimationPartType> { ZIndex = default, Animation = new SpriteAnimationType("lemming shadow") {                        Frames = new Dictionary<int, Scene> {                            [1] = Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1895f, 829f, 87f, 89f))).Scale(1.395349f).MoveOrigin(60.5f, 62f)
                        },                        Timeline = "Image;C;1#Position;C;0,13,0#Rotation;C;0,0,0#Scale;T;0.041666666666667:Linear:0.62,0.4466667;0.16666666666667:Linear:0.5266667,0.4033334;0.41666666666667:Linear:0.55,0.4033334;0.5:Linear:0.7166667,0.3666667;0.625:Linear:0.62,0.4033334;0.70833333333333:Linear:0.4933333,0.4033334;0.75:Linear:0.6333333,0.4033334;0.79166666666667:Linear:0.6866667,0.4033334;0.91666666666667:Linear:0.62,0.44#Opacity;T;0.041666666666667:Linear:0.9;0.16666666666667:Linear:0.7733333;0.29166666666667:Linear:0.6266667;0.375:Linear:0.7;0.5:Linear:0.64;0.625:Linear:0.64;0.75:Linear:0.9"                    }},
                    new AnimRef<IAnimationPartType> { ZIndex = 4, Animation = new SpriteAnimationType("body") {                        Frames = new Dictionary<int, Scene> {                            [1] = Scene.Group(
                                Scene.Space(new Rectangle(0f, 0f, 169f, 211f)),
                                Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1305f, 0f, 99f, 133f))).Translate(new Vector2(35f, 37f))
                            ).Scale(2.366026f).MoveOrigin(200f, 250f)
                        },                        Timeline = "Image;C;1#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:-1.024,16.384,0:0:0;0.25:Linear:-1.934222,-74.63822,0:0:0;0.29166666666667:Linear:-1.024,-81.66647,0:0:0;0.33333333333333:Linear:-1.024,-59.6,0:0:0;0.45833333333333:Linear:-1.024,-59.6,0:0:0;0.58333333333333:Linear:-1.024,-59.6,0:0:0;0.625:Linear:-1.024,-59.6,0:0:0;0.66666666666667:Linear:-1.024,-59.6,0:0:0;0.75:Linear:-1.934222,41.87024,0:0:0#Rotation;T;0.29166666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.41666666666667:Linear:0,0,0;0.45833333333333:Linear:0,0,0.2617994;0.58333333333333:Linear:0,0,-3.141593#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.8766667;0.16666666666667:Linear:0.74,1.11;0.29166666666667:Linear:1,0.8633333;0.33333333333333:Linear:1,1#Opacity;T;0.5:Linear:1;0.54166666666667:Linear:0"                    }},
                    new AnimRef<IAnimationPartType> { ZIndex = 4, Animation = new SpriteAnimationType("dead") {                        Frames = new Dictionary<int, Scene> {                            [1] = Scene.Group(
                                Scene.Space(new Rectangle(0f, 0f, 167f, 209f)),
                                Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1381f, 273f, 93f, 115f))).Translate(new Vector2(38f, 57f))
                            ).Scale(2.391209f).MoveOrigin(200f, 250f)
                        },                        Timeline = "Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.58333333333333:Linear:-0.6787865,-99.92041,0:0:0;0.625:Linear:-0.6787865,-99.9,0:0:0;0.66666666666667:Linear:-0.6787865,-98.47428,0:0:0;0.70833333333333:Linear:2.863891,-28.89299,0:0:0;0.70833333333333:Linear:2.863891,21.10701,0:0:0;0.75:Linear:3.968566,39.0877,0:0:0;0.75:Linear:3.968566,5,0:0:0;0.79166666666667:Linear:3.968571,16,0:0:0;0.91666666666667:Linear:2.863891,8,0:0:0#Rotation;T;0.5:Linear:0,0,0;0.54166666666667:Linear:0,0,-5.328489;0.58333333333333:Linear:0,0,-6.283185#Scale;T;0.58333333333333:Linear:1,1;0.625:Linear:1,1;0.70833333333333:Linear:0.6433333,1.266667;0.70833333333333:Linear:0.7766666,1.266667;0.75:Linear:1,1;0.79166666666667:Linear:1.19,0.89;0.91666666666667:Linear:1,1#Opacity;T;0.5:Linear:0;0.54166666666667:Linear:1"                    }},
                    new AnimRef<IAnimationPartType> { ZIndex = default, Animation = new HotspotAnimationType("Hotspot 9") {                        Timeline = "Position;C;0,-12,0#Rotation;C;0,0,0#Scale;C;0.3,0.3#Opacity;C;1"                    }}
                },
                new Dictionary<AnimationVariant, TimeRange> (AnimationVariant.Comparer) {
                    [AnimationVariant.Default] = new TimeRange(0.0f, 0.041666668f),
                    [new AnimationVariant("Death")] = new TimeRange(0.041666668f, 1.0f),
                    [new AnimationVariant("Idle")] = new TimeRange(0.0f, 0.041666668f)
                },
                new Dictionary<PreRenderedFrame, Scene> {                    [new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First)] = Scene.Group(
                        Scene.Space(new Rectangle(-60f, -87f, 120f, 150f)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(78f, 623f, 75f, 101f))).Translate(new Vector2(-37f, -61f))
                    ),                    [new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last)] = Scene.Group(
                        Scene.Space(new Rectangle(-60f, -87f, 120f, 150f)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(157f, 623f, 75f, 101f))).Translate(new Vector2(-37f, -61f))
                    ),                    [new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last)] = Scene.Group(
                        Scene.Space(new Rectangle(-60.58029f, -84.60001f, 121.4395f, 160.1611f)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1154f, 925f, 75f, 85f))).Translate(new Vector2(-37.58029f, -44.60001f))
                    )
                }
            );
            /// <summary>
            /// Tiny and TinyDead share a 40x43 sourceSubRect and so fill the same footprint. Only
            /// their pivots differ: (6, 1) for this 28x41 cut and (7, 3) for TinyDead's 26x38 cut.
            /// </summary>
            public static readonly Sprite Tiny = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1780f, 1571f, 28f, 41f)),
                sourceSubRect: new Rectangle(0f, 0f, 40f, 43f),
                pivot: new Vector2(6f, 1f)
            );
            /// <summary>
            /// The dead pose is a slightly smaller cut placed in the same 40x43 frame as Tiny.
            /// </summary>
            public static readonly Sprite TinyDead = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1408f, 1620f, 26f, 38f)),
                sourceSubRect: new Rectangle(0f, 0f, 40f, 43f),
                pivot: new Vector2(7f, 3f)
            );
            /// <summary>
            /// This order is the order handed to the animation below, so swapping the entries swaps
            /// the pose sequence.
            /// </summary>
            public static readonly Sprite[] Frames = new [] { Tiny, TinyDead };
            /// <summary>
            /// Steps at the same 1/24 interval that the layered timeline's keys use.
            /// </summary>
            public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.041666668f, Frames);
            /// <summary>
            /// Uses the same layout as the lizard's particles: a 23x23 bone, a 15x23 tuft in a
            /// 16x23 frame, and a 19x25 tuft. The regions come from other places in Tex017, 46
            /// pixels further right for the first two.
            /// </summary>
            public static class DeathParticles {
                public static readonly Sprite Bone = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(248f, 1706f, 23f, 23f))
                );
                /// <summary>
                /// Passes sourceSubRect and pivot positionally, in the same order the lizard's
                /// Tuft1 gives them by name.
                /// </summary>
                public static readonly Sprite Tuft1 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(275f, 1706f, 15f, 23f)),
                    new Rectangle(0f, 0f, 16f, 23f),
                    new Vector2(1f, 0f)
                );
                public static readonly Sprite Tuft2 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(1618f, 1666f, 19f, 25f))
                );
                /// <summary>
                /// Bone, Tuft1, Tuft2 is the sequence the animation below steps through.
                /// </summary>
                public static readonly Sprite[] Frames = new [] { Bone, Tuft1, Tuft2 };
                public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.041666668f, Frames);
            }            
        }        
    }    
}
