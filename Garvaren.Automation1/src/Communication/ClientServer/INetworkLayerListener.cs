namespace Garvaren.Automation1.Communication.ClientServer
{
  using System;

  /// <summary>
  /// A disposable listener that hands out connections as INetworkLayer instances through TryAccept.
  /// </summary>
  public interface INetworkLayerListener : IDisposable
  {
    INetworkLayer TryAccept();
  }
}
