namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// SMC reset modes: Loader is 1 and Locked is 2.
  /// </summary>
  public enum SmcResetMode
  {
    Loader = 1,
    Locked,
  }
}
