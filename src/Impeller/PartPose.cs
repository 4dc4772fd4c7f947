namespace Impeller
{
	/// <summary>
	/// A rig part's local pose: the image index, position, in-plane rotation (radians), scale and
	/// opacity. Applied as T(Position)·R(Rotation)·S(Scale).
	/// </summary>
	public struct PartPose
	{
		public readonly int Image;
		public readonly Vector2 Position;
		public readonly float Rotation;
		public readonly Vector2 Scale;
		public readonly float Opacity;

		public PartPose(int image, Vector2 position, float rotation, Vector2 scale, float opacity)
		{
			this.Image = image;
			this.Position = position;
			this.Rotation = rotation;
			this.Scale = scale;
			this.Opacity = opacity;
		}
	}
}
