/*
 * DriveTimerRecord pairs a drive data item and its extra info with a timer value, and DriveTimers
 * holds these records as an array.
 */
using System;

namespace Garvaren.Automation1.Communication
{
	public class DriveTimerRecord
	{
		internal DriveTimerRecord() { }

		public DriveTimerRecord(System.UInt32 driveDataItem, System.UInt32 driveDataItemExtraInfo, System.Double timerValue)
		{
			DriveDataItem = driveDataItem;
			DriveDataItemExtraInfo = driveDataItemExtraInfo;
			TimerValue = timerValue;
		}

		public System.UInt32 DriveDataItem { get; internal set; }
		public System.UInt32 DriveDataItemExtraInfo { get; internal set; }
		public System.Double TimerValue { get; internal set; }
	}

	public class DriveTimers
	{
		/// <summary>
		/// Defaults to an empty array, so Records_Length is 0 on a parameterless instance. The
		/// public constructor stores the array reference it is given.
		/// </summary>
		public Garvaren.Automation1.Communication.DriveTimerRecord[] Records { get; internal set; } = Array.Empty<Garvaren.Automation1.Communication.DriveTimerRecord>();

		internal DriveTimers() { }

		public DriveTimers(Garvaren.Automation1.Communication.DriveTimerRecord[] records)
		{
			Records = records;
		}

		internal System.Int32 Records_Length { get { return Records.Length; } }
	}

}
