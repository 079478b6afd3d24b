namespace Garvaren.Automation1.Communication
{
	/// <summary>HyperWire error counters and latencies of the controller.</summary>
	public class ProtocolHyperWireStatus
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal ProtocolHyperWireStatus()
		{
		}

		/// <summary>CRC errors per node.</summary>
		public uint[] NumCrcErrorsPerNode { get; internal set; } = new uint[0];

		internal int NumCrcErrorsPerNode_Length
		{
			get { return NumCrcErrorsPerNode.Length; }
		}

		/// <summary>Total CRC errors.</summary>
		public uint NumCrcErrorsTotal { get; internal set; }

		/// <summary>Millisecond echo errors per node.</summary>
		public uint[] NumMsecEchoErrorsPerNode { get; internal set; } = new uint[0];

		internal int NumMsecEchoErrorsPerNode_Length
		{
			get { return NumMsecEchoErrorsPerNode.Length; }
		}

		/// <summary>Total millisecond echo errors.</summary>
		public uint NumMsecEchoErrorsTotal { get; internal set; }

		/// <summary>Receive segment number errors per node.</summary>
		public uint[] NumRxSegmentNumberErrorsPerNode { get; internal set; } = new uint[0];

		internal int NumRxSegmentNumberErrorsPerNode_Length
		{
			get { return NumRxSegmentNumberErrorsPerNode.Length; }
		}

		/// <summary>Total receive segment number errors.</summary>
		public uint NumRxSegmentNumberErrorsTotal { get; internal set; }

		/// <summary>DmaReadCompletionLatency.</summary>
		public double DmaReadCompletionLatency { get; internal set; }

		/// <summary>DmaReadCompletionLatency (max).</summary>
		public double DmaReadCompletionLatencyMax { get; internal set; }

		/// <summary>DmaReadCompletionLatency (min).</summary>
		public double DmaReadCompletionLatencyMin { get; internal set; }

		/// <summary>DmaRequestLatency.</summary>
		public double DmaRequestLatency { get; internal set; }

		/// <summary>DmaRequestLatency (max).</summary>
		public double DmaRequestLatencyMax { get; internal set; }

		/// <summary>DmaRequestLatency (min).</summary>
		public double DmaRequestLatencyMin { get; internal set; }

		/// <summary>DmaWriteCompletionLatency.</summary>
		public double DmaWriteCompletionLatency { get; internal set; }

		/// <summary>DmaWriteCompletionLatency (max).</summary>
		public double DmaWriteCompletionLatencyMax { get; internal set; }

		/// <summary>DmaWriteCompletionLatency (min).</summary>
		public double DmaWriteCompletionLatencyMin { get; internal set; }

		/// <summary>MsiCompletionLatency.</summary>
		public double MsiCompletionLatency { get; internal set; }

		/// <summary>MsiCompletionLatency (max).</summary>
		public double MsiCompletionLatencyMax { get; internal set; }

		/// <summary>MsiCompletionLatency (min).</summary>
		public double MsiCompletionLatencyMin { get; internal set; }

		/// <summary>MsiServicingLatency.</summary>
		public double MsiServicingLatency { get; internal set; }

		/// <summary>MsiServicingLatency (max).</summary>
		public double MsiServicingLatencyMax { get; internal set; }

		/// <summary>MsiServicingLatency (min).</summary>
		public double MsiServicingLatencyMin { get; internal set; }

		/// <summary>Error counters per port.</summary>
		public ProtocolHyperWirePortStatus[] Port { get; internal set; } = new ProtocolHyperWirePortStatus[0];

		internal int Port_Length
		{
			get { return Port.Length; }
		}
	}
}
