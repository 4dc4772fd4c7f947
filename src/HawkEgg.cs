/*
 * Defines the hawk egg's two still sprites, a full-size Idle and a smaller Tiny, and a key-frame
 * animation over them in that array order.
 */
using Impeller;

public static partial class Sprites
{
  public static partial class Tiles
  {
    public static class HawkEgg
    {
      public static readonly Sprite Idle = new Sprite(new Texture(Textures.Tex017, new Rectangle(1755, 1189, 55, 68)), new Rectangle(0, 0, 80, 84), new Vector2(12, 6), default(HotspotSet));
      public static readonly Sprite Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(1305, 1620, 30, 38)), new Rectangle(0, 0, 44, 46), new Vector2(7, 3), default(HotspotSet));
      public static readonly Sprite[] Frames = new Sprite[] { Idle, Tiny };
      /// <summary>
      /// Frames is declared above, so its initializer has already run when this one reads it.
      /// </summary>
      public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
    }
  }
}
