/*
 * Holds four small fruit-piece sprites cut from the Tex017 atlas, each built from its crop alone
 * with no bounds or offset. They are gathered into Frames and wrapped in a key-frame animation.
 */
using Impeller;

// -------------------------------------------------------
// THIS FILE IS AUTO-GENERATED.
// DO NOT MANUALLY MODIFY ANY CONTENTS OF THIS FILE.
// -------------------------------------------------------
public static partial class Sprites {
  public static partial class Tiles {
    public static partial class Fruit {
      public static class DeathParticles {
        public static readonly Sprite Fruit1 =
        new Sprite(new Texture((Textures.Tex017), new Rectangle(1301f, 1706f, 14f, 17f)));
        public static readonly Sprite Fruit2 =
        new Sprite(new Texture((Textures.Tex017), new Rectangle(1463f, 1706f, 15f, 15f)));
        public static readonly Sprite Fruit3 =
        new Sprite(new Texture((Textures.Tex017), new Rectangle(1840f, 1706f, 13f, 11f)));
        public static readonly Sprite Fruit4 =
        new Sprite(new Texture((Textures.Tex017), new Rectangle(1857f, 1706f, 12f, 11f)));
        /// <summary>
        /// Indices follow declaration order, from Fruit1 at 0 through Fruit4 at 3, so reordering
        /// these entries changes which sprite an index selects.
        /// </summary>
        public static readonly Sprite[] Frames =
        new[] {
          Fruit1,
          Fruit2,
          Fruit3,
          Fruit4
        };
        /// <summary>
        /// Uses the same 0.04166667 step, which is 1/24, as the other tile animations here.
        /// </summary>
        public static readonly IAnimatableType<Sprite>
        Animation =
        new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
      }
    }
  }
}
