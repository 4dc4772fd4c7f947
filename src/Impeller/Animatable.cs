namespace Impeller
{
	/// <summary>
	/// Provides common animation interfaces.
	/// </summary>
	public static class Animatable
	{
		/// <summary>
		/// Creates an animation with an unchanging value.
		/// </summary>
		/// <returns>The animation.</returns>
		/// <param name="value">The value.</param>
		public static IAnimatable<T> Constant<T>(T value)
		{
			return new ConstantAnimation<T>(value);
		}

		/// <summary>
		/// Creates an animation with an unchanging value.
		/// </summary>
		/// <returns>The animation.</returns>
		/// <param name="value">The value.</param>
		public static IAnimatableType<T> ConstantType<T>(T value)
		{
			return new ConstantAnimation<T>(value);
		}


		/// <summary>
		/// An animation that plays an empty sprite.  Works as actors with no content
		/// </summary>
		public static readonly ConstantAnimation<Sprite> Empty = new ConstantAnimation<Sprite>(Sprite.Empty);

		/// <summary>
		/// An animation that plays an empty scene.  Works as actors with no content
		/// </summary>
		public static readonly ConstantAnimation<Scene> EmptyScene = new ConstantAnimation<Scene>(Impeller.Scene.Empty);

		/// <summary>
		/// A two-point linear interpolation.
		/// </summary>
		/// <returns>The point.</returns>
		/// <param name="start">Start.</param>
		/// <param name="end">End.</param>
		/// <param name="travelTime">Travel time in seconds.</param>
		/// <param name="interpFunc">Temporal interpolation.</param>
		public static IAnimatable<T> TwoPoint<T>(T start, T end, float travelTime, InterpFunc interpFunc)
			where T : ILerpable<T>, ITransform<Scene>, ITransform<Sprite>
		{
			// The same object serves both as a running animation and as its type.
			return new TwoPointAnimation<T>(start, end, travelTime, interpFunc);
		}

		/// <summary>
		/// A two-point linear interpolation.
		/// </summary>
		/// <returns>The point.</returns>
		/// <param name="start">Start.</param>
		/// <param name="end">End.</param>
		/// <param name="travelTime">Travel time in seconds.</param>
		/// <param name="interpFunc">Temporal interpolation.</param>
		public static IAnimatableType<T> TwoPointType<T>(T start, T end, float travelTime, InterpFunc interpFunc)
			where T : ILerpable<T>, ITransform<Scene>, ITransform<Sprite>
		{
			return new TwoPointAnimation<T>(start, end, travelTime, interpFunc);
		}

		/// <summary>
		/// A ballistic or spring motion.
		/// </summary>
		/// <returns>A Transform between start and end.</returns>
		/// <param name="start">Start.</param>
		/// <param name="end">End.</param>
		/// <param name="initialVelocity">Initial velocity.</param>
		/// <param name="travelTime">Travel time in seconds.</param>
		public static IAnimatable<Transform2> Ballistic(Transform2 start, Transform2 end, Vector2 initialVelocity, float travelTime)
		{
			return new BallisticAnimation(start, end, initialVelocity, travelTime);
		}

		/// <summary>
		/// A ballistic or spring motion.
		/// </summary>
		/// <returns>A Transform between start and end.</returns>
		/// <param name="start">Start.</param>
		/// <param name="end">End.</param>
		/// <param name="initialVelocity">Initial velocity.</param>
		/// <param name="travelTime">Travel time in seconds.</param>
		public static IAnimatableType<Transform2> BallisticType(Transform2 start, Transform2 end, Vector2 initialVelocity, float travelTime)
		{
			return new BallisticAnimation(start, end, initialVelocity, travelTime);
		}
	}
}
