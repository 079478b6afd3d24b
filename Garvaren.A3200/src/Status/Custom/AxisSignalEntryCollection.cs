namespace Garvaren.A3200.Status.Custom
{
    using System;
    using Garvaren.A3200.Status;

    /// <summary>
    /// Represents a collection of axis entries.
    /// </summary>
    [Serializable]
    public class AxisSignalEntryCollection :
        SignalEntryCollection<AxisSignalEntry>
    {
        /// <summary>
        /// To be used by <see cref="SignalEntryCollectionFactory{TEntryCollection}"/> to create instances of a collection.
        /// </summary>
        internal AxisSignalEntryCollection()
        {
        }

        /// <summary>
        /// Adds an axis signal entry to the collection.
        /// </summary>
        /// <param name="signal">The axis signal to add.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        public void Add(AxisStatusSignal signal, int axisIndex)
        {
            // The index must lie in 0 to 31, or the entry constructor throws
            // ArgumentOutOfRangeException before anything is added.
            this.Add(new AxisSignalEntry(signal, axisIndex));
        }

        /// <summary>
        /// Adds an axis signal entry to the collection.
        /// </summary>
        /// <param name="signal">The axis signal to add.</param>
        /// <param name="axisName">The name of the axis.</param>
        public void Add(AxisStatusSignal signal, string axisName)
        {
            // The name is not range checked. A name-based entry stores index -1 and is a different
            // entry from the index-based entry for the same axis.
            this.Add(new AxisSignalEntry(signal, axisName));
        }

        /// <summary>
        /// Adds an axis signal entry to the collection.
        /// </summary>
        /// <param name="signal">The axis signal to add.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        public void Add(AxisStatusSignal signal, int axisIndex, int argument)
        {
            AxisSignalEntry newEntry = new AxisSignalEntry(signal, axisIndex, argument);
            this.Add(newEntry);
        }

        /// <summary>
        /// Adds an axis signal entry to the collection.
        /// </summary>
        /// <param name="signal">The axis signal to add.</param>
        /// <param name="axisName">The name of the axis.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        public void Add(AxisStatusSignal signal, string axisName, int argument)
        {
            AxisSignalEntry newEntry = new AxisSignalEntry(signal, axisName, argument);
            this.Add(newEntry);
        }

        /// <summary>
        /// Removes an axis signal entry from the collection.
        /// </summary>
        /// <param name="signal">The axis signal to remove.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        /// <returns><c>true</c> if the axis signal was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(AxisStatusSignal signal, int axisIndex)
        {
            // Every argument of this signal on this axis index is removed, not only argument 0.
            return (this.entries.RemoveAll(entry => entry.Signal == signal && entry.Index == axisIndex) > 0);
        }

        /// <summary>
        /// Removes an axis signal entry from the collection.
        /// </summary>
        /// <param name="signal">The axis signal to remove.</param>
        /// <param name="axisName">The name of the axis.</param>
        /// <returns><c>true</c> if the axis signal was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(AxisStatusSignal signal, string axisName)
        {
            // The name match uses string Equals, which is ordinal and case sensitive.
            return (this.entries.RemoveAll(entry => entry.Signal == signal && entry.UsedIndexName && entry.IndexName.Equals(axisName)) > 0);
        }

        /// <summary>
        /// Removes an axis signal entry from the collection.
        /// </summary>
        /// <param name="signal">The axis signal to remove.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <returns><c>true</c> if the axis signal was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(AxisStatusSignal signal, int axisIndex, int argument)
        {
            // Only the entry with this exact signal, axis index and argument is removed.
            return (this.entries.RemoveAll(entry => entry.Signal == signal && entry.Index == axisIndex && entry.Argument == argument) > 0);
        }

        /// <summary>
        /// Removes an axis signal entry from the collection.
        /// </summary>
        /// <param name="signal">The axis signal to remove.</param>
        /// <param name="axisName">The name of the axis.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <returns><c>true</c> if the axis signal was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(AxisStatusSignal signal, string axisName, int argument)
        {
            return (this.entries.RemoveAll(entry => entry.Signal == signal && entry.UsedIndexName && entry.IndexName.Equals(axisName) && entry.Argument == argument) > 0);
        }
    }
}
