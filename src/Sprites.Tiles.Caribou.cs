using Impeller;

public static partial class Sprites {
    public static partial class Tiles {
        public static partial class Caribou {
            /// <summary>
            /// The art is missing: Anim, Tiny and TinyDead are blank placeholders; Frames and
            /// Animation stay null.
            /// </summary>
            public static readonly ZIAnimType Anim = BlankAnim();

            public static readonly Sprite Tiny = BlankSprite(32f, 40f);
            public static readonly Sprite TinyDead = BlankSprite(32f, 40f);
            
            public static readonly Sprite[] Frames;
            public static readonly IAnimatableType<Sprite> Animation;
        }
    }
}
