namespace Garvaren.Automation1.Communication.ClientServer
{
  /// <summary>
  /// A connection that sends and receives raw byte arrays, reports whether it is connected, and can
  /// be disconnected.
  /// </summary>
  public interface INetworkLayer
  {
    bool IsConnected { get; }

    void SendData(byte[] data);

    byte[] ReceiveData();

    void Disconnect();
  }
}
