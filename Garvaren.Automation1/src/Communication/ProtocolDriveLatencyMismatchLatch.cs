namespace Garvaren.Automation1.Communication
{
	/// <summary>Latched record of the first drive latency mismatch.</summary>
	public class ProtocolDriveLatencyMismatchLatch
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal ProtocolDriveLatencyMismatchLatch()
		{
		}

		/// <summary>Whether a mismatch was latched.</summary>
		public bool Latched { get; internal set; }

		/// <summary>Time of the mismatch in milliseconds.</summary>
		public ulong TimeMilliseconds { get; internal set; }

		/// <summary>The axis of the mismatch.</summary>
		public int Axis { get; internal set; }

		/// <summary>The mismatch values.</summary>
		public int[] MismatchValue { get; internal set; } = new int[0];

		internal int MismatchValue_Length
		{
			get { return MismatchValue.Length; }
		}

		/// <summary>The echoed tick counters.</summary>
		public byte[] TickCounterEcho { get; internal set; } = new byte[0];

		internal int TickCounterEcho_Length
		{
			get { return TickCounterEcho.Length; }
		}

		/// <summary>The number of records received.</summary>
		public uint[] NumberOfRecordsRecieved { get; internal set; } = new uint[0];

		internal int NumberOfRecordsRecieved_Length
		{
			get { return NumberOfRecordsRecieved.Length; }
		}
	}
}
