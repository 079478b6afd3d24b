/*
 * Flag values for chunk status, where each specific error also sets the Error bit (1);
 * ErrorNoDestination, for example, is 2 | 1 = 3.
 */
namespace Garvaren.Automation1.Communication.ClientServer
{
  using System;

  [Flags]
  public enum ChunkFlags : short
  {
    None = 0,
    Error = 1 << 0,
    ErrorNoDestination = (1 << 1) | (1 << 0),
    ErrorRejectedByServer = (1 << 2) | (1 << 0),
    ErrorRejectedByDestination = (1 << 3) | (1 << 0),
  }
}
