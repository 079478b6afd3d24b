namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Signal log states, from Inactive (0) through Collecting and Triggered to Done (3).
  /// </summary>
  public enum SignalLogState
  {
    Inactive = 0,
    Collecting,
    Triggered,
    Done,
  }
}
