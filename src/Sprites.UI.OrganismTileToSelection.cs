/*
 * Declares sprite groups for parts of the user interface, cutting each sprite from a rectangle of
 * a shared texture. Every group ends with a Frames array and a keyframe animation built over it.
 * The outer classes are partial so other files can add groups to the same nesting, while the inner
 * groups are not partial and are declared only here.
 */
using Impeller;
public static partial class Sprites {
  public static partial class UI {
    public static partial class OrganismTile {
      public static class SimpleButtonPortrait {
        public static readonly Sprite Base=new Sprite(new Texture(Textures.Tex017,new Rectangle(0,1105,123,80)),default(HotspotSet));
        /// <summary>
        /// This form adds a 123 by 80 rectangle, the same size as Base, plus an offset. The 94 by
        /// 48 cut placed at 14,16 stays inside it, since 14+94=108 and 16+48=64.
        /// </summary>
        public static readonly Sprite Down=new Sprite(new Texture(Textures.Tex017,new Rectangle(1549,1518,94,48)),new Rectangle(0,0,123,80),new Vector2(14,16),default(HotspotSet));
        public static readonly Sprite Up=new Sprite(new Texture(Textures.Tex017,new Rectangle(1646,1461,97,51)),new Rectangle(0,0,123,80),new Vector2(13,15),default(HotspotSet));
        /// <summary>
        /// Array order is the order handed to the animation below: Base, Down, Up. It must follow
        /// the three fields because static initializers run in textual order.
        /// </summary>
        public static readonly Sprite[] Frames=new Sprite[] {Base,Down,Up};
        /// <summary>
        /// The first argument evaluates to 1/24, about 0.0417, and every group in this file passes
        /// the same three argument values.
        /// </summary>
        public static readonly IAnimatableType<Sprite> Animation=new KeyFrameAnimationType<Sprite>(1.0f/24.0f,Frames,1);
      }
    }
    public static class Score {
      /// <summary>
      /// This group draws from a different texture than the portrait buttons, and Selection draws
      /// from yet another.
      /// </summary>
      public static readonly Sprite ActualScore=new Sprite(new Texture(Textures.Tex017_New,new Rectangle(801,1666,11,28)),default(HotspotSet));
      public static readonly Sprite Background=new Sprite(new Texture(Textures.Tex017_New,new Rectangle(118,144,586,125)),default(HotspotSet));
      public static readonly Sprite BarTransition=new Sprite(new Texture(Textures.Tex017_New,new Rectangle(499,1666,50,32)),default(HotspotSet));
      public static readonly Sprite EmptyBarLeft=new Sprite(new Texture(Textures.Tex017_New,new Rectangle(338,1666,26,33)),default(HotspotSet));
      public static readonly Sprite EmptyBarMiddle=new Sprite(new Texture(Textures.Tex017_New,new Rectangle(553,1666,15,32)),default(HotspotSet));
      public static readonly Sprite EmptyBarRight=new Sprite(new Texture(Textures.Tex017_New,new Rectangle(572,1666,26,32)),default(HotspotSet));
      public static readonly Sprite FilledBarLeft=new Sprite(new Texture(Textures.Tex017_New,new Rectangle(816,1666,24,28)),default(HotspotSet));
      public static readonly Sprite FilledBarMiddle=new Sprite(new Texture(Textures.Tex017_New,new Rectangle(844,1666,300,28)),default(HotspotSet));
      public static readonly Sprite FilledBarRight=new Sprite(new Texture(Textures.Tex017_New,new Rectangle(1148,1666,25,28)),default(HotspotSet));
      /// <summary>
      /// Lists all nine sprites in declaration order, including the bar pieces and the background.
      /// </summary>
      public static readonly Sprite[] Frames=new Sprite[] {ActualScore,Background,BarTransition,EmptyBarLeft,EmptyBarMiddle,EmptyBarRight,FilledBarLeft,FilledBarMiddle,FilledBarRight};
      public static readonly IAnimatableType<Sprite> Animation=new KeyFrameAnimationType<Sprite>(1.0f/24.0f,Frames,1);
    }
    public static class Selection {
      public static readonly Sprite End=new Sprite(new Texture(Textures.Tex017_New2,new Rectangle(1955,1571,41,41)),default(HotspotSet));
      public static readonly Sprite Joint=new Sprite(new Texture(Textures.Tex017_New2,new Rectangle(687,1666,30,31)),default(HotspotSet));
      public static readonly Sprite Line=new Sprite(new Texture(Textures.Tex017_New2,new Rectangle(630,1706,102,23)),default(HotspotSet));
      public static readonly Sprite Target1=new Sprite(new Texture(Textures.Tex017_New2,new Rectangle(374,1337,60,60)),default(HotspotSet));
      public static readonly Sprite Target2=new Sprite(new Texture(Textures.Tex017_New2,new Rectangle(1366,1266,64,63)),default(HotspotSet));
      public static readonly Sprite[] Frames=new Sprite[] {End,Joint,Line,Target1,Target2};
      public static readonly IAnimatableType<Sprite> Animation=new KeyFrameAnimationType<Sprite>(1.0f/24.0f,Frames,1);
    }
  }
}
