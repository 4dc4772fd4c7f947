/*
 * Holds an immutable polygon of at least three vertices whose normal and bounding box are fixed
 * once in the constructor. Edges walks the vertices in order and closes the loop. Contains uses
 * those edges with the stored normal, after a quick bounds check. Equality and hashing look only
 * at the vertex sequence, never at the normal.
 */
using System.Collections.Generic;
using System.Linq;

namespace Impeller {
  public sealed class Polygon3 : System.IEquatable<Polygon3> {
    private const float BoundsEpsilon = 0.00001f;

    // Must have at least three points.
    private readonly Vector3[] points;
    private readonly Vector3 normal;
    private readonly Box3 bounds;

    public Polygon3(IEnumerable<Vector3> vertices, Vector3 normal = new Vector3()) : this(vertices != null ? vertices.ToArray() : new Vector3[0], normal) { }

    public Polygon3(Vector3[] vertices, Vector3 normal = new Vector3()) {
      points = vertices ?? new Vector3[0];
      if (points.Length < 3)
        throw new ImpellerException("Cannot construct a Polygon3 with fewer than 3 points");
      // A zero normal means none was given, so it is derived from the first three vertices; for
      // example (0,0,0), (1,0,0), (0,1,0) gives (0,0,1).
      this.normal = normal == Vector3.Zero ? Vector3.Cross(points[1] - points[0], points[2] - points[0]).Normalized() : normal;
      bounds = Box3.BoundingPoints(points);
    }

    public bool IsEmpty {
      get { return points.Length < 3 || bounds == Box3.Zero; }
    } 

    public Vector3[] Vertices { get { return points; } }

    public Vector3 Normal { get { return normal; } }

    public Box3 Bounds { get { return bounds; } }

    public IEnumerable<Edge3> Edges {
      get {
        if (Vertices.Length < 2)
          yield break;
        // Starting from the last vertex makes the first edge the closing one: vertices A, B, C
        // yield CA, AB, BC.
        var lastPoint = Vertices[Vertices.Length-1];
        foreach (var nextPoint in Vertices) {
          yield return new Edge3(lastPoint, nextPoint);
          lastPoint = nextPoint;
        }
      }
    }

    public bool Contains(Vector3 point) {
      // Bounds are widened by BoundsEpsilon so that float rounding does not reject a point lying
      // on the boundary before the edge test runs.
      if (!Bounds.Expand(BoundsEpsilon).Contains(point))
        return false;

      return Edges.All(edge => edge.SideOfPoint(normal, point) >= 0);
    }

    public bool Equals(Polygon3 other) {
      if (ReferenceEquals(other, null))
        return false;
      return points == other.points || Utility.ArrayContentsEqual(points, other.points);
    }

    public override bool Equals(object obj) {
      var other = obj as Polygon3;
      return !ReferenceEquals(other, null) && Equals(other);
    }

    public override int GetHashCode() {
      unchecked {
        int hash = 17;
        foreach (var p in points)
          hash = hash * 31 + p.GetHashCode();
        return hash;
      }
    }

    public static bool operator ==(Polygon3 left, Polygon3 right) {
      return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
    }

    public static bool operator !=(Polygon3 left, Polygon3 right) {
      return !(left == right);
    }
  }
}
