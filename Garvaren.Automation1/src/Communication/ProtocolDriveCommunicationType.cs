namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Drive communication protocol choices, where None is 0 and HyperWire is 1.
  /// </summary>
  public enum ProtocolDriveCommunicationType
  {
    None = 0,
    HyperWire,
  }
}
