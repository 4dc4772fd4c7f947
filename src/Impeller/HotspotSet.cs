namespace Impeller
{
	/// <summary>
	/// The hotspots a sprite carries; always empty in this game (hotspots live in the animation data).
	/// </summary>
	public struct HotspotSet
	{
	}

	/// <summary>
	/// Names a hotspot; only dead code takes one.
	/// </summary>
	public struct HotspotID
	{
	}
}
