/*
 * Defines the snake egg's two sprites and a keyframe animation that cycles between them.
 */
using Impeller;

public static partial class Sprites
{
    public static partial class Tiles
    {
        public static class SnakeEgg
        {
            /// <summary>
            /// Each texture region sits inside its frame, for example 7+65=72 within 80 and
            /// 15+63=78 within 84.
            /// </summary>
            public static readonly Sprite
                Idle = new Sprite(new Texture(Textures.Tex017, new Rectangle(1029f, 1266f, 65f, 63f)), new Rectangle(0f, 0f, 80f, 84f), new Vector2(7f, 15f)),
                Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(78f, 1666f, 37f, 35f)), new Rectangle(0f, 0f, 44f, 46f), new Vector2(3f, 8f));

            public static readonly Sprite[] Frames = new[] { Idle, Tiny };
            /// <summary>
            /// Frames holds Idle first and Tiny second, at 1/24 second per key.
            /// </summary>
            public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(1f / 24f, Frames, 1);
        }
    }
}
