namespace Impeller
{
	/// <summary>
	/// The variant names the rig data uses.
	/// </summary>
	public static class AnimationVariants
	{
		/// <summary>
		/// The rig tables build variants from these same strings through AnimationVariant.Comparer,
		/// so a renamed string here stops matching them.
		/// </summary>
		public static readonly AnimationVariant Idle = new AnimationVariant("Idle");
		public static readonly AnimationVariant Enter = new AnimationVariant("Enter");
		public static readonly AnimationVariant Leave = new AnimationVariant("Leave");
		public static readonly AnimationVariant Death = new AnimationVariant("Death");
		public static readonly AnimationVariant Sleep = new AnimationVariant("Sleep");
		public static readonly AnimationVariant Ability = new AnimationVariant("Ability");
		public static readonly AnimationVariant Eat = new AnimationVariant("Eat");
	}
}
