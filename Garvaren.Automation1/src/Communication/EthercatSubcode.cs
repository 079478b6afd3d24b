namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Numbered commands that start (1) or stop (2) the EtherCAT process.
  /// </summary>
  public enum EthercatSubcode
  {
    StartEthercatProcess = 1,
    StopEthercatProcess = 2,
  }
}
