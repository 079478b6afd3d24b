using System;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// This enum represents the set of bool bits used to represent the collection status mask.
    /// </summary>
    [Flags]
    internal enum DataCollectionFlags
    {
        [CustomDisplayName("MemoryAllocated")]
		MemoryAllocated 	= 1 << 0,
        [CustomDisplayName("Active")]
			Active 		= 1 << 1,
        [CustomDisplayName("Triggered")]
			Triggered 	= 1 << 2,
        [CustomDisplayName("Done")]
			Done 		= 1 << 3,
        [CustomDisplayName("Aborted")]
            Aborted     = 1 << 4,
        [CustomDisplayName("Overflow")]
            Overflow    = 1 << 5,
        [CustomDisplayName("IsScopeTrigInitiated")]
            IsScopeTrigInitiated = 1 << 6,
    }
}
