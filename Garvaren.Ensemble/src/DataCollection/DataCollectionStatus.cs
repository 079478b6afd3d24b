using System;
using System.Linq;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Contains the status of the data collection from the controller
    /// </summary>
    #warning CLSCompliant false
    [CLSCompliant(false)]
    public class DataCollectionStatus
    {
        private Int32 pointsAllocated;
        private Int32 pointsCollected;
        private Boolean isScopeTrigInitiated;
        private ScopeTrigId scopeTrigId;

		internal DataCollectionStatus(CollectionStatus status)
        {
            this.pointsAllocated = status.AllocatedSamples;
            this.pointsCollected = status.NumberOfPointsCollected;
            // Bit 0x40 of the status mask marks that the scope trigger was started.
            this.isScopeTrigInitiated = ((status.CollectionStatusMask & 0x40) == 0x40);
            this.scopeTrigId = (ScopeTrigId)status.ScopeTriggerId;
        }

        /// <summary>
        /// Points the controller has allocated for data collection
        /// </summary>
        public Int32 PointsAllocated
        {
            get { return pointsAllocated; }
        }

        /// <summary>
        /// Points that have been collected
        /// </summary>
        public Int32 PointsCollected
        {
            get { return pointsCollected; }
        }

        /// <summary>
        /// Boolean of whether scope trigger was initiated
        /// </summary>
        public Boolean IsScopeTrigInitiated
        {
            get { return isScopeTrigInitiated; }
        }

        /// <summary>
        /// Id of the scope trigger
        /// </summary>
        public ScopeTrigId ScopeTrigId
        {
            get { return scopeTrigId; }
        }
    }
}
