/*
 * Builds a fixed catalogue of sprites, each cut as a rectangle from a shared texture atlas. The
 * sprites fall into four groups: zebra death particles, general UI images, button faces and fact
 * cards. Each group declares its Sprite fields, collects them into a Frames array in declaration
 * order, and wraps that array in a KeyFrameAnimationType so the group can be played in sequence or
 * read by index. All values are built once by static field initialisers, which C# runs in textual
 * order. That order is why each Frames array and Animation comes after the sprites it references.
 * The fields are readonly, but the array elements can still be reassigned through Frames.
 */
using Impeller;

public static partial class Sprites
{
	public static partial class Tiles
	{
		public static partial class Zebra
		{
			/// <summary>
			/// Three small Tex017 sprites. Bone and Tuft2 use only a source rectangle. Tuft1 also
			/// passes a 16 by 23 rectangle and an offset of (1, 0), and its 15-pixel-wide source
			/// plus that 1-pixel offset spans exactly those 16 pixels.
			/// </summary>
			public static class DeathParticles
			{
				//spritesheet
				//Sprites
				public static readonly Sprite Bone = new Sprite(new Texture(Textures.Tex017, new Rectangle(584, 1706, 23, 23)), default(HotspotSet));
				public static readonly Sprite Tuft1 = new Sprite(new Texture(Textures.Tex017, new Rectangle(611, 1706, 15, 23)),new Rectangle(0, 0, 16, 23),new Vector2(1, 0), default(HotspotSet));
				public static readonly Sprite Tuft2 = new Sprite(new Texture(Textures.Tex017, new Rectangle(1739, 1666, 19, 25)), default(HotspotSet));


				//Animations
				public static readonly Sprite[] Frames = new[] { Bone, Tuft1, Tuft2 };
				/// <summary>
				/// The first argument is 1 / 24.0f, about 0.0417, and is a float division because
				/// of the 24.0f literal; written as 1 / 24 it would be integer division giving 0.
				/// The same arguments appear in all four animations in this file.
				/// </summary>
				public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(1 / 24.0f, Frames, 1);
			}
		}
	}

	public static partial class UI
	{
		//Sprites
		public static readonly Sprite Hand = new Sprite(new Texture(Textures.Tex016, new Rectangle(1086, 1820, 143, 153)), default(HotspotSet));
		/// <summary>
		/// TutorialPanel is taken from Tex017_New2, Hand from Tex016, and neither passes the extra
		/// rectangle and offset.
		/// </summary>
		public static readonly Sprite TutorialPanel = new Sprite(new Texture(Textures.Tex017_New2, new Rectangle(364, 1018, 552, 83)), default(HotspotSet));

		//Animations
		public static readonly Sprite[] Frames = new[] { Hand, TutorialPanel};
		public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(1 / 24.0f, Frames, 1);


