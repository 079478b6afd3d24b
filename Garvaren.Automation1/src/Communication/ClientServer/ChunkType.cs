/*
 * Chunk kinds stored as 16-bit values, with Unknown as 0 and Message as 1.
 */
namespace Garvaren.Automation1.Communication.ClientServer
{
  public enum ChunkType : short
  {
    Unknown = 0,
    Message,
    Broadcast,
    Ack,
  }
}
