namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Update steps numbered 1 to 4: drive load, drive burn, card load and software install.
  /// </summary>
  public enum UpdateStep
  {
    DriveLoad = 1,
    DriveBurn,
    CardLoad,
    SoftwareInstall,
  }
}
