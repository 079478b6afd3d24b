using System;

namespace Garvaren.Automation1.Communication
{
    /// <summary> Defines a data collection record by which to collect one collection of samples of telemetry during a Data Collection.</summary>
    public class DataCollectionRecord
    {
        /// <summary>Internal default constructor.</summary>
        internal DataCollectionRecord()
        {
        }

        /// <summary>Initializes a new instance of the DataCollectionRecord type.</summary>
        /// <param name="additionalInfo">Gets the additional info.</param>
        /// <param name="dataId">Gets the data id.</param>
        /// <param name="index">Gets the index.</param>
        public DataCollectionRecord(uint additionalInfo, ushort dataId, ushort index)
        {
            // The record fields are stored as given. Their meaning depends on DataId and is not
            // interpreted here.
            AdditionalInfo = additionalInfo;
            DataId = dataId;
            Index = index;
        }

        /// <summary>Gets the additional info.</summary>
        public uint AdditionalInfo { get; internal set; }

        /// <summary>Gets the data id.</summary>
        public ushort DataId { get; internal set; }

        /// <summary>Gets the index.</summary>
        public ushort Index { get; internal set; }
    }

    /// <summary>Defines Data Collection trigger information</summary>
    public class DataCollectionSampleTriggerInfo
    {
        /// <summary>Internal default constructor.</summary>
        internal DataCollectionSampleTriggerInfo()
        {
        }

        /// <summary>Initializes a new instance of the DataCollectionSampleTriggerInfo type.</summary>
        /// <param name="optional">Gets the optional type-specific parameter.</param>
        /// <param name="dataItem">Gets the data item.</param>
        /// <param name="index">Gets the index.</param>
        /// <param name="triggerType">Gets the data collection trigger type.</param>
        public DataCollectionSampleTriggerInfo(uint optional, ushort dataItem, ushort index, ushort triggerType)
        {
            // Optional is a type-specific parameter whose meaning depends on TriggerType.
            Optional = optional;
            DataItem = dataItem;
            Index = index;
            TriggerType = triggerType;
        }

        /// <summary>Gets the optional type-specific parameter.</summary>
        public uint Optional { get; internal set; }

        /// <summary>Gets the data item.</summary>
        public ushort DataItem { get; internal set; }

        /// <summary>Gets the index.</summary>
        public ushort Index { get; internal set; }

        /// <summary>Gets the data collection trigger type.</summary>
        public ushort TriggerType { get; internal set; }
    }

    /// <summary> Defines a complete data collection configuration</summary>
    public class DataCollectionConfiguration
    {
        /// <summary> Internal default constructor.</summary>
        internal DataCollectionConfiguration()
        {
        }

        /// <summary>Initializes a new instance of the DataCollectionConfiguration type.</summary>
        /// <param name="numberOfSamples">Gets total number of samples.</param>
        /// <param name="millisecondsBetweenSamples">Gets the milliseconds between samples.</param>
        /// <param name="samplesPerMillisecond">Gets the samples per millisecond.</param>
        /// <param name="period">Gets specified period between data collection samples in seconds.  Data is sampled on the fastest Model sample rate 4 kHz or Model rate 2 kHz that is not slower than specified Period.</param>
        /// <param name="sampleTrigger">Gets number of samples before each subsequent data sample if not using the fixed interval between collections ( see DataCollectionSamplesPerMillisecond ).Default value is 1. If set to 0 no data will be collected.</param>
        /// <param name="records">Gets the records.</param>
        public DataCollectionConfiguration(uint numberOfSamples, ushort millisecondsBetweenSamples, ushort samplesPerMillisecond, double period, DataCollectionSampleTriggerInfo sampleTrigger, DataCollectionRecord[] records)
        {
            // Every field is stored without cross-checks, so MillisecondsBetweenSamples,
            // SamplesPerMillisecond and Period can disagree.
            NumberOfSamples = numberOfSamples;
            MillisecondsBetweenSamples = millisecondsBetweenSamples;
            SamplesPerMillisecond = samplesPerMillisecond;
            // Period is in seconds, while the two ushort rate fields are in milliseconds. For
            // example, a Period of 0.001 is 1 ms, which is one sample every millisecond.
            Period = period;
            // The trigger parameter description says a value of 0 collects no data. This type does
            // not enforce that rule.
            SampleTrigger = sampleTrigger;
            // The array is kept by reference. Null replaces the empty default and makes
            // Records_Length throw.
            Records = records;
        }

        /// <summary>Gets total number of samples.</summary>
        public uint NumberOfSamples { get; internal set; }

        /// <summary>Gets the milliseconds between samples.</summary>
        public ushort MillisecondsBetweenSamples { get; internal set; }

        /// <summary>Gets the samples per millisecond.</summary>
        public ushort SamplesPerMillisecond { get; internal set; }

        /// <summary>Gets specified period between data collection samples in seconds.  Data is sampled on the fastest Model sample rate 4 kHz or Model rate 2 kHz that is not slower than specified Period.</summary>
        public double Period { get; internal set; }

        internal int Records_Length
        {
            // This is the number of configured records, where each record is one signal collected
            // per sample.
            get { return Records.Length; }
        }

        /// <summary>Gets number of samples before each subsequent data sample if not using the fixed interval between collections ( see DataCollectionSamplesPerMillisecond ).Default value is 1. If set to 0 no data will be collected.</summary>
        public DataCollectionSampleTriggerInfo SampleTrigger { get; internal set; } = new DataCollectionSampleTriggerInfo();

        /// <summary>Gets the records.</summary>
        public DataCollectionRecord[] Records { get; internal set; } = new DataCollectionRecord[0];
    }
}
