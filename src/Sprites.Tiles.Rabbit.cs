/*
 * Holds the generated animation data for a rabbit tile as one static, read-only value built when
 * the nested classes are first used. The value has three pieces. The first is a list of named
 * parts, such as shadow, body, ears, legs, tail, a face with four images and a separate
 * "dead_rabbit" image. Each part pairs a keyframed Timeline string with a Frames dictionary of
 * Scenes cut from sub-rectangles of Textures.Tex017. The second is a table that maps variant names
 * to time ranges on the shared timeline. The third is a set of pre-rendered still Scenes for
 * chosen variant endpoints.
 */
using System.Collections.Generic;
using System.Linq;
using Impeller;

// BEGIN GENERATED SPRITE AND ANIMATION DATA

public static partial class Sprites {
	public static partial class Tiles {
		public static partial class Rabbit {
			/// <summary>
			/// Each Timeline string holds five tracks separated by '#': Image, Position, Rotation,
			/// Scale and Opacity. Keys within a track are separated by ';' and written as
			/// time:interpolation:value, where the interpolation is Linear, Stepped, EaseIn,
			/// EaseOut or EaseInOut. All parts share one clock, so a variant's TimeRange cuts the
			/// same window out of every part. For example, "Eat" plays 5.5416665 to 5.8333335, a
			/// window about 0.29 units long. Default and Idle share the range 7 to 7.4166665. The
			/// variant table is built with AnimationVariant.Comparer, so a freshly constructed
			/// AnimationVariant("Death") can still find its entry. The pre-rendered table is built
			/// without a comparer, so its lookups rely on PreRenderedFrame's own equality.
			/// </summary>
			public static readonly ZIAnimType Anim = new ZIAnimType(new AnimRef<IAnimationPartType>[]{
				new AnimRef<IAnimationPartType>(
					Maybe.Nothing,
					new SpriteAnimationType("shadow") {
						Timeline = "Image;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1#Position;T;5.5:Linear:0,20,0:0:0;5.875:Linear:0,20,0:0:0;7.41666666666667:Linear:0,20,0:0:0;7.95833333333333:Linear:0,20,0:0:0#Rotation;T;5.5:Linear:0,0,0;5.875:Linear:0,0,0;7.41666666666667:Linear:0,0,0;7.95833333333333:Linear:0,0,0#Scale;T;1.25:Linear:0.25,0.24;1.375:Linear:0.25,0.25;1.54166666666667:Linear:0.25,0.241;5.5:Linear:0.25,0.241;5.875:Linear:0.25,0.241;7.41666666666667:Linear:0.25,0.241;7.95833333333333:Linear:0.25,0.241#Opacity;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1",
						Frames = new Dictionary<int, Scene>{
							{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1859f, 1571f, 61f, 41f))).Scale(4f).MoveOrigin(121f, 82.5f)}
						}
					}
				),
				new AnimRef<IAnimationPartType>(
					2,
					new SpriteAnimationType("tail") {
						Timeline = "Image;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1#Position;T;1.25:Linear:9.353441,-175,2.321701E-08:0:0;1.375:Linear:9.353441,-158.8046,2.321701E-08:0:0;1.54166666666667:Linear:10.02453,-176,2.321701E-08:0:0;4.125:Linear:7.751219,-87.17417,2.321701E-08:0:0;4.29166666666667:Linear:7.751219,-85.40479,2.321701E-08:0:0;4.45833333333333:Linear:7.751219,-107.0027,2.321701E-08:0:0;4.625:Linear:7.560211,-92.75919,2.321701E-08:0:0;5.5:Linear:7.560211,-92.75919,2.321701E-08:0:0;5.54166666666667:Linear:8.099926,-92.67453,2.321701E-08:0:0;5.66666666666667:Linear:8.1,-76.82035,2.321701E-08:0:0;5.75:Linear:8.1,-92.7402,2.321701E-08:0:0;5.83333333333333:Linear:8.1,-95.34563,2.321701E-08:0:0;5.875:Linear:12.6,-95.34563,2.321701E-08:0:0;5.91666666666667:Stepped:12.6,-95.60668,2.321701E-08:0:0;6.70833333333333:Linear:12.6,-100.5668,2.321701E-08:0:0;6.91666666666667:Linear:10.73835,-89.89638,2.321701E-08:0:0;7.41666666666667:Linear:10.73835,-89.89638,2.321701E-08:0:0;7.95833333333333:Linear:10.73835,-89.89638,2.321701E-08:0:0#Rotation;T;0:Linear:0,0,0;0.583333333333333:Linear:0.567232,0,0;4.625:Linear:0.567232,0,0;4.79166666666667:Linear:0.567232,0,-0.5585054;4.875:Linear:0.567232,0,0.296706;4.95833333333333:Linear:0.567232,0,0;5.5:Linear:0.567232,0,0;5.875:Linear:0.567232,0,0;7.41666666666667:Linear:0.567232,0,0;7.95833333333333:Linear:0.567232,0,0;8.04166666666667:Linear:0.567232,0,0;8.125:Linear:0.567232,0,0.296706;8.20833333333333:Linear:0.567232,0,-0.1047198;8.29166666666667:Linear:0.567232,0,0.296706;8.375:Linear:0.567232,0,-0.1047198;8.45833333333333:Linear:0.567232,0,0.0785398;8.54166666666667:Linear:0.567232,0,0#Scale;T;1.66666666666667:Linear:1,1;2.41666666666667:EaseIn:1,1;2.45833333333333:Linear:1,1.329;2.75:Linear:1,1;4.125:Linear:1,1;5.5:Linear:1,1;5.54166666666667:Linear:1,1.04;5.625:Linear:1,0.8356665;5.70833333333333:Linear:1,1.212333;5.83333333333333:Linear:1,1.029;5.875:Linear:1,1.242333;5.91666666666667:Stepped:1,1;6.66666666666667:EaseIn:1,1;6.70833333333333:Linear:1,1.353333;6.91666666666667:Linear:1,1;7.41666666666667:Linear:1,1;7.95833333333333:Linear:1,1#Opacity;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1",
						Frames = new Dictionary<int, Scene>{
							{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(877f, 1706f, 24f, 19f))).Scale(3.354661f).MoveOrigin(39f, 56.5f)}
						}
					}
				),
				new AnimRef<IAnimationPartType>(
					0,
					new SpriteAnimationType("body") {
						Timeline = "Image;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.45833333333333:Linear:1;7.95833333333333:Linear:1#Position;T;1.25:Linear:-9,12,0:0:0;1.375:Linear:-9.838861,-3.066512,0:0:0;1.54166666666667:Linear:-9,11,0:0:0;1.58333333333333:Linear:-9,11,0:0:0;1.66666666666667:Linear:-9,11,0:0:0;1.70833333333333:Linear:-4.834529,12.23458,0:0:0;1.75:Linear:-11.97533,13.46916,0:0:0;1.79166666666667:Linear:-1.859195,13.46916,0:0:0;1.83333333333333:Linear:-12.5704,13.46916,0:0:0;1.875:Linear:-4.239463,13.46916,0:0:0;1.91666666666667:Linear:-11.97534,12.85187,0:0:0;1.95833333333333:Linear:-3.251188,13.54802,0:0:0;4.25:EaseIn:-4.256025,-94.85753,0:0:0;4.29166666666667:EaseOut:-5.015546,-96.75012,0:0:0;4.375:Linear:-5.916977,-240.8633,0:0:0;4.58333333333333:Linear:-5.916977,-240.8633,0:0:0;4.625:EaseIn:-5.916977,-240.8633,0:0:0;4.95833333333333:Linear:-5.916977,-240.8633,0:0:0;5:Linear:-5.916977,-240.8633,0:0:0;5.04166666666667:EaseIn:-6.297619,-284.8766,0:0:0;5.16666666666667:Linear:-4.783583,-134.971,0:0:0;5.16666666666667:Linear:-2.099228,-102.2519,0:0:0;5.5:Linear:-2.099228,-102.2519,0:0:0;5.54166666666667:Linear:-4.2,-87,0:0:0;5.66666666666667:Linear:-4.2,-139.2113,0:0:0;5.83333333333333:Linear:-4.2,-87,0:0:0;5.875:Linear:-4.2,-87,0:0:0;5.91666666666667:Linear:-4.2,-87,0:0:0;5.95833333333333:Linear:0.3580318,-86.01566,0:0:0;6:Linear:-5.250357,-85.954,0:0:0;6.04166666666667:Linear:-5.148906,-88.96869,0:0:0;6.08333333333333:Linear:3.137118,-87.88762,0:0:0;6.125:Linear:-1.895367,-88.60833,0:0:0;6.16666666666667:Linear:-4.081522,-88.98685,0:0:0;6.20833333333333:Linear:-4.2,-87,0:0:0;7.41666666666667:Linear:-4.2,-87,0:0:0;7.95833333333333:Linear:-4.2,-87,0:0:0#Rotation;T;0:Linear:0,0,-0.01745329;0.625:Linear:-0.2356194,0,0;1.25:Linear:0,0,0;1.54166666666667:Linear:0,0,0;4.58333333333333:Linear:0,0,0;4.625:EaseInOut:0,0,0;4.79166666666667:Linear:0,0,3.141593;5.5:Linear:0,0,3.141593;5.54166666666667:Linear:0,0,0;5.875:Linear:0,0,0;7.41666666666667:Linear:0,0,0;7.95833333333333:Linear:0,0,0#Scale;T;1.25:Linear:1,1;1.375:Linear:1,1.02;1.54166666666667:Linear:1,1;1.66666666666667:Linear:1,0.9666666;1.75:Linear:1,1;1.83333333333333:Linear:1,0.96;1.95833333333333:Linear:1,1;2:Stepped:1,0.95;2.45833333333333:Linear:1,1.063333;2.625:Linear:1,1;4.04166666666667:Linear:1,0.96;4.125:Linear:1,1;4.20833333333333:Linear:1,0.8566666;4.20833333333333:Linear:1,0.9666666;4.25:Linear:1,1.123333;4.33333333333333:Linear:1,1.123333;4.375:Linear:1,0.94;4.625:Linear:1,1;4.875:Linear:1,1;5.125:Linear:0.9866667,1.1;5.5:Linear:0.9866667,1.1;5.54166666666667:Linear:1,0.95;5.66666666666667:Linear:0.9566667,1.053333;5.83333333333333:Linear:1,0.95;5.875:Linear:1,0.95;5.91666666666667:Linear:1,1;6:Linear:1,0.9299999;6.08333333333333:Linear:1,0.9413334;6.16666666666667:Linear:1,0.9866666;6.25:Linear:1,0.9266667;6.29166666666667:Stepped:1,0.9266667;6.70833333333333:Linear:1.08,1.066667;6.875:Linear:0.9803704,0.9869753;6.91666666666667:Linear:1,1;7.41666666666667:Linear:1,1;7.95833333333333:Linear:1,1#Opacity;T;5.16666666666667:Stepped:1;5.20833333333333:Stepped:0;5.5:Linear:0;5.54166666666667:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1",
						Frames = new Dictionary<int, Scene>{
							{1, Scene.Group(
								Scene.Space(new Rectangle(0f, 0f, 71f, 103f)),
								Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1299f, 1105f, 71f, 75f))).Translate(new Vector2(0f, 28f))
							).Scale(3.09647f).MoveOrigin(109.5f, 198.9044f)}
						}
					}
				),
				new AnimRef<IAnimationPartType>(
					2,
					new SpriteAnimationType("chew face closed") {
						Timeline = "Image;T;1.66666666666667:Linear:2;2.20833333333333:Stepped:2;2.45833333333333:Stepped:3;2.70833333333333:Linear:3;2.83333333333333:Linear:0;3.125:Linear:4;4:Stepped:0;4.20833333333333:Stepped:2;4.29166666666667:Stepped:0;4.625:Stepped:0;4.66666666666667:Linear:2;4.75:Stepped:2;4.79166666666667:Stepped:4;5.5:Linear:4;5.54166666666667:Linear:1;5.875:Linear:1;5.91666666666667:Stepped:2;6.66666666666667:Stepped:2;6.70833333333333:Stepped:3;6.91666666666667:Stepped:3;6.95833333333333:Stepped:2;7:Stepped:0;7.41666666666667:Linear:0;7.45833333333333:Stepped:0;7.95833333333333:Linear:0#Position;T;5.5:Linear:5.805588,-5.436617,0:0:0;5.875:Linear:5.805588,-5.436617,0:0:0;5.91666666666667:Stepped:5.805588,-5.436617,0:0:0;6.66666666666667:Stepped:5.805588,-5.436617,0:0:0;6.70833333333333:Stepped:0.7689033,-38.05793,0:0:0;6.91666666666667:Stepped:0.7689033,-38.05793,0:0:0;6.95833333333333:Stepped:6.199097,-5.269954,0:0:0;7.41666666666667:Linear:6.199097,-5.269954,0:0:0;7.95833333333333:Linear:6.199097,-5.269954,0:0:0#Rotation;T;5.5:Linear:0,0,0;5.875:Linear:0,0,0;7.41666666666667:Linear:0,0,0;7.95833333333333:Linear:0,0,0#Scale;T;5.5:Linear:1,1;5.875:Linear:1,1;7.41666666666667:Linear:1,1;7.95833333333333:Linear:1,1#Opacity;T;1.25:Stepped:1;1.375:Stepped:0;1.54166666666667:Stepped:1;5.5:Stepped:1;5.54166666666667:Stepped:1;5.625:Stepped:0;5.79166666666667:Stepped:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1",
						Frames = new Dictionary<int, Scene>{
							{1, Scene.Group(
								Scene.Space(new Rectangle(0f, 0f, 71f, 75f)),
								Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(430f, 1266f, 70f, 65f))).Translate(new Vector2(0f, 4f))
							).Scale(3.09647f).MoveOrigin(111.2863f, 113.6772f)},
							{2, Scene.Group(
								Scene.Space(new Rectangle(0f, 0f, 131f, 129f)),
								Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(355f, 1266f, 71f, 66f))).Translate(new Vector2(26f, 41f))
							).Scale(3.09647f).MoveOrigin(193.5362f, 227.8901f)},
							{3, Scene.Group(
								Scene.Space(new Rectangle(0f, 0f, 71f, 103f)),
								Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1374f, 1105f, 71f, 75f))).Translate(new Vector2(0f, 28f))
							).Scale(3.09647f).MoveOrigin(110.5f, 160f)},
							{4, Scene.Group(
								Scene.Space(new Rectangle(0f, 0f, 71f, 68f)),
								Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(504f, 1266f, 70f, 65f))).Translate(new Vector2(0f, 2f))
							).Scale(3.09647f).MoveOrigin(110.5f, 105.5f)}
						}
					}
				),
				new AnimRef<IAnimationPartType>(
					2,
					new SpriteAnimationType("left leg") {
						Timeline = "Image;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1#Position;T;5.5:Linear:-46.16883,79.41098,506:0:0;5.54166666666667:Linear:-52.57259,80.79749,506:0:0;5.875:Linear:-52.57259,80.79749,506:0:0;7.41666666666667:Linear:-52.57259,80.79749,506:0:0;7.95833333333333:Linear:-52.57259,80.79749,506:0:0#Rotation;T;1.25:Linear:0,0,0;1.375:Linear:0,0,0.418879;1.54166666666667:Linear:0,0,0;4:Linear:0,0,0;4.125:Linear:0,0,0;4.625:Linear:0,0,0.418879;4.66666666666667:Linear:0,0,0.8203048;4.75:Linear:0,0,1.125737;4.83333333333333:Linear:0,0,0.4886922;5.5:Linear:0,0,0.4886922;5.54166666666667:Linear:0,0,0;5.66666666666667:Linear:0,0,0.5235988;5.79166666666667:Linear:0,0,0;5.875:Linear:0,0,0;7.41666666666667:Linear:0,0,0;7.95833333333333:Linear:0,0,0#Scale;T;5.5:Linear:1,1;5.875:Linear:1,1;7.41666666666667:Linear:1,1;7.95833333333333:Linear:1,1#Opacity;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1",
						Frames = new Dictionary<int, Scene>{
							{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1754f, 1706f, 12f, 12f))).Scale(2.883756f).MoveOrigin(14.5f, 4f)}
						}
					}
				),
				new AnimRef<IAnimationPartType>(
					2,
					new SpriteAnimationType("right leg") {
						Timeline = "Image;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1#Position;T;1.25:Linear:49.19526,12.66517,0:0:0;1.375:Linear:49.95438,1.278295,0:0:0;1.54166666666667:Linear:49.19526,12.66517,0:0:0;1.58333333333333:Linear:55.20277,1.085253,0:0:0;1.58333333333333:Linear:53.65825,1.543021,0:0:0;1.625:Linear:55.64406,1.085253,0:0:0;4.29166666666667:Linear:52.40618,85.47024,0:0:0;5.5:Linear:52.40618,85.47024,0:0:0;5.54166666666667:Linear:59.11265,83.53775,0:0:0;5.66666666666667:Linear:60.60297,84.28823,0:0:0;5.79166666666667:Linear:59.11265,83.53775,0:0:0;5.875:Linear:59.11265,83.53775,0:0:0;7.41666666666667:Linear:59.11265,83.53775,0:0:0;7.95833333333333:Linear:59.11265,83.53775,0:0:0#Rotation;T;1.25:Linear:0.001745329,0,0;1.375:Linear:0.001745329,0,-0.3577925;1.54166666666667:Linear:0.001745329,0,0;4:Linear:0.001745329,0,0;4.20833333333333:Linear:0.001745329,0,0;4.625:Linear:0.001745329,0,-0.4014257;4.66666666666667:Linear:0.001745329,0,0.418879;4.66666666666667:Linear:0.001745329,0,0;4.75:Linear:0.001745329,0,-0.1832595;5.5:Linear:0.001745329,0,-0.1832595;5.54166666666667:Linear:0.001745329,0,0;5.66666666666667:Linear:0.001745329,0,-0.4712389;5.79166666666667:Linear:0.001745329,0,0;5.875:Linear:0.001745329,0,0;7.41666666666667:Linear:0.001745329,0,0;7.95833333333333:Linear:0.001745329,0,0#Scale;T;5.5:Linear:1,1;5.875:Linear:1,1;7.41666666666667:Linear:1,1;7.95833333333333:Linear:1,1#Opacity;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1",
						Frames = new Dictionary<int, Scene>{
							{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1770f, 1706f, 12f, 12f))).Scale(2.950222f).MoveOrigin(19f, 7f)}
						}
					}
				),
				new AnimRef<IAnimationPartType>(
					2,
					new SpriteAnimationType("left ear") {
						Timeline = "Image;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1#Position;T;5.5:Linear:-46.66132,-31.45964,-19.40028:0:0;5.875:Linear:-46.66132,-31.45964,-19.40028:0:0;7.41666666666667:Linear:-46.66132,-31.45964,-19.40028:0:0;7.95833333333333:Linear:-46.66132,-31.45964,-19.40028:0:0#Rotation;T;0:Linear:0,0,0;0.625:Linear:0,0,-0.08726646;1.25:Linear:0,0,-0.1136209;1.41666666666667:Linear:0,0,-0.02635447;1.54166666666667:Linear:0,0,-0.1117011;1.66666666666667:Stepped:0,0,0;2.45833333333333:Linear:0,0,-0.2094395;2.625:Linear:0,0,0.07853983;2.75:Linear:0,0,0;4.125:Linear:0,0,0;4.375:Linear:0,0,-0.2617994;4.45833333333333:Linear:0,0,0;4.58333333333333:Linear:0,0,-0.07563093;4.75:Linear:0,0,-0.4537856;4.83333333333333:Linear:0,0,-0.0959931;5:Linear:0,0,-0.0959931;5.125:Linear:0,0,-0.418879;5.5:Linear:0,0,-0.418879;5.54166666666667:Linear:0,0,-0.1134464;5.66666666666667:Linear:0,0,0.0959931;5.79166666666667:Linear:0,0,-0.1047198;5.875:Linear:0,0,-0.1134464;5.91666666666667:Stepped:0,0,0;6.70833333333333:Linear:0,0,-0.2094395;6.875:Linear:0,0,0.09599311;7:Linear:0,0,0;7.41666666666667:Linear:0,0,0;7.95833333333333:Linear:0,0,0;8:Linear:0,0,0#Scale;T;5.5:Linear:1,1;5.875:Linear:1,1;7.41666666666667:Linear:1,1;7.95833333333333:Linear:1,1#Opacity;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1",
						Frames = new Dictionary<int, Scene>{
							{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1647f, 1518f, 29f, 47f))).Scale(3.122697f).MoveOrigin(62.6649f, 133.5779f)}
						}
					}
				),
				new AnimRef<IAnimationPartType>(
					2,
					new SpriteAnimationType("right ear") {
						Timeline = "Image;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1#Position;T;5.5:Linear:53.96854,-36.03586,-0.07149589:0:0;5.875:Linear:53.96854,-36.03586,-0.07149589:0:0;7.41666666666667:Linear:53.96854,-36.03586,-0.07149589:0:0;7.95833333333333:Linear:53.96854,-36.03586,-0.07149589:0:0#Rotation;T;0:Linear:0,0,-0.01396263;0.625:Linear:0,0,0.06981317;1.25:Linear:0,0,0.1134464;1.41666666666667:Linear:0,0,0.02617994;1.54166666666667:Linear:0,0,0.1117011;1.66666666666667:Stepped:0,0,0;2.45833333333333:Linear:0,0,0.2094395;2.625:Linear:0,0,-0.1134464;2.75:Linear:0,0,0;4.125:Linear:0,0,0;4.375:Linear:0,0,0.2792527;4.45833333333333:Linear:0,0,0;4.58333333333333:Linear:0,0,-0.02508908;4.75:Linear:0,0,-0.5323254;4.83333333333333:Linear:0,0,0.1832595;5:Linear:0,0,0.1832595;5.125:Linear:0,0,0.5148721;5.5:Linear:0,0,0.5148721;5.54166666666667:Linear:0,0,0.1134464;5.66666666666667:Linear:0,0,-0.04363322;5.79166666666667:Linear:0,0,0.1047198;5.875:Linear:0,0,0.1134464;5.91666666666667:Stepped:0,0,0;6.70833333333333:Linear:0,0,0.2094395;6.875:Linear:0,0,-0.0959931;7:Linear:0,0,0;7.41666666666667:Linear:0,0,0;7.95833333333333:Linear:0,0,0;8:Linear:0,0,0#Scale;T;5.5:Linear:1,1;5.875:Linear:1,1;7.41666666666667:Linear:1,1;7.95833333333333:Linear:1,1#Opacity;T;5.5:Linear:1;5.875:Linear:1;7.41666666666667:Linear:1;7.95833333333333:Linear:1",
						Frames = new Dictionary<int, Scene>{
							{1, Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1955f, 1518f, 26f, 46f))).Scale(3.068812f).MoveOrigin(21.5f, 128f)}
						}
					}
				),
				new AnimRef<IAnimationPartType>(
					Maybe.Nothing,
					new SpriteAnimationType("dead_rabbit") {
						Timeline = "Image;T;5.16666666666667:Stepped:0;5.20833333333333:Stepped:1;5.5:Linear:1;5.54166666666667:Linear:0;7.95833333333333:Linear:0#Position;T;5.5:Linear:-2.883584,4.194304,0:0:0#Rotation;T;5.5:Linear:0,0,0#Scale;T;5.20833333333333:Linear:0.25,0.2233333;5.29166666666667:Linear:0.25,0.2733333;5.375:Linear:0.25,0.25;5.5:Linear:0.25,0.25#Opacity;T;5.5:Linear:1",
						Frames = new Dictionary<int, Scene>{
							{1, Scene.Group(
								Scene.Space(new Rectangle(0f, 0f, 74f, 72f)),
								Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(702f, 1189f, 74f, 70f))).Translate(new Vector2(0f, 0f))
							).Scale(3.658537f).MoveOrigin(136f, 131f)}
						}
					}
				)
			}, new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) {
				{AnimationVariant.Default, new TimeRange(7f, 7.4166665f)},
				{new AnimationVariant("Death"), new TimeRange(4.125f, 5.4166665f)},
				{new AnimationVariant("Eat"), new TimeRange(5.5416665f, 5.8333335f)},
				{new AnimationVariant("Ability"), new TimeRange(5.9166665f, 7f)},
				{new AnimationVariant("Idle"), new TimeRange(7f, 7.4166665f)}
			}, new Dictionary<PreRenderedFrame, Scene> {
				{new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.First), Scene.Group(
					Scene.Space(new Rectangle(-30.25f, -48.90297f, 60.5f, 88.78547f)),
					Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1611f, 1018f, 61f, 80f))).Translate(new Vector2(-30.25f, -40.90297f))
				)},
				{new PreRenderedFrame(new AnimationVariant("Idle"), FirstOrLast.Last), Scene.Group(
					Scene.Space(new Rectangle(-30.25f, -48.90297f, 60.5f, 88.78547f)),
					Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1676f, 1018f, 61f, 80f))).Translate(new Vector2(-30.25f, -40.90297f))
				)},
				{new PreRenderedFrame(new AnimationVariant("Death"), FirstOrLast.Last), Scene.Group(
					Scene.Space(new Rectangle(-41.72906f, -36.74515f, 80.23667f, 84.83202f)),
					Scene.FromTexture(new Texture(Textures.Tex017, new Rectangle(1814f, 1189f, 68f, 68f))).Translate(new Vector2(-36.72906f, -28.74515f))
				)}
			});
		}
	}
}

// END GENERATED SPRITE AND ANIMATION DATA
