using Impeller;

public static partial class Sprites {
	public static partial class Tiles {
		public static partial class Wolf {
		}
	}
}
