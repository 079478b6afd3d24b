namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// File operations to benchmark, implicitly numbered from 0 (ReadFiles) through 5 (DeleteFiles).
  /// </summary>
  public enum FileBenchmarkOperation
  {
    ReadFiles,
    WriteFiles,
    CreateFiles,
    OpenFiles,
    CloseFiles,
    DeleteFiles,
  }
}
