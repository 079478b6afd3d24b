namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Class that represents the data collection status.
    /// </summary>
    public sealed class DataCollectionStatus
    {
        /// <summary>
        /// Only code inside this library can create a status; it holds a fixed snapshot and never
        /// updates itself.
        /// </summary>
        internal DataCollectionStatus(
            int numberOfPointsToCollect,
            int numberOfCollectedPoints,
            int numberOfRetrievedPoints,
            bool isCollecting,
            bool hasOverflowed,
            bool isContinuousMode,
            int appDataCollectTriggerId,
            bool isAppDataCollectCommand)
        {
            NumberOfPointsToCollect = numberOfPointsToCollect;
            NumberOfCollectedPoints = numberOfCollectedPoints;
            // Stored for use inside the library only, since the property that exposes it is
            // internal and callers cannot read it.
            NumberOfRetrievedPoints = numberOfRetrievedPoints;
            IsCollecting = isCollecting;
            // In continuous mode this flag shows that the buffer has wrapped, so the earliest
            // collected points may already have been overwritten.
            HasOverflowed = hasOverflowed;
            // The boolean is turned into a mode here, so true always gives Continuous and
            // false always gives Snapshot.
            Mode = isContinuousMode ? DataCollectionMode.Continuous : DataCollectionMode.Snapshot;
            AppDataCollectTriggerId = appDataCollectTriggerId;
            IsAppDataCollectCommand = isAppDataCollectCommand;
        }

        /// <summary>
        /// Returns the number of points requested to collect.
        /// </summary>
        public int NumberOfPointsToCollect { get; }

        /// <summary>
        /// Returns the number of points collected in the data collection buffer.
        /// </summary>
        public int NumberOfCollectedPoints { get; }

        /// <summary>
        /// Returns the number of points retrieved from the collection buffer.
        /// </summary>
        internal int NumberOfRetrievedPoints { get; }

        /// <summary>
        /// Returns true if data is currently being collected.
        /// </summary>
        public bool IsCollecting { get; }

        /// <summary>
        /// Returns true if the internal buffer has reached the end and data collection is looping back to the first index.
        /// </summary>
        public bool HasOverflowed { get; }

        /// <summary>
        /// Returns the data collection finite/continuous mode.
        /// </summary>
        public DataCollectionMode Mode { get; }

        /// <summary>
        /// Returns the data collection application trigger event id.
        /// </summary>
        public int AppDataCollectTriggerId { get; }

        /// <summary>
        /// Returns true if application data collect was triggered.
        /// </summary>
        public bool IsAppDataCollectCommand { get; }
    }
}
