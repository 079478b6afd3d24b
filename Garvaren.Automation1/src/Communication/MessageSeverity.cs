namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Message severities with explicit values, from Default at 0 up to Error at 3.
  /// </summary>
  public enum MessageSeverity
  {
    Default = 0,
    Information = 1,
    Warning = 2,
    Error = 3,
  }
}
