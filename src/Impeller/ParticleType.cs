namespace Impeller
{
	/// <summary>
	/// How the particles of a burst look and move. Each spread is the full width of a range
	/// centred on its base value (a DirectionSpread of 120 is a cone 60 either side).
	/// </summary>
	public sealed class ParticleType
	{
		/// <summary>
		/// Each particle shows one of these, picked at random.
		/// </summary>
		public Sprite[] Sprites = new Sprite[0];

		/// <summary>
		/// Spread of the size factor around 1.
		/// </summary>
		public float ScaleSpread;

		/// <summary>
		/// Where particles start, as an offset from the emitter's position.
		/// </summary>
		public Rectangle PositionSpread;

		/// <summary>
		/// Direction of travel; y is down, so -90 is up.
		/// </summary>
		public Degrees Direction;
		public Degrees DirectionSpread;

		/// <summary>
		/// Spread of the spin in degrees per second around 0.
		/// </summary>
		public Degrees AngularVelocitySpread;

		/// <summary>
		/// Seconds a particle lives; it fades out over that time.
		/// </summary>
		public float Lifetime;

		/// <summary>
		/// Pixels per second.
		/// </summary>
		public float Speed;
		public float SpeedSpread;

		/// <summary>
		/// Velocity falls by the factor e^(-AirFriction) each second.
		/// </summary>
		public float AirFriction;

		public ParticleType Clone()
		{
			return (ParticleType)MemberwiseClone();
		}
	}
}
