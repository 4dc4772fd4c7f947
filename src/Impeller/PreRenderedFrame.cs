namespace Impeller
{
	/// <summary>
	/// Which end of a variant a pre-rendered frame shows.
	/// </summary>
	public enum FirstOrLast
	{
		First,
		Last
	}

	/// <summary>
	/// The key of a pre-rendered frame: a variant and one of its ends. Variants compare by name, so
	/// Default and new AnimationVariant("Default") give the same key.
	/// </summary>
	public struct PreRenderedFrame : System.IEquatable<PreRenderedFrame>
	{
		public readonly AnimationVariant Variant;
		public readonly FirstOrLast Which;

		public PreRenderedFrame(AnimationVariant variant, FirstOrLast which)
		{
			this.Variant = variant;
			this.Which = which;
		}

		public bool Equals(PreRenderedFrame other)
		{
			return other.Variant == this.Variant && other.Which == this.Which;
		}

		public override int GetHashCode()
		{
			return this.Variant.GetHashCode() * 2 + (int)this.Which;
		}
	}
}
