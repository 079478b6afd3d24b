namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Marks the object that sends requests to the controller and registers handlers for the
  /// requests and events it receives.
  /// </summary>
  public interface IRequester
  {
  }
}
