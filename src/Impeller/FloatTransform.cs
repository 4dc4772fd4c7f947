namespace Impeller
{
	/// <summary>
	/// A float that can be animated; it converts to and from float.
	/// </summary>
	public struct FloatTransform : ILerpable<FloatTransform>
	{
		public readonly float Value;

		public FloatTransform(float value)
		{
			this.Value = value;
		}

		public static implicit operator FloatTransform(float value)
		{
			return new FloatTransform(value);
		}

		public static implicit operator float(FloatTransform value)
		{
			return value.Value;
		}

		public FloatTransform Lerp(FloatTransform target, float amount)
		{
			return new FloatTransform(Value + (target.Value - Value) * amount);
		}
	}
}
