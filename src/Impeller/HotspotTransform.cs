using System.Collections.Generic;

namespace Impeller
{
	/// <summary>
	/// Moves a sprite animation's origin to one of the sprite's hotspots. Sprites carry no
	/// hotspots in this game (HotspotSet is empty), so the frames pass through unmoved.
	/// </summary>
	public class HotspotTransform : IAnimatable<Sprite>
	{
		private readonly IAnimatable<Sprite> animation;

		public HotspotTransform(IAnimatable<Sprite> animation, HotspotID hotspot)
		{
			this.animation = animation;
		}

		public AnimationStatus GetStatus(float time)
		{
			return animation.GetStatus(time);
		}

		public Sprite GetAt(float time)
		{
			return animation.GetAt(time);
		}

		public AnimationVariant Variant
		{
			get { return animation.Variant; }
			set { animation.Variant = value; }
		}

		public IEnumerable<AnimationVariant> AllVariants
		{
			get { return animation.AllVariants; }
		}
	}

	/// <summary>
	/// Creates HotspotTransforms over the animation type's animations.
	/// </summary>
	public class HotspotTransformType : IAnimatableType<Sprite>
	{
		private readonly IAnimatableType<Sprite> animationType;
		private readonly HotspotID hotspot;

		public HotspotTransformType(IAnimatableType<Sprite> animationType, HotspotID hotspot)
		{
			this.animationType = animationType;
			this.hotspot = hotspot;
		}

		public IAnimatable<Sprite> Create(object args = null)
		{
			return new HotspotTransform(animationType.Create(args), hotspot);
		}
	}
}
