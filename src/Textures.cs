/*
 * Loads every GL texture the program draws from, each from a .tex file with its size given as an
 * Index2. All fields are static readonly initializers, so the first access to any member of
 * Textures loads every file listed here, including the large background images, and each field
 * keeps its texture for the life of the program. The two font atlases share one flag pattern
 * (true, then false), and all sprite and background entries share the other (false, then true);
 * the last argument is false for every entry. Fonts reads Textures.Fonts, so this class
 * initializes before any font is built.
 */
using Impeller;

public static class Textures
{
	/// <summary>
	/// Atlas that every font in Fonts.cs cuts its band from; like HindiFonts, it passes true as the
	/// second argument, where every sprite entry passes false.
	/// </summary>
	public static readonly GLTexture Fonts = GLTexture.FromTexFile(new Index2(2048, 2048), true, "Fonts/Fonts.tex", false, false);
	/// <summary>
	/// Numbered sprite sheets that all use the same 2048, 2048 size and identical flags; only the
	/// field name and path differ from line to line.
	/// </summary>
	public static readonly GLTexture Tex000 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex000.tex", true, false);
	public static readonly GLTexture Tex001 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex001.tex", true, false);
	public static readonly GLTexture Tex002 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex002.tex", true, false);
	public static readonly GLTexture Tex003 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex003.tex", true, false);
	public static readonly GLTexture Tex004 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex004.tex", true, false);
	public static readonly GLTexture Tex005 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex005.tex", true, false);
	public static readonly GLTexture Tex006 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex006.tex", true, false);
	public static readonly GLTexture Tex007 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex007.tex", true, false);
	public static readonly GLTexture Tex008 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex008.tex", true, false);
	public static readonly GLTexture Tex009 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex009.tex", true, false);
	public static readonly GLTexture Tex010 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex010.tex", true, false);
	public static readonly GLTexture Tex011 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex011.tex", true, false);
	public static readonly GLTexture Tex012 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex012.tex", true, false);
	public static readonly GLTexture Tex013 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex013.tex", true, false);
	public static readonly GLTexture Tex014 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex014.tex", true, false);
	public static readonly GLTexture Tex015 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex015.tex", true, false);
	public static readonly GLTexture Tex016 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex016.tex", true, false);
	public static readonly GLTexture Tex017 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex017.tex", true, false);
	/// <summary>
	/// The two _New variants load from their own files beside Tex017, so all three are loaded
	/// whenever this class initializes.
	/// </summary>
	public static readonly GLTexture Tex017_New = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex017_New.tex", true, false);
	public static readonly GLTexture Tex017_New2 = GLTexture.FromTexFile(new Index2(2048, 2048), false, "Sprites/Tex017_New2.tex", true, false);
	/// <summary>
	/// Portrait backgrounds: the main one has its own size of 860 by 1534, while the six named
	/// images share 1796 by 1500. Each entry carries its own Index2, so the size is set per file
	/// rather than shared.
	/// </summary>
	public static readonly GLTexture MainBgTexturePortrait = GLTexture.FromTexFile(new Index2(860, 1534), false, "Sprites/MainBgPortrait.tex", true, false);
	public static readonly GLTexture arcticTexturePortrait = GLTexture.FromTexFile(new Index2(1796, 1500), false, "Sprites/arcticTexturePortrait.tex", true, false);
	public static readonly GLTexture desertTexturePortrait = GLTexture.FromTexFile(new Index2(1796, 1500), false, "Sprites/desertTexturePortrait.tex", true, false);
	public static readonly GLTexture forestTexturePortrait = GLTexture.FromTexFile(new Index2(1796, 1500), false, "Sprites/forestTexturePortrait.tex", true, false);
	public static readonly GLTexture oceanTexturePortrait = GLTexture.FromTexFile(new Index2(1796, 1500), false, "Sprites/oceanTexturePortrait.tex", true, false);
	public static readonly GLTexture rainforestTexturePortrait = GLTexture.FromTexFile(new Index2(1796, 1500), false, "Sprites/rainforestTexturePortrait.tex", true, false);
	public static readonly GLTexture savannahTexturePortrait = GLTexture.FromTexFile(new Index2(1796, 1500), false, "Sprites/savannahTexturePortrait.tex", true, false);
	/// <summary>
	/// Landscape backgrounds: the main one is 2344 by 1758 and the others share 2876 by 1386.
	/// Arctic has separate Summer and Winter files, giving seven named images here against six in
	/// portrait.
	/// </summary>
	public static readonly GLTexture MainBgTextureLandscape = GLTexture.FromTexFile(new Index2(2344, 1758), false, "Sprites/MainBgLandscape.tex", true, false);
	public static readonly GLTexture arcticTextureLandscapeSummer = GLTexture.FromTexFile(new Index2(2876, 1386), false, "Sprites/arcticTextureLandscapeSummer.tex", true, false);
	public static readonly GLTexture arcticTextureLandscapeWinter = GLTexture.FromTexFile(new Index2(2876, 1386), false, "Sprites/arcticTextureLandscapeWinter.tex", true, false);
	public static readonly GLTexture dessertTextureLandscape = GLTexture.FromTexFile(new Index2(2876, 1386), false, "Sprites/dessertTextureLandscape.tex", true, false);
	public static readonly GLTexture forestTextureLandscape = GLTexture.FromTexFile(new Index2(2876, 1386), false, "Sprites/forestTextureLandscape.tex", true, false);
	public static readonly GLTexture oceanTextureLandscape = GLTexture.FromTexFile(new Index2(2876, 1386), false, "Sprites/oceanTextureLandscape.tex", true, false);
	public static readonly GLTexture rainforestTextureLandscape = GLTexture.FromTexFile(new Index2(2876, 1386), false, "Sprites/rainforestTextureLandscape.tex", true, false);
	public static readonly GLTexture savannahTextureLandscape = GLTexture.FromTexFile(new Index2(2876, 1386), false, "Sprites/savannahTextureLandscape.tex", true, false);
	/// <summary>
	/// Same size and flags as Fonts, but read from the HindiFonts folder under the same Fonts.tex
	/// file name; no font in Fonts.cs cuts its band from this texture.
	/// </summary>
	public static readonly GLTexture HindiFonts = GLTexture.FromTexFile(new Index2(2048, 2048), true, "HindiFonts/Fonts.tex", false, false);
}
