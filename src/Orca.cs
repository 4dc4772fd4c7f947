/*
 * Describes the orca tile's art as a five-part layered animation and one tiny keyframe sprite. The
 * shadow and body timelines, and the three variant windows, are character-for-character the same
 * as the monkey's. Only the images change, and they are drawn from both the Tex016 and Tex017
 * atlases. The shadow has two differently sized frames keyed 3 and 4, the body has frames keyed 1
 * and 2, and the dead part has frames keyed 2 and 3. Pre-rendered scenes cover the first and last
 * Idle frames, which differ only in texture x (79 vs 162), and the last Death frame.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites {
    public static partial class Tiles {
        public static partial class Orca {
            /// <summary>
            /// Unlike the monkey's, the dead part's timeline has only Image, Position and Rotation
            /// tracks, with no Opacity. Its Position keys end in 0.4666666, and some keys, such as
            /// 0.645833 and 0.62, fall between 1/24 steps. The scene math matches the monkey's:
            /// 169x211 times 2.366026 is about 400x499, and 167x209 times 2.391209 is about
            /// 399x500, so (200, 250) is near the centre. The hotspot sits at (-13, 0) rather than
            /// (0, -12). Death spans 1/24 to 1.0, while Default and Idle span 0 to 1/24.
            /// </summary>
            public static readonly ZIAnimType Anim = new ZIAnimType(
                new[] {
                    new AnimRef<IAnimationPartType> { ZIndex = default, Animation = new SpriteAnimationType("Ground5Copy") {                        Frames = new Dictionary<int, Scene> {                        },                        Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"                    }},
                    new AnimRef<IAnimationPartType> { ZIndex = default, Animation = new SpriteAnimationType("lemming shadow") {                        Frames = new Dictionary<int, Scene> {                            [3] = Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(396f, 1571f, 362f, 133f))).Scale(1.18874f).MoveOrigin(183f, 139.5f),                            [4] = Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1768f, 1105f, 472f, 127f))).Scale(1.258281f).MoveOrigin(246.5f, 134f)
                        },                        Timeline = "Image;C;1#Position;C;0,13,0#Rotation;C;0,0,0#Scale;T;0.041666666666667:Linear:0.62,0.4466667;0.16666666666667:Linear:0.5266667,0.4033334;0.41666666666667:Linear:0.55,0.4033334;0.5:Linear:0.7166667,0.3666667;0.625:Linear:0.62,0.4033334;0.70833333333333:Linear:0.4933333,0.4033334;0.75:Linear:0.6333333,0.4033334;0.79166666666667:Linear:0.6866667,0.4033334;0.91666666666667:Linear:0.62,0.44#Opacity;T;0.041666666666667:Linear:0.9;0.16666666666667:Linear:0.7733333;0.29166666666667:Linear:0.6266667;0.375:Linear:0.7;0.5:Linear:0.64;0.625:Linear:0.64;0.75:Linear:0.9"                    }},
                    new AnimRef<IAnimationPartType> { ZIndex = 4, Animation = new SpriteAnimationType("body") {                        Frames = new Dictionary<int, Scene> {                            [1] = Scene.Group(
                                Scene.Space(new Rectangle(0f, 0f, 169f, 211f)),
                                Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(1473f, 1820f, 133f, 146f))).Translate(new Vector2(18f, 32f))
                            ).Scale(2.366026f).MoveOrigin(200f, 250f),                            [2] = Scene.Group(
                                Scene.Space(new Rectangle(0f, 0f, 169f, 211f)),
                                Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(606f, 0f, 423f, 109f))).Translate(new Vector2(289f, 136f))
                            ).Scale(2.366026f).MoveOrigin(200f, 250f)
                        },                        Timeline = "Image;C;1#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:-1.024,16.384,0:0:0;0.25:Linear:-1.934222,-74.63822,0:0:0;0.29166666666667:Linear:-1.024,-81.66647,0:0:0;0.33333333333333:Linear:-1.024,-59.6,0:0:0;0.45833333333333:Linear:-1.024,-59.6,0:0:0;0.58333333333333:Linear:-1.024,-59.6,0:0:0;0.625:Linear:-1.024,-59.6,0:0:0;0.66666666666667:Linear:-1.024,-59.6,0:0:0;0.75:Linear:-1.934222,41.87024,0:0:0#Rotation;T;0.29166666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.41666666666667:Linear:0,0,0;0.45833333333333:Linear:0,0,0.2617994;0.58333333333333:Linear:0,0,-3.141593#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.8766667;0.16666666666667:Linear:0.74,1.11;0.29166666666667:Linear:1,0.8633333;0.33333333333333:Linear:1,1#Opacity;T;0.5:Linear:1;0.54166666666667:Linear:0"                    }},
                    new AnimRef<IAnimationPartType> { ZIndex = 4, Animation = new SpriteAnimationType("dead") {                        Frames = new Dictionary<int, Scene> {                            [2] = Scene.Group(
                                Scene.Space(new Rectangle(0f, 0f, 167f, 209f)),
                                Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1433f, 407f, 65f, 181f))).Translate(new Vector2(42f, 32f))
                            ).Scale(2.391209f).MoveOrigin(200f, 250f),                            [3] = Scene.Group(
                                Scene.Space(new Rectangle(0f, 0f, 167f, 209f)),
                                Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(1215f, 593f, 121f, 139f))).Translate(new Vector2(39f, 38f))
                            ).Scale(2.391209f).MoveOrigin(200f, 250f)
                        },                        Timeline = "Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.645833333333333:Linear:-0.6787865,-99.23914,0:0:0.4666666;0.666666666666667:Linear:-0.6787865,-98.47428,0:0:0.4666666;0.75:Linear:3.220324,46.47428,0:0:0.4666666#Rotation;T;0.5:Linear:0,0,0;0.58333333333333:Linear:0,0,-1.937062;0.62:Linear:0,0,-2.6634;0.625:Linear:0,0,-2.7277"                    }},
                    new AnimRef<IAnimationPartType> { ZIndex = default, Animation = new HotspotAnimationType("Hotspot 9") {                        Timeline = "Position;C;-13,0,0#Rotation;C;0,0,0#Scale;C;0.3,0.3#Opacity;C;1"                    }}
                },
                new Dictionary<AnimationVariant, TimeRange> (AnimationVariant.Comparer) {
                    [AnimationVariant.Default] = new TimeRange(0.0f, 0.041666668f),
                    [new AnimationVariant("Death")] = new TimeRange(0.041666668f, 1.0f),
                    [new AnimationVariant("Idle")] = new TimeRange(0.0f, 0.041666668f)
                },
                new Dictionary<PreRenderedFrame, Scene> {                    [new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First)] = Scene.Group(
                        Scene.Space(new Rectangle(-60.5f, -95.25f, 121f, 154.0834f)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(79f, 730f, 79f, 89f))).Translate(new Vector2(-38.5f, -71.25f))
                    ),                    [new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last)] = Scene.Group(
                        Scene.Space(new Rectangle(-60.5f, -95.25f, 121f, 154.0834f)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(162f, 730f, 79f, 89f))).Translate(new Vector2(-38.5f, -71.25f))
                    ),                    [new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last)] = Scene.Group(
                        Scene.Space(new Rectangle(-60.58029f, -85.22979f, 121.4395f, 140.4395f)),
                        Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1285f, 833f, 79f, 89f))).Translate(new Vector2(-37.48029f, -62.22979f))
                    )
                }
            );
            /// <summary>
            /// The 31x41 cut sits in the same 40x43 sourceSubRect that the monkey's tiny sprites
            /// use, with pivot (6, 0).
            /// </summary>
            public static readonly Sprite Tiny = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1619f, 1571f, 31f, 41f)),
                sourceSubRect: new Rectangle(0f, 0f, 40f, 43f),
                pivot: new Vector2(6f, 0f)
            );
            /// <summary>
            /// Holds only Tiny, so the keyframe animation below has a one-entry sequence.
            /// </summary>
            public static readonly Sprite[] Frames = new [] { Tiny };
            /// <summary>
            /// Every keyframe animation across these tiles uses this same 1/24 interval.
            /// </summary>
            public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.041666668f, Frames);            
        }        
    }    
}
