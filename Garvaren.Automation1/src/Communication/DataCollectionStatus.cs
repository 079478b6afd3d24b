namespace Garvaren.Automation1.Communication
{
    /// <summary> Defines a complete data collection configuration</summary>
    public class DataCollectionStatus
    {
        /// <summary>Internal default constructor.</summary>
        internal DataCollectionStatus()
        {
        }

        /// <summary>Initializes a new instance of the DataCollectionStatus type.</summary>
        /// <param name="allocated">Gets data collection data buffer space allocated.</param>
        /// <param name="collected">Gets collected.</param>
        /// <param name="retrieved">Gets data collection data buffer data retrieved.</param>
        /// <param name="scopeTrigId">Gets scope trigger ID.</param>
        /// <param name="statusMask">Gets bit mask of current Data Collection status.</param>
        public DataCollectionStatus(uint allocated, uint collected, uint retrieved, uint scopeTrigId, uint statusMask)
        {
            // These buffer counters are stored as raw values. Nothing here enforces retrieved ≤
            // collected ≤ allocated.
            Allocated = allocated;
            Collected = collected;
            Retrieved = retrieved;
            ScopeTrigId = scopeTrigId;
            // StatusMask is a raw bit mask; its bit meanings are not defined in this type.
            StatusMask = statusMask;
        }

        /// <summary>Gets data collection data buffer space allocated.</summary>
        public uint Allocated { get; internal set; }

        /// <summary>Gets collected.</summary>
        public uint Collected { get; internal set; }

        /// <summary>Gets data collection data buffer data retrieved.</summary>
        public uint Retrieved { get; internal set; }

        /// <summary>Gets scope trigger ID.</summary>
        public uint ScopeTrigId { get; internal set; }

        /// <summary>Gets bit mask of current Data Collection status.</summary>
        public uint StatusMask { get; internal set; }
    }
}
