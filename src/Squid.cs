using Impeller;

public static partial class Sprites {
  public static partial class Tiles {
    public static partial class Squid {
      /// <summary>
      /// The art is missing: Anim and Tiny are blank placeholders; Frames and Animation stay
      /// null.
      /// </summary>
      public static readonly ZIAnimType Anim = BlankAnim();
      public static readonly Sprite Tiny = BlankSprite(32f, 40f);
      public static readonly Sprite[] Frames;
      public static readonly IAnimatableType<Sprite> Animation;
    }
  }
}