		/// <summary>
		/// Holds language-labelled faces (English, Hindi and Spanish variants of back and exit,
		/// language buttons and select) and two base plates. Every narrow face passes a 112 by 70
		/// rectangle, the same size as Base. A Down face is 86 by 53 with offset (12, 8) and fills
		/// 12 + 86 = 98 across and 8 + 53 = 61 down. An Up face is 86 by 56 with offset (12, 6) and
		/// reaches 62 down. The Down and Up faces therefore differ in where they sit inside the
		/// same box.
		/// </summary>
		public static class BackButton
		{
			//spritesheet
			//Sprites
			public static readonly Sprite BackDown = new Sprite(new Texture(Textures.Tex017, new Rectangle(411, 1461, 86, 53)),new Rectangle(0, 0, 112, 70),new Vector2(12, 8), default(HotspotSet));
			public static readonly Sprite BackDown_Hindi = new Sprite(new Texture(Textures.Tex017, new Rectangle(501, 1461, 86, 53)),new Rectangle(0, 0, 112, 70),new Vector2(12, 8), default(HotspotSet));
			public static readonly Sprite BackDown_Spanish = new Sprite(new Texture(Textures.Tex017, new Rectangle(591, 1461, 86, 53)),new Rectangle(0, 0, 112, 70),new Vector2(12, 8), default(HotspotSet));
			/// <summary>
			/// Up faces lie in the row at y 1401, starting at x 0 and stepping 90 pixels each, in
			/// the same label order as the Down row.
			/// </summary>
			public static readonly Sprite BackUp = new Sprite(new Texture(Textures.Tex017, new Rectangle(0, 1401, 86, 56)),new Rectangle(0, 0, 112, 70),new Vector2(12, 6), default(HotspotSet));
			public static readonly Sprite BackUp_Hindi = new Sprite(new Texture(Textures.Tex017, new Rectangle(90, 1401, 86, 56)),new Rectangle(0, 0, 112, 70),new Vector2(12, 6), default(HotspotSet));
			public static readonly Sprite BackUp_Spanish = new Sprite(new Texture(Textures.Tex017, new Rectangle(180, 1401, 86, 56)),new Rectangle(0, 0, 112, 70),new Vector2(12, 6), default(HotspotSet));
			public static readonly Sprite Base = new Sprite(new Texture(Textures.Tex017, new Rectangle(842, 1189, 112, 70)), default(HotspotSet));
			/// <summary>
			/// BaseWide is 336 by 70, three times Base's width, and matches the rectangle that
			/// SelectDown and SelectUp pass.
			/// </summary>
			public static readonly Sprite BaseWide = new Sprite(new Texture(Textures.Tex017, new Rectangle(958, 1189, 336, 70)), default(HotspotSet));
			public static readonly Sprite EnglishDown = new Sprite(new Texture(Textures.Tex017, new Rectangle(681, 1461, 86, 53)),new Rectangle(0, 0, 112, 70),new Vector2(12, 8), default(HotspotSet));
			public static readonly Sprite EnglishUp = new Sprite(new Texture(Textures.Tex017, new Rectangle(270, 1401, 86, 56)),new Rectangle(0, 0, 112, 70),new Vector2(12, 6), default(HotspotSet));
			public static readonly Sprite ExitDown = new Sprite(new Texture(Textures.Tex017, new Rectangle(771, 1461, 86, 53)),new Rectangle(0, 0, 112, 70),new Vector2(12, 8), default(HotspotSet));
			public static readonly Sprite ExitDown_Hindi = new Sprite(new Texture(Textures.Tex017, new Rectangle(861, 1461, 86, 53)),new Rectangle(0, 0, 112, 70),new Vector2(12, 8), default(HotspotSet));
			public static readonly Sprite ExitDown_Spanish = new Sprite(new Texture(Textures.Tex017, new Rectangle(951, 1461, 86, 53)),new Rectangle(0, 0, 112, 70),new Vector2(12, 8), default(HotspotSet));
			public static readonly Sprite ExitUp = new Sprite(new Texture(Textures.Tex017, new Rectangle(360, 1401, 86, 56)),new Rectangle(0, 0, 112, 70),new Vector2(12, 6), default(HotspotSet));
			public static readonly Sprite ExitUp_Hindi = new Sprite(new Texture(Textures.Tex017, new Rectangle(450, 1401, 86, 56)),new Rectangle(0, 0, 112, 70),new Vector2(12, 6), default(HotspotSet));
			public static readonly Sprite ExitUp_Spanish = new Sprite(new Texture(Textures.Tex017, new Rectangle(540, 1401, 86, 56)),new Rectangle(0, 0, 112, 70),new Vector2(12, 6), default(HotspotSet));
			public static readonly Sprite HindiDown = new Sprite(new Texture(Textures.Tex017, new Rectangle(1041, 1461, 86, 53)),new Rectangle(0, 0, 112, 70),new Vector2(12, 8), default(HotspotSet));
			public static readonly Sprite HindiUp = new Sprite(new Texture(Textures.Tex017, new Rectangle(630, 1401, 86, 56)),new Rectangle(0, 0, 112, 70),new Vector2(12, 6), default(HotspotSet));
			/// <summary>
			/// Select faces are 308 wide with x offset 14, reaching 14 + 308 = 322 of 336. Its
			/// width breaks the 90-pixel step, so SpanishDown starts at 1131 + 308 + 4 = 1443.
			/// </summary>
			public static readonly Sprite SelectDown = new Sprite(new Texture(Textures.Tex017, new Rectangle(1131, 1461, 308, 53)),new Rectangle(0, 0, 336, 70),new Vector2(14, 8), default(HotspotSet));
			/// <summary>
			/// In the same way, SpanishUp starts at 720 + 308 + 4 = 1032.
			/// </summary>
			public static readonly Sprite SelectUp = new Sprite(new Texture(Textures.Tex017, new Rectangle(720, 1401, 308, 56)),new Rectangle(0, 0, 336, 70),new Vector2(14, 6), default(HotspotSet));
			public static readonly Sprite SpanishDown = new Sprite(new Texture(Textures.Tex017, new Rectangle(1443, 1461, 86, 53)),new Rectangle(0, 0, 112, 70),new Vector2(12, 8), default(HotspotSet));
			public static readonly Sprite SpanishUp = new Sprite(new Texture(Textures.Tex017, new Rectangle(1032, 1401, 86, 56)),new Rectangle(0, 0, 112, 70),new Vector2(12, 6), default(HotspotSet));


