namespace Garvaren.Automation1.Communication.Handshake
{
  /// <summary>
  /// Unknown is 0, the default for an unset version.
  /// </summary>
  internal enum HandshakeVersion
  {
    Unknown = 0,

    /// <summary>
    /// First version of the handshake request/response.
    /// </summary>
    Version1 = 11211211,
  }
}
