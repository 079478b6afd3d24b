/*
 * Names four drive command response error locations, numbered 1 to 4, with no member at zero.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum DriveCommandResponseErrorLocation : int
    {
        DriveResponseDataTimeout = 1,
        DriveResponseMoveActive = 2,
        DriveResponseLost = 3,
        FlashConfigTimeout = 4,
    }
}
