/*
 * Defines three death-particle sprites cut from the Tex017 atlas and hands them, in array order,
 * to a keyframe animation that steps at 1/24 intervals.
 */
using Impeller;

public static partial class Sprites {
    public static partial class Tiles {
        public static partial class MonitorLizard {
            public static class DeathParticles {
                public static readonly Sprite Bone = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(202f, 1706f, 23f, 23f))
                );
                /// <summary>
                /// Tuft1's 15x23 cut sits inside a 16x23 sourceSubRect with pivot (1, 0). Bone and
                /// Tuft2 pass only a texture.
                /// </summary>
                public static readonly Sprite Tuft1 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(229f, 1706f, 15f, 23f)),
                    sourceSubRect: new Rectangle(0f, 0f, 16f, 23f),
                    pivot: new Vector2(1f, 0f)
                );
                public static readonly Sprite Tuft2 = new Sprite(
                    new Texture(Textures.Tex017, new Rectangle(1595f, 1666f, 19f, 25f))
                );
                public static readonly Sprite[] Frames = new [] { Bone, Tuft1, Tuft2 };
                /// <summary>
                /// 0.041666668 is 1/24.
                /// </summary>
                public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(frameInterval: 0.041666668f, Frames);
            }            
        }        
    }    
}
