namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Origins for an offset: Begin is 1, then Current and End follow as 2 and 3.
  /// </summary>
  public enum OffsetLocation
  {
    Begin = 1,
    Current,
    End,
  }
}
