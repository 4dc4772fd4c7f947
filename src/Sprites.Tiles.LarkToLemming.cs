/*
 * Holds static sprite data for tiles: the Lark death particle is one bone image, exposed as a
 * one-frame array and a constant animation, while Lemming only declares read-only sprite fields.
 */
using Impeller;

public static partial class Sprites
{
    public static partial class Tiles
    {
        public static partial class Lark
        {
            public static class DeathParticles
            {
                /// <summary>
                /// Takes a 23 by 23 region at (54, 1706) of Tex017, with no hotspots.
                /// </summary>
                public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017, new Rectangle(54, 1706, 23, 23)), new HotspotSet());
                public static readonly Sprite[] Frames = new Sprite[] { Bone };
                public static readonly IAnimatableType<Sprite> Animation = new ConstantAnimation<Sprite>(Bone);
            }
        }

        public static partial class Lemming
        {
            /// <summary>
            /// These static readonly fields can only be set in a Lemming static constructor,
            /// otherwise they stay null.
            /// </summary>
            public static readonly ZIAnimType Anim;
            public static readonly Sprite Burrowed;
            public static readonly Sprite BurrowedTiny;
            public static readonly Sprite TinyDead;
            public static readonly Sprite[] Frames;
            public static readonly IAnimatableType<Sprite> Animation;
        }
    }
}
