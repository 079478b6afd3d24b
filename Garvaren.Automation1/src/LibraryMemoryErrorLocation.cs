/*
 * Defines six int codes, 1 through 6, for the category in the remarks; zero has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0102
    /// </remarks>
    public enum LibraryMemoryErrorLocation : int
    {
        DataCollectGetQueueSamples = 1,
        StatusGetItems = 2,
        StatusGetDriveInfoItems = 3,
        StatusGetAxisInfo = 4,
        DriveReadMemory = 5,
        SignalLogGetSamples = 6
    }
}
