/*
 * Cuts the desert shrub's full-size and tiny sprites from Tex017 and chains them, Idle first, into
 * a keyframe animation.
 */
using Impeller;

public static partial class Sprites
{
    public static partial class Tiles
    {
        public static partial class DesertShrub
        {
            /// <summary>
            /// Idle's 73×66 region sits at (3,7) in an 81×81 box, reaching 76 across and 73 down,
            /// so it leaves a margin on every side.
            /// </summary>
            public static readonly Sprite Idle = new Sprite(new Texture(Textures.Tex017,
                new Rectangle(71f, 1266f, 73f, 66f)), new Rectangle(0f, 0f, 81f, 81f), new Vector2(3f, 7f), default(HotspotSet));
            public static readonly Sprite Tiny = new Sprite(new Texture(Textures.Tex017,
                new Rectangle(187f, 1666f, 37f, 33f)), new Rectangle(0f, 0f, 37f, 37f), new Vector2(0f, 0f), default(HotspotSet));

            public static readonly Sprite[] Frames = { Idle, Tiny };
            public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
        }
    }
}
