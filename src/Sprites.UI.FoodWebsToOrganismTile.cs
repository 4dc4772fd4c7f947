/*
 * Builds fixed Sprite objects, each cut from a texture atlas by a pixel rectangle, and groups them
 * into nested static classes with no methods. Some sprites take only the atlas region; others also
 * take a second rectangle and an offset that places the region inside it. Each class gathers its
 * sprites into a Frames array and wraps that array in a KeyFrameAnimationType with the same 2 /
 * 48.0f argument. All state is static readonly and is set once by each class's type initializer in
 * textual order, so Frames and Animation depend on being declared after the sprites they
 * reference.
 */
using Impeller;

public static partial class Sprites
{
	public static partial class UI
	{
		/// <summary>
		/// Holds eleven upright/Horizontal pairs, 22 sprites in all. Each upright entry uses a
		/// 325×488 rectangle (321×488 for OceanNormal), and its Horizontal partner uses the swapped
		/// 488×325 (488×321).
		/// </summary>
		public static class FoodWebs
		{
			/// <summary>
			/// Three-argument form: atlas region (x, y, width, height), an enclosing rectangle, and
			/// an offset. Here the 237×486 region at offset (76, 2) reaches x 313 and y 488, so it
			/// fits inside the 325×488 rectangle. The same fit holds for every three-argument
			/// sprite in this file, and new entries should keep it.
			/// </summary>
			public static readonly Sprite ArcticWolf = new Sprite(
				new Texture(Textures.Tex003,
				new Rectangle(1362.0f, 964.0f, 237.0f, 486.0f)),
				new Rectangle(0.0f, 0.0f, 325.0f, 488.0f),
				new Vector2(76.0f, 2.0f)
			);

