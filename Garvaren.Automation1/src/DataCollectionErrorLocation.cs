/*
 * Defines ten int codes, 1 through 10, for the category in the remarks. Value 1 here and value 1
 * in DataCollectionConfigurationErrorLocation carry different names, so a bare number can only be
 * read once its category is known.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00A9
    /// </remarks>
    public enum DataCollectionErrorLocation : int
    {
        DataCollectionInProgress = 1,
        DataCollectionNotConfigured = 2,
        DataCollectionInvalidSampleRequested = 3,
        DataCollectionInvalidTriggerMode = 4,
        DataCollectionCannotRetrieveNonContinuousData = 5,
        DataCollectionCannotRetrieveContinuousData = 6,
        DataCollectionArrayReadFastIsRunning = 7,
        DataCollectionCoreTimeout = 8,
        DataCollectionContinuousRate = 9,
        DataCollectionContinuousItems = 10
    }
}
