namespace Garvaren.Automation1.Communication.Handshake
{
  /// <summary>
  /// A handshake message that serializes itself to a byte array through ToBytes.
  /// </summary>
  public interface IHandshakeType
  {
    byte[] ToBytes();
  }
}
