using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Impeller
{
	/// <summary>
	/// A bitmap font: a BMFont text (.fnt) file describing glyphs cut from one band of the font
	/// atlas. Characters the font lacks are drawn with its glyph of id -1.
	/// </summary>
	public sealed class Font
	{
		private const int MissingGlyphID = -1;

		private static readonly Regex Attribute = new Regex("(\\w+)=(\"[^\"]*\"|\\S+)");

		private readonly Texture band;
		private readonly Dictionary<int, CharInfo> chars = new Dictionary<int, CharInfo>();
		private readonly Dictionary<long, int> kerning = new Dictionary<long, int>();
		private readonly float lineHeight;

		/// <summary>
		/// Reads the .fnt through Global.Platform.LoadTextResource; glyph x and y in it are
		/// relative to glyphBand.
		/// </summary>
		public Font(Texture glyphBand, string fntPath)
		{
			band = glyphBand;
			var text = Global.Platform.LoadTextResource(fntPath);
			if (text == null)
				throw new FileNotFoundException("Font file not found.", fntPath);

			foreach (var rawLine in text.Split('\n'))
			{
				var line = rawLine.Trim();
				var space = line.IndexOf(' ');
				var tag = space < 0 ? line : line.Substring(0, space);
				var values = new Dictionary<string, string>();
				foreach (Match m in Attribute.Matches(line))
					values[m.Groups[1].Value] = m.Groups[2].Value;

				if (tag == "common")
				{
					lineHeight = Number(values, "lineHeight");
				}
				else if (tag == "char")
				{
					var id = (int)Number(values, "id");
					chars[id] = new CharInfo
					{
						Source = new Rectangle(Number(values, "x"), Number(values, "y"), Number(values, "width"), Number(values, "height")),
						Offset = new Vector2(Number(values, "xoffset"), Number(values, "yoffset")),
						Advance = Number(values, "xadvance"),
					};
				}
				else if (tag == "kerning")
				{
					kerning[KerningKey((int)Number(values, "first"), (int)Number(values, "second"))] = (int)Number(values, "amount");
				}
			}
		}

		private static float Number(Dictionary<string, string> values, string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		private static long KerningKey(int first, int second)
		{
			return ((long)first << 32) | (uint)second;
		}

		private CharInfo GetChar(char c)
		{
			CharInfo info;
			return chars.TryGetValue(c, out info) ? info : chars[MissingGlyphID];
		}

		private int GetKerning(char first, char second)
		{
			int amount;
			return kerning.TryGetValue(KerningKey(first, second), out amount) ? amount : 0;
		}

		/// <summary>
		/// The advance width of one line of text.
		/// </summary>
		private float MeasureLine(string line)
		{
			var width = 0.0f;
			for (var i = 0; i < line.Length; ++i)
			{
				width += GetChar(line[i]).Advance;
				if (i > 0)
					width += GetKerning(line[i - 1], line[i]);
			}
			return width;
		}

		/// <summary>
		/// Breaks the text into lines: at each '\n', and at the last space that keeps a line within
		/// wrapWidth (a word wider than that stays whole on its own line).
		/// </summary>
		private List<string> WrapLines(string text, int wrapWidth)
		{
			var lines = new List<string>();
			foreach (var paragraph in text.Split('\n'))
			{
				string current = null;
				foreach (var word in paragraph.Split(' '))
				{
					var candidate = current == null ? word : current + " " + word;
					if (current != null && MeasureLine(candidate) > wrapWidth)
					{
						lines.Add(current);
						current = word;
					}
					else
					{
						current = candidate;
					}
				}
				lines.Add(current);
			}
			return lines;
		}

		/// <summary>
		/// Places the glyphs of the text with its top-left at (0, 0).
		/// </summary>
		internal TextLayout Layout(string text, TextSettings settings, int wrapWidth)
		{
			var lines = WrapLines(text, wrapWidth);
			var widths = lines.ConvertAll(MeasureLine);
			var maxWidth = 0.0f;
			foreach (var w in widths)
				maxWidth = Math.Max(maxWidth, w);

			var layout = new TextLayout { Size = new Vector2(maxWidth, lines.Count * lineHeight) };
			for (var l = 0; l < lines.Count; ++l)
			{
				var line = lines[l];
				var x = (settings & TextSettings.AlignCenter) != 0 ? (maxWidth - widths[l]) / 2 : 0;
				var y = l * lineHeight;
				for (var i = 0; i < line.Length; ++i)
				{
					if (i > 0)
						x += GetKerning(line[i - 1], line[i]);
					var info = GetChar(line[i]);
					if (info.Source.Width > 0 && info.Source.Height > 0)
					{
						layout.Glyphs.Add(new Glyph
						{
							Texture = band.CreateSubtexture(info.Source),
							Destination = new Rectangle(x + info.Offset.X, y + info.Offset.Y, info.Source.Width, info.Source.Height),
						});
					}
					x += info.Advance;
				}
			}
			return layout;
		}

		private struct CharInfo
		{
			public Rectangle Source;
			public Vector2 Offset;
			public float Advance;
		}

		/// <summary>
		/// One glyph quad of laid-out text.
		/// </summary>
		internal struct Glyph
		{
			public Texture Texture;
			public Rectangle Destination;
		}

		internal sealed class TextLayout
		{
			public readonly List<Glyph> Glyphs = new List<Glyph>();
			public Vector2 Size;
		}
	}
}
