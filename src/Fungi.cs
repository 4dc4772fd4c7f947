/*
 * Declares the fungi tile's Anim field and a one-frame key-frame animation built from a single
 * Tex017 sprite.
 */
using Impeller;

// -------------------------------------------------------
// THIS FILE IS AUTO-GENERATED.
// DO NOT MANUALLY MODIFY ANY CONTENTS OF THIS FILE.
// -------------------------------------------------------
public static partial class Sprites {
  public static partial class Tiles {
    public static partial class Fungi {
      /// <summary>
      /// With no initializer, Anim keeps its default value unless a static constructor of this
      /// partial class sets it.
      /// </summary>
      public static readonly ZIAnimType Anim;
      public static readonly Sprite Tiny =
      new Sprite(new Texture((Textures.Tex017), new Rectangle(1414f, 1438f, 35f, 41f)), new Rectangle(0f, 0f, 47f, 48f), new Vector2(0f, -2f));
      public static readonly Sprite[] Frames =
      new[] {
        Tiny
      };
      public static readonly IAnimatableType<Sprite>
      Animation =
      new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
    }
  }
}
