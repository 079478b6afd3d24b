namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Galvo calibration kinds, with explicit values 1 for 2D and 2 for power correction.
  /// </summary>
  public enum GalvoCalibrationType
  {
    Galvo2D = 1,
    PowerCorrection = 2,
  }
}
