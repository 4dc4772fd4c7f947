/*
 * Defines oil, puddle and small-oil sprites from Tex017, plus a keyframe animation that steps
 * through them in that order at 1/24 intervals.
 */
using Impeller;

public static partial class Sprites {
    public static partial class Tiles {
        public static class Obstacles {
            public static readonly Sprite Oil = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(1816f, 1105f, 71f, 74f)),
                new Rectangle(0f, 0f, 77f, 81f),
                new Vector2(4f, 4f)
            );
            /// <summary>
            /// Puddle shares Oil's 77x81 frame. Its 71x77 cut uses pivot (4, 2), where Oil's 71x74
            /// cut uses (4, 4).
            /// </summary>
            public static readonly Sprite Puddle = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(904f, 1105f, 71f, 77f)),
                new Rectangle(0f, 0f, 77f, 81f),
                new Vector2(4f, 2f)
            );
            /// <summary>
            /// TinyOil's frame is 40x42, roughly half the full-size 77x81 frame in each direction.
            /// </summary>
            public static readonly Sprite TinyOil = new Sprite(
                new Texture(Textures.Tex017, new Rectangle(977f, 1620f, 37f, 39f)),
                new Rectangle(0f, 0f, 40f, 42f),
                new Vector2(2f, 2f)
            );
            public static readonly Sprite[] Frames = new [] { Oil, Puddle, TinyOil };
            public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(frameInterval: 0.041666668f, Frames);            
        }        
    }    
}
