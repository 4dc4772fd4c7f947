using Impeller;

public static partial class Sprites {
	public static partial class Tiles {
		public static partial class Wolf {
			/// <summary>
			/// Declared without an initializer, so it stays null unless another part of this
			/// partial class assigns it.
			/// </summary>
			public static readonly ZIAnimType Anim;
		}
	}
}
