/*
 * Holds a signal log setup: enable and timestamp flags, axis and task bit masks, record and sample
 * counts, a sample period in milliseconds, and the array of collection records. NumberOfRecords is
 * stored separately from the array, and nothing here keeps it equal to Records_Length.
 */
using System;

namespace Garvaren.Automation1.Communication
{
	public class SignalLogConfiguration
	{
		/// <summary>
		/// Empty by default, so Records_Length reads 0 on a parameterless instance.
		/// </summary>
		public Garvaren.Automation1.Communication.DataCollectionRecord[] Records { get; internal set; } = Array.Empty<Garvaren.Automation1.Communication.DataCollectionRecord>();

		internal SignalLogConfiguration() { }

		public SignalLogConfiguration(System.Boolean enabled, System.Boolean timestamped, System.UInt32 axisMask, System.UInt32 taskMask, System.UInt32 numberOfRecords, System.UInt32 numberOfSamples, System.UInt32 samplePeriodMsec, Garvaren.Automation1.Communication.DataCollectionRecord[] records)
		{
			Enabled = enabled;
			Timestamped = timestamped;
			AxisMask = axisMask;
			TaskMask = taskMask;
			NumberOfRecords = numberOfRecords;
			NumberOfSamples = numberOfSamples;
			SamplePeriodMsec = samplePeriodMsec;
			Records = records;
		}

		public System.Boolean Enabled { get; internal set; }
		public System.Boolean Timestamped { get; internal set; }
		public System.UInt32 AxisMask { get; internal set; }
		public System.UInt32 TaskMask { get; internal set; }
		public System.UInt32 NumberOfRecords { get; internal set; }
		public System.UInt32 NumberOfSamples { get; internal set; }
		/// <summary>
		/// The period is a whole number of milliseconds in an unsigned integer, so periods shorter
		/// than 1 ms cannot be expressed.
		/// </summary>
		public System.UInt32 SamplePeriodMsec { get; internal set; }
		internal System.Int32 Records_Length { get { return Records.Length; } }
	}

}
