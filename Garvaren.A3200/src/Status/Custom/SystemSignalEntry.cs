namespace Garvaren.A3200.Status.Custom
{
    using Garvaren.A3200.Status;
    using System;

    /// <summary>
    /// Represents an Motion-Firmware-specific signal.
    /// </summary>
    [Serializable]
    public class SystemSignalEntry :
        SignalEntry<SystemStatusSignal, int?, int>
    {
        /// <summary>
        /// Creates an instance of a cached, non-retrieved Motion-Firmware signal entry.
        /// </summary>
        /// <param name="signal">The system signal.</param>
        public SystemSignalEntry(SystemStatusSignal signal) :
            this(signal, 0)
        {
        }

        /// <summary>
        /// Creates an instance of a cached, non-retrieved Motion-Firmware signal entry.
        /// </summary>
        /// <param name="signal">The system signal.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        public SystemSignalEntry(SystemStatusSignal signal, int argument) :
            base(signal, null, 0, argument, 0, 0)
        {
        }
    }
}
