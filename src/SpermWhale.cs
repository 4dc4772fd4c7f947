/*
 * Holds the sperm whale tile's readonly animation, Anim.
 */
using Impeller;

public static partial class Sprites
{
    public static partial class Tiles
    {
        public static partial class SpermWhale
        {
            public static readonly ZIAnimType Anim;
        }
    }
}
