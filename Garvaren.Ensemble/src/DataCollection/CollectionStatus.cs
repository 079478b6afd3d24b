using System.Runtime.InteropServices;
namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Collection structure which holds the acutal scope data and its current status.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CollectionStatus
    {
			/// <summary>
			/// Counters and a status mask describing the state of the current collection. The field
			/// order must match the native layout.
			/// </summary>
			public int MaxAllowedSamples;		
			public int AllocatedSamples;
			public int NumberOfPointsCollected;
			/// <summary>
			/// Test bits with DataCollectionFlags; more than one bit can be set at the same time.
			/// </summary>
			public int CollectionStatusMask; 	//bit field (see DataCollectionFlags)
            public int ScopeTriggerId;            
    };
}
