namespace Impeller
{
	/// <summary>
	/// A drawable cut from a texture atlas, or any scene made into a sprite with Scene.AsSprite.
	/// </summary>
	public sealed class Sprite
	{
		public static readonly Sprite Empty = new Sprite(Impeller.Scene.Empty);

		public Scene Scene { get; private set; }

		/// <summary>
		/// The textures the sprite is cut from; empty for a sprite made from a scene.
		/// </summary>
		public Texture[] Textures { get; private set; }

		/// <summary>
		/// The texture drawn at (0, 0). Hotspots are never populated in this game, so owner is unused.
		/// </summary>
		public Sprite(Texture texture, HotspotSet owner = default(HotspotSet))
		{
			Scene = Impeller.Scene.FromTexture(texture);
			Textures = new[] { texture };
		}

		/// <summary>
		/// A trimmed cut placed at pivot inside the untrimmed frame sourceSubRect; the frame counts
		/// in the bounds, so trimmed frames of one animation line up.
		/// </summary>
		public Sprite(Texture texture, Rectangle sourceSubRect, Vector2 pivot = default(Vector2), HotspotSet owner = default(HotspotSet))
		{
			Scene = Impeller.Scene.Group(Impeller.Scene.Space(sourceSubRect), Impeller.Scene.FromTexture(texture).Translate(pivot));
			Textures = new[] { texture };
		}

		internal Sprite(Scene scene)
		{
			Scene = scene;
			Textures = new Texture[0];
		}

		/// <summary>
		/// Same as new Sprite(texture); the data files call it through using static.
		/// </summary>
		public static Sprite Texture(Texture texture)
		{
			return new Sprite(texture);
		}

		public static implicit operator Scene(Sprite sprite)
		{
			return sprite.Scene;
		}
	}
}
