namespace Garvaren.Automation1.Communication
{
	/// <summary>Diagnostic data of the motion controller.</summary>
	public class SmcDebugData
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal SmcDebugData()
		{
		}

		/// <summary>The motion controller version.</summary>
		public SoftwareVersion SmcVersion { get; internal set; } = new SoftwareVersion();

		/// <summary>Whether the motion controller is running.</summary>
		public bool IsSmcRunning { get; internal set; }

		/// <summary>The controller initialization error.</summary>
		public RequestException ControllerInitializationError { get; internal set; } = new RequestException();

		/// <summary>The controller initialization warnings.</summary>
		public RequestException[] ControllerInitializationWarnings { get; internal set; } = new RequestException[0];

		internal int ControllerInitializationWarnings_Length
		{
			get { return ControllerInitializationWarnings.Length; }
		}

		/// <summary>The reset state.</summary>
		public int SmcResetState { get; internal set; }

		/// <summary>The communication error counters.</summary>
		public ProtocolServerCommunicationErrors ServerCommunicationErrors { get; internal set; } = new ProtocolServerCommunicationErrors();

		/// <summary>Allocated dynamic memory in bytes.</summary>
		public uint DynamicMemoryAllocatedBytes { get; internal set; }

		/// <summary>Allocated shared memory in bytes.</summary>
		public uint SharedMemoryAllocatedBytes { get; internal set; }

		/// <summary>The node ids.</summary>
		public ushort[] NodeIds { get; internal set; } = new ushort[0];

		internal int NodeIds_Length
		{
			get { return NodeIds.Length; }
		}

		/// <summary>The node channels.</summary>
		public ushort[] NodeChannels { get; internal set; } = new ushort[0];

		internal int NodeChannels_Length
		{
			get { return NodeChannels.Length; }
		}

		/// <summary>The node backplane slots.</summary>
		public ushort[] NodeBackplaneSlots { get; internal set; } = new ushort[0];

		internal int NodeBackplaneSlots_Length
		{
			get { return NodeBackplaneSlots.Length; }
		}

		/// <summary>The number of channels per node.</summary>
		public ushort[] NodeNumberOfChannels { get; internal set; } = new ushort[0];

		internal int NodeNumberOfChannels_Length
		{
			get { return NodeNumberOfChannels.Length; }
		}

		/// <summary>The final job numbers.</summary>
		public uint[] FinalJobNumbers { get; internal set; } = new uint[0];

		internal int FinalJobNumbers_Length
		{
			get { return FinalJobNumbers.Length; }
		}

		/// <summary>The final unit numbers.</summary>
		public uint[] FinalUnitNumbers { get; internal set; } = new uint[0];

		internal int FinalUnitNumbers_Length
		{
			get { return FinalUnitNumbers.Length; }
		}

		/// <summary>The interrupt mode.</summary>
		public uint InterruptMode { get; internal set; }

		/// <summary>The communication type.</summary>
		public int CommunicationType { get; internal set; }

		/// <summary>Smallest estimated processor usage.</summary>
		public double EstimatedProcessorUsageMin { get; internal set; }

		/// <summary>Average estimated processor usage.</summary>
		public double EstimatedProcessorUsageAvg { get; internal set; }

		/// <summary>Largest estimated processor usage.</summary>
		public double EstimatedProcessorUsageMax { get; internal set; }

		/// <summary>The HyperWire status.</summary>
		public ProtocolHyperWireStatus HyperWireStatus { get; internal set; } = new ProtocolHyperWireStatus();

		/// <summary>The stopwatch values.</summary>
		public StopwatchValues[] Stopwatches { get; internal set; } = new StopwatchValues[0];

		internal int Stopwatches_Length
		{
			get { return Stopwatches.Length; }
		}

		/// <summary>Error ids per task.</summary>
		public uint[] TaskErrorIds { get; internal set; } = new uint[0];

		internal int TaskErrorIds_Length
		{
			get { return TaskErrorIds.Length; }
		}

		/// <summary>Faults per axis.</summary>
		public uint[] AxisFaults { get; internal set; } = new uint[0];

		internal int AxisFaults_Length
		{
			get { return AxisFaults.Length; }
		}

		/// <summary>Drive assert flags.</summary>
		public byte[] DriveAssert { get; internal set; } = new byte[0];

		internal int DriveAssert_Length
		{
			get { return DriveAssert.Length; }
		}

		/// <summary>Peak currents per axis.</summary>
		public double[] PeakCurrents { get; internal set; } = new double[0];

		internal int PeakCurrents_Length
		{
			get { return PeakCurrents.Length; }
		}

		/// <summary>The mask of alive axes.</summary>
		public uint AliveAxesMask { get; internal set; }

		/// <summary>The drive information.</summary>
		public ProtocolDriveInfo[] DriveInfos { get; internal set; } = new ProtocolDriveInfo[0];

		internal int DriveInfos_Length
		{
			get { return DriveInfos.Length; }
		}

		/// <summary>The number of supported axes.</summary>
		public int NumberOfSupportedAxes { get; internal set; }

		/// <summary>The number of supported tasks.</summary>
		public int NumberOfSupportedTasks { get; internal set; }
	}
}
