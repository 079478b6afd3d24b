namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// I/O kinds covering analog, digital and virtual signals, numbered from AnalogInput at 1 to
  /// VirtualRegisterOutput at 8.
  /// </summary>
  public enum IoType
  {
    AnalogInput = 1,
    AnalogOutput,
    DigitalInput,
    DigitalOutput,
    VirtualBinaryInput,
    VirtualBinaryOutput,
    VirtualRegisterInput,
    VirtualRegisterOutput,
  }
}
