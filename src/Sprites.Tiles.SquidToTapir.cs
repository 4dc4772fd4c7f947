/*
 * Static sprite and animation data for three tile creatures, every image cut from Textures.Tex017.
 * Squid and Squirrel each expose a DeathParticles set, which gathers sprites into a Frames array
 * and wraps it in a key-frame animation with a 1/24 step. Squirrel also has Anim, a layered rig:
 * its parts follow text timelines, and named variants pick time ranges on the same clock. Tapir's
 * Anim comes from BlankAnim. The fields are static readonly and are initialized in textual order.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites
{
    public static partial class Tiles {
        public static partial class Squid
        {
            /// <summary>
            /// Squid particle sprites. A sprite's position in Frames is its frame index in
            /// Animation.
            /// </summary>
            public static class DeathParticles
            {
                /// <summary>
                /// Unlike ink3, this passes a 19x25 rectangle and a (0,1) vector as well as the
                /// 19x24 texture region. The rectangle's size is the vector plus the region size:
                /// 0+19 and 1+24.
                /// </summary>
                public static readonly Sprite ink2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1795, 1666, 19, 24)), new Rectangle(0, 0, 19, 25), new Vector2(0, 1), default(HotspotSet));


                public static readonly Sprite ink3 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1687, 1666, 25, 25)), default(HotspotSet));


                public static readonly Sprite SquidBit1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(736, 1706, 18, 22)), default(HotspotSet));


                public static readonly Sprite SquidBit2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(939, 1706, 20, 19)), default(HotspotSet));


                /// <summary>
                /// Static initializers run in textual order, so this array must stay below the
                /// sprites it lists. If it were moved above them, it would read those fields before
                /// they are assigned. The order here gives the sprites indices 0 to 3.
                /// </summary>
                public static readonly Sprite[] Frames = new Sprite[] { ink2, ink3, SquidBit1, SquidBit2 };


                /// <summary>
                /// The step 0.041666666666666664 is 1/24, the same spacing as the key times in the
                /// Squirrel timelines.
                /// </summary>
                public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.041666666666666664f, Frames, 1);
            }
        }
        /// <summary>
        /// In Anim, only the head layer has two frames, and its Image track switches between keys 1
        /// and 2. Head frame 1 and both arms put a texture inside a Scene.Space that is one pixel
        /// wider; the arms' space is also one pixel taller. So 49+1 matches frame 2's width of 50.
        /// Pre-rendered scenes exist for Idle's first and last frames and for Death's last frame
        /// only, each translated to its space rectangle's corner.
        /// </summary>
        public static class Squirrel
        {
            /// <summary>
            /// The rig has eight sprite layers plus a "base" hotspot. Each timeline is a
            /// '#'-separated list of tracks: a track marked C holds one value, and a track marked T
            /// holds ';'-separated keys of time, interpolation and value. Default and Idle both
            /// span 0 to 1/24, while Death runs from 1/24 to 31/24. Within Death, "body" fades from
            /// opacity 1 to 0 between 1.125 and 1.1666 while "dead" fades from 0 to 1, and both
            /// then scale vertically from 0.673 back to 1.
            /// </summary>
            public static readonly ZIAnimType Anim = new ZIAnimType(new AnimRef<IAnimationPartType>[] { new AnimRef<IAnimationPartType>(Maybe.Nothing
, new SpriteAnimationType("Ground5"){Frames = new Dictionary<int, Scene>(), Timeline = "Image;C;1#Position;C;1.57356262E-05,25.600029,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"})
, new AnimRef<IAnimationPartType>(8
, new SpriteAnimationType("shadow"){Frames = new Dictionary<int, Scene>{{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(228, 1666, 48, 33))).Scale(5).MoveOrigin(121, 82.5f)}}, Timeline = "Image;C;1#Position;C;1.5162015,86.38089,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"})
, new AnimRef<IAnimationPartType>(8
, new SpriteAnimationType("dead"){Frames = new Dictionary<int, Scene>{{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1998, 1105, 42, 61))).Scale(5).MoveOrigin(105, 152.5f)}}, Timeline = "Image;C;1#Position;T;1.125:Linear:0,0,0:0:0;1.16666666666667:Linear:-1.18079984,25.670372,0:0:0;1.25:Linear:0.5570562,7.55038452,0:0:0#Rotation;C;0,0,0#Scale;T;1.16666666666667:Linear:1,0.673333347;1.25:Linear:1,1#Opacity;T;1.125:Linear:0;1.16666666666667:Linear:1"})
, new AnimRef<IAnimationPartType>(4
, new SpriteAnimationType("tail"){Frames = new Dictionary<int, Scene>{{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1528, 1105, 58, 75))).Scale(3.559301f).MoveOrigin(139.5f, 239.4f)}}, Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:-0.799982369,36.79999,0:0:0;0.0833333333333333:Linear:-0.8819027,54.0395355,0:0:0;0.208333333333333:Linear:-1.23169243,9.983086,0:0:0;0.375:Linear:-0.799982369,36.79999,0:0:0#Rotation;T;0.5:Linear:0,0,0;0.583333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,1.21300387;0.791666666666667:Linear:0,0,-0.07853976;0.916666666666667:Linear:0,0,0.2559817;0.958333333333333:Linear:0,0,0.226892889#Scale;C;1,1#Opacity;C;1"})
, new AnimRef<IAnimationPartType>(8
, new SpriteAnimationType("body"){Frames = new Dictionary<int, Scene>{{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(780, 1189, 58, 70))).Scale(3.559301f).MoveOrigin(103, 124)}}, Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:0.153549492,0.460648477,0:0:0;0.125:Linear:-0.06703973,25.2769833,0:0:0;0.25:Linear:-0.221248209,-71.64439,0:0:0;0.375:Linear:0.5787518,-107.644463,0:0:0;0.916666666666667:Linear:0.5787518,-107.644463,0:0:0;1:Linear:1.29278457,-163.917953,0:0:0;1.16666666666667:Linear:-0.02536118,24.6245632,0:0:0;1.25:Linear:0.610930264,-14.9627228,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.541666666666667:Linear:0,0,0;0.708333333333333:Linear:0,0,-3.604105;0.791666666666667:Linear:0,0,-3.14159274#Scale;T;0.0416666666666667:Linear:1,1;0.125:Linear:1,0.826666653;0.25:Linear:1,1.17333341;0.375:Linear:1,1;0.791666666666667:Linear:1,1;0.875:Linear:1,1;1.04166666666667:Linear:1,1.21;1.16666666666667:Linear:1,0.673333347;1.25:Linear:1,1#Opacity;T;1.125:Linear:1;1.16666666666667:Linear:0"})
, new AnimRef<IAnimationPartType>(4
, new SpriteAnimationType("arm-R"){Frames = new Dictionary<int, Scene>{{1, Scene.Group(Scene.Space(new Rectangle(0, 0, 26, 33)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(400, 1666, 25, 32))).Translate(new Vector2(1, 0))).Scale(3.559301f).MoveOrigin(35.9f, 12.40002f)}}, Timeline = "Image;C;1#Position;C;-63.7378349,-47.213562,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"})
, new AnimRef<IAnimationPartType>(4
, new SpriteAnimationType("arm-L"){Frames = new Dictionary<int, Scene>{{1, Scene.Group(Scene.Space(new Rectangle(0, 0, 26, 33)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(429, 1666, 25, 32))).Translate(new Vector2(0, 0))).Scale(3.559301f).MoveOrigin(59.9f, 14.80002f)}}, Timeline = "Image;C;1#Position;C;67.72428,-45.0757027,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"})
, new AnimRef<IAnimationPartType>(4
, new SpriteAnimationType("head-openeyes"){Frames = new Dictionary<int, Scene>{{1, Scene.Group(Scene.Space(new Rectangle(0, 0, 50, 53)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(304, 1461, 49, 53))).Translate(new Vector2(1, 0))).Scale(3.559301f).MoveOrigin(89, 94.5f)}, {2, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(357, 1461, 50, 53))).Scale(3.559301f).MoveOrigin(89, 95)}}, Timeline = "Image;T;0.0416666666666667:Linear:1;0.125:Linear:2;0.208333333333333:Linear:2;0.291666666666667:Linear:2;0.375:Linear:1;0.541666666666667:Linear:1;0.583333333333333:Linear:2#Position;T;0.0416666666666667:Linear:-3.72827,-93.82812,0:0:0;0.0833333333333333:Linear:-3.52940917,-82.98383,0:0:0;0.166666666666667:Linear:-3.60496855,-79.32448,0:0:0;0.25:Linear:-4.01812,-104.58107,0:0:0;0.416666666666667:Linear:-3.70000029,-89.85795,0:0:0#Rotation;C;0,0,0#Scale;T;0.0416666666666667:Linear:1,1;0.125:Linear:1.07,0.93;0.166666666666667:Linear:0.923333347,1.07666671;0.291666666666667:Linear:0.94,1.06;0.458333333333333:Linear:1,1#Opacity;C;1"})
, new AnimRef<IAnimationPartType>(Maybe.Nothing
, new HotspotAnimationType("base"){Timeline = "Position;C;0.9703826,0.793931,0#Rotation;C;0,0,0#Scale;C;0.2,0.2#Opacity;C;1"})
} 
, new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer){{AnimationVariant.Default, new TimeRange(0, 0.041666668f)}
, {new AnimationVariant("Death"), new TimeRange(0.041666668f, 1.2916666f)}
, {new AnimationVariant("Idle"), new TimeRange(0, 0.041666668f)}
}
, new Dictionary<PreRenderedFrame, Scene>{{new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(Scene.Space(new Rectangle(-27.0589f, -39.63395f, 52.53252f, 74.20406f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1978, 396, 53, 74))).Translate(new Vector2(-27.0589f, -39.63395f)))}
, {new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(Scene.Space(new Rectangle(-27.0589f, -39.63395f, 52.53252f, 74.20406f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1988, 144, 53, 74))).Translate(new Vector2(-27.0589f, -39.63395f)))}
, {new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(Scene.Space(new Rectangle(-22.92638f, -28.19599f, 52.56061f, 71.56636f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1238, 1266, 48, 63))).Translate(new Vector2(-22.92638f, -28.19599f)))}
}
);

            /// <summary>
            /// Squirrel particles, built the same way as the squid's, with three sprites at indices
            /// 0 to 2.
            /// </summary>
            public static class DeathParticles
            {
                public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017, new Rectangle(457, 1706, 23, 23)), default(HotspotSet));


                public static readonly Sprite tuft1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(963, 1706, 13, 19)), default(HotspotSet));


                /// <summary>
                /// As with ink2, the extra rectangle's size is the (1,1) vector plus the 13x17
                /// region, which gives 14x18.
                /// </summary>
                public static readonly Sprite tuft2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1409, 1706, 13, 17)), new Rectangle(0, 0, 14, 18), new Vector2(1, 1), default(HotspotSet));


                /// <summary>
                /// This must stay below Bone, tuft1 and tuft2 for the same initialization-order
                /// reason as the squid's Frames.
                /// </summary>
                public static readonly Sprite[] Frames = new Sprite[] { Bone, tuft1, tuft2 };


                /// <summary>
                /// This uses the same 1/24 step and trailing argument as the squid animation, so
                /// the two particle sets differ only in their frames.
                /// </summary>
                public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.041666666666666664f, Frames, 1);
            }
        }
        public static partial class Tapir
        {
            /// <summary>
            /// The art is missing: a blank placeholder rig.
            /// </summary>
            public static readonly ZIAnimType Anim = BlankAnim();
        }
    }
}
