using System.Collections.Generic;

namespace Garvaren.A3200.DataCollection
{
	/// <summary>
	/// Provides results of axis data.
	/// </summary>
	public class AxisDataResults : CategoryDataResults<AxisDataSignal, string, int, CollectedAxisDataSignalEntry>
    {
        /// <summary>
        /// Each entry handed in here is looked up through the base indexer, which takes a key entry
        /// built from a signal and an axis.
        /// </summary>
        internal AxisDataResults(IEnumerable<CollectedAxisDataSignalEntry> data)
			: base(data)
        {
        }

        /// <summary>
        /// Returns the specified properties of axis data.
        /// </summary>
        /// <param name="signal">Data signal.</param>
        /// <param name="axisIndex">Axis number.</param>
        public CollectedAxisDataSignalEntry this[AxisDataSignal signal, int axisIndex]
        {
            get
            {
                // The key carries no points or unit name; it only selects an entry whose signal
                // and axis match.
                AxisDataSignalEntry tmp = new AxisDataSignalEntry(signal, axisIndex);
                return this[tmp];
            }
        }

        /// <summary>
		/// Returns the specified properties of axis data.
        /// </summary>
        /// <param name="signal">Data signal.</param>
        /// <param name="axisName">Axis name.</param>
        public CollectedAxisDataSignalEntry this[AxisDataSignal signal, string axisName]
        {
            get
            {
                // Looking up by axis name builds the same kind of key as the index form, so the
                // name and the number name the same axis.
                AxisDataSignalEntry tmp = new AxisDataSignalEntry(signal, axisName);
                return this[tmp];
            }
        }

        /// <summary>
		/// Returns the specified properties of axis data.
        /// </summary>
        /// <param name="signal">Data signal.</param>
		/// <param name="axisIndex">Axis number.</param>
        /// <param name="argument"><paramref name="signal"/> argument.</param>
		public CollectedAxisDataSignalEntry this[AxisDataSignal signal, int axisIndex, int argument]
        {
            get
            {
				// The argument is part of the key, so a signal collected with one argument is not
				// found under another.
				AxisDataSignalEntry tmp = new AxisDataSignalEntry(signal, axisIndex, argument);
				return this[tmp];
			}
        }

		/// <summary>
		/// Returns the specified properties of axis data.
		/// </summary>
		/// <param name="signal">Data signal.</param>
		/// <param name="axisName">Axis name.</param>
		/// <param name="argument"><paramref name="signal"/> argument.</param>
		public CollectedAxisDataSignalEntry this[AxisDataSignal signal, string axisName, int argument]
        {
            get
            {
                // The argument selects among entries of the same signal and axis name.
                AxisDataSignalEntry tmp = new AxisDataSignalEntry(signal, axisName, argument);
                return this[tmp];
            }
        }
    }
}