			/// <summary>
			/// Same pattern with the axes swapped: the 474×238 region at (0, 77) ends at x 474 and
			/// y 315, inside 488×325.
			/// </summary>
			public static readonly Sprite ArcticWolfHorizontal = new Sprite(
				new Texture(Textures.Tex005,
				new Rectangle(1154.0f, 1106.0f, 474.0f, 238.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 325.0f),
				new Vector2(0.0f, 77.0f)
			);

			public static readonly Sprite Caribou = new Sprite(
				new Texture(Textures.Tex003,
				new Rectangle(1603.0f, 964.0f, 289.0f, 486.0f)),
				new Rectangle(0.0f, 0.0f, 325.0f, 488.0f),
				new Vector2(34.0f, 2.0f)
			);

			public static readonly Sprite CaribouHorizontal = new Sprite(
				new Texture(Textures.Tex005,
				new Rectangle(1154.0f, 0.0f, 474.0f, 306.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 325.0f),
				new Vector2(0.0f, 9.0f)
			);

			/// <summary>
			/// The offset is large on both axes: the 240×409 region starts at (76, 79) and ends at
			/// (316, 488).
			/// </summary>
			public static readonly Sprite Desert = new Sprite(
				new Texture(Textures.Tex004,
				new Rectangle(1154.0f, 479.0f, 240.0f, 409.0f)),
				new Rectangle(0.0f, 0.0f, 325.0f, 488.0f),
				new Vector2(76.0f, 79.0f)
			);

			public static readonly Sprite DesertHorizontal = new Sprite(
				new Texture(Textures.Tex005,
				new Rectangle(1620.0f, 861.0f, 419.0f, 235.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 325.0f),
				new Vector2(0.0f, 80.0f)
			);

			/// <summary>
			/// Uses a 321-wide rectangle rather than 325: the 316×467 region at (2, 11) ends at x
			/// 318, still inside.
			/// </summary>
			public static readonly Sprite OceanNormal = new Sprite(
				new Texture(Textures.Tex003,
				new Rectangle(1154.0f, 1456.0f, 316.0f, 467.0f)),
				new Rectangle(0.0f, 0.0f, 321.0f, 488.0f),
				new Vector2(2.0f, 11.0f)
			);

			/// <summary>
			/// Its rectangle is 488×321, matching the narrower upright partner with the axes
			/// swapped rather than the 488×325 used by the other Horizontal entries.
			/// </summary>
			public static readonly Sprite OceanNormalHorizontal = new Sprite(
				new Texture(Textures.Tex005,
				new Rectangle(1154.0f, 310.0f, 460.0f, 292.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 321.0f),
				new Vector2(21.0f, 23.0f)
			);

			public static readonly Sprite OceanSpermWhale = new Sprite(
				new Texture(Textures.Tex003,
				new Rectangle(1474.0f, 1456.0f, 232.0f, 465.0f)),
				new Rectangle(0.0f, 0.0f, 325.0f, 488.0f),
				new Vector2(72.0f, 13.0f)
			);

			public static readonly Sprite OceanSpermWhaleHorizontal = new Sprite(
				new Texture(Textures.Tex005,
				new Rectangle(1154.0f, 606.0f, 475.0f, 251.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 325.0f),
				new Vector2(11.0f, 72.0f)
			);

			public static readonly Sprite RainforestNormal = new Sprite(
				new Texture(Textures.Tex003,
				new Rectangle(1710.0f, 1456.0f, 284.0f, 415.0f)),
				new Rectangle(0.0f, 0.0f, 325.0f, 488.0f),
				new Vector2(41.0f, 70.0f)
			);

			/// <summary>
			/// This Horizontal pair member sits on Tex004, not Tex005 like most Horizontal frames.
			/// The atlas name and region must be changed together if art moves.
			/// </summary>
			public static readonly Sprite RainforestNormalHorizontal = new Sprite(
				new Texture(Textures.Tex004,
				new Rectangle(1154.0f, 1576.0f, 413.0f, 309.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 325.0f),
				new Vector2(6.0f, 16.0f)
			);

			public static readonly Sprite RainforestTapir = new Sprite(
				new Texture(Textures.Tex004,
				new Rectangle(1154.0f, 0.0f, 283.0f, 475.0f)),
				new Rectangle(0.0f, 0.0f, 325.0f, 488.0f),
				new Vector2(42.0f, 10.0f)
			);

			/// <summary>
			/// Shares row y 1576 of Tex004 with RainforestNormalHorizontal, starting at x 1571.
			/// That is 4 pixels past its neighbour's right edge (1154 + 413 = 1567).
			/// </summary>
			public static readonly Sprite RainforestTapirHorizontal = new Sprite(
				new Texture(Textures.Tex004,
				new Rectangle(1571.0f, 1576.0f, 446.0f, 305.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 325.0f),
				new Vector2(7.0f, 20.0f)
			);

			public static readonly Sprite SavannahCheetah = new Sprite(
				new Texture(Textures.Tex003,
				new Rectangle(1154.0f, 964.0f, 204.0f, 488.0f)),
				new Rectangle(0.0f, 0.0f, 325.0f, 488.0f),
				new Vector2(53.0f, 0.0f)
			);

			public static readonly Sprite SavannahCheetahHorizontal = new Sprite(
				new Texture(Textures.Tex005,
				new Rectangle(1154.0f, 861.0f, 462.0f, 241.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 325.0f),
				new Vector2(2.0f, 33.0f)
			);

			public static readonly Sprite SavannahNormal = new Sprite(
				new Texture(Textures.Tex004,
				new Rectangle(1398.0f, 479.0f, 165.0f, 383.0f)),
				new Rectangle(0.0f, 0.0f, 325.0f, 488.0f),
				new Vector2(58.0f, 105.0f)
			);

			/// <summary>
			/// The only sprite in this class cut from Tex006.
			/// </summary>
			public static readonly Sprite SavannahNormalHorizontal = new Sprite(
				new Texture(Textures.Tex006,
				new Rectangle(1518.0f, 0.0f, 381.0f, 197.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 325.0f),
				new Vector2(2.0f, 26.0f)
			);

			public static readonly Sprite SimpleLinear = new Sprite(
				new Texture(Textures.Tex004,
				new Rectangle(1441.0f, 0.0f, 234.0f, 411.0f)),
				new Rectangle(0.0f, 0.0f, 325.0f, 488.0f),
				new Vector2(71.0f, 74.0f)
			);

			public static readonly Sprite SimpleLinearHorizontal = new Sprite(
				new Texture(Textures.Tex005,
				new Rectangle(1632.0f, 1106.0f, 408.0f, 238.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 325.0f),
				new Vector2(1.0f, 80.0f)
			);

			public static readonly Sprite SimpleSplit = new Sprite(
				new Texture(Textures.Tex004,
				new Rectangle(1679.0f, 0.0f, 244.0f, 411.0f)),
				new Rectangle(0.0f, 0.0f, 325.0f, 488.0f),
				new Vector2(61.0f, 74.0f)
			);
			
			/// <summary>
			/// Last Horizontal entry. Its 407×247 region at (7, 61) ends at (414, 308) inside
			/// 488×325.
			/// </summary>
			public static readonly Sprite SimpleSplitHorizontal = new Sprite(
				new Texture(Textures.Tex005,
				new Rectangle(1633.0f, 606.0f, 407.0f, 247.0f)),
				new Rectangle(0.0f, 0.0f, 488.0f, 325.0f),
				new Vector2(7.0f, 61.0f)
			);


			/// <summary>
			/// The order here fixes each sprite's index: upright then Horizontal, alphabetically by
			/// pair. Inserting or removing an entry shifts every later index. Each entry must be
			/// declared above this line, because static fields initialize in textual order and a
			/// later one would still be null here. readonly fixes only the array reference; its
			/// elements can still be reassigned.
			/// </summary>
			public static readonly Sprite[] Frames = new[] {
				ArcticWolf,
				ArcticWolfHorizontal,
				Caribou,
				CaribouHorizontal,
				Desert,
				DesertHorizontal,
				OceanNormal,
				OceanNormalHorizontal,
				OceanSpermWhale,
				OceanSpermWhaleHorizontal,
				RainforestNormal,
				RainforestNormalHorizontal,
				RainforestTapir,
				RainforestTapirHorizontal,
				SavannahCheetah,
				SavannahCheetahHorizontal,
				SavannahNormal,
				SavannahNormalHorizontal,
				SimpleLinear,
				SimpleLinearHorizontal,
				SimpleSplit,
				SimpleSplitHorizontal,
			};

			/// <summary>
			/// 2 / 48.0f is float division, because the int 2 is promoted, giving about 0.0417
			/// (1/24). Writing 2 / 48 would give integer 0. This must follow Frames so the array
			/// already exists when the animation is built.
			/// </summary>
			public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(2 / 48.0f, Frames);
		}

		/// <summary>
		/// Mixes one-argument sprites with three-argument ones. Frames holds all 15, while the
		/// nested Icons class keeps its own Frames and Animation.
		/// </summary>
		public static class Graph
		{
			/// <summary>
			/// One-argument form: only the 6×13 atlas region is given, with no enclosing rectangle
			/// or offset.
			/// </summary>
			public static readonly Sprite AxisMarker = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(1657.0f, 1706.0f, 6.0f, 13.0f))
			);

			/// <summary>
			/// Landscape and portrait backgrounds share Tex007 side by side. This one covers x
			/// 0–1280, and BackgroundPortrait starts at x 1284, leaving a 4-pixel gap.
			/// </summary>
			public static readonly Sprite Background = new Sprite(
				new Texture(Textures.Tex007,
				new Rectangle(0.0f, 0.0f, 1280.0f, 960.0f))
			);

			public static readonly Sprite BackgroundPortrait = new Sprite(
				new Texture(Textures.Tex007,
				new Rectangle(1284.0f, 0.0f, 540.0f, 960.0f))
			);

			/// <summary>
			/// The three Continue variants are all 153×116 and sit on one row at x 815, 972 and
			/// 1129. Each step is 157, which is the width plus a 4-pixel gap.
			/// </summary>
			public static readonly Sprite Continue = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(815.0f, 273.0f, 153.0f, 116.0f))
			);

			public static readonly Sprite Continue_Hindi = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(972.0f, 273.0f, 153.0f, 116.0f))
			);

			public static readonly Sprite Continue_Spanish = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(1129.0f, 273.0f, 153.0f, 116.0f))
			);

			/// <summary>
			/// The 47×47 region at (0, 2) fills a 47×49 rectangle exactly in height (2 + 47 = 49).
			/// </summary>
			public static readonly Sprite Extinction = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(1779.0f, 1518.0f, 47.0f, 47.0f)),
				new Rectangle(0.0f, 0.0f, 47.0f, 49.0f),
				new Vector2(0.0f, 2.0f)
			);

