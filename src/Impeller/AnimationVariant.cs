using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// A variant of an animation.
	/// </summary>
	/// <remarks>
	/// Each animation may contains zero or more 'variants'.  Typically these should be used to show different animations. For 
	/// example, you might use a variant named "Success" to play one animation in the event of a success, and "Failure" for a 
	/// failure, etc.
	/// Variants can be mixed with animation interfaces to achieve additive state.  For example.. you can have a running/jumping
	/// motion, and then an impact can simply apply a Variant(string) and react.
	/// </remarks>
	public struct AnimationVariant : System.IEquatable<AnimationVariant>, System.IComparable<AnimationVariant>
	{
		/// <summary>
		/// The default variant.
		/// </summary>
		/// <remarks>
		/// The Default value is provided by the struct itself.
		/// </remarks>
		public static readonly AnimationVariant Default = new AnimationVariant();
		
		private readonly string name;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Impeller.AnimationVariant"/> struct.
		/// </summary>
		/// <param name="name">The name of the variant.</param>
		public AnimationVariant(string name)
		{
			this.name = name;
		}

		public static AnimationVariant Named(string name) { return new AnimationVariant(name); }
		
		/// <summary>
		/// Gets the name of the variant.
		/// </summary>
		/// <value>The name.</value>
		/// <remarks>Any name maybe used, but it may not be null, empty or null string.</remarks>
		public string Name { get { return name ?? "Default"; } }
		
		public override string ToString()
		{
			return string.Format("Variant: {0}", Name ?? "Default");
		}

		public override bool Equals(object obj)
		{
			return (obj is AnimationVariant) && (((AnimationVariant)obj).Name == this.Name);
		}

		#region IEquatable implementation
		public bool Equals(AnimationVariant other)
		{
			return other.Name == this.Name;
		}
		#endregion

		public override int GetHashCode()
		{
			return this.Name != null ? this.Name.GetHashCode() : 0;
		}

		public static bool operator ==(AnimationVariant first, AnimationVariant second)
		{
			return first.Name == second.Name;
		}

		public static bool operator !=(AnimationVariant first, AnimationVariant second)
		{
			return first.Name != second.Name;
		}

		#region IComparable implementation
		public int CompareTo(AnimationVariant other)
		{
			// Name never returns null, so this branch is the one taken.
			if(Name != null)
				return Name.CompareTo(other.Name);
			return other.Name == null ? 0 : -1; 
		}
		#endregion

		private class AnimationVariantEqualityComparer : System.Collections.Generic.IEqualityComparer<AnimationVariant>
		{
			public AnimationVariantEqualityComparer()
			{
			}
			public bool Equals(AnimationVariant b1, AnimationVariant b2)
			{
				return b1.Name == b2.Name;
			}
			public int GetHashCode(AnimationVariant b1)
			{
				// Hash follows Name, matching the equality above.
				return b1.Name.GetHashCode();
			}
		}

		/// <summary>
		/// Created lazily without locking; a race only builds a spare comparer.
		/// </summary>
		private static AnimationVariantEqualityComparer comparer = null;

		public static System.Collections.Generic.IEqualityComparer<AnimationVariant> Comparer
		{
			get
			{
				return comparer ?? (comparer = new AnimationVariantEqualityComparer());
			}
		}
	}
}
