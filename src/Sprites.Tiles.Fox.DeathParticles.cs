/*
 * Nests a DeathParticles class in the fox sprites. It holds three sprites, a bone and two tufts,
 * each built from an atlas crop alone with no bounds or offset, and gathers them into Frames for a
 * key-frame animation.
 */
using Impeller;

// -------------------------------------------------------
// THIS FILE IS AUTO-GENERATED.
// DO NOT MANUALLY MODIFY ANY CONTENTS OF THIS FILE.
// -------------------------------------------------------
public static partial class Sprites {
  public static partial class Tiles {
    public static partial class Fox {
      public static class DeathParticles {
        public static readonly Sprite Bone =
        new Sprite(new Texture((Textures.Tex017), new Rectangle(2009f, 623f, 23f, 23f)));
        public static readonly Sprite Tuft1 =
        new Sprite(new Texture((Textures.Tex017), new Rectangle(2025f, 1620f, 16f, 23f)));
        public static readonly Sprite Tuft2 =
        new Sprite(new Texture((Textures.Tex017), new Rectangle(1498f, 1666f, 19f, 25f)));
        /// <summary>
        /// Array order fixes each sprite's index: Bone is 0, Tuft1 is 1 and Tuft2 is 2.
        /// </summary>
        public static readonly Sprite[] Frames =
        new[] {
          Bone,
          Tuft1,
          Tuft2
        };
        public static readonly IAnimatableType<Sprite>
        Animation =
        new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
      }
    }
  }
}
