public static partial class Sprites
{
    public static partial class Menus
    {
        /// <summary>
        /// Holds one menu sprite for each trophy animal, plus a Shadow sprite. Each is cut from a
        /// texture atlas (Tex004, Tex005, Tex006 or Tex000) and placed in the same 218 by 251 frame
        /// rectangle. Because the frame is the same for all of them, only the source region and the
        /// Vector2 change from one entry to the next.
        /// </summary>
        public static class Trophies
        {
            /// <summary>
            /// The Vector2 and the region size together stay inside the 218 by 251 frame. Here 20 +
            /// 178 = 198 across and 63 + 178 = 241 down. A short 178-row region therefore gets a
            /// large vertical value, while taller regions get smaller ones.
            /// </summary>
            public static readonly Impeller.Sprite Anaconda = new Impeller.Sprite(new Impeller.Texture(Textures.Tex006, new Impeller.Rectangle(1339, 206, 178, 178)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 63), new Impeller.HotspotSet());
            /// <summary>
            /// The sum is 22 + 219 = 241 down, the same as Anaconda. The 178-wide trophies with x
            /// 20 reach 241, and the 175-wide ones with x 22 reach 240.
            /// </summary>
            public static readonly Impeller.Sprite ArcticFox = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1632, 0, 178, 219)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 22), new Impeller.HotspotSet());
            /// <summary>
            /// Caribou is the tallest region, at 241 rows, so its vertical value is 0. Its x of 19
            /// with a width of 179 reaches 198, the same right edge as the 178-wide entries.
            /// </summary>
            public static readonly Impeller.Sprite Caribou = new Impeller.Sprite(new Impeller.Texture(Textures.Tex004, new Impeller.Rectangle(1864, 479, 179, 241)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(19, 0), new Impeller.HotspotSet());
            /// <summary>
            /// 22 + 175 = 197 across and 23 + 217 = 240 down, the pattern shared by the 175-wide
            /// trophies.
            /// </summary>
            public static readonly Impeller.Sprite Cheetah = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1333, 1348, 175, 217)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(22, 23), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite FennecFox = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1336, 1570, 175, 214)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(22, 26), new Impeller.HotspotSet());
            /// <summary>
            /// Fox and ArcticFox are separate entries with their own regions of Tex005. Changing
            /// one leaves the other untouched.
            /// </summary>
            public static readonly Impeller.Sprite Fox = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1618, 310, 178, 221)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 20), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Hawk = new Impeller.Sprite(new Impeller.Texture(Textures.Tex006, new Impeller.Rectangle(1154, 0, 178, 202)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 39), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Jaguar = new Impeller.Sprite(new Impeller.Texture(Textures.Tex006, new Impeller.Rectangle(1828, 964, 178, 213)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 28), new Impeller.HotspotSet());
            /// <summary>
            /// Jerboa has the same 175 by 217 size and (22, 23) as Cheetah and sits beside it on
            /// Tex005. Cheetah ends at 1333 + 175 = 1508, and Jerboa starts four pixels later at
            /// 1512.
            /// </summary>
            public static readonly Impeller.Sprite Jerboa = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1512, 1348, 175, 217)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(22, 23), new Impeller.HotspotSet());
            /// <summary>
            /// Lemming is the shortest trophy, at 160 rows, so its vertical value is 81 and 81 +
            /// 160 = 241.
            /// </summary>
            public static readonly Impeller.Sprite Lemming = new Impeller.Sprite(new Impeller.Texture(Textures.Tex006, new Impeller.Rectangle(1703, 206, 178, 160)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 81), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite MonitorLizard = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1691, 1348, 175, 216)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(22, 24), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Monkey = new Impeller.Sprite(new Impeller.Texture(Textures.Tex006, new Impeller.Rectangle(1828, 1612, 178, 206)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 35), new Impeller.HotspotSet());
            /// <summary>
            /// Orca is the widest trophy, at 185 columns. With x 20 it reaches 205, past the 198
            /// that most entries reach but still inside 218.
            /// </summary>
            public static readonly Impeller.Sprite Orca = new Impeller.Sprite(new Impeller.Texture(Textures.Tex004, new Impeller.Rectangle(1748, 1234, 185, 238)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 3), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Rabbit = new Impeller.Sprite(new Impeller.Texture(Textures.Tex006, new Impeller.Rectangle(1828, 1397, 178, 211)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 30), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite SandCat = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1515, 1570, 175, 214)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(22, 26), new Impeller.HotspotSet());
            /// <summary>
            /// Shadow comes from Tex000 as a 196 by 86 region at (11, 165). 165 + 86 = 251 puts it
            /// on the frame's bottom row, lower than any animal. 11 + 196 = 207 makes it wider than
            /// all of them except Orca's 205 being close.
            /// </summary>
            public static readonly Impeller.Sprite Shadow = new Impeller.Sprite(new Impeller.Texture(Textures.Tex000, new Impeller.Rectangle(0, 1928, 196, 86)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(11, 165), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Shark = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1694, 1570, 175, 214)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(22, 26), new Impeller.HotspotSet());
            /// <summary>
            /// SpermWhale is 168 rows tall with a vertical value of 73, and 73 + 168 = 241.
            /// </summary>
            public static readonly Impeller.Sprite SpermWhale = new Impeller.Sprite(new Impeller.Texture(Textures.Tex006, new Impeller.Rectangle(1521, 206, 178, 168)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 73), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Springbok = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1154, 1348, 175, 218)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(22, 22), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Squid = new Impeller.Sprite(new Impeller.Texture(Textures.Tex006, new Impeller.Rectangle(1828, 1181, 175, 212)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(22, 28), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Squirrel = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1154, 1570, 178, 215)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 26), new Impeller.HotspotSet());
            /// <summary>
            /// Tapir is 181 wide, so 20 + 181 = 201 across, and 45 + 196 = 241 down.
            /// </summary>
            public static readonly Impeller.Sprite Tapir = new Impeller.Sprite(new Impeller.Texture(Textures.Tex006, new Impeller.Rectangle(1154, 206, 181, 196)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 45), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Wildebeest = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1814, 0, 175, 219)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(22, 21), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Wolf = new Impeller.Sprite(new Impeller.Texture(Textures.Tex006, new Impeller.Rectangle(1336, 0, 178, 202)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(20, 39), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite Zebra = new Impeller.Sprite(new Impeller.Texture(Textures.Tex005, new Impeller.Rectangle(1800, 310, 175, 220)), new Impeller.Rectangle(0, 0, 218, 251), new Impeller.Vector2(22, 20), new Impeller.HotspotSet());
            /// <summary>
            /// Static field initializers run in text order. This array must therefore stay below
            /// every field it lists, or it would capture null references. The entries are in
            /// alphabetical order, with Shadow at index 15 of 25. Adding an animal shifts the later
            /// indices for anything that indexes Frames by position.
            /// </summary>
            public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[]{
                Anaconda,
                ArcticFox,
                Caribou,
                Cheetah,
                FennecFox,
                Fox,
                Hawk,
                Jaguar,
                Jerboa,
                Lemming,
                MonitorLizard,
                Monkey,
                Orca,
                Rabbit,
                SandCat,
                Shadow,
                Shark,
                SpermWhale,
                Springbok,
                Squid,
                Squirrel,
                Tapir,
                Wildebeest,
                Wolf,
                Zebra
            };
            /// <summary>
            /// Built from Frames with a first argument of 1f / 24f, about 0.0417. That is the same
            /// 1/24 step that spaces the Anaconda timeline keys and time ranges below. It must
            /// follow Frames for the same initialization-order reason.
            /// </summary>
            public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.KeyFrameAnimationType<Impeller.Sprite>((1f / 24f), Frames, 1);
        }
        /// <summary>
        /// Two 53 by 54 icons from Tex017, each placed at (4, 3) in a 60 by 60 frame. That fills 57
        /// by 57 and leaves three or four pixels of margin on each side.
        /// </summary>
        public static class TrophyIcons
        {
            /// <summary>
            /// TrophyEmpty ends at 1654 + 53 = 1707 on Tex017, and TrophyFull starts four pixels
            /// later at 1711.
            /// </summary>
            public static readonly Impeller.Sprite TrophyEmpty = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1654, 1401, 53, 54)), new Impeller.Rectangle(0, 0, 60, 60), new Impeller.Vector2(4, 3), new Impeller.HotspotSet());
            public static readonly Impeller.Sprite TrophyFull = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1711, 1401, 53, 54)), new Impeller.Rectangle(0, 0, 60, 60), new Impeller.Vector2(4, 3), new Impeller.HotspotSet());
            /// <summary>
            /// TrophyEmpty is index 0 and TrophyFull is index 1. Reordering them swaps which one
            /// any positional use picks.
            /// </summary>
            public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[]{
                TrophyEmpty,
                TrophyFull
            };
            /// <summary>
            /// Same construction as Trophies.Animation. It must stay below Frames so that it sees a
            /// filled array.
            /// </summary>
            public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.KeyFrameAnimationType<Impeller.Sprite>((1f / 24f), Frames, 1);
        }
    }
    public static partial class Tiles
    {
        /// <summary>
        /// Acorn tile sprites in two sizes, with a nested class of particle sprites. The
        /// Frames-then-Animation order follows the same initializer rule as above.
        /// </summary>
        public static class Acorn
        {
            /// <summary>
            /// A 70 by 60 region in a 70 by 62 frame with a vertical value of 2. Since 2 + 60 = 62,
            /// the region ends on the frame's bottom row with two empty rows above it.
            /// </summary>
            public static readonly Impeller.Sprite Idle = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(0, 1337, 70, 60)), new Impeller.Rectangle(0, 0, 70, 62), new Impeller.Vector2(0, 2), new Impeller.HotspotSet());
            /// <summary>
            /// The same pattern at a smaller size: 46 by 40 in a 46 by 41 frame, with one empty row
            /// above it (1 + 40 = 41).
            /// </summary>
            public static readonly Impeller.Sprite Tiny = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(365, 1620, 46, 40)), new Impeller.Rectangle(0, 0, 46, 41), new Impeller.Vector2(0, 1), new Impeller.HotspotSet());
            /// <summary>
            /// Idle is index 0 and Tiny is index 1. Both fields must be declared above this array.
            /// </summary>
            public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[]{
                Idle,
                Tiny
            };
            /// <summary>
            /// Keyframe animation over Idle and Tiny with the same 1f / 24f step as the menu
            /// classes.
            /// </summary>
            public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.KeyFrameAnimationType<Impeller.Sprite>((1f / 24f), Frames, 1);
            /// <summary>
            /// Two small acorn fragments. Unlike the tile sprites, their frames leave margin on
            /// both axes.
            /// </summary>
            public static class DeathParticles
            {
                /// <summary>
                /// A 32 by 26 region at (1, 3) in a 34 by 32 frame. 1 + 32 = 33 and 3 + 26 = 29, so
                /// one column and three rows stay unused.
                /// </summary>
                public static readonly Impeller.Sprite Acorn1 = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1375, 1666, 32, 26)), new Impeller.Rectangle(0, 0, 34, 32), new Impeller.Vector2(1, 3), new Impeller.HotspotSet());
                /// <summary>
                /// A 31 by 25 region at (1, 2) in a 33 by 28 frame. 1 + 31 = 32 and 2 + 25 = 27.
                /// </summary>
                public static readonly Impeller.Sprite Acorn2 = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1440, 1666, 31, 25)), new Impeller.Rectangle(0, 0, 33, 28), new Impeller.Vector2(1, 2), new Impeller.HotspotSet());
                /// <summary>
                /// Lists both fragments in declaration order, so these fields must stay above the
                /// array.
                /// </summary>
                public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[]{
                    Acorn1,
                    Acorn2
                };
                /// <summary>
                /// Same keyframe construction as the other classes, over the two fragments.
                /// </summary>
                public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.KeyFrameAnimationType<Impeller.Sprite>((1f / 24f), Frames, 1);
            }
        }
        /// <summary>
        /// Builds the anaconda tile as a ZIAnimType from three things: a list of named parts, a
        /// table of variant names to time ranges on their shared timeline, and pre-rendered scenes.
        /// Default and Idle share 0.7916667 to 0.8333333, exactly one 1/24 step. Sleep covers 0 to
        /// 1/24, and Death runs from 0.0833 to 1.6667, ending on the tail's last key. Key matching
        /// follows AnimationVariant.Comparer rather than default equality, and every key is a
        /// freshly built instance.
        /// </summary>
        public static class Anaconda
        {
            /// <summary>
            /// Each timeline string is split by '#' into channels. A channel marked C holds one
            /// constant value, and one marked T holds ';'-separated time:easing:value keys. Image
            /// values stay within each part's Frames keys, such as 1 to 3 for head. Over 1.5833 to
            /// 1.625, body1's opacity falls from 1 to 0 while the "dead" part rises from 0 to 1, so
            /// the two cross over near the end of Death. At time 0, which starts the Sleep range,
            /// the head's stepped Image key is 3. Each pre-rendered scene pairs a Space rectangle
            /// with a texture translated to that rectangle's corner.
            /// </summary>
            public static readonly Impeller.ZIAnimType Anim = new Impeller.ZIAnimType(new Impeller.AnimRef<Impeller.IAnimationPartType>[]{
                new Impeller.AnimRef<Impeller.IAnimationPartType>(
                    Impeller.Maybe.Nothing,
                    new Impeller.SpriteAnimationType("Ground5Copy") {
                        Frames = new System.Collections.Generic.Dictionary<int, Impeller.Scene>(),
                        Timeline = "Image;C;1#Position;C;0.4096,26.214386,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
                    }
                ),
                new Impeller.AnimRef<Impeller.IAnimationPartType>(
                    7,
                    new Impeller.SpriteAnimationType("shadow") {
                        Frames = new System.Collections.Generic.Dictionary<int, Impeller.Scene>() {
                            { 1, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(438, 1337, 87, 59))).Scale(2.777778f).MoveOrigin(121f, 82.5f) }
                        },
                        Timeline = "Image;C;1#Position;C;0.495831,28.26255,0#Rotation;C;0,0,0#Scale;C;1.8,1.8#Opacity;C;1"
                    }
                ),
                new Impeller.AnimRef<Impeller.IAnimationPartType>(
                    7,
                    new Impeller.SpriteAnimationType("dead") {
                        Frames = new System.Collections.Generic.Dictionary<int, Impeller.Scene>() {
                            { 1, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(646, 1266, 73, 64))).Scale(5f).MoveOrigin(183.5f, 160.5f) },
                            { 2, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(723, 1266, 73, 64))).Scale(5f).MoveOrigin(183.5f, 159.5f) }
                        },
                        Timeline = "Image;C;2#Position;C;0,-19.84001,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;T;0.0416666666666667:Linear:0;1.58333333333333:EaseOut:0;1.625:Linear:1"
                    }
                ),
                new Impeller.AnimRef<Impeller.IAnimationPartType>(
                    4,
                    new Impeller.SpriteAnimationType("tail") {
                        Frames = new System.Collections.Generic.Dictionary<int, Impeller.Scene>() {
                            { 1, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1177, 1666, 38, 27))).Scale(3.81095f).MoveOrigin(128f, 72f) }
                        },
                        Timeline = "Image;C;1#Position;C;-38.3872223,-103.601585,0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.166666666666667:Linear:0,0,-0.34906584;0.583333333333333:Linear:0,0,0.322885931;0.666666666666667:Linear:0,0,-0.08726646;0.791666666666667:Linear:0,0,0;0.833333333333333:Linear:0,0,0;1.04166666666667:Linear:0,0,0;1.16666666666667:Linear:0,0,-0.541052043;1.33333333333333:Linear:0,0,0.218166173;1.5:Linear:0,0,-0.296705961;1.58333333333333:Linear:0,0,0.0349065959;1.66666666666667:Linear:0,0,0#Scale;C;1,1#Opacity;C;1"
                    }
                ),
                new Impeller.AnimRef<Impeller.IAnimationPartType>(
                    7,
                    new Impeller.SpriteAnimationType("body1") {
                        Frames = new System.Collections.Generic.Dictionary<int, Impeller.Scene>() {
                            { 1, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1624, 1266, 81, 61))).Scale(4.545455f).MoveOrigin(183.5f, 139.5f) }
                        },
                        Timeline = "Image;C;1#Position;T;0.916666666666667:Linear:0,0,0:0:0;1:Linear:0,44,0:0:0;1.08333333333333:Linear:0,-143,0:0:0;1.16666666666667:Linear:0,-166,0:0:0;1.25:Linear:0,28,0:0:0;1.33333333333333:Linear:0,-14,0:0:0;1.41666666666667:Linear:0,0,0:0:0#Rotation;T;1.125:Linear:0,0,-6.28318548#Scale;T;0.0833333333333333:Linear:1,1;0.166666666666667:Linear:1,0.7333333;0.291666666666667:Linear:1,1.09333324;0.5:Linear:1,1;1.125:Linear:1,1;1.25:Linear:1,0.786666632;1.33333333333333:Linear:1,1.1;1.41666666666667:Linear:1,1#Opacity;T;1.58333333333333:EaseOut:1;1.625:Linear:0"
                    }
                ),
                new Impeller.AnimRef<Impeller.IAnimationPartType>(
                    4,
                    new Impeller.SpriteAnimationType("body2") {
                        Frames = new System.Collections.Generic.Dictionary<int, Impeller.Scene>() {
                            { 1, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1961, 1337, 65, 55))).Scale(4.545455f).MoveOrigin(148f, 124f) },
                            { 2, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1122, 1401, 65, 55))).Scale(4.545455f).MoveOrigin(148f, 124f) }
                        },
                        Timeline = "Image;C;2#Position;T;0.375:Linear:0,-62,0:0:0;0.458333333333333:EaseOut:0,-85,0:0:0;0.583333333333333:Linear:0,-61,0:0:0;1.04166666666667:Linear:0,-61,0:0:0;1.125:Linear:0,-49,0:0:0;1.20833333333333:Linear:0,-84,0:0:0;1.25:Linear:2.56000042,-59.15085,0:0:0;1.29166666666667:Linear:0,-33,0:0:0;1.375:Linear:0,-73,0:0:0;1.45833333333333:Linear:0,-42,0:0:0;1.54166666666667:Linear:0,-56.08481,0:0:0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
                    }
                ),
                new Impeller.AnimRef<Impeller.IAnimationPartType>(
                    5,
                    new Impeller.SpriteAnimationType("head") {
                        Frames = new System.Collections.Generic.Dictionary<int, Impeller.Scene>() {
                            { 1, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(415, 1620, 38, 40))).Scale(4.545455f).MoveOrigin(86f, 91.5f) },
                            { 2, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(457, 1620, 38, 40))).Scale(4.545455f).MoveOrigin(86f, 91.5f) },
                            { 3, Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(499, 1620, 38, 40))).Scale(4.545455f).MoveOrigin(86f, 91.5f) }
                        },
                        Timeline = "Image;T;0:Stepped:3;0.0833333333333333:Stepped:1;0.166666666666667:Stepped:2;0.375:Stepped:1;0.875:Linear:2#Position;T;0.458333333333333:Linear:4,-17.6622276,0:0:0;0.583333333333333:EaseOut:4,-38.6622276,0:0:0;0.708333333333333:Linear:4,-21.6622276,0:0:0;1.04166666666667:Linear:4,-21.6622276,0:0:0;1.125:Linear:4,-11.6622276,0:0:0;1.25:Linear:4,-51.6622276,0:0:0;1.29166666666667:Linear:4,-4.66222763,0:0:0;1.375:Linear:4,-30.6622276,0:0:0;1.45833333333333:Linear:4,-6.66222763,0:0:0;1.54166666666667:Linear:4,-12.6622276,0:0:0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"
                    }
                ),
                new Impeller.AnimRef<Impeller.IAnimationPartType>(
                    Impeller.Maybe.Nothing,
                    new Impeller.HotspotAnimationType("root") {
                        Timeline = "Position;C;0.409610659,1.22879815,0#Rotation;C;0,0,0#Scale;C;0.19,0.2#Opacity;C;1"
                    }
                )
                }, new System.Collections.Generic.Dictionary<Impeller.AnimationVariant, Impeller.TimeRange>(Impeller.AnimationVariant.Comparer) {
                    { Impeller.AnimationVariant.Default, new Impeller.TimeRange(0.7916667f, 0.8333333f) },
                    { new Impeller.AnimationVariant("Death"), new Impeller.TimeRange(0.083333336f, 1.6666666f) },
                    { new Impeller.AnimationVariant("Idle"), new Impeller.TimeRange(0.7916667f, 0.8333333f) },
                    { new Impeller.AnimationVariant("Sleep"), new Impeller.TimeRange(0f, 0.041666668f) }
                }, new System.Collections.Generic.Dictionary<Impeller.PreRenderedFrame, Impeller.Scene>() {
                    { new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Idle"), Impeller.FirstOrLast.First), Impeller.Scene.Group(new Impeller.Scene[]{ Impeller.Scene.Space(new Impeller.Rectangle(-40.87818f, -35.77121f, 82.76399f, 72.35252f)), Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(367, 1189, 82, 72))).Translate(new Impeller.Vector2(-40.87818f, -35.77121f)) }) },
                    { new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Idle"), Impeller.FirstOrLast.Last), Impeller.Scene.Group(new Impeller.Scene[]{ Impeller.Scene.Space(new Impeller.Rectangle(-40.87818f, -35.77121f, 82.76399f, 72.35252f)), Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(453, 1189, 82, 72))).Translate(new Impeller.Vector2(-40.87818f, -35.77121f)) }) },
                    { new Impeller.PreRenderedFrame(new Impeller.AnimationVariant("Death"), Impeller.FirstOrLast.Last), Impeller.Scene.Group(new Impeller.Scene[]{ Impeller.Scene.Space(new Impeller.Rectangle(-40.87818f, -34.78817f, 82.76399f, 71.36948f)), Impeller.Scene.FromTexture(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(539, 1189, 82, 71))).Translate(new Impeller.Vector2(-40.87818f, -34.78817f)) }) }
                });
            /// <summary>
            /// Particle sprites for the anaconda. There is a single Bone sprite, built with the
            /// two-argument Sprite constructor, so it has no frame rectangle or Vector2, unlike the
            /// acorn particles.
            /// </summary>
            public static class DeathParticles
            {
                /// <summary>
                /// A 23 by 23 region of Tex017. It is passed straight to the constructor along with
                /// an empty HotspotSet.
                /// </summary>
                public static readonly Impeller.Sprite Bone = new Impeller.Sprite(new Impeller.Texture(Textures.Tex017, new Impeller.Rectangle(1864, 1666, 23, 23)), new Impeller.HotspotSet());
                /// <summary>
                /// Keeps the same Frames shape as the other particle classes even though it holds
                /// one entry. It must stay below Bone so that it does not capture null.
                /// </summary>
                public static readonly Impeller.Sprite[] Frames = new Impeller.Sprite[]{
                    Bone
                };
                /// <summary>
                /// Wraps Bone in a ConstantAnimation directly instead of building a keyframe
                /// animation from Frames. Editing Frames therefore does not change what this
                /// animation returns.
                /// </summary>
                public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new Impeller.ConstantAnimation<Impeller.Sprite>(Bone);
            }
        }
        public static partial class ArcticFox
        {
            /// <summary>
            /// This tile class takes its Anim from BlankAnim() rather than an inline part list. It
            /// is separate from the Menus.Trophies.ArcticFox sprite field.
            /// </summary>
            public static readonly Impeller.ZIAnimType Anim = BlankAnim();
        }
    }
}
