using Impeller;

public static partial class Sprites
{
  public static partial class Tiles
  {
    public static partial class Hyena
    {
      /// <summary>
      /// Only declared in this file; each slot stays null unless another part of the class assigns
      /// it.
      /// </summary>
      public static readonly ZIAnimType Anim;
      public static readonly Sprite Tiny;
      public static readonly Sprite TinyDead;
      public static readonly Sprite[] Frames;
      public static readonly IAnimatableType<Sprite> Animation;
    }
  }
}
