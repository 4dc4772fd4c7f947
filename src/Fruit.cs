/*
 * Declares the fruit tile's two sprites from the Tex017 atlas and wraps them in a key-frame
 * animation whose frame order follows the Frames array.
 */
using Impeller;

// -------------------------------------------------------
// THIS FILE IS AUTO-GENERATED.
// DO NOT MANUALLY MODIFY ANY CONTENTS OF THIS FILE.
// -------------------------------------------------------
public static partial class Sprites {
  public static partial class Tiles {
    public static partial class Fruit {
      /// <summary>
      /// The 46×46 crop sits in a 46×50 rectangle with offset (0, 4), which equals the height
      /// difference 50 − 46. Tiny follows the same pattern with 37 − 35 = 2.
      /// </summary>
      public static readonly Sprite Idle =
      new Sprite(new Texture((Textures.Tex017), new Rectangle(1857f, 1518f, 46f, 46f)), new Rectangle(0f, 0f, 46f, 50f), new Vector2(0f, 4f));
      public static readonly Sprite Tiny =
      new Sprite(new Texture((Textures.Tex017), new Rectangle(40f, 1666f, 34f, 35f)), new Rectangle(0f, 0f, 34f, 37f), new Vector2(0f, 2f));
      public static readonly Sprite[] Frames =
      new[] {
        Idle,
        Tiny
      };
      public static readonly IAnimatableType<Sprite>
      Animation =
      new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
    }
  }
}
