namespace Garvaren.A3200.DataCollection
{
    /// <summary>
    /// Axis data signal entry, including the data signal, points, and unit name.
    /// </summary>
    public class CollectedAxisDataSignalEntry : CollectedDataSignalEntry<AxisDataSignal, string, int>
    {
        /// <summary>
        /// Without an argument the entry is built with argument 0.
        /// </summary>
        internal CollectedAxisDataSignalEntry(AxisDataSignal signal, string axisName, int axisIndex, double[] points, string unitName)
            : this(signal, axisName, axisIndex, 0, points, unitName)
        {            
        }

		/// <summary>
		/// The axis index is bounded to 0 through 31 by the base constructor.
		/// </summary>
		internal CollectedAxisDataSignalEntry(AxisDataSignal signal, string axisName, int axisIndex, int argument, double[] points, string unitName)
			: base(signal, axisName, axisIndex, argument, 0, 31, points, unitName)
		{
		}
    }
}
