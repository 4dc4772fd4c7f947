namespace Impeller
{
	/// <summary>
	/// A burst of count particles of one type, released at rate particles per second from
	/// position once added to a ParticleSystem, and drawn in the layer layerSortOrder.
	/// </summary>
	public sealed class ParticleEmitter
	{
		/// <summary>
		/// Emits nothing.
		/// </summary>
		public static readonly ParticleEmitter Null = new ParticleEmitter(new ParticleType(), 0, Vector2.Zero, 0, 0);

		public readonly ParticleType Type;
		public readonly float Rate;
		public readonly Vector2 Position;
		public readonly int LayerSortOrder;
		public readonly int Count;

		public ParticleEmitter(ParticleType type, float rate, Vector2 position, int layerSortOrder, int count = 30)
		{
			Type = type;
			Rate = rate;
			Position = position;
			LayerSortOrder = layerSortOrder;
			Count = count;
		}
	}
}
