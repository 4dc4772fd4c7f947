/*
 * Builds the program's fixed set of bitmap fonts, each pairing a .fnt description file with a
 * horizontal band cut from the shared Textures.Fonts atlas. Every font is a static readonly field
 * created once, when the class is first used, so touching any font also forces Textures to
 * initialize and load its files. AllFonts holds the same instances for code that needs to walk
 * every font.
 */
using Impeller;

public static class Fonts
{
	/// <summary>
	/// Bands are stacked top to bottom with no gaps or overlaps: each Y offset is the previous
	/// offset plus the previous height. For example, 0 + 46 gives Body_LargeBold its Y of 46, and
	/// 46 + 49 gives Body_Medium its Y of 95. Changing one height means shifting the Y of every
	/// band below it.
	/// </summary>
	public static readonly Font Body_Large = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 0.0f, 1024.0f, 46.0f)), "Fonts/Body_Large.fnt");
	public static readonly Font Body_LargeBold = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 46.0f, 1024.0f, 49.0f)), "Fonts/Body_LargeBold.fnt");
	public static readonly Font Body_Medium = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 95.0f, 1024.0f, 27.0f)), "Fonts/Body_Medium.fnt");
	public static readonly Font Body_MediumItalic = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 122.0f, 1024.0f, 25.0f)), "Fonts/Body_MediumItalic.fnt");
	public static readonly Font Graph_Large = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 147.0f, 1024.0f, 293.0f)), "Fonts/Graph_Large.fnt");
	public static readonly Font Graph_Small = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 440.0f, 1024.0f, 131.0f)), "Fonts/Graph_Small.fnt");
	public static readonly Font Title_Handwritten = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 571.0f, 1024.0f, 294.0f)), "Fonts/Title_Handwritten.fnt");
	public static readonly Font Title_Handwritten_Small = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 865.0f, 1024.0f, 160.0f)), "Fonts/Title_Handwritten_Small.fnt");
	public static readonly Font Title_Handwritten_Tiny = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 1025.0f, 1024.0f, 27.0f)), "Fonts/Title_Handwritten_Tiny.fnt");
	public static readonly Font Title_Huge = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 1052.0f, 1024.0f, 71.0f)), "Fonts/Title_Huge.fnt");
	public static readonly Font Title_HugeOutline = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 1123.0f, 1024.0f, 75.0f)), "Fonts/Title_HugeOutline.fnt");
	public static readonly Font Title_Large = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 1198.0f, 1024.0f, 82.0f)), "Fonts/Title_Large.fnt");
	public static readonly Font Title_Medium = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 1280.0f, 1024.0f, 47.0f)), "Fonts/Title_Medium.fnt");
	public static readonly Font Title_MediumOutline = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 1327.0f, 1024.0f, 63.0f)), "Fonts/Title_MediumOutline.fnt");
	public static readonly Font Title_Small = new Font(new Texture(Textures.Fonts, new Rectangle(0.0f, 1390.0f, 1024.0f, 32.0f)), "Fonts/Title_Small.fnt");
	/// <summary>
	/// Static field initializers run in textual order, so this array must stay after the fields it
	/// lists; placed above them it would capture nulls.
	/// </summary>
	public static readonly Font[] AllFonts = { Body_Large, Body_LargeBold, Body_Medium, Body_MediumItalic, Graph_Large, Graph_Small, Title_Handwritten, Title_Handwritten_Small, Title_Handwritten_Tiny, Title_Huge, Title_HugeOutline, Title_Large, Title_Medium, Title_MediumOutline, Title_Small };
}
