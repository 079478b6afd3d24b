namespace Garvaren.A3200.DataCollection
{
    /// <summary>
    /// System data signal entry, including the data signal, points, and unit name.
    /// </summary>
    public class CollectedSystemDataSignalEntry : CollectedDataSignalEntry<SystemDataSignal, int?, int>
    {
        /// <summary>
        /// Without an argument the entry is built with argument 0.
        /// </summary>
        internal CollectedSystemDataSignalEntry(SystemDataSignal signal, double[] points, string unitName)
            : this(signal, 0, points, unitName)
        {
        }

        /// <summary>
        /// System signals have no name and a fixed index of 0, with both index bounds set to 0.
        /// </summary>
        internal CollectedSystemDataSignalEntry(SystemDataSignal signal, int argument, double[] points, string unitName)
            : base(signal, null, 0, argument, 0, 0, points, unitName)
        {
        }
    }
}
