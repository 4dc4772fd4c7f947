/*
 * Defines the fox tile's animation as one static ZIAnimType built from twelve sprite parts. Each
 * part is cropped from the Tex017 atlas and driven by its own Timeline string. A Timeline joins
 * its Image, Position, Rotation, Scale and Opacity channels with '#'. Channels tagged T list
 * ';'-separated keys written as time:easing:values, and channels tagged C hold a single value. The
 * timeRanges map marks the Default, Idle and Death spans on that shared clock, and
 * preRenderedFrames supplies ready-made scenes for the ends of some variants. The Anim field is
 * assigned once, when the Fox class is first initialised.
 */
using Impeller;
using System.Collections.Generic;

// -------------------------------------------------------
// THIS FILE IS AUTO-GENERATED.
// DO NOT MANUALLY MODIFY ANY CONTENTS OF THIS FILE.
// -------------------------------------------------------
public static partial class Sprites {
  public static partial class Tiles {
    public static partial class Fox {
      /// <summary>
      /// The parts array is declared with size 12, so adding or removing a part also means changing
      /// that number, or the initializer will not compile. Death spans 0.041666668 to 1.3333334,
      /// about 1.29 s or 31 steps of 1/24 s. That span takes in the body's last key at 1.1667 and
      /// deadwolfvar's last key at 1.3333. Between 1.125 and 1.1667 the body's opacity runs from 1
      /// to 0 while deadwolfvar's runs from 0 to 1. Default and Idle both span only 0 to 1/24.
      /// timeRanges matches variants through AnimationVariant.Comparer.
      /// </summary>
      public static readonly ZIAnimType Anim =
      new ZIAnimType(
        parts: new AnimRef<IAnimationPartType>[12] {
          new AnimRef<IAnimationPartType>(Maybe.Nothing,
            new SpriteAnimationType("Ground5Copy") {
              Timeline = "Image;C;1#Position;C;0,27.6,0#Rotation;C;0,0,0#Scale;C;1,1#Opacity;C;1",
              Frames = new Dictionary<int, Scene> {
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(Maybe.Nothing,
            new SpriteAnimationType("wolf shadow") {
              Timeline = "Image;C;1#Position;C;-7,-24,0#Rotation;C;0,0,0#Scale;C;0.28,0.28#Opacity;C;1",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1305f, 1401f, 81f, 55f))).Scale(3.571429f).MoveOrigin(124.215f, -50.3214f), 
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(3,
            new SpriteAnimationType("wolf tail") {
              Timeline = "Image;C;1#Position;C;9.639071,-80.03218,48#Rotation;T;0.0416666666666667:Linear:0,0,-0.1396263;0.125:Linear:0,0,0.5497788;0.25:Linear:0,0,0.1308997;0.375:Linear:0,0,-1.151917;0.458333333333333:Linear:0,0,-1.151917;0.583333333333333:Linear:0,0,0.1832596;0.666666666666667:Linear:0,0,0.5198588;0.875:Linear:0,0,-0.9293878#Scale;C;1,1#Opacity;T;1.04166666666667:Linear:1;1.08333333333333:Linear:0",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.Group(new Scene[] {
                  Scene.Space(new Rectangle(0f, 0f, 67f, 61f)),
                  Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1910f, 1401f, 67f, 54f))).Translate(new Vector2(0f, 7f)),
                }).Scale(2.543364f).MoveOrigin(131.3962f, 82.79953f), 
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(1,
            new SpriteAnimationType("wolf body") {
              Timeline = "Image;T;1.125:Linear:1;1.16666666666667:Linear:1#Position;T;0.0416666666666667:Linear:17.99681,-4.101157,0:0:0;0.125:Linear:19.01168,27.35984,0:0:0;0.291666666666667:EaseOut:19.01168,27.35984,0:0:0;0.458333333333333:Linear:16.94324,-138.1163,0:0:0;0.666666666666667:Linear:15.89834,-81.6918,0:0:0;0.75:Linear:15.48038,-59.12199,0:0:0;0.875:Linear:15.48038,-59.12199,0:0:0;0.958333333333333:EaseIn:16.94324,-70.82485,0:0:0;1.08333333333333:Linear:25.72038,66.68373,0:0:0;1.125:Linear:24.93629,119.0892,0:0:0;1.125:Linear:33.93629,119.0892,0:0:0#Rotation;T;0.583333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,0;0.75:Linear:0,0,-3.141593#Scale;T;0.0416666666666667:Linear:1,1;0.208333333333333:Linear:1,0.9366667;0.25:Linear:1,1;0.333333333333333:Linear:1,1.126667;0.333333333333333:Linear:0.98,1.126667;0.541666666666667:Linear:1,1;1.08333333333333:Linear:0.9766667,1.056667#Opacity;T;1.125:Linear:1;1.16666666666667:Linear:0",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.Group(new Scene[] {
                  Scene.Space(new Rectangle(0f, 0f, 58f, 59f)),
                  Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(649f, 1337f, 57f, 59f))).Translate(new Vector2(0f, 0f)),
                }).Scale(3.169906f).MoveOrigin(92.2657f, 90.23127f), 
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(3,
            new SpriteAnimationType("wolf right leg upper") {
              Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:83.68069,52.03057,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,-0.3490658;0.333333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,0;0.791666666666667:Linear:0,0,0.148353#Scale;C;1,1#Opacity;C;1",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.Group(new Scene[] {
                  Scene.Space(new Rectangle(0f, 0f, 29f, 56f)),
                  Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1931f, 1337f, 26f, 56f))).Translate(new Vector2(0f, 0f)),
                }).Scale(2.78645f).MoveOrigin(40.34207f, 55.51041f), 
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(4,
            new SpriteAnimationType("wolf left right lower") {
              Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:-6.453384,44.06799,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,0.689405;0.333333333333333:Linear:0,0,0;0.625:Linear:0,0,0;0.75:Linear:0,0,0.6108653;0.833333333333333:Linear:0,0,-0.3403392;0.875:Linear:0,0,0#Scale;C;1,1#Opacity;C;1",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.Group(new Scene[] {
                  Scene.Space(new Rectangle(0f, 0f, 30f, 49f)),
                  Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1393f, 1518f, 24f, 48f))).Translate(new Vector2(3f, 0f)),
                }).Scale(2.622508f).MoveOrigin(31.89087f, 25.73307f), 
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(3,
            new SpriteAnimationType("wolf left leg upper") {
              Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:-66.8941,22.65993,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,0.2443461;0.333333333333333:Linear:0,0,0;0.625:Linear:0,0,0;0.75:Linear:0,0,-0.1570796#Scale;C;1,1#Opacity;C;1",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(2012f, 1518f, 23f, 45f))).Scale(3.108457f).MoveOrigin(38.75308f, 24.93332f), 
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(6,
            new SpriteAnimationType("wolf left leg lower") {
              Timeline = "Image;C;1#Position;T;0.0416666666666667:Linear:-0.06349921,73.90833,0:0:0;0.208333333333333:Linear:-5.09492,76.25294,0:0:0;0.333333333333333:Linear:-0.1411232,77.13232,0:0:0#Rotation;T;0.0416666666666667:Linear:0,0,0;0.208333333333333:Linear:0,0,-0.6370451;0.333333333333333:Linear:0,0,0;0.625:Linear:0,0,0;0.75:Linear:0,0,0.6108652;0.833333333333333:Linear:0,0,-0.5206898;0.875:Linear:0,0,0#Scale;C;1,1#Opacity;C;1",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.Group(new Scene[] {
                  Scene.Space(new Rectangle(0f, 0f, 29f, 42f)),
                  Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1615f, 1571f, 24f, 42f))).Translate(new Vector2(3f, 0f)),
                }).Scale(2.733453f).MoveOrigin(47.57793f, 12.94641f), 
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(3,
            new SpriteAnimationType("wolf face") {
              Timeline = "Image;T;0.0416666666666667:Linear:1;0.0833333333333333:Linear:3;0.125:Linear:2;0.166666666666667:Linear:2;0.291666666666667:Linear:3;0.333333333333333:Linear:1;0.541666666666667:Linear:1;0.583333333333333:Linear:3;0.625:Linear:2;0.875:Linear:2;0.916666666666667:Linear:4#Position;T;0.0416666666666667:Linear:6.567686,89.2793,0:0:0;0.416666666666667:Linear:7.486696,116.3948,0:0:0;0.5:Linear:6.486399,85.84981,0:0:0;0.958333333333333:Linear:6.890809,64.45,0:0:0;1.08333333333333:Linear:7.898578,113.24,0:0:0;1.125:Linear:6.362529,69.76447,0:0:0#Rotation;T;0.666666666666667:Linear:0,0,0;0.75:Linear:0,0,0.1658063;0.875:Linear:0,0,0#Scale;C;1,1#Opacity;C;1",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1211f, 1337f, 67f, 57f))).Scale(3.169906f).MoveOrigin(106.5f, 90.5f), 
                [2] = Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1282f, 1337f, 67f, 57f))).Scale(3.169906f).MoveOrigin(106.5f, 90.5f), 
                [3] = Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1353f, 1337f, 67f, 57f))).Scale(3.169906f).MoveOrigin(106.5f, 90.5f), 
                [4] = Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1424f, 1337f, 67f, 57f))).Scale(3.169906f).MoveOrigin(106.5f, 90.5f), 
                [5] = Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(0f, 623f, 74f, 101f))).Scale(3.169906f).MoveOrigin(117f, 160f), 
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(8,
            new SpriteAnimationType("wolf ear right") {
              Timeline = "Image;C;1#Position;C;41.23943,-65.96336,0#Rotation;T;0.0416666666666667:Linear:0,0,0.148353;0.166666666666667:Linear:0,0,0.4799655;0.583333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,0;0.75:Linear:0,0,0.5323254;0.833333333333333:Linear:0,0,-0.2923426;0.916666666666667:Linear:0,0,0;1:Linear:0,0,0;1.04166666666667:Linear:0,0,0.4750568;1.16666666666667:Linear:0,0,0.7832165#Scale;C;1,1#Opacity;C;1",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.Group(new Scene[] {
                  Scene.Space(new Rectangle(0f, 0f, 22f, 42f)),
                  Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1719f, 1571f, 22f, 41f))).Translate(new Vector2(0f, 0f)),
                }).Scale(2.550544f).MoveOrigin(27.49734f, 94.05486f), 
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(8,
            new SpriteAnimationType("wolf ear left") {
              Timeline = "Image;C;1#Position;C;-41.07713,-58.18361,33#Rotation;T;0.0416666666666667:Linear:0,0,-0.1570796;0.166666666666667:Linear:0,0,-0.4799655;0.583333333333333:Linear:0,0,0;0.666666666666667:Linear:0,0,0;0.75:Linear:0,0,0.4886922;0.833333333333333:Linear:0,0,-0.1745329;0.916666666666667:Linear:0,0,0;1:Linear:0,0,0;1.04166666666667:Linear:0,0,-0.4270602;1.16666666666667:Linear:0,0,-0.7657632#Scale;C;1,1#Opacity;C;1",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.Group(new Scene[] {
                  Scene.Space(new Rectangle(0f, 0f, 21f, 41f)),
                  Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(642f, 1620f, 21f, 40f))).Translate(new Vector2(0f, 0f)),
                }).Scale(2.647936f).MoveOrigin(29.07286f, 94.89445f), 
              }
              
            }
          ),
          new AnimRef<IAnimationPartType>(1,
            new SpriteAnimationType("deadwolfvar") {
              Timeline = "Image;T;1.125:Stepped:0;1.16666666666667:Stepped:2;1.25:Stepped:2;1.33333333333333:Linear:2#Position;C;23.14469,74.0108,0#Rotation;C;0,0,0#Scale;T;1.16666666666667:Linear:1,0.9066667;1.25:Linear:1,1.023333;1.33333333333333:Linear:1,1#Opacity;T;1.125:Linear:0;1.16666666666667:Linear:1",
              Frames = new Dictionary<int, Scene> {
                [1] = Scene.Group(new Scene[] {
                  Scene.Space(new Rectangle(0f, 0f, 67f, 92f)),
                  Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1488f, 728f, 66f, 92f))).Translate(new Vector2(1f, 0f)),
                }).Scale(3.489997f).MoveOrigin(117f, 160f), 
                [2] = Scene.Group(new Scene[] {
                  Scene.Space(new Rectangle(0f, 0f, 60f, 93f)),
                  Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1558f, 728f, 60f, 92f))).Translate(new Vector2(0f, 0f)),
                }).Scale(3.489997f).MoveOrigin(105.5f, 161.5f), 
              }
            }
          ),
        },
        timeRanges: new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) {
          [AnimationVariant.Default] = new TimeRange(0f, 0.041666668f), 
          [new AnimationVariant("Death")] = new TimeRange(0.041666668f, 1.3333334f), 
          [new AnimationVariant("Idle")] = new TimeRange(0f, 0.041666668f), 
        },
        preRenderedFrames: new Dictionary<PreRenderedFrame, Scene> {
          [new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First)] = Scene.Group(new Scene[] {
            Scene.Space(new Rectangle(-41.78021f, -72.01991f, 80.92f, 117.2699f)),
            Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1546f, 396f, 81f, 107f))).Translate(new Vector2(-41.78021f, -61.01991f)),
          }),
          [new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last)] = Scene.Group(new Scene[] {
            Scene.Space(new Rectangle(-41.78021f, -72.01991f, 80.92f, 117.2699f)),
            Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(1631f, 396f, 81f, 107f))).Translate(new Vector2(-41.78021f, -61.01991f)),
          }),
          [new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last)] = Scene.Group(new Scene[] {
            Scene.Space(new Rectangle(-41.78021f, -52.22264f, 81.28842f, 109.0556f)),
            Scene.FromTexture(new Texture((Textures.Tex017), new Rectangle(700f, 728f, 81f, 94f))).Translate(new Vector2(-41.78021f, -48.22264f)),
          }),
        }
      );
    }
  }
}
