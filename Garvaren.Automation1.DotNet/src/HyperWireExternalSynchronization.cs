namespace Garvaren.Automation1.DotNet
{
	using System;

	/// <summary>
	/// Specifies the external signal and frequency used to synchronize a HyperWire HPWB Masterlink Card to. See HyperWire HPWB Masterlink Card documentation for more information.
	/// </summary>
	public sealed class HyperWireExternalSynchronization
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="HyperWireExternalSynchronization"/> class"/>.
		/// </summary>
		/// <param name="signal">External signal used to synchronize. Must be a valid <see cref="HyperWireExternalSynchronizationSignal"/>.</param>
		/// <param name="signalFrequency">Frequency of synchronization signal.</param>
		public HyperWireExternalSynchronization(HyperWireExternalSynchronizationSignal signal, int signalFrequency)
		{
			// None means no synchronization, so a sync object built with it would describe a state
			// it cannot represent; callers that want no external sync must not create this object.
			if (signal == HyperWireExternalSynchronizationSignal.None)
			{
				throw new ArgumentOutOfRangeException(nameof(signal), $"You must specify an external signal. You cannot specify {nameof(HyperWireExternalSynchronizationSignal)}.{nameof(HyperWireExternalSynchronizationSignal.None)}.");
			}

			// Zero and negative frequencies are rejected, so any instance always holds a signal
			// other than None and a frequency of at least 1.
			if (signalFrequency <= 0)
			{
				throw new ArgumentOutOfRangeException(nameof(signalFrequency), "Signal frequency must be a positive integer.");
			}

			this.Signal = signal;
			this.SignalFrequency = signalFrequency;
		}

		/// <summary>
		/// Gets signal used to synchronize with.
		/// </summary>
		public HyperWireExternalSynchronizationSignal Signal { get; }

		/// <summary>
		/// Gets sync signal frequency.
		/// </summary>
		public int SignalFrequency { get; }
	}
}
