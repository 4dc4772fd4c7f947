/*
 * Builds fifteen fonts from one shared texture, pairing each with its own .fnt file path, and
 * gathers them in an array. Each font's region is a full-width strip 1024 pixels wide, and the
 * strips sit one under another with no gaps or overlaps.
 */
using Impeller;
public static class HindiFonts {
  /// <summary>
  /// A strip starts where the previous one ends. This one covers y 0 to 40, so the next begins at
  /// 40, and 40+43 puts the one after it at 83.
  /// </summary>
  public static readonly Font Body_Large_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,0,1024,40)),"HindiFonts/Body_Large_Hindi.fnt");
  public static readonly Font Body_LargeBold_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,40,1024,43)),"HindiFonts/Body_LargeBold_Hindi.fnt");
  public static readonly Font Body_Medium_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,83,1024,24)),"HindiFonts/Body_Medium_Hindi.fnt");
  public static readonly Font Body_MediumItalic_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,107,1024,22)),"HindiFonts/Body_MediumItalic_Hindi.fnt");
  /// <summary>
  /// Heights vary widely, from 22 for the italic body font to 325 here, so changing one height
  /// means shifting the y of every strip below it.
  /// </summary>
  public static readonly Font Graph_Large_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,129,1024,325)),"HindiFonts/Graph_Large_Hindi.fnt");
  public static readonly Font Graph_Small_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,454,1024,148)),"HindiFonts/Graph_Small_Hindi.fnt");
  public static readonly Font Title_Handwritten_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,602,1024,251)),"HindiFonts/Title_Handwritten_Hindi.fnt");
  public static readonly Font Title_Handwritten_Small_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,853,1024,211)),"HindiFonts/Title_Handwritten_Small_Hindi.fnt");
  public static readonly Font Title_Handwritten_Tiny_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,1064,1024,29)),"HindiFonts/Title_Handwritten_Tiny_Hindi.fnt");
  public static readonly Font Title_Huge_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,1093,1024,54)),"HindiFonts/Title_Huge_Hindi.fnt");
  public static readonly Font Title_HugeOutline_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,1147,1024,58)),"HindiFonts/Title_HugeOutline_Hindi.fnt");
  public static readonly Font Title_Large_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,1205,1024,74)),"HindiFonts/Title_Large_Hindi.fnt");
  public static readonly Font Title_Medium_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,1279,1024,62)),"HindiFonts/Title_Medium_Hindi.fnt");
  public static readonly Font Title_MediumOutline_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,1341,1024,60)),"HindiFonts/Title_MediumOutline_Hindi.fnt");
  /// <summary>
  /// The last strip ends at 1401+29=1430, the lowest texture row any of these fonts uses.
  /// </summary>
  public static readonly Font Title_Small_Hindi=new Font(new Texture(Textures.HindiFonts,new Rectangle(0,1401,1024,29)),"HindiFonts/Title_Small_Hindi.fnt");
  /// <summary>
  /// Static initializers run in textual order, so this array must stay below every font field;
  /// placed earlier, it would hold nulls. Its order follows declaration order.
  /// </summary>
  public static readonly Font[] AllFonts=new Font[] {Body_Large_Hindi,Body_LargeBold_Hindi,Body_Medium_Hindi,Body_MediumItalic_Hindi,Graph_Large_Hindi,Graph_Small_Hindi,Title_Handwritten_Hindi,Title_Handwritten_Small_Hindi,Title_Handwritten_Tiny_Hindi,Title_Huge_Hindi,Title_HugeOutline_Hindi,Title_Large_Hindi,Title_Medium_Hindi,Title_MediumOutline_Hindi,Title_Small_Hindi};
}
