namespace Garvaren.Automation1.Communication
{
	/// <summary>Error counters of one HyperWire port.</summary>
	public class ProtocolHyperWirePortStatus
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal ProtocolHyperWirePortStatus()
		{
		}

		/// <summary>The asynchronous CRC 1 error counter.</summary>
		public short AsyncCommErrorsCrc1 { get; internal set; }

		/// <summary>The asynchronous CRC 2 error counter.</summary>
		public short AsyncCommErrorsCrc2 { get; internal set; }

		/// <summary>The asynchronous idle error counter.</summary>
		public short AsyncCommErrorsIdle { get; internal set; }

		/// <summary>The asynchronous header error counter.</summary>
		public short AsyncCommErrorsHeader { get; internal set; }

		/// <summary>The isochronous CRC error counter.</summary>
		public short IsochCommErrorsCrc { get; internal set; }

		/// <summary>The isochronous idle error counter.</summary>
		public short IsochCommErrorsIdle { get; internal set; }

		/// <summary>The isochronous header error counter.</summary>
		public short IsochCommErrorsHeader { get; internal set; }

		/// <summary>The receive alignment lost counter.</summary>
		public short TransceiverErrorRxAlignmentLost { get; internal set; }

		/// <summary>The receive buffer error counter.</summary>
		public short TransceiverErrorRxBuffer { get; internal set; }

		/// <summary>The receive disparity error counter.</summary>
		public short TransceiverErrorRxDisparity { get; internal set; }

		/// <summary>The receive symbol not in table counter.</summary>
		public short TransceiverErrorRxNotInTable { get; internal set; }

		/// <summary>The receive realigned counter.</summary>
		public short TransceiverErrorRxRealigned { get; internal set; }

		/// <summary>The transmit buffer error counter.</summary>
		public short TransceiverErrorTxBuffer { get; internal set; }

		/// <summary>The idle sequence detected counter.</summary>
		public short TransceiverIdleSequenceDetected { get; internal set; }

		/// <summary>The network reset cause counter.</summary>
		public short NetworkResetCause { get; internal set; }

		/// <summary>The network reset cause during isochronous transfer counter.</summary>
		public short NetworkResetCauseDuringIsoch { get; internal set; }

		/// <summary>The network reset status counter.</summary>
		public short NetworkResetStatus { get; internal set; }
	}
}
