namespace Impeller {
  public struct Ray {
    public Vector3 Position, Direction;

    public Ray(Vector3 position, Vector3 direction) {
      Position = position;
      Direction = direction;
    }

    /// <summary>
    /// The distance along the ray equals value only when Direction has unit length.
    /// </summary>
    public Vector3 At(float value) {
      return Position + value * Direction;
    }

    // Transforms the ray by the given matrix. The position is transformed as a point, the direction as a
    // vector without translation.
    public Ray Transform(ref Matrix4 matrix) {
      // Direction is not renormalized, so any scaling in the matrix changes its length.
      return new Ray(Vector3.TransformPosition(Position, matrix), Vector3.TransformVector(Direction, matrix));
    }

    public Ray Normalized() {
      return new Ray(Position, Direction.Normalized());
    }

    public override string ToString() {
      return string.Format("Pos: {0}, Dir: {1}", Position, Direction);
    }
  }
}
