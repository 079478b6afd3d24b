namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Licensing subcodes numbered 1 to 4, from CreateActivationRequest to IsActivated.
  /// </summary>
  public enum LicensingSubcode
  {
    CreateActivationRequest = 1,
    Activate,
    GetISMCProductKey,
    IsActivated,
  }
}
