namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Log-clearing subcodes: CallbackClear is 1 and SequencingClear is 2.
  /// </summary>
  public enum LogSubcode
  {
    CallbackClear = 1,
    SequencingClear,
  }
}
