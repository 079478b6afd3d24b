/*
 * Defines three int codes, 1 through 3, for the category in the remarks; zero has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xD4
    /// </remarks>
    public enum DriveOutputCommandDelayErrorErrorLocation : int
    {
        DriveOutputCommandBufferInUse = 1,
        TooManyDriveOutputCommandBuffers = 2,
        DriveOutputCommandBufferActive = 3
    }
}
