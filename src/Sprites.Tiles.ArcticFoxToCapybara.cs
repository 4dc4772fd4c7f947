/*
 * Builds static sprite tables for several tile objects by cutting fixed rectangles out of one
 * shared atlas, Textures.Tex017. Each group lists its sprites in a Frames array and wraps that
 * array in a KeyFrameAnimationType with the same step of 0.04166667 (about 1/24) and a final
 * argument of 1. The ArcticFox and Berries groups also have nested DeathParticles tables built the
 * same way. Capybara gets only a blank animation here.
 */
using System.Collections.Generic;
using Impeller;
using static Impeller.AnimatableType;
using static Impeller.Commands;
using static Impeller.Vector2;
using static Impeller.Sprite;
using static Impeller.Scene;
using static Impeller.Theatre;
using Rectangle = Impeller.Rectangle;
using Sprite = Impeller.Sprite;
using Vector2 = Impeller.Vector2;
using ZIAnimType = Impeller.ZIAnimType;
using HotspotSet = Impeller.HotspotSet;
using Radians = System.Single;
using SceneList = System.Collections.Generic.Dictionary<int, Impeller.Scene>;
using FrameList = System.Collections.Generic.Dictionary<Impeller.AnimationVariant, Impeller.TimeRange>;
using SpriteList = System.Collections.Generic.Dictionary<Impeller.PreRenderedFrame, Impeller.Scene>;

public static partial class Sprites {
  public static partial class Tiles {
    public static partial class ArcticFox {
      public static class DeathParticles {
        public static readonly Sprite Bone = Texture(Textures.Tex017.Cut(1891, 1666, 23f, 23f));
        public static readonly Sprite tuft1 = Texture(Textures.Tex017.Cut(784, 1706, 13f, 19f));
        public static readonly Sprite tuft2 = Texture(Textures.Tex017.Cut(1014, 1706, 14f, 18f));

        /// <summary>
        /// Static initializers run in textual order, so this array must stay below the sprites it
        /// lists; moved above them, it would hold nulls.
        /// </summary>
        public static readonly Sprite[] Frames = {
          Bone,
          tuft1,
          tuft2
        };

        /// <summary>
        /// Animation must follow Frames for the same reason, or it would be built from a null
        /// array.
        /// </summary>
        public static readonly IAnimatableType<Sprite> Animation =
          new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
      }
    }

    public static class ArcticGrass {
      public static readonly Sprite SummerIdle = Texture(Textures.Tex017.Cut(1338, 1018, 81, 80));
      public static readonly Sprite SummerTiny = Texture(Textures.Tex017.Cut(1988, 222, 42, 41));
      public static readonly Sprite WinterIdle = Texture(Textures.Tex017.Cut(1175, 1018, 80, 81));
      public static readonly Sprite WinterTiny = Texture(Textures.Tex017.Cut(1951, 1620, 36, 36));

      
      /// <summary>
      /// Frame indexes follow this order: 0 and 1 are the summer sprites, 2 and 3 the winter ones.
      /// </summary>
      public static readonly Sprite[] Frames = {
        SummerIdle,
        SummerTiny,
        WinterIdle,
        WinterTiny
      };
      
      public static readonly IAnimatableType<Sprite> Animation =
        new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
    }

    public static class Berries {
      /// <summary>
      /// Unlike the Texture calls, these pass an explicit rectangle one unit wider than the cut (66
      /// vs 65, 46 vs 45) plus a vector of (1, 0).
      /// </summary>
      public static readonly Sprite Idle = 
          new Sprite(
            Textures.Tex017.Cut(1142f, 1337f, 65f, 57f),
            new Rectangle(0f, 0f, 66f, 57f),
            new Vector2(1f, 0f));
      
      public static readonly Sprite Tiny =
          new Sprite(
            Textures.Tex017.Cut(593, 1620, 45, 40),
            new Rectangle(0f, 0f, 46f, 40f),
            new Vector2(1f, 0f));
      

      public static readonly Sprite[] Frames = {
        Idle,
        Tiny
      };
      
      public static readonly IAnimatableType<Sprite> Animation =
        new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);

      public static class DeathParticles {
        public static readonly Sprite Berry1 = Texture(Textures.Tex017.Cut(1249, 1706, 14, 17));
        public static readonly Sprite Berry2 = Texture(Textures.Tex017.Cut(2029, 704, 15, 15));
        public static readonly Sprite Berry3 = Texture(Textures.Tex017.Cut(1807, 1706, 13, 11));
        public static readonly Sprite Berry4 = Texture(Textures.Tex017.Cut(1824, 1706, 12, 11));

        /// <summary>
        /// Holds four berry cuts, each between 11 and 17 units on a side.
        /// </summary>
        public static readonly Sprite[] Frames = {
          Berry1,
          Berry2,
          Berry3,
          Berry4,
        };

        public static readonly IAnimatableType<Sprite> Animation =
          new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
      }
    }
    
    public static partial class Capybara {
      /// <summary>
      /// Typed as ZIAnimType, unlike the IAnimatableType&lt;Sprite&gt; tables above.
      /// </summary>
      public static readonly ZIAnimType Anim = BlankAnim();
    }
  }
}
