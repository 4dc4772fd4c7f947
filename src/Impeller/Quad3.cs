/*
 * Stores four corner points and a unit normal taken from P0, P1 and P2, and converts itself to a
 * Polygon3 that carries that normal.
 */
using System.Collections.Generic;

namespace Impeller {
  public struct Quad3 {
    public Vector3 P0, P1, P2, P3;

    private Vector3 normal;

    public Quad3(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3) {
      P0 = p0; P1 = p1; P2 = p2; P3 = p3;
      // P3 plays no part here, so a non-planar quad still gets the normal of its first triangle.
      normal = Vector3.Cross(P1 - P0, P2 - P0).Normalized();
    }

    public Vector3 Normal { get { return normal; } }

    public IEnumerable<Vector3> Vertices {
      get {
        yield return P0; yield return P1; yield return P2; yield return P3;
      }
    }

    public IEnumerable<Edge3> Edges {
      get {
        yield return new Edge3(P0, P1); yield return new Edge3(P1, P2); yield return new Edge3(P2, P3);
        yield return new Edge3(P3, P0);
      }
    }

    public Polygon3 AsPolygon3() {
      return new Polygon3(Vertices, normal);
    }
  }
}