			//Animations
			public static readonly Sprite[] Frames = new[] { BackDown, BackDown_Hindi, BackDown_Spanish, BackUp, BackUp_Hindi, BackUp_Spanish, Base, BaseWide, EnglishDown, EnglishUp, ExitDown, ExitDown_Hindi, ExitDown_Spanish, ExitUp, ExitUp_Hindi, ExitUp_Spanish, HindiDown, HindiUp, SelectDown, SelectUp, SpanishDown, SpanishUp };
			public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(1 / 24.0f, Frames, 1);
		}

		/// <summary>
		/// Holds 44 cards of 922 by 645 pixels plus FactCard. Each card passes a 923 by 645
		/// rectangle and offset (1, 0), so 1 + 922 = 923 fills the width exactly.
		/// </summary>
		public static class Facts
		{
			//spritesheet
			//Sprites
			public static readonly Sprite Acorns = new Sprite(new Texture(Textures.Tex008, new Rectangle(0, 1372, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Anaconda = new Sprite(new Texture(Textures.Tex008, new Rectangle(926, 1372, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite ArcticFox = new Sprite(new Texture(Textures.Tex008, new Rectangle(914, 694, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			/// <summary>
			/// Tex009 through Tex014 each hold six cards in a grid. The columns are at x 0 and 926
			/// (922 plus a 4-pixel gap), and the rows are at y 0, 649 and 1298 (645 plus 4 per
			/// step).
			/// </summary>
			public static readonly Sprite ArcticWolves = new Sprite(new Texture(Textures.Tex009, new Rectangle(0, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Berries = new Sprite(new Texture(Textures.Tex009, new Rectangle(926, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite BlueWhale = new Sprite(new Texture(Textures.Tex009, new Rectangle(0, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Capybara = new Sprite(new Texture(Textures.Tex009, new Rectangle(926, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Caribou = new Sprite(new Texture(Textures.Tex009, new Rectangle(0, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite CaribouMoss = new Sprite(new Texture(Textures.Tex009, new Rectangle(926, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Cheetah = new Sprite(new Texture(Textures.Tex010, new Rectangle(0, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Elephant = new Sprite(new Texture(Textures.Tex010, new Rectangle(926, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			/// <summary>
			/// FactCard is the only entry here not sized 922 by 645, the only one from Tex016, and
			/// the only one without the extra rectangle and offset.
			/// </summary>
			public static readonly Sprite FactCard = new Sprite(new Texture(Textures.Tex016, new Rectangle(1163, 1262, 410, 207)), default(HotspotSet));
			public static readonly Sprite FennecFox = new Sprite(new Texture(Textures.Tex010, new Rectangle(0, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Fungi = new Sprite(new Texture(Textures.Tex010, new Rectangle(926, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Grass = new Sprite(new Texture(Textures.Tex010, new Rectangle(0, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Hawk = new Sprite(new Texture(Textures.Tex010, new Rectangle(926, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Hyena = new Sprite(new Texture(Textures.Tex011, new Rectangle(0, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Insect = new Sprite(new Texture(Textures.Tex011, new Rectangle(926, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Jaguar = new Sprite(new Texture(Textures.Tex011, new Rectangle(0, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Jerboa = new Sprite(new Texture(Textures.Tex011, new Rectangle(926, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite KillerWhale = new Sprite(new Texture(Textures.Tex011, new Rectangle(0, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite KingVulture = new Sprite(new Texture(Textures.Tex011, new Rectangle(926, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Krill = new Sprite(new Texture(Textures.Tex012, new Rectangle(0, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Lark = new Sprite(new Texture(Textures.Tex012, new Rectangle(926, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Lemming = new Sprite(new Texture(Textures.Tex012, new Rectangle(0, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Lion = new Sprite(new Texture(Textures.Tex012, new Rectangle(926, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Lizard = new Sprite(new Texture(Textures.Tex012, new Rectangle(0, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Mango = new Sprite(new Texture(Textures.Tex012, new Rectangle(926, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Monkey = new Sprite(new Texture(Textures.Tex013, new Rectangle(0, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Muskox = new Sprite(new Texture(Textures.Tex013, new Rectangle(926, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Plankton = new Sprite(new Texture(Textures.Tex013, new Rectangle(0, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Rabbit = new Sprite(new Texture(Textures.Tex013, new Rectangle(926, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite RedFox = new Sprite(new Texture(Textures.Tex013, new Rectangle(0, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite SandCat = new Sprite(new Texture(Textures.Tex013, new Rectangle(926, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Shark = new Sprite(new Texture(Textures.Tex014, new Rectangle(0, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Shrub = new Sprite(new Texture(Textures.Tex014, new Rectangle(926, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite SpermWhale = new Sprite(new Texture(Textures.Tex014, new Rectangle(0, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Springbok = new Sprite(new Texture(Textures.Tex014, new Rectangle(926, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Squid = new Sprite(new Texture(Textures.Tex014, new Rectangle(0, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Squirrel = new Sprite(new Texture(Textures.Tex014, new Rectangle(926, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			/// <summary>
			/// Tex015 holds five cards, filling the grid slots in the same order as the textures
			/// before it.
			/// </summary>
			public static readonly Sprite Sun = new Sprite(new Texture(Textures.Tex015, new Rectangle(0, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Tapir = new Sprite(new Texture(Textures.Tex015, new Rectangle(926, 0, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Tuna = new Sprite(new Texture(Textures.Tex015, new Rectangle(0, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Wildebeest = new Sprite(new Texture(Textures.Tex015, new Rectangle(926, 649, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));
			public static readonly Sprite Zebra = new Sprite(new Texture(Textures.Tex015, new Rectangle(0, 1298, 922, 645)),new Rectangle(0, 0, 923, 645),new Vector2(1, 0), default(HotspotSet));


			//Animations
			public static readonly Sprite[] Frames = new[] { Acorns, Anaconda, ArcticFox, ArcticWolves, Berries, BlueWhale, Capybara, Caribou, CaribouMoss, Cheetah, Elephant, FactCard, FennecFox, Fungi, Grass, Hawk, Hyena, Insect, Jaguar, Jerboa, KillerWhale, KingVulture, Krill, Lark, Lemming, Lion, Lizard, Mango, Monkey, Muskox, Plankton, Rabbit, RedFox, SandCat, Shark, Shrub, SpermWhale, Springbok, Squid, Squirrel, Sun, Tapir, Tuna, Wildebeest, Zebra };
			/// <summary>
			/// The animation steps through all 45 entries, FactCard included, with the same
			/// arguments as the other groups.
			/// </summary>
			public static readonly IAnimatableType<Sprite> Animation = new KeyFrameAnimationType<Sprite>(1 / 24.0f, Frames, 1);
		}
	}
}
