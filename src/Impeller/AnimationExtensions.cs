namespace Impeller
{
	/// <summary>
	/// These extension methods are meant to allow animations to be composed (or combined) using strictly methods.
	/// I.E. Avoid language constructs, such as indexers, cast operators (when available, i.e. C#, but not lua), etc.
	/// </summary>
	public static class AnimationExtensions
	{
		/// <summary>
		/// Gets a value indicating whether this extension is constant.
		/// </summary>
		/// <returns><c>true</c> if this instance is constant; otherwise, <c>false</c>.</returns>
		/// <param name="anim">The animation.</param>
		/// <typeparam name="TAnim">The animatible type.</typeparam>
		public static bool IsConstant<TAnim>(this IAnimatable<TAnim> anim)
		{
			// Only ConstantAnimation counts as constant, even if another animation never changes.
			return anim is ConstantAnimation<TAnim>;
		}

		public static IAnimatable<Sprite> AsAnimatable(this Sprite sprite)
		{
			return new ConstantAnimation<Sprite>(sprite);
		}

		public static IAnimatable<Scene> AsAnimatable(this Scene scene)
		{
			return new ConstantAnimation<Scene>(scene);
		}

		public static IAnimatableType<Sprite> AsAnimatableType(this Sprite sprite)
		{
			return new ConstantAnimation<Sprite>(sprite);
		}

		/// <summary>
		/// Casts an IAnimation&lt;Scene&gt; to IAnimation&lt;Sprite&gt;
		/// </summary>
		/// <returns>The sprite animation.</returns>
		/// <param name="sceneAnim">The Scene animation.</param>
		/// <remarks>Can't simply cast because I can't define an implicit cast in a constraint.</remarks>
		public static IAnimatable<Sprite> AsSpriteAnimation(this IAnimatable<Scene> sceneAnim)
		{
			return new AnimAdaptor(sceneAnim);
		}

		/// <summary>
		/// Forwards status and variants to the wrapped scene animation and converts each frame to a
		/// sprite with AsSprite.
		/// </summary>
		public class AnimAdaptor : IAnimatable<Sprite>
		{
			public readonly IAnimatable<Scene> Animation;

			public AnimAdaptor(IAnimatable<Scene> anim)
			{
				this.Animation = anim;
			}

			#region IAnimation implementation
			public AnimationStatus GetStatus(float time)
			{
				return this.Animation.GetStatus(time);
			}

			public Sprite GetAt(float time)
			{
				return this.Animation.GetAt(time).AsSprite();
			}

			public AnimationVariant Variant
			{
				get
				{
					return this.Animation.Variant;
				}
				set
				{
					this.Animation.Variant = value;
				}
			}

			public System.Collections.Generic.IEnumerable<AnimationVariant> AllVariants
			{
				get
				{
					return this.Animation.AllVariants;
				}
			}
			#endregion
		}

		/// <summary>
		/// Casts an IAnimation&lt;Scene&gt; to IAnimation&lt;Sprite&gt;
		/// </summary>
		/// <returns>The sprite animation.</returns>
		/// <param name="sceneAnim">The Scene animation.</param>
		/// <remarks>Can't simply cast because I can't define an implicit cast in a constraint.</remarks>
		public static IAnimatableType<Sprite> AsSpriteAnimation(this IAnimatableType<Scene> sceneAnim)
		{
			return new AnimAdaptorType(sceneAnim);
		}

		private class AnimAdaptorType : IAnimatableType<Sprite>
		{
			private readonly IAnimatableType<Scene> Animation;

			public AnimAdaptorType(IAnimatableType<Scene> animation)
			{
				this.Animation = animation;
			}

			#region IAnimationType implementation
			public IAnimatable<Sprite> Create(object args = null)
			{
				return new AnimAdaptor(this.Animation.Create(args));
			}
			#endregion
		}

		/// <summary>
		/// Offsets an animation by a vector.
		/// </summary>
		/// <returns>The animation.</returns>
		/// <param name="anim">The animation.</param>
		/// <param name="trans">The distance to translate.</param>
		public static IAnimatable<Scene> WithTransform(this IAnimatable<Scene> anim, Vector2 trans)
		{
			return new TransformAnimation<Scene>(anim, (Vector2Transform)trans);
		}

		/// <summary>
		/// Offsets an animation by a vector.
		/// </summary>
		/// <returns>The animation.</returns>
		/// <param name="anim">The animation.</param>
		/// <param name="trans">The distance to translate.</param>
		public static IAnimatable<Sprite> WithTransform(this IAnimatable<Sprite> anim, Vector2 trans)
		{
			return new TransformAnimation<Sprite>(anim, (Vector2Transform)trans);
		}

		/// <summary>
		/// Offsets an animation by a vector.
		/// </summary>
		/// <returns>The animation.</returns>
		/// <param name="anim">The animation.</param>
		/// <param name="trans">The distance to translate.</param>
		public static IAnimatable<TAnim> WithTransform<TAnim>(this IAnimatable<TAnim> anim, ITransform<TAnim> trans)
		{
			return new TransformAnimation<TAnim>(anim, trans);
		}

		/// <summary>
		/// With useTransTimeExlusively the timing comes from the transform animation; by default it
		/// is false.
		/// </summary>
		public static IAnimatable<TAnim> WithTransform<TAnim, TTrans>(this IAnimatable<TAnim> anim, IAnimatable<TTrans> trans, bool useTransTimeExlusively = false)
			where TTrans : ITransform<TAnim>
		{
			return new TransformAnimationTwo<TAnim, TTrans>(anim, trans, useTransTimeExlusively);
		}

		/// <summary>
		/// Multiplies the requested time before passing it on, e.g. a scale of 2 makes a 1 s
		/// animation finish at 0.5 s; a scale of 0 freezes it at its first frame.
		/// </summary>
		private class AnimTimeScaler<TAnim> : IAnimatable<TAnim>
		{
			private readonly IAnimatable<TAnim> Animation;
			private readonly float TimeScale;

			public AnimTimeScaler(IAnimatable<TAnim> anim, float timeScale)
			{
				this.Animation = anim;
				this.TimeScale = timeScale;
			}

			#region IAnimatable implementation
			public AnimationStatus GetStatus(float time)
			{
				return this.Animation.GetStatus(time * this.TimeScale);
			}

			public TAnim GetAt(float time)
			{
				return this.Animation.GetAt(time * this.TimeScale);
			}

			public AnimationVariant Variant
			{
				get
				{
					return this.Animation.Variant;
				}
				set
				{
					this.Animation.Variant = value;
				}
			}

			public System.Collections.Generic.IEnumerable<AnimationVariant> AllVariants
			{
				get
				{
					return this.Animation.AllVariants;
				}
			}
			#endregion
		}

		public static IAnimatable<TAnim> WithTimeScale<TAnim>(this IAnimatable<TAnim> anim, float timeScale)
		{
			return new AnimTimeScaler<TAnim>(anim, timeScale);
		}

		/// <summary>
		/// Offsets an animation by a vector.
		/// </summary>
		/// <returns>The animation.</returns>
		/// <param name="anim">The animation.</param>
		/// <param name="trans">The distance to translate.</param>
		public static IAnimatableType<Scene> WithTransform(this IAnimatableType<Scene> anim, Vector2 trans)
		{
			return new TransformAnimationType<Scene>(anim, (Vector2Transform)trans);
		}

		/// <summary>
		/// Offsets an animation by a vector.
		/// </summary>
		/// <returns>The animation.</returns>
		/// <param name="anim">The animation.</param>
		/// <param name="trans">The distance to translate.</param>
		public static IAnimatableType<Sprite> WithTransform(this IAnimatableType<Sprite> anim, Vector2 trans)
		{
			return new TransformAnimationType<Sprite>(anim, (Vector2Transform)trans);
		}

		/// <summary>
		/// Offsets an animation by a vector.
		/// </summary>
		/// <returns>The animation.</returns>
		/// <param name="anim">The animation.</param>
		/// <param name="trans">The distance to translate.</param>
		public static IAnimatableType<TAnim> WithTransform<TAnim>(this IAnimatableType<TAnim> anim, ITransform<TAnim> trans)
		{
			return new TransformAnimationType<TAnim>(anim, trans);
		}

		public static IAnimatableType<TAnim> WithTransform<TAnim, TTrans>(this IAnimatableType<TAnim> anim, IAnimatableType<TTrans> trans)
			where TTrans : ITransform<TAnim>
		{
			return new TransformAnimationType<TAnim, TTrans>(anim, trans, false);
		}

		public static IAnimatable<Transform2> WithPostTransform(this IAnimatable<Transform2> anim, Transform2 trans)
		{
			// The constant transform is stacked after the animated one, so it is applied on top of
			// each frame.
			return new TransformAnimationStack<Transform2>(new[]{anim, new ConstantAnimation<Transform2>(trans)});
		}

		public static IAnimatable<Sprite> WithOrigin(this IAnimatable<Sprite> anim, HotspotID hotspot)
		{
			return new HotspotTransform(anim, hotspot);
		}

		public static IAnimatableType<Sprite> WithOrigin(this IAnimatableType<Sprite> anim, HotspotID hotspot)
		{
			return new HotspotTransformType(anim, hotspot);
		}

		public static IAnimatable<T> WithDuration<T>(this IAnimatable<T> anim, float duration, float startTime = 0)
		{
			return new AnimationSegment<T>(anim, startTime, duration);
		}

		public static IAnimatableType<T> WithDuration<T>(this IAnimatableType<T> anim, float duration, float startTime = 0)
		{
			return new AnimationSegmentType<T>(anim, startTime, duration);
		}

		/// <summary>
		/// Finds the end time by bisection over [0, 10000]: 0 if the animation is not playing at 0,
		/// float.MaxValue if still playing at 10000. Twenty-five halvings narrow the interval to
		/// about 10000 / 2^25, roughly 0.0003 s.
		/// </summary>
		public static float GetEndTime<T>(this IAnimatable<T> anim)
		{
			const float startingDuration = 0f;
			const float defaultMaxDuration = 10000f;

			float minAllOk = startingDuration;
			float maxAllPlaying = defaultMaxDuration;
			float half = 0f;
			// Constant animations report Unknown rather than Playing, so their end time is 0.
			if(anim.GetStatus(minAllOk) != AnimationStatus.Playing)
				return 0f;

			if(anim.GetStatus(maxAllPlaying) == AnimationStatus.Playing)
				return float.MaxValue;

			for(int i = 0; i < 25; ++i)
			{
				half = (maxAllPlaying - minAllOk)*0.5f + minAllOk;
				if(anim.GetStatus(half) == AnimationStatus.Playing)
					minAllOk = half;
				else
					maxAllPlaying = half;
			}

			return half;
		}

		/// <summary>
		/// Reads position, rotation and scale by mapping the origin and the unit axes; shear is
		/// lost, and the size is the lengths of the mapped axes.
		/// </summary>
		public static Transform2 AsTransform2(this Matrix4 matrix, float alpha = 1)
		{
			var origin0 = matrix.Transform(Vector2.Zero);
			var origin1 = matrix.Transform(Vector2.UnitX);
			var origin2 = matrix.Transform(Vector2.UnitY);
			var size = new Vector2((origin1-origin0).Length, (origin2-origin0).Length);

			return new Transform2(origin0, (Degrees)origin0.AngleTo(origin1), size, alpha);
		}
	}
}
