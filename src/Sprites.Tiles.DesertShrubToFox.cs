/*
 * Builds static sprite and animation data for three desert tiles: a shrub's death particles, an
 * elephant and a fennec fox, all cut from regions of the Tex016 and Tex017 atlases. Elephant and
 * FennecFox each fill their readonly fields in a static constructor. Each constructor puts five
 * animation parts into a ZIAnimType, together with named time ranges and pre-rendered Idle and
 * Death frames, and also builds a small sprite animation. The two constructors use the same part
 * names and the same shadow, body and dead timelines. They differ only in texture regions, the
 * shadow width, the hotspot scale and the pre-rendered frames, so a timing change made to one
 * usually needs the same change in the other.
 */
using Impeller;

public static partial class Sprites {
    public static partial class Tiles {
        public static partial class DesertShrub {
            /// <summary>
            /// Three small atlas cut-outs that make up the shrub's death particle set. Each uses
            /// the four-argument Sprite form, which adds a rectangle and an offset vector after the
            /// texture region.
            /// </summary>
            public static class DeathParticles {
                public static readonly Sprite Particle1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1667f, 1706f, 14f, 12f)), new Rectangle(0f, 0f, 15f, 13f), new Vector2(1f, 0f), default(HotspotSet));
                public static readonly Sprite Particle2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1873f, 1706f, 10f, 10f)), new Rectangle(0f, 0f, 10f, 11f), new Vector2(0f, 0f), default(HotspotSet));
                public static readonly Sprite Particle3 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1887f, 1706f, 9f, 10f)), new Rectangle(0f, 0f, 10f, 11f), new Vector2(1f, 1f), default(HotspotSet));
                /// <summary>
                /// Static field initializers run in textual order, so Frames must stay below
                /// Particle1 to Particle3. If it moved above them, the array would capture null
                /// references.
                /// </summary>
                public static readonly Sprite[] Frames = new Sprite[]{Particle1, Particle2, Particle3};
                /// <summary>
                /// Frames go into a KeyFrameAnimationType with a per-frame step of 0.04166667,
                /// which is about 1/24. Animation must stay after Frames for the same ordering
                /// reason.
                /// </summary>
                public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
            }
        }
        /// <summary>
        /// All four fields are readonly and assigned only in the static constructor below, so they
        /// are fixed once the class is first touched.
        /// </summary>
        public static class Elephant {
            public static readonly ZIAnimType Anim;
            public static readonly Sprite Tiny;
            public static readonly Sprite[] Frames;
            public static readonly IAnimatableType<Sprite> Animation;
            static Elephant() {
                // Five part slots: the ground reference, the shadow, the living body, the dead
                // body and a hotspot. Indices matter, because the body and dead parts refer to
                // index 4.
                AnimRef<IAnimationPartType>[] parts = new AnimRef<IAnimationPartType>[5];
                // This part has an empty frame dictionary, and every track in its timeline is
                // constant ("C"), so it contributes a fixed position offset of 27.6 on the second
                // axis and no image of its own.
                parts[0] = new AnimRef<IAnimationPartType>((Maybe<int>)Maybe.Nothing, new SpriteAnimationType("Ground5Copy"){Frames = new System.Collections.Generic.Dictionary<int, Scene>(), Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"});
                SpriteAnimationType part = new SpriteAnimationType("lemming shadow");
                System.Collections.Generic.Dictionary<int, Scene> frames = new System.Collections.Generic.Dictionary<int, Scene>();
                // Scaling by 1.395349 makes the 100x89 region about 139.5x124.2. MoveOrigin(70,
                // 62) is roughly half of that size.
                frames.Add(1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1372f, 829f, 100f, 89f))).Scale(1.395349f).MoveOrigin(70f, 62f));
                part.Frames = frames;
                // Tracks are separated by '#'. "C" marks a constant value, and "T" marks keyed
                // values written as time:Linear:value and separated by ';'. Here only Scale and
                // Opacity change over time.
                part.Timeline = "Image;C;1#Position;C;0,13,0#Rotation;C;0,0,0#Scale;T;0.041666666666667:Linear:0.62,0.4466667;0.16666666666667:Linear:0.5266667,0.4033334;0.41666666666667:Linear:0.55,0.4033334;0.5:Linear:0.7166667,0.3666667;0.625:Linear:0.62,0.4033334;0.70833333333333:Linear:0.4933333,0.4033334;0.75:Linear:0.6333333,0.4033334;0.79166666666667:Linear:0.6866667,0.4033334;0.91666666666667:Linear:0.62,0.44#Opacity;T;0.041666666666667:Linear:0.9;0.16666666666667:Linear:0.7733333;0.29166666666667:Linear:0.6266667;0.375:Linear:0.7;0.5:Linear:0.64;0.625:Linear:0.64;0.75:Linear:0.9";
                parts[1] = new AnimRef<IAnimationPartType>((Maybe<int>)Maybe.Nothing, part);
                part = new SpriteAnimationType("body");
                frames = new System.Collections.Generic.Dictionary<int, Scene>();
                // A 169x211 space box with the texture placed at (10, 37) inside it, scaled by
                // 2.366026 to about 399.9x499.2. The origin (200, 250) sits near half of that
                // scaled size.
                frames.Add(1, Scene.Group(new Scene[]{Scene.Space(new Rectangle(0f, 0f, 169f, 211f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1049f, 0f, 149f, 136f))).Translate(new Vector2(10f, 37f))}).Scale(2.366026f).MoveOrigin(200f, 250f));
                part.Frames = frames;
                // Opacity drops from 1 at 0.5 to 0 at about 0.5417, the same span over which the
                // "dead" part goes from 0 to 1. The two parts therefore cross-fade, and their keys
                // must move together.
                part.Timeline = "Image;C;1#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:-1.024,16.384,0:0:0;0.25:Linear:-1.934222,-74.63822,0:0:0;0.29166666666667:Linear:-1.024,-81.66647,0:0:0;0.33333333333333:Linear:-1.024,-59.6,0:0:0;0.45833333333333:Linear:-1.024,-59.6,0:0:0;0.58333333333333:Linear:-1.024,-59.6,0:0:0;0.625:Linear:-1.024,-59.6,0:0:0;0.66666666666667:Linear:-1.024,-59.6,0:0:0;0.75:Linear:-1.934222,41.87024,0:0:0#Rotation;T;0.29166666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.41666666666667:Linear:0,0,0;0.45833333333333:Linear:0,0,0.2617994;0.58333333333333:Linear:0,0,-3.141593#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.8766667;0.16666666666667:Linear:0.74,1.11;0.29166666666667:Linear:1,0.8633333;0.33333333333333:Linear:1,1#Opacity;T;0.5:Linear:1;0.54166666666667:Linear:0";
                // The body and dead parts pass 4, the index of the hotspot part in parts. The
                // other three parts pass Nothing.
                parts[2] = new AnimRef<IAnimationPartType>((Maybe<int>)4, part);
                part = new SpriteAnimationType("dead");
                frames = new System.Collections.Generic.Dictionary<int, Scene>();
                // Like the body scene, but 167x209 scaled by 2.391209 gives about 399.3x499.8, so
                // both bodies share the 200, 250 origin at nearly the same size.
                frames.Add(1, Scene.Group(new Scene[]{Scene.Space(new Rectangle(0f, 0f, 167f, 209f)), Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(1610f, 1820f, 147f, 145f))).Translate(new Vector2(10f, 32f))}).Scale(2.391209f).MoveOrigin(200f, 250f));
                part.Frames = frames;
                // Position, Rotation and Scale begin keying at 0.5, where this part starts to
                // appear. Two keys share time 0.70833 and two share 0.75, each pair with different
                // values.
                part.Timeline = "Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.58333333333333:Linear:-0.6787865,-99.92041,0:0:0;0.625:Linear:-0.6787865,-99.9,0:0:0;0.66666666666667:Linear:-0.6787865,-98.47428,0:0:0;0.70833333333333:Linear:2.863891,-28.89299,0:0:0;0.70833333333333:Linear:2.863891,21.10701,0:0:0;0.75:Linear:3.968566,39.0877,0:0:0;0.75:Linear:3.968566,5,0:0:0;0.79166666666667:Linear:3.968571,16,0:0:0;0.91666666666667:Linear:2.863891,8,0:0:0#Rotation;T;0.5:Linear:0,0,0;0.54166666666667:Linear:0,0,-5.328489;0.58333333333333:Linear:0,0,-6.283185#Scale;T;0.58333333333333:Linear:1,1;0.625:Linear:1,1;0.70833333333333:Linear:0.6433333,1.266667;0.70833333333333:Linear:0.7766666,1.266667;0.75:Linear:1,1;0.79166666666667:Linear:1.19,0.89;0.91666666666667:Linear:1,1#Opacity;T;0.5:Linear:0;0.54166666666667:Linear:1";
                parts[3] = new AnimRef<IAnimationPartType>((Maybe<int>)4, part);
                // The hotspot has only a timeline and no frames. Its constant scale of 0.3 is one
                // of the few values that differ from the fox version.
                parts[4] = new AnimRef<IAnimationPartType>((Maybe<int>)Maybe.Nothing, new HotspotAnimationType("Hotspot 9"){Timeline = "Position;C;0,-12,0#Rotation;C;0,0,0#Scale;C;0.3,0.3#Opacity;C;1"});
                // Keys are compared with AnimationVariant.Comparer. Dictionary.Add throws on a
                // duplicate key, so each variant may be listed only once.
                System.Collections.Generic.Dictionary<AnimationVariant, TimeRange> timeRanges = new System.Collections.Generic.Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer);
                // Default and Idle cover the same span, 0 to about 1/24. Death starts where they
                // end and runs to 1, which covers the later body and dead keys.
                timeRanges.Add(AnimationVariant.Default, new TimeRange(0f, 0.041666668f));
                timeRanges.Add(new AnimationVariant("Death"), new TimeRange(0.041666668f, 1f));
                timeRanges.Add(new AnimationVariant("Idle"), new TimeRange(0f, 0.041666668f));
                // Pre-rendered scenes are keyed by variant plus First or Last. Idle has both ends,
                // Death only its last.
                System.Collections.Generic.Dictionary<PreRenderedFrame, Scene> preRenderedFrames = new System.Collections.Generic.Dictionary<PreRenderedFrame, Scene>();
                // Both Idle frames use same-sized 107x101 regions placed identically inside a
                // 120x150 space box centred horizontally on 0. Only the atlas x position differs
                // (1778 and 1889).
                preRenderedFrames.Add(new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(new Scene[]{Scene.Space(new Rectangle(-60f, -87f, 120f, 150f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1778f, 512f, 107f, 101f))).Translate(new Vector2(-53f, -61f))}));
                preRenderedFrames.Add(new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(new Scene[]{Scene.Space(new Rectangle(-60f, -87f, 120f, 150f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1889f, 512f, 107f, 101f))).Translate(new Vector2(-53f, -61f))}));
                preRenderedFrames.Add(new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(new Scene[]{Scene.Space(new Rectangle(-60.58029f, -84.60001f, 121.4395f, 160.1611f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(177f, 512f, 106f, 106f))).Translate(new Vector2(-52.58029f, -62.60001f))}));
                // Combines the parts, the time ranges and the pre-rendered frames into the single
                // animation type exposed as Anim.
                Anim = new ZIAnimType(parts, timeRanges, preRenderedFrames);
                // The four-argument Sprite form places the 40x39 region with offset (0, 4) inside
                // a 40x43 rectangle.
                Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(865f, 1620f, 40f, 39f)), new Rectangle(0f, 0f, 40f, 43f), new Vector2(0f, 4f), default(HotspotSet));
                Frames = new Sprite[]{Tiny};
                // Tiny is assigned before Frames and Animation, which both read it. Animation is a
                // ConstantAnimation of that one sprite, so it never changes frame.
                Animation = new ConstantAnimation<Sprite>(Tiny);
            }
        }
        /// <summary>
        /// Built exactly like Elephant, except that its small animation steps through two sprites
        /// instead of holding one constant sprite.
        /// </summary>
        public static class FennecFox {
            public static readonly ZIAnimType Anim;
            public static readonly Sprite Burrowed;
            public static readonly Sprite BurrowedTiny;
            public static readonly Sprite[] Frames;
            public static readonly IAnimatableType<Sprite> Animation;
            static FennecFox() {
                AnimRef<IAnimationPartType>[] parts = new AnimRef<IAnimationPartType>[5];
                parts[0] = new AnimRef<IAnimationPartType>((Maybe<int>)Maybe.Nothing, new SpriteAnimationType("Ground5Copy"){Frames = new System.Collections.Generic.Dictionary<int, Scene>(), Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"});
                SpriteAnimationType part = new SpriteAnimationType("lemming shadow");
                System.Collections.Generic.Dictionary<int, Scene> frames = new System.Collections.Generic.Dictionary<int, Scene>();
                // The 87-wide region scaled by 1.395349 is about 121.4 wide, and the x origin of
                // 60.5 is about half of that. The height and y origin match the elephant's shadow.
                frames.Add(1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1476f, 829f, 87f, 89f))).Scale(1.395349f).MoveOrigin(60.5f, 62f));
                part.Frames = frames;
                part.Timeline = "Image;C;1#Position;C;0,13,0#Rotation;C;0,0,0#Scale;T;0.041666666666667:Linear:0.62,0.4466667;0.16666666666667:Linear:0.5266667,0.4033334;0.41666666666667:Linear:0.55,0.4033334;0.5:Linear:0.7166667,0.3666667;0.625:Linear:0.62,0.4033334;0.70833333333333:Linear:0.4933333,0.4033334;0.75:Linear:0.6333333,0.4033334;0.79166666666667:Linear:0.6866667,0.4033334;0.91666666666667:Linear:0.62,0.44#Opacity;T;0.041666666666667:Linear:0.9;0.16666666666667:Linear:0.7733333;0.29166666666667:Linear:0.6266667;0.375:Linear:0.7;0.5:Linear:0.64;0.625:Linear:0.64;0.75:Linear:0.9";
                parts[1] = new AnimRef<IAnimationPartType>((Maybe<int>)Maybe.Nothing, part);
                part = new SpriteAnimationType("body");
                frames = new System.Collections.Generic.Dictionary<int, Scene>();
                // The living fox body comes from Tex016, while the elephant's body comes from
                // Tex017. The box, scale, origin and timeline that follow are the same as for the
                // elephant.
                frames.Add(1, Scene.Group(new Scene[]{Scene.Space(new Rectangle(0f, 0f, 169f, 211f)), Scene.FromTexture(new Texture(Textures.Tex016, new Rectangle(1761f, 1820f, 114f, 145f))).Translate(new Vector2(27f, 33f))}).Scale(2.366026f).MoveOrigin(200f, 250f));
                part.Frames = frames;
                part.Timeline = "Image;C;1#Position;T;0.041666666666667:Linear:0,0,0:0:0;0.083333333333333:Linear:-1.024,16.384,0:0:0;0.25:Linear:-1.934222,-74.63822,0:0:0;0.29166666666667:Linear:-1.024,-81.66647,0:0:0;0.33333333333333:Linear:-1.024,-59.6,0:0:0;0.45833333333333:Linear:-1.024,-59.6,0:0:0;0.58333333333333:Linear:-1.024,-59.6,0:0:0;0.625:Linear:-1.024,-59.6,0:0:0;0.66666666666667:Linear:-1.024,-59.6,0:0:0;0.75:Linear:-1.934222,41.87024,0:0:0#Rotation;T;0.29166666666667:Linear:0,0,0;0.33333333333333:Linear:0,0,0;0.41666666666667:Linear:0,0,0;0.45833333333333:Linear:0,0,0.2617994;0.58333333333333:Linear:0,0,-3.141593#Scale;T;0.041666666666667:Linear:1,1;0.083333333333333:Linear:1,0.8766667;0.16666666666667:Linear:0.74,1.11;0.29166666666667:Linear:1,0.8633333;0.33333333333333:Linear:1,1#Opacity;T;0.5:Linear:1;0.54166666666667:Linear:0";
                parts[2] = new AnimRef<IAnimationPartType>((Maybe<int>)4, part);
                part = new SpriteAnimationType("dead");
                frames = new System.Collections.Generic.Dictionary<int, Scene>();
                // The dead fox comes from Tex017, the reverse of the elephant, where the dead
                // image is the one taken from Tex016.
                frames.Add(1, Scene.Group(new Scene[]{Scene.Space(new Rectangle(0f, 0f, 167f, 209f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1748f, 0f, 155f, 125f))).Translate(new Vector2(6f, 42f))}).Scale(2.391209f).MoveOrigin(200f, 250f));
                part.Frames = frames;
                part.Timeline = "Image;C;1#Position;T;0.5:Linear:0,0,0:0:0;0.58333333333333:Linear:-0.6787865,-99.92041,0:0:0;0.625:Linear:-0.6787865,-99.9,0:0:0;0.66666666666667:Linear:-0.6787865,-98.47428,0:0:0;0.70833333333333:Linear:2.863891,-28.89299,0:0:0;0.70833333333333:Linear:2.863891,21.10701,0:0:0;0.75:Linear:3.968566,39.0877,0:0:0;0.75:Linear:3.968566,5,0:0:0;0.79166666666667:Linear:3.968571,16,0:0:0;0.91666666666667:Linear:2.863891,8,0:0:0#Rotation;T;0.5:Linear:0,0,0;0.54166666666667:Linear:0,0,-5.328489;0.58333333333333:Linear:0,0,-6.283185#Scale;T;0.58333333333333:Linear:1,1;0.625:Linear:1,1;0.70833333333333:Linear:0.6433333,1.266667;0.70833333333333:Linear:0.7766666,1.266667;0.75:Linear:1,1;0.79166666666667:Linear:1.19,0.89;0.91666666666667:Linear:1,1#Opacity;T;0.5:Linear:0;0.54166666666667:Linear:1";
                parts[3] = new AnimRef<IAnimationPartType>((Maybe<int>)4, part);
                // The same hotspot as the elephant's, apart from a scale of 0.26 instead of 0.3.
                parts[4] = new AnimRef<IAnimationPartType>((Maybe<int>)Maybe.Nothing, new HotspotAnimationType("Hotspot 9"){Timeline = "Position;C;0,-12,0#Rotation;C;0,0,0#Scale;C;0.26,0.26#Opacity;C;1"});
                System.Collections.Generic.Dictionary<AnimationVariant, TimeRange> timeRanges = new System.Collections.Generic.Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer);
                timeRanges.Add(AnimationVariant.Default, new TimeRange(0f, 0.041666668f));
                timeRanges.Add(new AnimationVariant("Death"), new TimeRange(0.041666668f, 1f));
                timeRanges.Add(new AnimationVariant("Idle"), new TimeRange(0f, 0.041666668f));
                System.Collections.Generic.Dictionary<PreRenderedFrame, Scene> preRenderedFrames = new System.Collections.Generic.Dictionary<PreRenderedFrame, Scene>();
                // The fox's Idle frames use 75x98 regions inside a 104x130 space box. As for the
                // elephant, both ends share one layout and differ only in atlas x (1548 and 1627).
                preRenderedFrames.Add(new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(new Scene[]{Scene.Space(new Rectangle(-52f, -77f, 104f, 130f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1548f, 623f, 75f, 98f))).Translate(new Vector2(-38f, -58f))}));
                preRenderedFrames.Add(new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(new Scene[]{Scene.Space(new Rectangle(-52f, -77f, 104f, 130f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1627f, 623f, 75f, 98f))).Translate(new Vector2(-38f, -58f))}));
                preRenderedFrames.Add(new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(new Scene[]{Scene.Space(new Rectangle(-52.50292f, -74.92001f, 105.2476f, 138.8063f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(538f, 829f, 98f, 90f))).Translate(new Vector2(-48.50292f, -49.92001f))}));
                Anim = new ZIAnimType(parts, timeRanges, preRenderedFrames);
                // These use the two-argument Sprite form, with no extra rectangle or offset.
                Burrowed = new Sprite(new Texture(Textures.Tex017, new Rectangle(1062f, 1105f, 75f, 75f)), default(HotspotSet));
                BurrowedTiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(2000f, 1571f, 36f, 36f)), default(HotspotSet));
                Frames = new Sprite[]{Burrowed, BurrowedTiny};
                // Steps through Burrowed and then BurrowedTiny with the same 0.04166667 step used
                // by the particle animations.
                Animation = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
            }
            /// <summary>
            /// Three atlas cut-outs for the fox's death particles. Only Tuft1 uses the
            /// four-argument form with an offset of (1, 0).
            /// </summary>
            public static class DeathParticles {
                public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017, new Rectangle(1999f, 1666f, 23f, 23f)), default(HotspotSet));
                public static readonly Sprite Tuft1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(2026f, 1666f, 15f, 23f)), new Rectangle(0f, 0f, 16f, 23f), new Vector2(1f, 0f), default(HotspotSet));
                public static readonly Sprite Tuft2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1475f, 1666f, 19f, 25f)), default(HotspotSet));
                /// <summary>
                /// Must stay below Bone, Tuft1 and Tuft2, because static initializers run in
                /// textual order. Animation below depends on Frames in the same way.
                /// </summary>
                public static readonly Sprite[] Frames = new Sprite[]{Bone, Tuft1, Tuft2};
                public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
            }
        }
        public static partial class Fox {
        }
    }
}
