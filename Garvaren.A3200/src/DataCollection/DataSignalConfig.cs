/*
 * Defines the internal enums and record struct that describe a data collection setup: status bit
 * flags, trigger modes, signal contexts and categories, scope-trigger owners, and a named,
 * configured record.
 */
namespace Garvaren.A3200.DataCollection
{
    using System;
    using Garvaren.Common;
    using Garvaren.A3200.SystemDLLWrapper;

#region Globals

    /// <summary>
    /// Each member is a single bit, so states combine with OR; for example Triggered | Done is 0x4
    /// | 0x8 = 0x0C (12). Bit 0 and several higher bits have no member here.
    /// </summary>
    [Flags]
    internal enum DataCollectionFlags
    {
        [CustomDisplayName("Initializing")]
        Initializing = (1 << 1), /* 0x00000002: DATACOLLECT is setting up structures. */
        [CustomDisplayName("Triggered")]
        Triggered =    (1 << 2), /* 0x00000004: DATACOLLECT trigger has occurred. */
        [CustomDisplayName("Done")]
        Done =         (1 << 3), /* 0x00000008 */
        [CustomDisplayName("Overflow")]
        Overflow =     (1 << 4), /* 0x00000010 */
        [CustomDisplayName("Sample Trigger")]
        SampleTrigger = (1 << 5), /* 0x00000020 */
        [CustomDisplayName("First Millisecond")]
        FirstMillisecond = (1 << 6),
        [CustomDisplayName("Continuous Mode")]
        ContinuousMode = (1 << 9), /* Data collection trigger Mode is Continuous */
        [CustomDisplayName("Is ScopeTrig Initiated")]
        IsScopeTrigInitiated = (1 << 11),
        [CustomDisplayName("Uploading Drive Buffers")]
        UploadingDriveBuffers = (1 << 16), /* 0x00010000 */
    };

    /// <summary>
    /// The values are not contiguous (0, 3, 9, 10), so code must not treat them as a dense range or
    /// an array index.
    /// </summary>
    internal enum DataCollectionTriggerType
    {
        [CustomDisplayName("Immediate")]
        Immediate = 0, /* 0 */
        [CustomDisplayName("Continuous")]
        Continuous = 3, /* 3 */
        [CustomDisplayName("ScopeTrig")]
        ScopeTrig = 9,
        [CustomDisplayName("ScopeTrigContinuous")]
        ScopeTrigContinuous = 10,
    };

    internal enum DataSignalContext
    {
        System = 0,
        Axis = 1,
        AxisExtended = 2,
        Task = 3,
        Variable = 4,
    };

    public enum ScopeTrigId
    {
        [CustomDisplayName("Default")]
        Default = 0,
        [CustomDisplayName("Digital Scope")]
        DigitalScope = 1,
        [CustomDisplayName("Motion Designer")]
        MotionDesigner = 2,
        [CustomDisplayName("Motion Simulator")]
        MotionSimulator = 3,
    };

    /// <summary>
    /// The numbering differs from DataSignalContext: AxisExtended is 0 here but 2 there, so convert
    /// between the two by name, not by casting the integer.
    /// </summary>
    internal enum CategoryDataSignal
    {
        AxisExtended = 0,
        Axis = 1,
        System = 2,
        Task = 3,
    };

    /// <summary>
    /// metadata is typed as object, so readers must cast it to the type stored for the record's
    /// context.
    /// </summary>
    internal struct ConfiguredRecord
    {
        public String recordName;
        public DataSignalContext context;
        public object metadata;
        public DATACOLLECTION_RECORD coreRecord;
    }
#endregion
}
