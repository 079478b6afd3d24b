namespace Garvaren.A3200.Tasks
{
  using System;
  using Garvaren.Common;

  /// <summary>
  /// FilePoint with the added concept of program path kind.
  /// </summary>
  public class ProgramFilePoint : FilePoint
  {
    private readonly PathKind programPathKind;

    /// <summary>
    /// Constructor.
    /// </summary>
    public ProgramFilePoint(string path, int line, PathKind programPathKind) : base(path, line)
    {
      this.programPathKind = programPathKind;
    }

    /// <summary>
    /// The <see cref="PathKind"/> of the file path.
    /// </summary>
    public PathKind ProgramPathKind
    {
      get
      {
        return this.programPathKind;
      }
    }

    /// <summary>
    /// Clones the file point.
    /// </summary>
    public object Clone()
    {
      // Every value is copied into a new point, so the clone compares equal to this point.
      return new ProgramFilePoint(this.Path, this.LineNumber, this.ProgramPathKind);
    }

    /// <summary>
    /// Checks two file points for equality.
    /// </summary>
    public override bool Equals(object obj)
    {
      // The base check runs first, so the path and line number must match before the path kind is
      // compared.
      if (!base.Equals(obj))
      {
        return false;
      }

      ProgramFilePoint rhs = obj as ProgramFilePoint;
      if (rhs == null)
      {
        return false;
      }

      return ProgramPathKind == rhs.ProgramPathKind;
    }

    /// <summary>
    /// Gets the hash code for this FilePoint.
    /// </summary>
    public override int GetHashCode()
    {
      unchecked // Allow arithmetic overflow, numbers will just "wrap around"
      {
        // The base hash and the path kind hash are added as ints, so the sum wraps on overflow
        // before it is widened to long and hashed again.
        return ((long)(base.GetHashCode() + this.ProgramPathKind.GetHashCode())).GetHashCode();
      }
    }

    /// <summary>
    /// The string representation of this FilePoint.
    /// </summary>
    public override string ToString()
    {
      return base.ToString();
    }
  }
}
