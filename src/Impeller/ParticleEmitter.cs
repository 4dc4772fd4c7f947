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

		internal readonly ParticleType Type;
		internal readonly float Rate;
		internal readonly Vector2 Position;
		internal readonly int LayerSortOrder;
		internal readonly int Count;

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
