/*
 * Declares the background and menu sprites as static readonly fields, each cut from a named
 * texture in Textures by a source rectangle, and groups them into nested static classes. Each
 * group except Backgrounds has a Frames array holding some or all of its sprites, and that array
 * is wrapped in a KeyFrameAnimationType. Some sprites also take a larger rectangle and a Vector2.
 * Backgrounds also holds one composed animation, Bloom, built from timeline strings. There are no
 * methods: all the work happens in static field initializers, which C# runs per class in textual
 * order before the fields are first used.
 */
using Impeller;
public static partial class Sprites {
  /// <summary>
  /// Missing is a 64 by 64 region of Tex017. Like every sprite in this file, it passes
  /// default(HotspotSet) as its owner.
  /// </summary>
  public static readonly Sprite Missing = new Sprite (new Texture (Textures.Tex017, new Rectangle (578f, 1266f, 64f, 64f)), owner: default (HotspotSet));
  public static readonly Sprite SystemBar = new Sprite (new Texture (Textures.Tex017, new Rectangle (53f, 1518f, 1280f, 48f)), owner: default (HotspotSet));
  /// <summary>
  /// Frames must stay below the fields it lists. Static initializers run in textual order, so if
  /// Frames moved above them it would capture their unassigned default values. The same holds for
  /// Animation, which must follow Frames, in every group below.
  /// </summary>
  public static readonly Impeller.Sprite [] Frames = new [] { Missing, SystemBar };
  /// <summary>
  /// Every KeyFrameAnimationType in this file gets the same arguments apart from its Frames array:
  /// the constant 0.04166667f (which is 1/24) and 1.
  /// </summary>
  public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
  /// <summary>
  /// Bloom's own opacity goes from 0 up to 1 at t≈0.458 and back to 0 at t=1. Bloom Sparkle 1 lists
  /// two Position keys at t≈0.917 and two Opacity keys at t≈0.708, each pair with different values.
  /// Bloom Sparkle 2 has no Opacity key before t=0.125, and its Position moves only from y -80.17
  /// to -38.51 between t=0 and t=1.
  /// </summary>
  public static class Backgrounds {
    /// <summary>
    /// Bloom combines five parts: four SpriteAnimationType parts on layer 4, and a
    /// HotspotAnimationType named root with no layer (Maybe.Nothing). Each Timeline holds tracks
    /// separated by '#'. A track reads Name;C;value for a constant, or Name;T; followed by
    /// time:Linear:value keys separated by ';'. Key times lie within 0 to 1, the TimeRange mapped
    /// to AnimationVariant.Default. Image;C;1 names key 1 of a part's Frames dictionary. Each
    /// MoveOrigin passes half the region's size, for example 785/2 = 392.5 and 819/2 = 409.5 for
    /// bloom. The Image 237DCA6B part's Frames dictionary is empty.
    /// </summary>
    public static readonly Impeller.ZIAnimType Bloom = new Impeller.ZIAnimType (new Impeller.AnimRef<Impeller.IAnimationPartType> [] {
    new Impeller.AnimRef<Impeller.IAnimationPartType> (layer: 4,
      animation: new Impeller.SpriteAnimationType ("Image 237DCA6B"){ 
        Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene> (  ),
        Timeline = "Image;C;3#Position;C;73.84124,69.12798,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"}),
    new Impeller.AnimRef<Impeller.IAnimationPartType> (layer: 4,
      animation: new Impeller.SpriteAnimationType ("bloom"){ 
        Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene> { { 1, Impeller.Scene.FromTexture (new Impeller.Texture (Textures.Tex007, new Impeller.Rectangle (0f,964f,785f,819f))).MoveOrigin (392.5f,409.5f) }},
        Timeline = "Image;C;1#Position;C;684.9951,32.99289,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;T;0:Linear:0;0.458333333333333:Linear:1;1:Linear:0"}),
    new Impeller.AnimRef<Impeller.IAnimationPartType> (layer: 4,
      animation: new Impeller.SpriteAnimationType ("Bloom Sparkle 1"){ 
        Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene> { { 1, Impeller.Scene.FromTexture (new Impeller.Texture (Textures.Tex016, new Impeller.Rectangle (1431f,635f,564f,532f))).MoveOrigin (282f,266f) }},
        Timeline = "Image;C;1#Position;T;0:Linear:725.4297,26.00004,0:0:0;0.916666666666667:Linear:724.9178,80.7044,0:0:0;0.916666666666667:Linear:723.652,-14.36062,0:0:0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;T;0:Linear:0;0.166666666666667:Linear:0.5;0.333333333333333:Linear:0;0.541666666666667:Linear:0.6966667;0.708333333333333:Linear:0.7;0.708333333333333:Linear:0.2633333;0.916666666666667:Linear:0"}),
    new Impeller.AnimRef<Impeller.IAnimationPartType> (layer: 4,
      animation: new Impeller.SpriteAnimationType ("Bloom Sparkle 2"){ 
        Frames = new System.Collections.Generic.Dictionary<int,Impeller.Scene> { { 1, Impeller.Scene.FromTexture (new Impeller.Texture (Textures.Tex016, new Impeller.Rectangle (892f,635f,535f,550f))).MoveOrigin (267.5f,275f) }},
        Timeline = "Image;C;1#Position;T;0:Linear:711.6795,-80.16648,0:0:0;1:Linear:711.5568,-38.50539,0:0:0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;T;0.125:Linear:0;0.333333333333333:Linear:1;0.541666666666667:Linear:0.2;0.708333333333333:Linear:0.8;0.875:Linear:0"}),
    new Impeller.AnimRef<Impeller.IAnimationPartType> (layer: Impeller.Maybe.Nothing,
      animation: new Impeller.HotspotAnimationType ("root"){ 
        Timeline = "Position;C;213.7,413.3395,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"})},
    new System.Collections.Generic.Dictionary<Impeller.AnimationVariant,Impeller.TimeRange> (Impeller.AnimationVariant.Comparer){ { Impeller.AnimationVariant.Default, new Impeller.TimeRange (0f,1f) }}, null);
    /// <summary>
    /// Arctic has one portrait image and two landscape images, Summer and Winter, and each of the
    /// three has a Half variant cut from the same texture.
    /// </summary>
    public static class Arctic {
      public static readonly Sprite BackgroundPortrait = new Sprite (new Texture (Textures.arcticTexturePortrait, new Rectangle (0f, 0f, 1796f, 1500f)), owner: default (HotspotSet));
      /// <summary>
      /// The portrait half is the bottom strip of the full 1796 by 1500 portrait: it starts at row
      /// 921 and is 579 tall, and 921 + 579 = 1500.
      /// </summary>
      public static readonly Sprite BackgroundPortraitHalf = new Sprite (new Texture (Textures.arcticTexturePortrait, new Rectangle (0f, 921f, 1796f, 579f)), owner: default (HotspotSet));
      public static readonly Sprite Summer = new Sprite (new Texture (Textures.arcticTextureLandscapeSummer, new Rectangle (0f, 0f, 2876f, 1386f)), owner: default (HotspotSet));
      /// <summary>
      /// The landscape half is the bottom strip of the full 2876 by 1386 image: 980 + 406 = 1386.
      /// </summary>
      public static readonly Sprite SummerdHalf = new Sprite (new Texture (Textures.arcticTextureLandscapeSummer, new Rectangle (0f, 980f, 2876f, 406f)), owner: default (HotspotSet));
      public static readonly Sprite Winter = new Sprite (new Texture (Textures.arcticTextureLandscapeWinter, new Rectangle (0f, 0f, 2876f, 1386f)), owner: default (HotspotSet));
      public static readonly Sprite WinterdHalf = new Sprite (new Texture (Textures.arcticTextureLandscapeWinter, new Rectangle (0f, 980f, 2876f, 406f)), owner: default (HotspotSet));
      /// <summary>
      /// Only BackgroundPortrait, Summer and Winter are listed, at indices 0, 1 and 2. The three
      /// Half sprites are reachable only through their own fields.
      /// </summary>
      public static readonly Impeller.Sprite [] Frames = new [] { BackgroundPortrait, Summer, Winter };
      public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
    }
    /// <summary>
    /// Desert, Forest, Ocean, Rainforest and Savannah share one layout: a 2876 by 1386 landscape
    /// and a 1796 by 1500 portrait taken from separate textures at origin 0,0, with the same
    /// bottom-strip halves as Arctic.
    /// </summary>
    public static class Desert {
      public static readonly Sprite Background = new Sprite (new Texture (Textures.dessertTextureLandscape, new Rectangle (0f, 0f, 2876f, 1386f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundHalf = new Sprite (new Texture (Textures.dessertTextureLandscape, new Rectangle (0f, 980f, 2876f, 406f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundPortrait = new Sprite (new Texture (Textures.desertTexturePortrait, new Rectangle (0f, 0f, 1796f, 1500f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundPortraitHalf = new Sprite (new Texture (Textures.desertTexturePortrait, new Rectangle (0f, 921f, 1796f, 579f)), owner: default (HotspotSet));
      /// <summary>
      /// Index 0 is the landscape and index 1 the portrait, here and in the four groups below; the
      /// Half sprites are not in Frames.
      /// </summary>
      public static readonly Impeller.Sprite [] Frames = new [] { Background, BackgroundPortrait };
      public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
    }
    public static class Forest {
      public static readonly Sprite Background = new Sprite (new Texture (Textures.forestTextureLandscape, new Rectangle (0f, 0f, 2876f, 1386f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundHalf = new Sprite (new Texture (Textures.forestTextureLandscape, new Rectangle (0f, 980f, 2876f, 406f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundPortrait = new Sprite (new Texture (Textures.forestTexturePortrait, new Rectangle (0f, 0f, 1796f, 1500f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundPortraitHalf = new Sprite (new Texture (Textures.forestTexturePortrait, new Rectangle (0f, 921f, 1796f, 579f)), owner: default (HotspotSet));
      /// <summary>
      /// Same arrangement as Desert: landscape at 0, portrait at 1.
      /// </summary>
      public static readonly Impeller.Sprite [] Frames = new [] { Background, BackgroundPortrait };
      public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
    }
    public static class Ocean {
      public static readonly Sprite Background = new Sprite (new Texture (Textures.oceanTextureLandscape, new Rectangle (0f, 0f, 2876f, 1386f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundHalf = new Sprite (new Texture (Textures.oceanTextureLandscape, new Rectangle (0f, 980f, 2876f, 406f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundPortrait = new Sprite (new Texture (Textures.oceanTexturePortrait, new Rectangle (0f, 0f, 1796f, 1500f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundPortraitHalf = new Sprite (new Texture (Textures.oceanTexturePortrait, new Rectangle (0f, 921f, 1796f, 579f)), owner: default (HotspotSet));
      public static readonly Impeller.Sprite [] Frames = new [] { Background, BackgroundPortrait };
      public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
    }
    public static class Rainforest {
      public static readonly Sprite Background = new Sprite (new Texture (Textures.rainforestTextureLandscape, new Rectangle (0f, 0f, 2876f, 1386f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundHalf = new Sprite (new Texture (Textures.rainforestTextureLandscape, new Rectangle (0f, 980f, 2876f, 406f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundPortrait = new Sprite (new Texture (Textures.rainforestTexturePortrait, new Rectangle (0f, 0f, 1796f, 1500f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundPortraitHalf = new Sprite (new Texture (Textures.rainforestTexturePortrait, new Rectangle (0f, 921f, 1796f, 579f)), owner: default (HotspotSet));
      public static readonly Impeller.Sprite [] Frames = new [] { Background, BackgroundPortrait };
      public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
    }
    /// <summary>
    /// Savannah repeats the Desert layout with its own landscape and portrait textures.
    /// </summary>
    public static class Savannah {
      public static readonly Sprite Background = new Sprite (new Texture (Textures.savannahTextureLandscape, new Rectangle (0f, 0f, 2876f, 1386f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundHalf = new Sprite (new Texture (Textures.savannahTextureLandscape, new Rectangle (0f, 980f, 2876f, 406f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundPortrait = new Sprite (new Texture (Textures.savannahTexturePortrait, new Rectangle (0f, 0f, 1796f, 1500f)), owner: default (HotspotSet));
      public static readonly Sprite BackgroundPortraitHalf = new Sprite (new Texture (Textures.savannahTexturePortrait, new Rectangle (0f, 921f, 1796f, 579f)), owner: default (HotspotSet));
      public static readonly Impeller.Sprite [] Frames = new [] { Background, BackgroundPortrait };
      public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
    }
  }
  public static partial class Menus {
    /// <summary>
    /// The two menu backgrounds come from separate textures and differ in shape: 2344 by 1758 for
    /// landscape and 860 by 1534 for portrait.
    /// </summary>
    public static readonly Sprite BackgroundLandscape = new Sprite (new Texture (Textures.MainBgTextureLandscape, new Rectangle (0f, 0f, 2344f, 1758f)), owner: default (HotspotSet));
    public static readonly Sprite BackgroundPortrait = new Sprite (new Texture (Textures.MainBgTexturePortrait, new Rectangle (0f, 0f, 860f, 1534f)), owner: default (HotspotSet));
    /// <summary>
    /// The cut region is 178 by 180, while the second rectangle is 180 by 180 and the offset is (2,
    /// 0). Offset plus cut gives 2 + 178 = 180 wide and 0 + 180 = 180 tall, so the cut reaches the
    /// box's right and bottom edges.
    /// </summary>
    public static readonly Sprite Check_Mark = new Sprite (new Texture (Textures.Tex016, new Rectangle (540f, 1609f, 178f, 180f)), new Rectangle (0f, 0f, 180f, 180f), new Vector2 (2f, 0f), default (HotspotSet));
    /// <summary>
    /// Level has the same 293 by 338 cut size as the EcosystemIcons, but it uses the constructor
    /// without a box or offset.
    /// </summary>
    public static readonly Sprite Level = new Sprite (new Texture (Textures.Tex016, new Rectangle (866f, 1262f, 293f, 338f)), owner: default (HotspotSet));
    /// <summary>
    /// With offset (72, 107), the 216 by 136 cut ends at 288 across and 243 down, inside its 360 by
    /// 360 box.
    /// </summary>
    public static readonly Sprite New = new Sprite (new Texture (Textures.Tex017, new Rectangle (829f, 0f, 216f, 136f)), new Rectangle (0f, 0f, 360f, 360f), new Vector2 (72f, 107f), default (HotspotSet));
    /// <summary>
    /// New_Spanish differs from New in cut size (315 by 166), box (400 by 360) and offset (68, 92),
    /// so code that swaps one for the other gets different bounds.
    /// </summary>
    public static readonly Sprite New_Spanish = new Sprite (new Texture (Textures.Tex016, new Rectangle (874f, 1609f, 315f, 166f)), new Rectangle (0f, 0f, 400f, 360f), new Vector2 (68f, 92f), default (HotspotSet));
    /// <summary>
    /// TrophyCase's 862 by 343 cut, offset by (2, 1), fills its 864 by 344 box exactly: 2 + 862 =
    /// 864 and 1 + 343 = 344.
    /// </summary>
    public static readonly Sprite TrophyCase = new Sprite (new Texture (Textures.Tex016, new Rectangle (0f, 1262f, 862f, 343f)), new Rectangle (0f, 0f, 864f, 344f), new Vector2 (2f, 1f), default (HotspotSet));
    /// <summary>
    /// All seven menu sprites are listed in declaration order, so Check_Mark is index 2 and
    /// TrophyCase is index 6.
    /// </summary>
    public static readonly Impeller.Sprite [] Frames = new [] { BackgroundLandscape, BackgroundPortrait, Check_Mark, Level, New, New_Spanish, TrophyCase };
    public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
    /// <summary>
    /// Five of the icons sit on a grid in Tex004. Columns start at 1154, 1451 and 1748, a step of
    /// 297, which is the 293 width plus 4. Rows start at 892 and 1234, a step of 342, which is the
    /// 338 height plus 4. Arctic is cut from a separate spot at 1567, 479.
    /// </summary>
    public static class EcosystemIcons {
      /// <summary>
      /// All six icons use a 311 by 351 box with offset (12, 5). The cut therefore ends at 12 + 293
      /// = 305 across and 5 + 338 = 343 down, leaving 6 and 8 pixels of the box beyond it.
      /// </summary>
      public static readonly Sprite Arctic = new Sprite (new Texture (Textures.Tex004, new Rectangle (1567f, 479f, 293f, 338f)), new Rectangle (0f, 0f, 311f, 351f), new Vector2 (12f, 5f), default (HotspotSet));
      public static readonly Sprite Desert = new Sprite (new Texture (Textures.Tex004, new Rectangle (1154f, 892f, 293f, 338f)), new Rectangle (0f, 0f, 311f, 351f), new Vector2 (12f, 5f), default (HotspotSet));
      public static readonly Sprite Forest = new Sprite (new Texture (Textures.Tex004, new Rectangle (1451f, 892f, 293f, 338f)), new Rectangle (0f, 0f, 311f, 351f), new Vector2 (12f, 5f), default (HotspotSet));
      public static readonly Sprite Ocean = new Sprite (new Texture (Textures.Tex004, new Rectangle (1748f, 892f, 293f, 338f)), new Rectangle (0f, 0f, 311f, 351f), new Vector2 (12f, 5f), default (HotspotSet));
      public static readonly Sprite Rainforest = new Sprite (new Texture (Textures.Tex004, new Rectangle (1154f, 1234f, 293f, 338f)), new Rectangle (0f, 0f, 311f, 351f), new Vector2 (12f, 5f), default (HotspotSet));
      public static readonly Sprite Savannah = new Sprite (new Texture (Textures.Tex004, new Rectangle (1451f, 1234f, 293f, 338f)), new Rectangle (0f, 0f, 311f, 351f), new Vector2 (12f, 5f), default (HotspotSet));
      /// <summary>
      /// The order Arctic, Desert, Forest, Ocean, Rainforest, Savannah matches LevelIcons.Frames,
      /// so the same index names the same ecosystem in both arrays.
      /// </summary>
      public static readonly Impeller.Sprite [] Frames = new [] { Arctic, Desert, Forest, Ocean, Rainforest, Savannah };
      public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
    }
    /// <summary>
    /// Arctic, Forest and Rainforest use the plain constructor. Desert, Ocean and Savannah add a
    /// box and offset whose sizes are close to those of the plain ones.
    /// </summary>
    public static class LevelIcons {
      public static readonly Sprite Arctic = new Sprite (new Texture (Textures.Tex016, new Rectangle (722f, 1609f, 148f, 168f)), owner: default (HotspotSet));
      /// <summary>
      /// Offset (0, 10) puts the 146 by 151 cut at 146 across and 10 + 151 = 161 down, inside the
      /// 148 by 161 box.
      /// </summary>
      public static readonly Sprite Desert = new Sprite (new Texture (Textures.Tex016, new Rectangle (1233f, 1820f, 146f, 151f)), new Rectangle (0f, 0f, 148f, 161f), new Vector2 (0f, 10f), default (HotspotSet));
      public static readonly Sprite Forest = new Sprite (new Texture (Textures.Tex016, new Rectangle (1385f, 1609f, 148f, 163f)), owner: default (HotspotSet));
      /// <summary>
      /// Ocean's cut ends at 1 + 147 = 148 across and 3 + 153 = 156 down, within its 149 by 159
      /// box.
      /// </summary>
      public static readonly Sprite Ocean = new Sprite (new Texture (Textures.Tex016, new Rectangle (586f, 1820f, 147f, 153f)), new Rectangle (0f, 0f, 149f, 159f), new Vector2 (1f, 3f), default (HotspotSet));
      public static readonly Sprite Rainforest = new Sprite (new Texture (Textures.Tex016, new Rectangle (1537f, 1609f, 148f, 161f)), owner: default (HotspotSet));
      /// <summary>
      /// Savannah's cut ends at 1 + 145 = 146 across and fills the full 161 height of its box.
      /// </summary>
      public static readonly Sprite Savannah = new Sprite (new Texture (Textures.Tex016, new Rectangle (1689f, 1609f, 145f, 161f)), new Rectangle (0f, 0f, 148f, 161f), new Vector2 (1f, 0f), default (HotspotSet));
      public static readonly Impeller.Sprite [] Frames = new [] { Arctic, Desert, Forest, Ocean, Rainforest, Savannah };
      public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
    }
    public static class Postcards {
      /// <summary>
      /// BottomLeft starts at x 789 in Tex007, 4 pixels right of the 785-wide bloom region that
      /// begins at x 0 on the same row (964).
      /// </summary>
      public static readonly Sprite BottomLeft = new Sprite (new Texture (Textures.Tex007, new Rectangle (789f, 964f, 864f, 699f)), owner: default (HotspotSet));
      public static readonly Sprite BottomRight = new Sprite (new Texture (Textures.Tex008, new Rectangle (966f, 0f, 1010f, 678f)), owner: default (HotspotSet));
      /// <summary>
      /// The 888 by 623 cut, offset by 7, ends at 895 across inside a 902 by 639 box.
      /// </summary>
      public static readonly Sprite Lose = new Sprite (new Texture (Textures.Tex016, new Rectangle (890f, 0f, 888f, 623f)), new Rectangle (0f, 0f, 902f, 639f), new Vector2 (7f, 0f), default (HotspotSet));
      /// <summary>
      /// Lose_Spanish has the same cut size, box and offset as Lose and comes from another spot in
      /// Tex016, so either one occupies the same bounds.
      /// </summary>
      public static readonly Sprite Lose_Spanish = new Sprite (new Texture (Textures.Tex016, new Rectangle (0f, 635f, 888f, 623f)), new Rectangle (0f, 0f, 902f, 639f), new Vector2 (7f, 0f), default (HotspotSet));
      public static readonly Sprite TopLeft = new Sprite (new Texture (Textures.Tex008, new Rectangle (0f, 0f, 962f, 690f)), owner: default (HotspotSet));
      public static readonly Sprite TopRight = new Sprite (new Texture (Textures.Tex008, new Rectangle (0f, 694f, 910f, 674f)), owner: default (HotspotSet));
      /// <summary>
      /// Win comes from Tex015 while Win_Spanish comes from Tex016. Both are 886 by 631, sit at
      /// offset 7 in a 900 by 648 box, and so end at 893 across.
      /// </summary>
      public static readonly Sprite Win = new Sprite (new Texture (Textures.Tex015, new Rectangle (926f, 1298f, 886f, 631f)), new Rectangle (0f, 0f, 900f, 648f), new Vector2 (7f, 0f), default (HotspotSet));
      public static readonly Sprite Win_Spanish = new Sprite (new Texture (Textures.Tex016, new Rectangle (0f, 0f, 886f, 631f)), new Rectangle (0f, 0f, 900f, 648f), new Vector2 (7f, 0f), default (HotspotSet));
      /// <summary>
      /// The eight postcards are listed alphabetically, so Lose is index 2, Win is index 6, and
      /// each Spanish variant follows its base sprite.
      /// </summary>
      public static readonly Impeller.Sprite [] Frames = new [] { BottomLeft, BottomRight, Lose, Lose_Spanish, TopLeft, TopRight, Win, Win_Spanish };
      /// <summary>
      /// This is the last Animation in the file and takes the same constant and 1 as the others.
      /// </summary>
      public static readonly Impeller.IAnimatableType<Impeller.Sprite> Animation = new KeyFrameAnimationType<Impeller.Sprite> (0.04166667f, Frames, 1);
    }
  }
}
