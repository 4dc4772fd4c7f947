using System;

namespace Impeller
{
	/// <summary>
	/// The logical screen size the layout is made for (y down, origin top-left). Compares by value.
	/// </summary>
	public struct LogicalResolution : IEquatable<LogicalResolution>
	{
		/// <summary>
		/// I is the width and J the height.
		/// </summary>
		public readonly Index2 Size;
		public readonly bool IsPortrait;

		public LogicalResolution(int width, int height, bool isPortrait)
		{
			Size = new Index2(width, height);
			IsPortrait = isPortrait;
		}

		public Rectangle Bounds
		{
			get { return new Rectangle(0, 0, Size.I, Size.J); }
		}

		public bool Equals(LogicalResolution other)
		{
			return Size == other.Size && IsPortrait == other.IsPortrait;
		}

		public override bool Equals(object obj)
		{
			return obj is LogicalResolution && Equals((LogicalResolution)obj);
		}

		public override int GetHashCode()
		{
			return Size.GetHashCode() ^ IsPortrait.GetHashCode();
		}

		public static bool operator ==(LogicalResolution left, LogicalResolution right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(LogicalResolution left, LogicalResolution right)
		{
			return !left.Equals(right);
		}
	}
}
