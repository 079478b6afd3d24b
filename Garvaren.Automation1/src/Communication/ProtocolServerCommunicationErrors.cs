namespace Garvaren.Automation1.Communication
{
	/// <summary>Communication error counters between the controller and its drives.</summary>
	public class ProtocolServerCommunicationErrors
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal ProtocolServerCommunicationErrors()
		{
		}

		/// <summary>The number of records received.</summary>
		public uint[] NumberOfRecordsReceived { get; internal set; } = new uint[0];

		internal int NumberOfRecordsReceived_Length
		{
			get { return NumberOfRecordsReceived.Length; }
		}

		/// <summary>The internal error of the motion controller.</summary>
		public RequestException SmcInternalError { get; internal set; } = new RequestException();

		/// <summary>The axis that tripped the watchdog.</summary>
		public uint AxisThatTrippedWatchdog { get; internal set; }

		/// <summary>Time of the watchdog trip in milliseconds.</summary>
		public ulong TimeMsecSmcWatchdog { get; internal set; }

		/// <summary>Real-time errors.</summary>
		public uint RealTimeErrors { get; internal set; }

		/// <summary>Transmit event time-outs.</summary>
		public uint TxEventTimeouts { get; internal set; }

		/// <summary>Poll loop hits.</summary>
		public ulong PollLoopHits { get; internal set; }

		/// <summary>Longest poll loop.</summary>
		public uint PollLoopMax { get; internal set; }

		/// <summary>Shortest poll loop.</summary>
		public uint PollLoopMin { get; internal set; }

		/// <summary>Largest poll loop delta.</summary>
		public uint PollLoopDeltaMax { get; internal set; }

		/// <summary>Smallest poll loop delta.</summary>
		public uint PollLoopDeltaMin { get; internal set; }

		/// <summary>Delayed drive commands.</summary>
		public uint[] DriveCommandsDelayed { get; internal set; } = new uint[0];

		internal int DriveCommandsDelayed_Length
		{
			get { return DriveCommandsDelayed.Length; }
		}

		/// <summary>Lost drive commands.</summary>
		public uint[] DriveCommandsLost { get; internal set; } = new uint[0];

		internal int DriveCommandsLost_Length
		{
			get { return DriveCommandsLost.Length; }
		}

		/// <summary>Transition offset errors.</summary>
		public uint[] TransitionOffsetErrors { get; internal set; } = new uint[0];

		internal int TransitionOffsetErrors_Length
		{
			get { return TransitionOffsetErrors.Length; }
		}

		/// <summary>Interrupt exceptions.</summary>
		public uint InterruptExceptions { get; internal set; }

		/// <summary>Library exceptions.</summary>
		public uint LibraryExceptions { get; internal set; }

		/// <summary>Exceptions per task.</summary>
		public uint[] TaskExceptions { get; internal set; } = new uint[0];

		internal int TaskExceptions_Length
		{
			get { return TaskExceptions.Length; }
		}

		/// <summary>Library starvations.</summary>
		public uint LibraryStarvations { get; internal set; }

		/// <summary>Starvations per task.</summary>
		public uint[] TaskStarvations { get; internal set; } = new uint[0];

		internal int TaskStarvations_Length
		{
			get { return TaskStarvations.Length; }
		}

		/// <summary>Missed transmit signals.</summary>
		public uint TxSignalsMissed { get; internal set; }

		/// <summary>Live mask of drive latency mismatches.</summary>
		public uint DriveLatencyMismatchMaskLive { get; internal set; }

		/// <summary>Latched drive latency mismatch.</summary>
		public ProtocolDriveLatencyMismatchLatch DriveLatencyMismatchLatch { get; internal set; } = new ProtocolDriveLatencyMismatchLatch();
	}
}
