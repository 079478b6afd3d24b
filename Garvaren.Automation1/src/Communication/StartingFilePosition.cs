namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Start points for a file position: Begin is 1, Current is 2 and End is 3.
  /// </summary>
  public enum StartingFilePosition
  {
    Begin = 1,
    Current,
    End,
  }
}
