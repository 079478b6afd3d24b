namespace Garvaren.Automation1.Communication
{
  using Garvaren.Automation1.Communication.ClientServer;

  /// <summary>
  /// A response that builds its Message for a given integer context key.
  /// </summary>
  public interface IResponse
  {
    Message ToMessage(int contextKey);
  }
}
