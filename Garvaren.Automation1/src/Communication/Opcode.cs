namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Top-level message categories, with Unknown as 0 and implicit numbering that makes Failure 1
  /// and Ethercat 15.
  /// </summary>
  public enum Opcode
  {
    Unknown = 0,
    Failure,
    Server,
    Smc,
    File,
    CTransformation,
    Callback,
    Client,
    Sequence,
    Licensing,
    Mock,
    ControllerCapabilities,
    SoftwareAndFirmwareUpdate,
    CompilerUtilities,
    Log,
    Ethercat,
  }
}
