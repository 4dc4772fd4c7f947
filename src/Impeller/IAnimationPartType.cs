namespace Impeller
{
	/// <summary>
	/// A part of a rig (ZIAnimType): a pose over time and, for drawn parts, the scene of each image
	/// index.
	/// </summary>
	public interface IAnimationPartType
	{
		/// <summary>
		/// The part's local pose at a time on the rig's shared timeline.
		/// </summary>
		PartPose GetPoseAt(float time);

		/// <summary>
		/// The scene drawn for an image index, or null when the part draws nothing for it.
		/// </summary>
		Scene GetImage(int index);
	}
}
