namespace Impeller
{
	/// <summary>
	/// A translation by a vector, applied to scenes and sprites.
	/// </summary>
	public struct Vector2Transform : ITransform<Scene>, ITransform<Sprite>
	{
		public readonly Vector2 Offset;

		public Vector2Transform(Vector2 offset)
		{
			this.Offset = offset;
		}

		public static explicit operator Vector2Transform(Vector2 offset)
		{
			return new Vector2Transform(offset);
		}

		public Scene Transform(Scene target)
		{
			return target.Translate(Offset);
		}

		public Sprite Transform(Sprite target)
		{
			return target.Scene.Translate(Offset).AsSprite();
		}
	}
}
