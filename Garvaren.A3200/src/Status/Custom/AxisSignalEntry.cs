namespace Garvaren.A3200.Status.Custom
{
    using System;
    using Garvaren.A3200.Status;

    /// <summary>
    /// Represents an axis-specific signal.
    /// </summary>
    [Serializable]
    public class AxisSignalEntry : SignalEntry<AxisStatusSignal, string, int>
    {
        /// <summary>
        /// Creates an instance of a cached, non-retrieved axis signal entry.
        /// </summary>
        /// <param name="signal">The axis signal.</param>
        /// <param name="index">The axis index.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is outside the bounds [0,31].</exception>
        public AxisSignalEntry(AxisStatusSignal signal, int index) :
            this(signal, index, 0)
        {
        }

        /// <summary>
        /// Creates an instance of a cached, non-retrieved axis signal entry.
        /// </summary>
        /// <param name="signal">The axis signal.</param>
        /// <param name="axisName">The axis name.</param>
        public AxisSignalEntry(AxisStatusSignal signal, string axisName) :
            this(signal, axisName, 0)
        {
        }

        /// <summary>
        /// Creates an instance of a cached, non-retrieved axis signal entry.
        /// </summary>
        /// <param name="signal">The axis signal.</param>
        /// <param name="index">The axis index.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is outside the bounds [0,31].</exception>
        public AxisSignalEntry(AxisStatusSignal signal, int index, int argument) :
            base(signal, null, index, argument, 0, 31)
        {
        }

        /// <summary>
        /// Creates an instance of a cached, non-retrieved axis signal entry.
        /// </summary>
        /// <param name="signal">The axis signal.</param>
        /// <param name="axisName">The axis name.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        public AxisSignalEntry(AxisStatusSignal signal, string axisName, int argument) :
            base(signal, axisName, -1, argument, 0, 31)
        {
        }
    }
}
