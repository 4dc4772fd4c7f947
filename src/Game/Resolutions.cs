/*
 * Defines three named logical resolutions, plus landscape and portrait size bounds chosen by
 * orientation. HalfMinOffset and HalfMaxOffset give half the gap between a resolution and those
 * bounds. For example, iPad3 (1280 by 960) has HalfMinOffset (0,104).
 */
using Impeller;

namespace Game
{
	public static class Resolutions
	{
		public static readonly LogicalResolution Tegra3 = new LogicalResolution(1280, 752, false);
		public static readonly LogicalResolution iPad3 = new LogicalResolution(1280, 960, false);
		public static readonly LogicalResolution iPhone5 = new LogicalResolution(540, 960, true);
		
		public static Index2 GetMinSize(LogicalResolution resolution)
		{
			return resolution.IsPortrait ? MinSizePortrait : MinSize;
		}
		
		public static Index2 GetMaxSize(LogicalResolution resolution)
		{
			return resolution.IsPortrait ? MaxSizePortrait : MaxSize;
		}
		
		public static Vector2 GetHalfOffset(LogicalResolution resolution)
		{
			return resolution.IsPortrait ? HalfOffsetPortrait : HalfOffset;
		}
		
		public static Vector2 HalfMinOffset(this LogicalResolution resolution)
		{
			return (resolution.Size - GetMinSize(resolution)).AsVector2() * 0.5f;
		}
		
		public static Vector2 HalfMaxOffset(this LogicalResolution resolution)
		{
			// Tegra3 (1280 by 752) gives (0,208) * 0.5 = (0,104). The portrait minimum and maximum
			// are equal, so iPhone5 gets zero for both offsets.
			return (GetMaxSize(resolution) - resolution.Size).AsVector2() * 0.5f;
		}
		
		private static Index2 MinSize = new Index2(1280, 752);
		private static Index2 MaxSize = new Index2(1280, 960);
		/// <summary>
		/// 104 is half the height gap between the maximum and minimum sizes: (960 - 752) / 2.
		/// </summary>
		private static Vector2 HalfOffset = new Vector2(0, 104);
		
		private static Index2 MinSizePortrait = new Index2(540, 960);
		private static Index2 MaxSizePortrait = new Index2(540, 960);
		private static Vector2 HalfOffsetPortrait = new Vector2(0, 0);
	}
}
