namespace Garvaren.Automation1.Communication
{
  using Garvaren.Automation1.Communication.ClientServer;

  /// <summary>
  /// An event that builds its outgoing Message for a given integer context key.
  /// </summary>
  public interface IEvent
  {
    Message ToMessage(int contextKey);
  }
}
