using Impeller;

public static partial class Sprites {
  public static partial class Tiles {
    public static partial class Squid {
      /// <summary>
      /// These fields have no initializer here, so they stay null until another part of this
      /// partial class assigns them.
      /// </summary>
      public static readonly ZIAnimType Anim;
      public static readonly Sprite Tiny;
      public static readonly Sprite[] Frames;
      public static readonly IAnimatableType<Sprite> Animation;
    }
  }
}
