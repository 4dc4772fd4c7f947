namespace Impeller
{
	/// <summary>
	/// A texture atlas. The art is not shipped, so an atlas is a blank placeholder.
	/// </summary>
	public sealed class GLTexture
	{
		/// <summary>
		/// A blank atlas for the .tex file at path; the file is not read. The meaning of the three
		/// flags is unknown (fonts pass true, false, false and sprites false, true, false), so they
		/// are ignored.
		/// </summary>
		public static GLTexture FromTexFile(Index2 size, bool flag1, string path, bool flag2, bool flag3)
		{
			return new GLTexture();
		}

		/// <summary>
		/// The pixel rectangle (x, y, width, height) of this atlas.
		/// </summary>
		public Texture Cut(float x, float y, float width, float height)
		{
			return new Texture(this, new Rectangle(x, y, width, height));
		}

		/// <summary>
		/// Same as Cut.
		/// </summary>
		public Texture Region(float x, float y, float width, float height)
		{
			return Cut(x, y, width, height);
		}

		/// <summary>
		/// Same as Cut.
		/// </summary>
		public Texture this[float x, float y, float width, float height]
		{
			get { return Cut(x, y, width, height); }
		}
	}
}
