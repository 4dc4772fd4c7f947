/*
 * Holds four moss sprites from the Tex017 atlas, an idle and a tiny version for each of summer and
 * winter, and a keyframe animation over them at 1/24 intervals.
 */
using Impeller;

public static partial class Sprites {
    public static partial class Tiles {
        public static class Moss {
            /// <summary>
            /// The positional arguments are texture, sourceSubRect and pivot. Here a 73x71 cut sits
            /// in a 76x76 frame with pivot (0, 5).
            /// </summary>
            public static readonly Sprite SummerIdle = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(625f, 1189f, 73f, 71f)),
                new Rectangle(0f, 0f, 76f, 76f),
                new Vector2(0f, 5f)
            );
            /// <summary>
            /// The tiny versions use frames of about 44 pixels, against 76 to 84 for the idle ones.
            /// </summary>
            public static readonly Sprite SummerTiny = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1812f, 1571f, 43f, 41f)),
                new Rectangle(0f, 0f, 44f, 44f),
                new Vector2(0f, 3f)
            );
            public static readonly Sprite WinterIdle = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1734f, 1105f, 78f, 74f)),
                new Rectangle(0f, 0f, 80f, 84f),
                new Vector2(1f, 7f)
            );
            public static readonly Sprite WinterTiny = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(818f, 1620f, 43f, 40f)),
                new Rectangle(0f, 0f, 44f, 46f),
                new Vector2(1f, 4f)
            );
            /// <summary>
            /// Summer comes before winter in each pair. This order is the sequence the animation
            /// receives.
            /// </summary>
            public static readonly Sprite[] Frames = new [] { SummerIdle, SummerTiny, WinterIdle, WinterTiny };
            public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(frameInterval: 0.041666668f, Frames);            
        }        
    }    
}
