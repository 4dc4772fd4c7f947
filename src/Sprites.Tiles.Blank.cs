using System.Collections.Generic;
using Impeller;

public static partial class Sprites {
	public static partial class Tiles {
		/// <summary>
		/// Stand-in rig for the animals whose art is missing: no parts, only the Default and Death
		/// ranges that the tile types take frames from, so every frame is an empty scene.
		/// </summary>
		internal static ZIAnimType BlankAnim() =>
			new ZIAnimType(
				new AnimRef<IAnimationPartType>[0],
				new Dictionary<AnimationVariant, TimeRange>(AnimationVariant.Comparer) {
					{ AnimationVariant.Default, new TimeRange(0f, 1f / 24f) },
					{ AnimationVariants.Death, new TimeRange(1f / 24f, 1f) },
				},
				new Dictionary<PreRenderedFrame, Scene>());

		/// <summary>
		/// Stand-in for a missing sprite: blank, with the size of the art it replaces, so layouts
		/// that measure it keep their spacing.
		/// </summary>
		internal static Sprite BlankSprite(float width, float height) => Scene.Space(width, height).AsSprite();
	}
}
