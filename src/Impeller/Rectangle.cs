/*
 * Represents an axis-aligned 2D rectangle as a Position and a Size, where Top is the smaller Y and
 * Bottom is Position.Y + Size.Y. Edges and anchor points come straight from those two fields. The
 * Expand, Translate, Union and Intersect helpers return new values and leave the original
 * unchanged. MoveTo and GetPoint share one placement rule driven by RectRegion flags, and equality
 * compares Position and Size exactly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Impeller {
  [DebuggerDisplay("Position: ({Position.X}, {Position.Y}), Size: ({Size.X}, {Size.Y})")]
  public struct Rectangle : System.IEquatable<Rectangle> {
    public const float Epsilon = 0.00001f;

    public Vector2 Position;
    public Vector2 Size;

    public static readonly Rectangle Zero = new Rectangle();
    public static readonly Rectangle One = new Rectangle(0, 0, 1, 1);

    public Rectangle(Vector2 size) {
      Position = new Vector2();
      Size = size;
    }

    public Rectangle(Vector2 pos, Vector2 size) {
      Position = pos;
      Size = size;
    }

    public Rectangle(float x, float y, float width, float height) {
      Position = new Vector2(x, y);
      Size = new Vector2(width, height);
    }

    public bool IsEmpty {
      // Only an exact zero counts as empty, so a negative width or height does not, and Union
      // relies on this to skip empty inputs.
      get { return Size.X == 0 || Size.Y == 0; }
    }

    public Vector2 TopLeft {
      get { return Position; }
    }

    public Vector2 TopCenter {
      get { return Position + new Vector2(Size.X / 2, 0); }
    }

    public Vector2 TopRight {
      get { return Position + new Vector2(Size.X, 0); }
    }

    public Vector2 LeftCenter {
      get { return Position + new Vector2(0, Size.Y / 2); }
    }

    public Vector2 Center {
      get { return Position + Size / 2; }
    }

    public Vector2 RightCenter {
      get { return Position + new Vector2(Size.X, Size.Y / 2); }
    }

    public Vector2 BottomRight {
      get { return Position + Size; }
    }

    public Vector2 BottomCenter {
      get { return Position + new Vector2(Size.X / 2, Size.Y); }
    }

    public Vector2 BottomLeft {
      get { return Position + new Vector2(0, Size.Y); }
    }

    public float Left {
      get { return Position.X; }
    }

    public float Top {
      get { return Position.Y; }
    }

    public float Right {
      get { return Position.X + Size.X; }
    }

    public float Bottom {
      get { return Position.Y + Size.Y; }
    }

    public float Width {
      get { return Size.X; }
    }

    public float Height {
      get { return Size.Y; }
    }

    public Box3 AsBox3() {
      // The two corners get Z values 0 and Epsilon, so the box has a tiny nonzero depth instead of
      // being flat.
      return new Box3(Position.AsVector3(0), BottomRight.AsVector3(Epsilon));
    }

    public Vector4 AsVector4LTRB() {
      return new Vector4(Left, Top, Right, Bottom);
    }

    public static Rectangle AtOriginWithSize(Vector2 size) {
      return new Rectangle(Vector2.Zero, size);
    }

    public static Rectangle FromLTRB(float left, float top, float right, float bottom) {
      return new Rectangle(left, top, right - left, bottom - top);
    }

    /// <summary>
    /// Taking the component-wise min and max means any two opposite corners give a non-negative
    /// size; for example (5,1) and (2,4) give position (2,1) and size (3,3).
    /// </summary>
    public static Rectangle FromCorners(Vector2 a, Vector2 b) {
      var min = Vector2.ComponentMin(a, b);
      return new Rectangle(min, Vector2.ComponentMax(a, b) - min);
    }

    /// <summary>
    /// Every side moves out by size, so Size grows by twice that amount, and a negative size
    /// shrinks the rectangle; for example (0,0,10,10) expanded by 2 gives (-2,-2,14,14).
    /// </summary>
    public Rectangle Expand(float size) {
      var result = this;
      result.Position.X -= size;
      result.Position.Y -= size;
      result.Size.X += 2 * size;
      result.Size.Y += 2 * size;
      return result;
    }

    public Rectangle Expand(float x, float y) {
      var result = this;
      result.Position.X -= x;
      result.Position.Y -= y;
      result.Size.X += 2 * x;
      result.Size.Y += 2 * y;
      return result;
    }

    /// <summary>
    /// Each side moves out by its own amount, so width grows by minX + maxX.
    /// </summary>
    public Rectangle Expand(float minX, float minY, float maxX, float maxY) {
      var result = this;
      result.Position.X -= minX;
      result.Position.Y -= minY;
      result.Size.X += minX + maxX;
      result.Size.Y += minY + maxY;
      return result;
    }

    public Rectangle Expand(Vector2 delta) {
      return Expand(delta.X, delta.Y);
    }

    public bool Contains(Vector2 b) { return Contains(b.X, b.Y); }

    public bool Contains(float x, float y) {
      // Edges are inclusive, so points exactly on Right or Bottom count as inside.
      return x >= Left && x <= Right && y >= Top && y <= Bottom;
    }

    // Determines whether rectangle b is fully inside this rectangle (or on its edge).
    public bool Contains(Rectangle b) {
      // Union equals this only if b adds nothing outside it; an empty b always passes, because
      // Union then returns this unchanged.
      return Union(this, b) == this;
    }

    public bool Overlaps(Rectangle b) {
      // The comparisons are strict, so rectangles that only touch along an edge count as
      // overlapping.
      if (Left > b.Right || Right < b.Left || Top > b.Bottom || Bottom < b.Top)
        return false;
      return true;
    }

    public float CalculateOverlap(Rectangle b) {
      // Negative spans are clamped to zero, so disjoint rectangles give an area of 0 rather than a
      // negative one.
      var width = Math.Max(0f, Math.Min(Right, b.Right)-Math.Max(Left, b.Left));
      var height = Math.Max(0f, Math.Min(Bottom, b.Bottom) - Math.Max(Top, b.Top));
      return width * height;
    }

    public override string ToString() {
      return string.Format("[{0}, {1}]", Position, Size);
    }

    public static Rectangle Union(Rectangle a, Vector2 b) {
      var min = Vector2.ComponentMin(a.Position, b);
      return new Rectangle(min, Vector2.ComponentMax(a.BottomRight, b) - min);
    }

    public static Rectangle Union(IList<Rectangle> rectangles) {
      // The first rectangle is unioned with itself on the first pass, which leaves it unchanged;
      // an empty list gives Zero.
      if (rectangles.Count > 0) {
        Rectangle result = rectangles[0];
        foreach (var rect in rectangles)
          result = Union(result, rect);
        return result;
      }
      return Zero;
    }

    public Rectangle Translate(Vector2 offset) {
      return Translate(offset.X, offset.Y);
    }

    public Rectangle Translate(float x, float y) {
      var result = this;
      result.Position += new Vector2(x, y);
      return result;
    }

    public static Rectangle Union(Rectangle a, Rectangle b) {
      // An empty input is skipped entirely, including its position, so a zero-size rectangle far
      // away does not stretch the result.
      if (a.IsEmpty)
        return b;
      if (b.IsEmpty)
        return a;

      var min = Vector2.ComponentMin(a.Position, b.Position);
      return new Rectangle(min, Vector2.ComponentMax(a.BottomRight, b.BottomRight) - min);
    }

    public static Rectangle Intersect(Rectangle a, Rectangle b) {
      var min = Vector2.ComponentMax(a.Position, b.Position);
      var max = Vector2.ComponentMin(a.BottomRight, b.BottomRight);
      var size = max - min;
      // Touching or disjoint rectangles give a non-positive size, so the result is Zero.
      if (size.X > 0 && size.Y > 0)
        return new Rectangle(min, size);
      return Zero;
    }

    public Vector2 ClampWithin(Rectangle other, float padding) {
      // Padding shrinks the target area, and the result is an offset to add to Position, not a new
      // position; for example, this (0,0,10,10) inside (20,20,100,100) with padding 5 gives
      // (25,25).
      var rect = other.Expand(-padding, -padding);
      var newX = Utility.Clamp(rect.Left, rect.Right-Size.X, Position.X);
      var newY = Utility.Clamp(rect.Top, rect.Bottom-Size.Y, Position.Y);
      return new Vector2(newX, newY) - Position;
    }

    public Rectangle At(RectRegion region, Rectangle other, float padding = 0f) {
      return Translate(MoveTo(region, other, padding));
    }

    public Vector2 MoveTo(RectRegion region, Rectangle other, float padding) {
      // Starts from the offset that centres this on other, and each axis is overwritten only when
      // a side flag is set for it. With Top and no InsideVert, the Y offset is other.Top - Bottom
      // - vPad, so (0,0,10,10) placed above (100,100,50,50) with padding 5 gets 85, which puts its
      // bottom 5 above other's top.
      var delta = other.Center - Center;
      // NoVertIndent and NoHorizIndent drop the padding on their own axis only.
      var vPad = RectRegionExtensions.HasFlag(region, RectRegion.NoVertIndent) ? 0 : padding;
      var hPad = RectRegionExtensions.HasFlag(region, RectRegion.NoHorizIndent) ? 0 : padding;
      if (RectRegionExtensions.HasFlag(region, RectRegion.Top))
        delta.Y = other.Top + (RectRegionExtensions.HasFlag(region, RectRegion.InsideVert) ? vPad - Top : -Bottom - vPad);
      else if (RectRegionExtensions.HasFlag(region, RectRegion.Bottom))
        delta.Y = other.Bottom + (RectRegionExtensions.HasFlag(region, RectRegion.InsideVert) ? -Bottom - vPad : vPad - Top);
      // If both Left and Right are set, Left wins, just as Top wins over Bottom.
      if (RectRegionExtensions.HasFlag(region, RectRegion.Left))
        delta.X = other.Left + (RectRegionExtensions.HasFlag(region, RectRegion.InsideHoriz) ? hPad - Left : -Right - hPad);
      else if (RectRegionExtensions.HasFlag(region, RectRegion.Right))
        delta.X = other.Right + (RectRegionExtensions.HasFlag(region, RectRegion.InsideHoriz) ? -Right - hPad : hPad - Left);
      return delta;
    }

    // Gets the coordinates of the point of a given region of this rectangle; for example, the top center.
    public Vector2 GetPoint(RectRegion region, float padding = 0f) {
      // Zero is a zero-size rectangle at the origin, so the offset MoveTo returns is the point itself.
      return Zero.MoveTo(region, this, padding);
    }

    public Vector2 Clamp(Vector2 point) {
      return new Vector2(
        Utility.Clamp(Left, Right, point.X),
        Utility.Clamp(Top, Bottom, point.Y));
    }

    public override bool Equals(object obj) {
      return obj is Rectangle && Equals((Rectangle)obj);
    }

    public override int GetHashCode() {
      // This stays consistent with Equals, because both use only Position and Size.
      return Position.GetHashCode() ^ Size.GetHashCode();
    }

    public bool Equals(Rectangle other) {
      return Position == other.Position && Size == other.Size;
    }

    public static bool operator ==(Rectangle left, Rectangle right) {
      return left.Equals(right);
    }

    public static bool operator !=(Rectangle left, Rectangle right) {
      return !left.Equals(right);
    }
  }
}
