namespace Garvaren.A3200.DataCollection
{
	/// <summary>
	/// Contains data collection status information.
	/// </summary>
	public class DataCollectionStatus
	{
		/// <summary>
		/// All fields are set once in the constructor, so a status object is a snapshot and never
		/// changes afterward.
		/// </summary>
		readonly int pointsAllocated;
		readonly int pointsCollected;
		readonly int pointsRetrieved;
		readonly bool isCollecting;
		readonly bool isContinuousMode;
		readonly bool isOverflowed;
		readonly bool isScopeTrigInitiated;
		readonly ScopeTrigId scopeTrigId;

		internal DataCollectionStatus(int pointsAllocated, int pointsCollected, int pointsRetrieved, bool isCollecting, bool isContinuousMode, bool isOverflowed, bool isScopeTrigInitiated, int scopeTrigId)
		{
            this.pointsAllocated = pointsAllocated;
            this.pointsCollected = pointsCollected;
            this.pointsRetrieved = pointsRetrieved;
            this.isCollecting = isCollecting;
            this.isContinuousMode = isContinuousMode;
            this.isOverflowed = isOverflowed;
            this.isScopeTrigInitiated = isScopeTrigInitiated;
			// The raw number is cast to ScopeTrigId unchecked, so a value outside the enum still
			// passes through.
			this.scopeTrigId = (ScopeTrigId)scopeTrigId;
		}

        /// <summary>
        /// Points allocated.
        /// </summary>
        public int PointsAllocated
        {
            get { return pointsAllocated; }
        }

        /// <summary>
        /// Points collected.
        /// </summary>
        public int PointsCollected
        {
            get { return pointsCollected; }
        }

        /// <summary>
        /// Points retrieved.
        /// </summary>
        public int PointsRetrieved
        {
            get { return pointsRetrieved; }
        }

        /// <summary>
        /// Whether collecting has started.
        /// </summary>
		public bool IsCollecting
		{
			get { return isCollecting; }
		}

        /// <summary>
        /// Whether continuous mode is active.
        /// </summary>
        public bool IsContinuousMode
        {
            get { return isContinuousMode; }
        }

        /// <summary>
        /// Whether data is overflowed.
        /// </summary>
        public bool IsOverflowed
        {
            get { return isOverflowed; }
        }

		/// <summary>
		/// Whether device was triggered.
		/// </summary>
		public bool IsScopeTrigInitiated
		{
			get { return isScopeTrigInitiated; }
		}

		/// <summary>
		/// The trigger device.
		/// </summary>
		public ScopeTrigId ScopeTrigId
		{
			get { return scopeTrigId; }
		}
	}
}
