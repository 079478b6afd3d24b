namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// User file modes with explicit values: Overwrite is 0, Read is 1 and Append is 2.
  /// </summary>
  public enum UserFileMode
  {
    Overwrite = 0,
    Read = 1,
    Append = 2,
  }
}