			/// <summary>
			/// The 410×207 region at (2, 0) ends at (412, 207), one row short of the 208-high
			/// rectangle.
			/// </summary>
			public static readonly Sprite FactCard = new Sprite(
				new Texture(Textures.Tex016,
				new Rectangle(1577.0f, 1262.0f, 410.0f, 207.0f)),
				new Rectangle(0.0f, 0.0f, 412.0f, 208.0f),
				new Vector2(2.0f, 0.0f)
			);

			public static readonly Sprite GraphHeader = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(70.0f, 1571.0f, 571.0f, 45.0f))
			);

			/// <summary>
			/// The 361×42 region is placed at (106, 2) inside a 571×45 rectangle. That is the same
			/// size as GraphHeader's own region, so the localized header keeps the base header's
			/// dimensions.
			/// </summary>
			public static readonly Sprite GraphHeader_Hindi = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(0.0f, 1620.0f, 361.0f, 42.0f)),
				new Rectangle(0.0f, 0.0f, 571.0f, 45.0f),
				new Vector2(106.0f, 2.0f)
			);

			/// <summary>
			/// Unlike the Hindi variant, this has no enclosing rectangle. Its 651×43 region is
			/// wider than GraphHeader's 571×45, so its size differs from the base header's.
			/// </summary>
			public static readonly Sprite GraphHeader_Spanish = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(905.0f, 1571.0f, 651.0f, 43.0f))
			);

			/// <summary>
			/// The plain line is 600×10 and its cap 10×10. The Light pair below uses different
			/// sizes: 851×12 (in an 851×15 rectangle) and 7×7.
			/// </summary>
			public static readonly Sprite GraphLine = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(855.0f, 1733.0f, 600.0f, 10.0f))
			);

			public static readonly Sprite GraphLineCap = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(1900.0f, 1706.0f, 10.0f, 10.0f))
			);

			public static readonly Sprite GraphLineCapLight = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(1998.0f, 1170.0f, 7.0f, 7.0f))
			);

			/// <summary>
			/// The 851×12 region at (0, 1) ends at y 13 inside the 15-high rectangle, leaving two
			/// rows below it.
			/// </summary>
			public static readonly Sprite GraphLineLight = new Sprite(
				new Texture(Textures.Tex017,
				new Rectangle(0.0f, 1733.0f, 851.0f, 12.0f)),
				new Rectangle(0.0f, 0.0f, 851.0f, 15.0f),
				new Vector2(0.0f, 1.0f)
			);


			/// <summary>
			/// Indices follow the alphabetical order of declarations above. The nested Icons
			/// sprites are not in this array.
			/// </summary>
			public static readonly Sprite[] Frames = new[] {
				AxisMarker,
				Background,
				BackgroundPortrait,
				Continue,
				Continue_Hindi,
				Continue_Spanish,
				Extinction,
				FactCard,
				GraphHeader,
				GraphHeader_Hindi,
				GraphHeader_Spanish,
				GraphLine,
				GraphLineCap,
				GraphLineCapLight,
				GraphLineLight,
			};

			/// <summary>
			/// Same float argument as the other animations (2 / 48.0f ≈ 0.0417), built from the 15
			/// frames above.
			/// </summary>
			public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(2 / 48.0f, Frames);
			
			/// <summary>
			/// 47 icons, all cut from Tex017, and each appears in this class's Frames. Names such
			/// as Caribou also exist in FoodWebs as a separate field, so callers must qualify the
			/// path (Graph.Icons.Caribou versus FoodWebs.Caribou).
			/// </summary>
			public static class Icons
			{
				/// <summary>
				/// The 81×69 region at (1, 2) ends at (82, 71) inside an 83×71 rectangle.
				/// </summary>
				public static readonly Sprite Acorn = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1445.0f, 1189.0f, 81.0f, 69.0f)),
					new Rectangle(0.0f, 0.0f, 83.0f, 71.0f),
					new Vector2(1.0f, 2.0f)
				);

				public static readonly Sprite Anaconda = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(856.0f, 396.0f, 121.0f, 108.0f))
				);

				public static readonly Sprite ArcticFox = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1286.0f, 273.0f, 91.0f, 116.0f))
				);

				/// <summary>
				/// Only the height gains a row: the 72×63 region at (0, 1) fills 72×64.
				/// </summary>
				public static readonly Sprite Berries = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1290.0f, 1266.0f, 72.0f, 63.0f)),
					new Rectangle(0.0f, 0.0f, 72.0f, 64.0f),
					new Vector2(0.0f, 1.0f)
				);

				public static readonly Sprite Capybara = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(633.0f, 396.0f, 81.0f, 109.0f))
				);

				/// <summary>
				/// A separate sprite from FoodWebs.Caribou, on a different atlas and at a different
				/// size (98×138).
				/// </summary>
				public static readonly Sprite Caribou = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(594.0f, 0.0f, 98.0f, 138.0f))
				);

				public static readonly Sprite Cheetah = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1280.0f, 144.0f, 95.0f, 121.0f)),
					new Rectangle(0.0f, 0.0f, 96.0f, 121.0f),
					new Vector2(1.0f, 0.0f)
				);

				public static readonly Sprite DesertShrub = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(314.0f, 623.0f, 112.0f, 101.0f))
				);

				public static readonly Sprite Elephant = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1379.0f, 144.0f, 128.0f, 121.0f))
				);

				public static readonly Sprite FennecFox = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1580.0f, 273.0f, 95.0f, 114.0f))
				);

				public static readonly Sprite Fox = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1202.0f, 0.0f, 99.0f, 135.0f))
				);

				public static readonly Sprite Fruit = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1298.0f, 1189.0f, 69.0f, 70.0f))
				);

				public static readonly Sprite GrassArctic = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(949.0f, 728.0f, 90.0f, 94.0f))
				);

				public static readonly Sprite GrassForest = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(645.0f, 512.0f, 104.0f, 104.0f))
				);

				public static readonly Sprite GrassRainforest = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1003.0f, 1018.0f, 79.0f, 82.0f))
				);

				/// <summary>
				/// The 100×104 region at (1, 1) ends exactly at the 101×105 rectangle's edges.
				/// </summary>
				public static readonly Sprite GrassSavannah = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(753.0f, 512.0f, 100.0f, 104.0f)),
					new Rectangle(0.0f, 0.0f, 101.0f, 105.0f),
					new Vector2(1.0f, 1.0f)
				);

				public static readonly Sprite Hawk = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1886.0f, 396.0f, 88.0f, 107.0f))
				);

				public static readonly Sprite Hyena = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(930.0f, 144.0f, 92.0f, 123.0f))
				);

				public static readonly Sprite Insects = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(717.0f, 925.0f, 89.0f, 86.0f))
				);

				public static readonly Sprite Jaguar = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(557.0f, 512.0f, 84.0f, 105.0f))
				);

				public static readonly Sprite Jerboa = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(470.0f, 925.0f, 85.0f, 89.0f))
				);

				public static readonly Sprite Krill = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1233.0f, 925.0f, 92.0f, 85.0f))
				);

				public static readonly Sprite Lark = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(718.0f, 396.0f, 134.0f, 109.0f))
				);

				public static readonly Sprite Lemming = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1206.0f, 728.0f, 74.0f, 93.0f))
				);

				public static readonly Sprite Lion = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1511.0f, 144.0f, 96.0f, 121.0f))
				);

				public static readonly Sprite MonitorLizard = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1611.0f, 144.0f, 113.0f, 121.0f))
				);

				public static readonly Sprite Monkey = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1770.0f, 273.0f, 95.0f, 113.0f))
				);

				public static readonly Sprite Moss = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(810.0f, 925.0f, 94.0f, 86.0f))
				);

				public static readonly Sprite Mushroom = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1032.0f, 829.0f, 87.0f, 90.0f))
				);

				public static readonly Sprite Muskox = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1679.0f, 273.0f, 87.0f, 114.0f))
				);

				public static readonly Sprite Orca = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1190.0f, 623.0f, 115.0f, 100.0f))
				);

				public static readonly Sprite Photoplankton = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(857.0f, 512.0f, 109.0f, 104.0f))
				);

				public static readonly Sprite Rabbit = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(167.0f, 728.0f, 87.0f, 97.0f))
				);

				public static readonly Sprite SandCat = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1026.0f, 144.0f, 97.0f, 122.0f))
				);

				public static readonly Sprite Shark = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1668.0f, 512.0f, 106.0f, 102.0f)),
					new Rectangle(0.0f, 0.0f, 107.0f, 103.0f),
					new Vector2(1.0f, 1.0f)
				);

				public static readonly Sprite SpermWhale = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(481.0f, 273.0f, 148.0f, 118.0f))
				);

				public static readonly Sprite Springbok = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(0.0f, 512.0f, 91.0f, 107.0f))
				);

				public static readonly Sprite Squid = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1086.0f, 1018.0f, 85.0f, 82.0f)),
					new Rectangle(0.0f, 0.0f, 86.0f, 83.0f),
					new Vector2(1.0f, 1.0f)
				);

				public static readonly Sprite Squirrel = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(459.0f, 829.0f, 75.0f, 91.0f))
				);

				public static readonly Sprite Sun = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(981.0f, 396.0f, 104.0f, 108.0f))
				);

				public static readonly Sprite Tapir = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(287.0f, 512.0f, 90.0f, 106.0f))
				);

				/// <summary>
				/// The 73-wide region at x offset 5 ends at 78, leaving 5 columns on each side of
				/// the 83-wide rectangle.
				/// </summary>
				public static readonly Sprite Tuna = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(430.0f, 623.0f, 73.0f, 101.0f)),
					new Rectangle(0.0f, 0.0f, 83.0f, 102.0f),
					new Vector2(5.0f, 1.0f)
				);

				public static readonly Sprite Vulture = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(633.0f, 273.0f, 76.0f, 118.0f))
				);

				public static readonly Sprite Whale = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(501.0f, 396.0f, 128.0f, 111.0f))
				);

				public static readonly Sprite Wildebeest = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1478.0f, 273.0f, 98.0f, 115.0f))
				);

				public static readonly Sprite Wolf = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(0.0f, 273.0f, 99.0f, 119.0f))
				);

				public static readonly Sprite Zebra = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(103.0f, 273.0f, 81.0f, 119.0f))
				);


				/// <summary>
				/// The icon order is alphabetical, so adding an icon in its sorted place shifts the
				/// index of every icon after it.
				/// </summary>
				public static readonly Sprite[] Frames = new[] {
					Acorn,
					Anaconda,
					ArcticFox,
					Berries,
					Capybara,
					Caribou,
					Cheetah,
					DesertShrub,
					Elephant,
					FennecFox,
					Fox,
					Fruit,
					GrassArctic,
					GrassForest,
					GrassRainforest,
					GrassSavannah,
					Hawk,
					Hyena,
					Insects,
					Jaguar,
					Jerboa,
					Krill,
					Lark,
					Lemming,
					Lion,
					MonitorLizard,
					Monkey,
					Moss,
					Mushroom,
					Muskox,
					Orca,
					Photoplankton,
					Rabbit,
					SandCat,
					Shark,
					SpermWhale,
					Springbok,
					Squid,
					Squirrel,
					Sun,
					Tapir,
					Tuna,
					Vulture,
					Whale,
					Wildebeest,
					Wolf,
					Zebra,
				};

				/// <summary>
				/// Built after Frames for the same initialization-order reason as the other
				/// Animation fields.
				/// </summary>
				public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(2 / 48.0f, Frames);
			}
		}

		public static partial class OrganismTile
		{
			/// <summary>
			/// Declared partial, so more members may live in other parts. Across separate parts,
			/// textual initialization order is not defined, unlike within this file. Most tile
			/// sprites here come from Tex017_New, while the button classes below use Tex017.
			/// </summary>
			public static readonly Sprite Background = new Sprite(
				new Texture(Textures.Tex017_New,
				new Rectangle(1089.0f, 396.0f, 380.0f, 108.0f))
			);

			/// <summary>
			/// The only tile sprite on Tex016. The 124×207 region at (1, 1) ends at (125, 208) in a
			/// 126×208 rectangle.
			/// </summary>
			public static readonly Sprite BackgroundPortrait = new Sprite(
				new Texture(Textures.Tex016,
				new Rectangle(0.0f, 1609.0f, 124.0f, 207.0f)),
				new Rectangle(0.0f, 0.0f, 126.0f, 208.0f),
				new Vector2(1.0f, 1.0f)
			);

			public static readonly Sprite DividerLine = new Sprite(
				new Texture(Textures.Tex017_New,
				new Rectangle(1999.0f, 925.0f, 4.0f, 83.0f))
			);

			/// <summary>
			/// Extinct and Extinct_Spanish are both 187×92 on row y 829. The Spanish one starts at
			/// x 191, 4 pixels past 187.
			/// </summary>
			public static readonly Sprite Extinct = new Sprite(
				new Texture(Textures.Tex017_New,
				new Rectangle(0.0f, 829.0f, 187.0f, 92.0f))
			);

			/// <summary>
			/// The 103×86 region at (41, 3) ends at (144, 89) inside a 187×92 rectangle, the same
			/// size as Extinct's region.
			/// </summary>
			public static readonly Sprite Extinct_Hindi = new Sprite(
				new Texture(Textures.Tex017_New,
				new Rectangle(908.0f, 925.0f, 103.0f, 86.0f)),
				new Rectangle(0.0f, 0.0f, 187.0f, 92.0f),
				new Vector2(41.0f, 3.0f)
			);

			public static readonly Sprite Extinct_Spanish = new Sprite(
				new Texture(Textures.Tex017_New,
				new Rectangle(191.0f, 829.0f, 187.0f, 92.0f))
			);

			public static readonly Sprite Slot = new Sprite(
				new Texture(Textures.Tex017_New,
				new Rectangle(0.0f, 1518.0f, 49.0f, 49.0f))
			);


			/// <summary>
			/// Seven entries. The nested button classes keep their own Frames and are not included.
			/// </summary>
			public static readonly Sprite[] Frames = new[] {
				Background,
				BackgroundPortrait,
				DividerLine,
				Extinct,
				Extinct_Hindi,
				Extinct_Spanish,
				Slot,
			};

			/// <summary>
			/// Same 2 / 48.0f ≈ 0.0417 argument, built over the seven tile frames.
			/// </summary>
			public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(2 / 48.0f, Frames);
			
			/// <summary>
			/// Base is 89×103, and Down and Up are placed in 89×103 rectangles matching it. Charge
			/// is a standalone 16×15 region.
			/// </summary>
			public static class ChargeButton
			{
				public static readonly Sprite Base = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1235.0f, 512.0f, 89.0f, 103.0f))
				);

				public static readonly Sprite Charge = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1580.0f, 1706.0f, 16.0f, 15.0f))
				);

				/// <summary>
				/// The 68×68 region at (11, 10) ends at (79, 78), leaving 10 columns right and 25
				/// rows below inside 89×103.
				/// </summary>
				public static readonly Sprite Down = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1886.0f, 1189.0f, 68.0f, 68.0f)),
					new Rectangle(0.0f, 0.0f, 89.0f, 103.0f),
					new Vector2(11.0f, 10.0f)
				);

				/// <summary>
				/// Up is one pixel larger than Down (69×69) and sits one pixel up and left at (10,
				/// 9), so both end at (79, 78).
				/// </summary>
				public static readonly Sprite Up = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1530.0f, 1189.0f, 69.0f, 69.0f)),
					new Rectangle(0.0f, 0.0f, 89.0f, 103.0f),
					new Vector2(10.0f, 9.0f)
				);


				/// <summary>
				/// Order Base, Charge, Down, Up. Up is index 3 here but index 2 in
				/// SimpleButton.Frames, so one index does not select the same frame across button
				/// classes.
				/// </summary>
				public static readonly Sprite[] Frames = new[] {
					Base,
					Charge,
					Down,
					Up,
				};

				public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(2 / 48.0f, Frames);
			}

			/// <summary>
			/// Same four frames as ChargeButton in a 123×80 layout: Down and Up use 123×80
			/// rectangles matching this Base.
			/// </summary>
			public static class ChargeButtonPortrait
			{
				public static readonly Sprite Base = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1900.0f, 1018.0f, 123.0f, 80.0f))
				);

				/// <summary>
				/// Same 16×15 size as ChargeButton.Charge, at x 1600 on the same row, 20 pixels to
				/// its right.
				/// </summary>
				public static readonly Sprite Charge = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1600.0f, 1706.0f, 16.0f, 15.0f))
				);

				/// <summary>
				/// The 77×48 region at (14, 16) ends at (91, 64) inside 123×80.
				/// </summary>
				public static readonly Sprite Down = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1468.0f, 1518.0f, 77.0f, 48.0f)),
					new Rectangle(0.0f, 0.0f, 123.0f, 80.0f),
					new Vector2(14.0f, 16.0f)
				);

				public static readonly Sprite Up = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1563.0f, 1461.0f, 79.0f, 51.0f)),
					new Rectangle(0.0f, 0.0f, 123.0f, 80.0f),
					new Vector2(13.0f, 15.0f)
				);


				/// <summary>
				/// Same order as ChargeButton.Frames, so the same index picks the matching frame in
				/// both classes.
				/// </summary>
				public static readonly Sprite[] Frames = new[] {
					Base,
					Charge,
					Down,
					Up,
				};

				public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(2 / 48.0f, Frames);
			}

			/// <summary>
			/// Has no Charge frame. Down and Up are placed in 95×96 rectangles matching Base.
			/// </summary>
			public static class SimpleButton
			{
				public static readonly Sprite Base = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(428.0f, 728.0f, 95.0f, 96.0f))
				);

				/// <summary>
				/// The 68×68 region at (14, 15) ends at (82, 83). Up, at 69×69 from (13, 14), ends
				/// at the same point.
				/// </summary>
				public static readonly Sprite Down = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1958.0f, 1189.0f, 68.0f, 68.0f)),
					new Rectangle(0.0f, 0.0f, 95.0f, 96.0f),
					new Vector2(14.0f, 15.0f)
				);

				public static readonly Sprite Up = new Sprite(
					new Texture(Textures.Tex017,
					new Rectangle(1603.0f, 1189.0f, 69.0f, 69.0f)),
					new Rectangle(0.0f, 0.0f, 95.0f, 96.0f),
					new Vector2(13.0f, 14.0f)
				);


				/// <summary>
				/// Three entries: Base 0, Down 1, Up 2.
				/// </summary>
				public static readonly Sprite[] Frames = new[] {
					Base,
					Down,
					Up,
				};

				/// <summary>
				/// Same float argument as every other Animation here, built after this class's
				/// Frames.
				/// </summary>
				public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(2 / 48.0f, Frames);
			}
		}
	}
}
