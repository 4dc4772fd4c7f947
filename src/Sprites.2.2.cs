using Impeller;

public static partial class Sprites {
    public static partial class Tiles {
        public static partial class Caribou {
            /// <summary>
            /// These readonly statics have no initializers, so they stay null; any reader must
            /// handle null before drawing or animating.
            /// </summary>
            public static readonly ZIAnimType Anim;

            public static readonly Sprite Tiny;
            public static readonly Sprite TinyDead;
            
            public static readonly Sprite[] Frames;
            public static readonly IAnimatableType<Sprite> Animation;
        }
    }
}
