namespace Impeller
{
	/// <summary>
	/// A rectangle of pixels in a texture atlas.
	/// </summary>
	public sealed class Texture
	{
		public GLTexture Atlas { get; private set; }

		/// <summary>
		/// In the atlas's pixels.
		/// </summary>
		public Rectangle Region { get; private set; }

		public Texture(GLTexture atlas, Rectangle region)
		{
			Atlas = atlas;
			Region = region;
		}

		public Vector2 Size
		{
			get { return Region.Size; }
		}

		/// <summary>
		/// A texture for the part of this one at rectangle, which is relative to this region's top-left.
		/// </summary>
		public Texture CreateSubtexture(Rectangle rectangle)
		{
			return new Texture(Atlas, rectangle.Translate(Region.Position));
		}
	}
}
