using System.Collections.Generic;

namespace Garvaren.A3200.DataCollection
{
	/// <summary>
	/// Provides results of extended axis data.
	/// </summary>
	public class AxisExtendedDataResults : CategoryDataResults<AxisExtendedDataSignal, string, int, CollectedAxisExtendedDataSignalEntry>
    {
        /// <summary>
        /// Entries are stored by the base class and looked up by a key made of signal, axis and
        /// optional argument.
        /// </summary>
        internal AxisExtendedDataResults(IEnumerable<CollectedAxisExtendedDataSignalEntry> data)
			: base(data)
        {
        }

        /// <summary>
        /// Returns the specified properties of axis data.
        /// </summary>
        /// <param name="signal">Data signal.</param>
        /// <param name="axisIndex">Axis number.</param>
        public CollectedAxisExtendedDataSignalEntry this[AxisExtendedDataSignal signal, int axisIndex]
        {
            get
            {
                // The key has no points; it only identifies which collected entry to return.
                AxisExtendedDataSignalEntry tmp = new AxisExtendedDataSignalEntry(signal, axisIndex);
                return this[tmp];
            }
        }

        /// <summary>
		/// Returns the specified properties of axis data.
        /// </summary>
        /// <param name="signal">Data signal.</param>
        /// <param name="axisName">Axis name.</param>
        public CollectedAxisExtendedDataSignalEntry this[AxisExtendedDataSignal signal, string axisName]
        {
            get
            {
                // A name key and an index key for the same axis select the same kind of entry.
                AxisExtendedDataSignalEntry tmp = new AxisExtendedDataSignalEntry(signal, axisName);
                return this[tmp];
            }
        }

        /// <summary>
		/// Returns the specified properties of axis data.
        /// </summary>
        /// <param name="signal">Data signal.</param>
		/// <param name="axisIndex">Axis number.</param>
        /// <param name="argument"><paramref name="signal"/> argument.</param>
		public CollectedAxisExtendedDataSignalEntry this[AxisExtendedDataSignal signal, int axisIndex, int argument]
        {
            get
            {
				// The argument is part of the key, so lookups must pass the same argument that
				// collection used.
				AxisExtendedDataSignalEntry tmp = new AxisExtendedDataSignalEntry(signal, axisIndex, argument);
				return this[tmp];
			}
        }

		/// <summary>
		/// Returns the specified properties of axis data.
		/// </summary>
		/// <param name="signal">Data signal.</param>
		/// <param name="axisName">Axis name.</param>
		/// <param name="argument"><paramref name="signal"/> argument.</param>
		public CollectedAxisExtendedDataSignalEntry this[AxisExtendedDataSignal signal, string axisName, int argument]
        {
            get
            {
                // The argument separates entries that share a signal and axis name.
                AxisExtendedDataSignalEntry tmp = new AxisExtendedDataSignalEntry(signal, axisName, argument);
                return this[tmp];
            }
        }
    }
}
