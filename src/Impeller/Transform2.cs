namespace Impeller
{
	/// <summary>
	/// A 2-D placement: scale, then rotation about the origin, then translation to Position at
	/// depth SortOrder, with Alpha multiplying opacity.
	/// </summary>
	public struct Transform2 : ILerpable<Transform2>, ITransform<Scene>, ITransform<Sprite>
	{
		public Vector2 Position;
		public Degrees Rotation;
		public Vector2 Scale;
		public float Alpha;

		/// <summary>
		/// The z given to Translate; 0 unless SetSortOrder is called.
		/// </summary>
		public float SortOrder { get; private set; }

		/// <summary>
		/// rotation is in degrees; a Degrees converts implicitly.
		/// </summary>
		public Transform2(float x, float y, float rotation, float scaleX, float scaleY, float alpha)
			: this(new Vector2(x, y), rotation, new Vector2(scaleX, scaleY), alpha)
		{
		}

		public Transform2(Vector2 position, float rotation, Vector2 scale, float alpha = 1)
			: this()
		{
			Position = position;
			Rotation = (Degrees)rotation;
			Scale = scale;
			Alpha = alpha;
		}

		/// <summary>
		/// A pure translation.
		/// </summary>
		public Transform2(Vector2 position)
			: this(position, 0, new Vector2(1), 1)
		{
		}

		public static readonly Transform2 Identity = new Transform2(Vector2.Zero);

		public Transform2 WithPos(Vector2 position)
		{
			var result = this;
			result.Position = position;
			return result;
		}

		public void SetSortOrder(float z)
		{
			SortOrder = z;
		}

		/// <summary>
		/// Every field blends, sort order included.
		/// </summary>
		public Transform2 Lerp(Transform2 target, float amount)
		{
			var result = new Transform2(
				Position.Lerp(target.Position, amount),
				Rotation + (target.Rotation - Rotation) * amount,
				Scale.Lerp(target.Scale, amount),
				Alpha + (target.Alpha - Alpha) * amount);
			result.SortOrder = SortOrder + (target.SortOrder - SortOrder) * amount;
			return result;
		}

		public Scene Transform(Scene target)
		{
			return target
				.Scale(Scale.X, Scale.Y, false)
				.Rotate(Rotation)
				.Translate(Position.X, Position.Y, SortOrder)
				.WithAlpha(Alpha);
		}

		public Sprite Transform(Sprite target)
		{
			return Transform(target.Scene).AsSprite();
		}
	}
}
