/*
 * Builds the hawk's sprite data once, in a static constructor. The main piece is a layered
 * animation whose parts are a shadow, a dead pose, tail, feet, flying wings, the body, resting
 * wings and a hotspot. It also holds named time ranges for the Leave, Enter, Death and default
 * variants and a fixed last frame for Death. Two small still sprites get a key-frame animation
 * over them, and a nested class holds a single bone particle. All images are cut from
 * Textures.Tex017, and each part carries a text timeline whose stretches the named ranges select.
 */
using System.Collections.Generic;
using Impeller;

public static partial class Sprites
{
  public static partial class Tiles
  {
    public static partial class Hawk
    {
      /// <summary>
      /// Runs once before Hawk is first used and assigns its static members in statement order.
      /// Tiny and TinyDead must be assigned before the Frames array reads them, and Frames before
      /// the key-frame animation takes it, or they would hold unassigned values. In Anim, Leave (0
      /// to 1) and Enter (0.9583 to 1.5) overlap by one 0.0417 step. Death runs from 1.4583 to
      /// 2.5417, which is the time of the dead part's last position key, and Default covers only
      /// the first 0.0417.
      /// </summary>
      static Hawk()
      {
        // Parts, variant ranges and pre-rendered frames go in as one call. Each timeline splits
        // channels by '#', and each channel is either one value or a ';' list of
        // time:interpolation:value keys. Some parts hand over to one another through opacity keys.
        // WingL and wingR step from 0 at 0.0833 to 1 at 0.125 while wingrestL and wingrestR step
        // from 1 to 0, and the two pairs swap back by 1.4583. Near the end of Death, hawk base
        // drops from 1 at 2.375 to 0 at 2.4167, while dead rises from 0 at 2.4167 to 1 at 2.4583.
        Anim = new ZIAnimType(
          new[]
          {
            new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("Ground5Copy") { Frames = new Dictionary<int, Scene>(), Timeline = "Image;C;1#Position;C;0,27,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1" }),
            new AnimRef<IAnimationPartType>(11, new SpriteAnimationType("shadow") { Frames = new Dictionary<int, Scene> { { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1504, 1266, 91, 62))).Scale(2.645503f).MoveOrigin(121, 82.5f) } }, Timeline = "Image;C;1#Position;C;4.40547562,149.908157,0#Rotation;C;0,0,0#Scale;T;0.0833333333333333:Linear:1.2,1;0.125:Linear:1.8,0.8;1.45833333333333:Linear:1.2,1#Opacity;T;0.0833333333333333:Linear:1;0.708333333333333:Linear:1;0.875:Linear:0;1.25:Linear:0;1.41666666666667:Linear:1" }),
            new AnimRef<IAnimationPartType>(11, new SpriteAnimationType("dead") { Frames = new Dictionary<int, Scene> { { 1, Scene.Group(new[] { Scene.Space(new Rectangle(0, 0, 75, 89)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(559, 925, 75, 86))).Translate(new Vector2(0, 0)) }).Scale(4.290004f).MoveOrigin(161.5f, 190) } }, Timeline = "Image;C;1#Position;T;2.41666666666667:Linear:0,0,0:0:0;2.45833333333333:Linear:0,60,0:0:0;2.5:Linear:0,17,0:0:0;2.54166666666667:Linear:0,26,0:0:0#Rotation;C;0,0,0#Scale;T;2.41666666666667:Linear:1,1;2.45833333333333:Linear:1.11,0.81;2.5:Linear:1,1#Opacity;T;1.41666666666667:Stepped:0;2.41666666666667:Stepped:0;2.45833333333333:Linear:1" }),
            new AnimRef<IAnimationPartType>(8, new SpriteAnimationType("tail") { Frames = new Dictionary<int, Scene> { { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1219, 1666, 70, 27))).Scale(3.455746f).MoveOrigin(114.9f, -4.399994f) } }, Timeline = "Image;C;1#Position;T;0.5:Linear:-4.222803,65.05006,0:0:0;0.541666666666667:Linear:-4.222803,45.0500565,0:0:0;0.666666666666667:Linear:-4.222803,69.05006,0:0:0;1.41666666666667:Linear:-4.222803,69.05006,0:0:0;1.54166666666667:Linear:-4.222803,61.0500565,0:0:0;1.625:Linear:-4.222803,65.05006,0:0:0;1.79166666666667:Linear:-4.222803,65.05006,0:0:0;1.875:Linear:-4.222803,62.0500565,0:0:0;1.95833333333333:Linear:-4.222803,69.05006,0:0:0;2.04166666666667:Linear:-4.222803,66.05006,0:0:0#Rotation;T;1.91666666666667:Linear:0,0,0;2.04166666666667:Linear:0,0,0.2443461;2.125:Linear:0,0,0#Scale;T;0.583333333333333:Linear:1,1;0.666666666666667:Linear:1,1.20666671;1.41666666666667:Stepped:1,1;1.45833333333333:Linear:1,1;1.66666666666667:Linear:1,1.15333343;1.91666666666667:Linear:1,1#Opacity;C;1" }),
            new AnimRef<IAnimationPartType>(8, new SpriteAnimationType("feetL") { Frames = new Dictionary<int, Scene> { { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1521, 1666, 24, 25))).Scale(3.108508f).MoveOrigin(27.07733f, 8.659267f) } }, Timeline = "Image;C;1#Position;T;0.5:Linear:54.6133041,128.64476,0:0:0;0.625:Linear:54.6133041,138.64476,0:0:0;1.41666666666667:Linear:54.6133041,138.64476,0:0:0;1.58333333333333:Linear:54.6133041,120.64476,0:0:0;1.70833333333333:Linear:54.6133041,127.64476,0:0:0;1.83333333333333:Linear:54.6133041,124.64476,0:0:0;1.91666666666667:Linear:54.6133041,130.64476,0:0:0#Rotation;T;1.91666666666667:Linear:0,0,0;2:Linear:0,0,0.558505356;2.08333333333333:Linear:0,0,-0.4276057;2.125:Linear:0,0,0.575958669;2.20833333333333:Linear:0,0,0#Scale;T;0.625:Linear:1,1;0.666666666666667:Linear:1,1.75333333;0.75:Linear:1,1#Opacity;C;1" }),
            new AnimRef<IAnimationPartType>(8, new SpriteAnimationType("feetR") { Frames = new Dictionary<int, Scene> { { 1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1411, 1666, 25, 26))).Scale(3.050514f).MoveOrigin(48.92267f, 5.018379f) } }, Timeline = "Image;C;1#Position;T;0.5:Linear:-52.1860962,125.0039,0:0:0;0.625:Linear:-52.1860962,133.0039,0:0:0;1.41666666666667:Linear:-52.1860962,133.0039,0:0:0;1.58333333333333:Linear:-52.1860962,117.003906,0:0:0;1.70833333333333:Linear:-52.1860962,124.003906,0:0:0;1.83333333333333:Linear:-52.1860962,120.003906,0:0:0;1.91666666666667:Linear:-52.1860962,126.003906,0:0:0#Rotation;T;1.91666666666667:Linear:0,0,0;2:Linear:0,0,0.532325447;2.08333333333333:Linear:0,0,-0.514872134;2.125:Linear:0,0,0.3577925;2.20833333333333:Linear:0,0,0#Scale;T;0.625:Linear:1,1;0.666666666666667:Linear:1,1.78666663;0.75:Linear:1,1#Opacity;C;1" }),
            new AnimRef<IAnimationPartType>(8, new SpriteAnimationType("WingL") { Frames = new Dictionary<int, Scene> { { 1, Scene.Group(new[] { Scene.Space(new Rectangle(0, 0, 78, 120)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(317, 273, 78, 118))).Translate(new Vector2(0, 2)) }).Scale(3.281157f).MoveOrigin(5.299973f, 287.4f) } }, Timeline = "Image;C;1#Position;T;0.5:Linear:81.60005,-61.59999,0:0:0#Rotation;T;0.125:Linear:0,0,0;0.166666666666667:Linear:0,0,-0.29888764;0.208333333333333:Linear:0,0,-0.235619441;0.291666666666667:Linear:0,0,0.139626339;0.375:Linear:0,0,-0.05235988;0.416666666666667:Linear:0,0,0;0.583333333333333:EaseOut:0,0,0;0.666666666666667:Linear:0,0,0.7504916;0.791666666666667:Linear:0,0,0.366519153#Scale;C;1,1#Opacity;T;0.0833333333333333:Stepped:0;0.125:Stepped:1;1.45833333333333:Linear:0" }),
            new AnimRef<IAnimationPartType>(8, new SpriteAnimationType("wingR") { Frames = new Dictionary<int, Scene> { { 1, Scene.Group(new[] { Scene.Space(new Rectangle(0, 0, 79, 121)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1728, 144, 79, 119))).Translate(new Vector2(0, 2)) }).Scale(3.268582f).MoveOrigin(238.1001f, 281.8f) } }, Timeline = "Image;C;1#Position;C;-97.59989,-62.3999062,0#Rotation;T;0.125:Linear:0,0,0;0.166666666666667:Linear:0,0,0.1919862;0.208333333333333:Linear:0,0,0.139626339;0.291666666666667:Linear:0,0,-0.139626339;0.375:Linear:0,0,0.05235988;0.416666666666667:Linear:0,0,0;0.583333333333333:EaseOut:0,0,0;0.666666666666667:Linear:0,0,-0.680678368;0.791666666666667:Linear:0,0,-0.37524575#Scale;C;1,1#Opacity;T;0.0833333333333333:Stepped:0;0.125:Stepped:1;1.45833333333333:Linear:0" }),
            new AnimRef<IAnimationPartType>(11, new SpriteAnimationType("hawk base") { Frames = new Dictionary<int, Scene> { { 1, Scene.Group(new[] { Scene.Space(new Rectangle(0, 0, 91, 108)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1140, 512, 91, 103))).Translate(new Vector2(0, 4)) }).Scale(3.533837f).MoveOrigin(161.5f, 191f) } }, Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:0,0,0:0:0;0.125:Linear:-0.2227731,17.89968,0:0:0;0.208333333333333:Linear:0,-6.881281,0:0:0;0.291666666666667:Linear:0,0,0:0:0;0.5:Linear:0,0,0:0:0;0.541666666666667:Linear:0,35.08832,0:0:0;0.583333333333333:EaseIn:0,35.08832,0:0:0;0.958333333333333:Linear:-1.77492714,-4807.50635,0:0:0;1.375:Linear:-1.77493286,-291.3963,0:0:0;1.41666666666667:Linear:0,0,0:0:0;1.58333333333333:Linear:0,46,0:0:0;1.70833333333333:Linear:0,-214,0:0:0;1.79166666666667:Linear:0,-179,0:0:0;2.16666666666667:Linear:0,-214,0:0:0;2.20833333333333:EaseIn:0,-233,0:0:0;2.375:Linear:0,13,0:0:0;2.41666666666667:Linear:0,60,0:0:0;2.45833333333333:Linear:0,17,0:0:0;2.5:Linear:0,26,0:0:0#Rotation;T;1.875:Linear:0,0,0;1.91666666666667:Linear:0,0,0;2.04166666666667:Linear:0,0,-3.28121877;2.08333333333333:Linear:0,0,-3.036873;2.125:Linear:0,0,-3.14159274#Scale;T;0.0416666666666667:Linear:1,1;0.125:Linear:1,0.933333337;0.208333333333333:Linear:1,1.05;0.291666666666667:Linear:1,1;0.5:Linear:1,1;0.541666666666667:Linear:1,0.83;0.583333333333333:Linear:1,0.83;0.958333333333333:Linear:1,1.02666664;1.41666666666667:Linear:1,1;1.58333333333333:Linear:1.12333333,0.83;1.66666666666667:Linear:0.906666636,1.12333333;1.75:Linear:1,1;2.16666666666667:Linear:1,1;2.29166666666667:Linear:1,1.1;2.375:Linear:0.913333356,1.0866667;2.41666666666667:Linear:1.11,0.81;2.45833333333333:Linear:1,1#Opacity;T;2.375:Stepped:1;2.41666666666667:Linear:0" }),
            new AnimRef<IAnimationPartType>(8, new SpriteAnimationType("wingrestR") { Frames = new Dictionary<int, Scene> { { 1, Scene.Group(new[] { Scene.Space(new Rectangle(0, 0, 22, 62)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1599, 1266, 21, 62))).Translate(new Vector2(1, 0)) }).Scale(3.533837f).MoveOrigin(60.55407f, 55.32356f) } }, Timeline = "Image;C;1#Position;C;-83.30355,-61.74949,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;T;0.0833333333333333:Stepped:1;0.125:Stepped:0;1.41666666666667:Stepped:0;1.45833333333333:Linear:1" }),
            new AnimRef<IAnimationPartType>(8, new SpriteAnimationType("wingrestL") { Frames = new Dictionary<int, Scene> { { 1, Scene.Group(new[] { Scene.Space(new Rectangle(0, 0, 27, 61)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1709, 1266, 24, 61))).Translate(new Vector2(3, 0)) }).Scale(3.533837f).MoveOrigin(25.54544f, 50.17296f) } }, Timeline = "Image;C;1#Position;C;83.55826,-70.7789,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;T;0.0833333333333333:Stepped:1;0.125:Stepped:0;1.41666666666667:Stepped:0;1.45833333333333:Linear:1" }),
            new AnimRef<IAnimationPartType>(Maybe.Nothing, new HotspotAnimationType("base") { Timeline = "Position;C;-0.909527659,-11.022541,0#Rotation;C;0,0,0#Scale;C;0.21,0.21#Opacity;C;1" }),
          },
          new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer)
          {
            { new AnimationVariant("Leave"), new TimeRange(0.0f, 1.0f) },
            { new AnimationVariant("Enter"), new TimeRange(0.9583333f, 1.5f) },
            { new AnimationVariant("Death"), new TimeRange(1.4583334f, 2.5416667f) },
            { AnimationVariant.Default, new TimeRange(0.0f, 0.041666668f) },
          },
          new Dictionary<PreRenderedFrame, Scene>
          {
            { new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(new[] { Scene.Space(new Rectangle(-89.02074f, -47.55949f, 176.8178f, 111.6771f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1933, 925, 62, 83))).Translate(new Vector2(-31.02074f, -45.55949f)) }) },
          }
        );

        // Tiny and TinyDead are given the same 32 by 41 Rectangle, while their texture regions
        // differ (31 by 41 and 29 by 38) and each has its own Vector2. Keep the shared rectangle
        // in step if either region is recut.
        Tiny = new Sprite(new Texture(Textures.Tex017, new Rectangle(1745, 1571, 31, 41)), new Rectangle(0, 0, 32, 41), new Vector2(1, 0), default(HotspotSet));
        TinyDead = new Sprite(new Texture(Textures.Tex017, new Rectangle(1272, 1620, 29, 38)), new Rectangle(0, 0, 32, 41), new Vector2(2, 2), default(HotspotSet));
        // Tiny sits at index 0 and TinyDead at index 1. The key-frame animation below receives
        // this array, so reordering it changes which sprite each of its frames shows.
        Frames = new Sprite[] { Tiny, TinyDead };
        // The 0.04166667 step is 1/24, the same width as Anim's Default range of 0 to 0.041666668.
        Animation = new KeyFrameAnimationType<Sprite>(0.04166667f, Frames, 1);
      }

      /// <summary>
      /// Sprites for the hawk's death particles: one bone image, exposed both as a one-element
      /// Frames array and as an animation built from that image alone.
      /// </summary>
      public static class DeathParticles
      {
        /// <summary>
        /// Unlike Tiny and TinyDead, Bone is built from only its texture region and a default
        /// HotspotSet, with no separate Rectangle or Vector2.
        /// </summary>
        public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017, new Rectangle(2009, 650, 23, 23)), default(HotspotSet));
        /// <summary>
        /// Static field initializers run in textual order, so Bone must stay above Frames and
        /// Animation; moved below them, it would still be unassigned when they read it.
        /// </summary>
        public static readonly Sprite[] Frames = new Sprite[] { Bone };
        /// <summary>
        /// Since it is given only Bone, this animation has no other sprite to yield, unlike Hawk's
        /// key-frame Animation over Tiny and TinyDead.
        /// </summary>
        public static readonly IAnimatableType<Sprite> Animation = new ConstantAnimation<Sprite>(Bone);
      }
    }
  }
}
