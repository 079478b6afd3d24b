namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// A single failure subcode, Error, with value 1; no member has the value 0.
  /// </summary>
  public enum FailureSubcode
  {
    Error = 1,
  }
}
