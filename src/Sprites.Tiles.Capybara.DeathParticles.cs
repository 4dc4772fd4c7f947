/*
 * Cuts three death-particle sprites from one shared texture sheet and passes them, in array order,
 * to a key-frame animation.
 */
using Impeller;

public static partial class Sprites {
    public static partial class Tiles {
        public static partial class Capybara {
            public static class DeathParticles {
                public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017, new Rectangle(1918, 1666, 23, 23)));
                public static readonly Sprite tuft1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(801, 1706, 13, 19)));
                /// <summary>
                /// Only this sprite gets a second rectangle, 14 by 18, one pixel larger each way
                /// than its 13 by 17 source.
                /// </summary>
                public static readonly Sprite tuft2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1267, 1706, 13, 17)), new Rectangle(0f, 0f, 14f, 18f));
            
                
                public static readonly Sprite[] Frames = new[] {
                    Bone,
                    tuft1,
                    tuft2,
                };
            
                /// <summary>
                /// Static fields initialize in text order, so Frames must stay declared above this
                /// or it would arrive null.
                /// </summary>
                public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(
                    0.04166667f,
                    Frames, 1
                );
            }
        }
    }
}
