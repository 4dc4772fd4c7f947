/*
 * Cuts three caribou death-particle sprites from the Tex017 atlas and chains them, in array order,
 * into one keyframe animation.
 */
using Impeller;

public static partial class Sprites
{
    public static partial class Tiles
    {
        public static partial class Caribou
        {
            public static class DeathParticles
            {
                public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017,
                    new Rectangle(1945f, 1666f, 23f, 23f)), default(HotspotSet));
                public static readonly Sprite tuft1 = new Sprite(new Texture(Textures.Tex017,
                    new Rectangle(818f, 1706f, 13f, 19f)), default(HotspotSet));
                /// <summary>
                /// This form pads the 13×17 region into a 14×18 box at offset (1,1); since 1+13=14
                /// and 1+17=18, it sits flush against the box's far edges.
                /// </summary>
                public static readonly Sprite tuft2 = new Sprite(new Texture(Textures.Tex017,
                    new Rectangle(1284f, 1706f, 13f, 17f)), new Rectangle(0f, 0f, 14f, 18f), new Vector2(1f, 1f), default(HotspotSet));

                public static readonly Sprite[] Frames = { Bone, tuft1, tuft2 };
                public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
            }
        }
    }
}
