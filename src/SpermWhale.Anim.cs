/*
 * Builds the sperm whale tile animation as one ZIAnimType that layers several parts, all cut from
 * regions of Textures.Tex017. Each sprite part pairs a dictionary of numbered Scenes with a
 * Timeline string. Its '#'-separated tracks (Image, Position, Rotation, Scale, Opacity) each hold
 * either one C value or a list of T entries of time, Linear and value. The head's Image values 1
 * and 2 match its Frames keys. Named variants then pick a time window of that shared timeline, and
 * a second dictionary holds ready Scenes keyed by variant and FirstOrLast.
 */
using Impeller;

public static partial class Sprites {
  public static partial class Tiles {

    public static partial class SpermWhale {
      /// <summary>
      /// Runs once, before the first access to any static member of SpermWhale, and builds Anim in
      /// one expression. If any step throws, such as a duplicate key in either dictionary
      /// initializer, the type fails to initialize and every later access throws
      /// TypeInitializationException.
      /// </summary>
      static SpermWhale() {
      // Of the seven parts, the empty Ground5Copy and the hotspot take Maybe.Nothing first, the
      // fins take 5 and the rest take 6. Timeline times are multiples of 1/24; for example
      // 0.291666 is 7/24, and the Death range of 1.6666666 spans 40/24 while Default and Idle span
      // one step. Head Opacity falls from 1 to 0 while dead rises from 0 to 1 between 28/24 and
      // 29/24, so one replaces the other. Head scales 81×83 by 3.223605 to about 261×268, and its
      // origin (130.5, 134) is near half of that. Death gets only a Last snapshot.
      Anim = new ZIAnimType(new AnimRef<IAnimationPartType>[] { new AnimRef<IAnimationPartType>(Maybe.Nothing, new SpriteAnimationType("Ground5Copy")
{Frames = new System.Collections.Generic.Dictionary<int, Scene>
()
,Timeline = "Image;C;1#Position;C;0,25.23137,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1"})
, new AnimRef<IAnimationPartType>((Maybe<int>)6, new SpriteAnimationType("001")
{Frames = new System.Collections.Generic.Dictionary<int, Scene>
{{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1680f, 1518f, 95f, 47f))).Scale(8f).MoveOrigin(378f, 188f)}}
,Timeline = "Image;C;1#Position;C;3.03407,107.709595,0#Rotation;C;0,0,0#Scale;C;0.5,0.5#Opacity;T;0.0416666666666667:Linear:1;0.291666666666667:Linear:0"})
, new AnimRef<IAnimationPartType>((Maybe<int>)6, new SpriteAnimationType("dead")
{Frames = new System.Collections.Generic.Dictionary<int, Scene>
{{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1891f, 1105f, 103f, 74f))).Scale(3.636364f).MoveOrigin(187.5f, 134f)}}
,Timeline = "Image;C;1#Position;T;1.20833333333333:Linear:3.23840022,32.35199,0:0:0;1.25:Linear:3.23840022,-1.24799728,0:0:0;1.29166666666667:Linear:3.23840022,10.8469791,0:0:0#Rotation;C;0,0,0#Scale;T;1.16666666666667:Linear:1,0.823;1.20833333333333:Linear:1,0.823;1.25:Linear:1,1.1;1.29166666666667:Linear:1,1;1.33333333333333:Linear:1,1;1.70833333333333:Linear:0.17,0.170000017#Opacity;T;0.0416666666666667:Linear:0;1.16666666666667:Linear:0;1.20833333333333:Linear:1;1.33333333333333:Linear:1;1.70833333333333:Linear:0"})
, new AnimRef<IAnimationPartType>((Maybe<int>)5, new SpriteAnimationType("finL")
{Frames = new System.Collections.Generic.Dictionary<int, Scene>
{{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(2013f, 1306f, 25f, 21f))).Scale(3.397623f).MoveOrigin(13.5f, 13f)}}
,Timeline = "Image;C;1#Position;C;98,61,0#Rotation;T;0.0833333333333333:Linear:0,0,0;0.166666666666667:Linear:0,0,0.279252678;0.333333333333333:Linear:0,0,-0.383972436;0.458333333333333:Linear:0,0,0.07853982;0.541666666666667:Linear:0,0,0;0.583333333333333:Linear:0,0,0.8901179;0.75:Linear:0,0,-0.235619426;0.833333333333333:Linear:0,0,0.122173056;0.875:Linear:0,0,0;1:Linear:0,0,-0.567232;1.08333333333333:Linear:0,0,0.1919862#Scale;C;1,1#Opacity;C;1"})
, new AnimRef<IAnimationPartType>((Maybe<int>)5, new SpriteAnimationType("finR")
{Frames = new System.Collections.Generic.Dictionary<int, Scene>
{{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1762f, 1666f, 29f, 24f))).Scale(2.882699f).MoveOrigin(71.5f, 11f)}}
,Timeline = "Image;C;1#Position;C;-101,62,0#Rotation;T;0.0833333333333333:Linear:0,0,0;0.166666666666667:Linear:0,0,-0.1832596;0.333333333333333:Linear:0,0,0.471238852;0.458333333333333:Linear:0,0,-0.0610865951;0.541666666666667:Linear:0,0,0;0.583333333333333:Linear:0,0,0.6981317;0.75:Linear:0,0,-0.767944932;0.833333333333333:Linear:0,0,0.0610864758;0.875:Linear:0,0,0;1:Linear:0,0,0.6195919;1.08333333333333:Linear:0,0,-0.148352981#Scale;C;1,1#Opacity;C;1"})
, new AnimRef<IAnimationPartType>((Maybe<int>)6, new SpriteAnimationType("head")
{Frames = new System.Collections.Generic.Dictionary<int, Scene>
{{1, Scene.Group(new [] {Scene.Space(new Rectangle(0f, 0f, 81f, 83f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(0f, 1018f, 80f, 83f))).Translate(new Vector2(0f, 0f))}
).Scale(3.223605f).MoveOrigin(130.5f, 134f)}, {2, Scene.Group(new [] {Scene.Space(new Rectangle(0f, 0f, 81f, 83f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(84f, 1018f, 80f, 83f))).Translate(new Vector2(0f, 0f))}
).Scale(3.223605f).MoveOrigin(130.5f, 134f)}}
,Timeline = "Image;T;0.0416666666666667:Linear:1;0.125:Linear:2;0.375:Linear:1;0.541666666666667:Linear:1;0.583333333333333:Linear:2#Position;T;0.0416666666666667:Linear:0,0,0:0:0;0.125:Linear:0.0362501368,29.7954578,0:0:0;0.291666666666667:Linear:-0.8288244,-80.31825,0:0:0;0.375:Linear:-0.5743079,-67.3379059,0:0:0;0.916666666666667:Linear:-0.5743079,-67.3379059,0:0:0;1.04166666666667:Linear:-1.24558532,-95.84609,0:0:0;1.16666666666667:Linear:0.183559418,33.16358,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.541666666666667:Linear:0,0,0;0.708333333333333:Linear:0,0,-3.44847965;0.75:Linear:0,0,-3.01142;0.791666666666667:Linear:0,0,-3.132866#Scale;T;0.0416666666666667:Linear:1,1;0.125:Linear:1,0.78;0.291666666666667:Linear:1,1.06333327;0.375:Linear:1,1;0.916666666666667:Linear:1,1;1.04166666666667:Linear:1,1.04;1.125:Linear:1,1.04;1.16666666666667:Linear:1,0.8233333#Opacity;T;1.16666666666667:Linear:1;1.20833333333333:Linear:0"})
, new AnimRef<IAnimationPartType>(Maybe.Nothing, new HotspotAnimationType("base")
{Timeline = "Position;C;0.32007584,-8.018002,0#Rotation;C;0,0,0#Scale;C;0.22,0.25#Opacity;C;1"})}, new System.Collections.Generic.Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) { {new AnimationVariant("Death"), new TimeRange(0f, 1.6666666f)}
, {AnimationVariant.Default, new TimeRange(0f, 0.041666668f)}
, {new AnimationVariant("Idle"), new TimeRange(0f, 0.041666668f)}}
, new System.Collections.Generic.Dictionary<PreRenderedFrame, Scene> { {new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(new [] {Scene.Space(new Rectangle(-40.59243f, -41.518f, 83.16f, 83.9274f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1580f, 925f, 83f, 84f))).Translate(new Vector2(-40.59243f, -41.518f))}
)}
, {new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(new [] {Scene.Space(new Rectangle(-40.59243f, -41.518f, 83.16f, 83.9274f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1667f, 925f, 83f, 84f))).Translate(new Vector2(-40.59243f, -41.518f))}
)}
, {new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(new [] {Scene.Space(new Rectangle(-40.59243f, -27.59243f, 83.16f, 70.00182f)), Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1188f, 1706f, 21f, 18f))).Translate(new Vector2(-9.592426f, -14.59243f))}
)}});
      }
    }
  }
}
