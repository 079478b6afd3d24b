/*
 * Lists three drive output command buffer error locations numbered 1 to 3; 0 has no name.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum DriveOutputCommandDelayErrorErrorLocation : int
    {
        DriveOutputCommandBufferInUse = 1,
        TooManyDriveOutputCommandBuffers = 2,
        DriveOutputCommandBufferActive = 3,
    }
}
