/*
 * Defines ten int codes, 1 through 10 with no gaps, for the category in the remarks. Its members
 * share the DataCollection prefix with DataCollectionErrorLocation, but the two are separate enum
 * types and cannot be compared without a cast.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00AA
    /// </remarks>
    public enum DataCollectionConfigurationErrorLocation : int
    {
        DataCollectionInvalidNumberOfRecords = 1,
        DataCollectionInvalidNumberOfSamples = 2,
        DataCollectionInvalidSampleTime = 3,
        DataCollectionNotEnoughMemory = 4,
        DataCollectionInvalidDataItem = 5,
        DataCollectionDriveMaxRecords = 6,
        DataCollectionDriveOutOfMemory = 7,
        DataCollectionDriveInvalidResponse = 8,
        DataCollectionInvalidIndex = 9,
        DataCollectionInvalidSampleTrigger = 10
    }
}
