namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Update subcodes numbered 1 to 8, covering drive, card and software updates, progress and
  /// reboot events, provisioning, and device configuration mode.
  /// </summary>
  public enum SoftwareAndFirmwareUpdateSubcode
  {
    UpdateDrivesCardAndSoftware = 1,
    OnUpdateProgressChanged,
    OnTriggerFullControllerReboot,
    WasLastSoftwareUpdateSuccessful,
    PerformInitialControllerProvision,
    EnterDeviceConfigurationMode,
    ExitDeviceConfigurationMode,
    AsyncIdentifyDrivesAndCard,
  }
}
