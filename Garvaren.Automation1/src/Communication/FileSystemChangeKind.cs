namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Kinds of file-system change: Modified is 1 and Deleted follows as 2.
  /// </summary>
  public enum FileSystemChangeKind
  {
    Modified = 1,
    Deleted,
  }
}
