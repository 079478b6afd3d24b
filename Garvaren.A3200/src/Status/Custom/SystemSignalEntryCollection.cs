namespace Garvaren.A3200.Status.Custom
{
    using System;

    /// <summary>
    /// Represents a collection of Motion-Firmware entries.
    /// </summary>
    [Serializable]
    public class SystemSignalEntryCollection : SignalEntryCollection<SystemSignalEntry>
    {
        /// <summary>
        /// To be used by <see cref="SignalEntryCollectionFactory{TEntryCollection}"/> to create instances of a collection.
        /// </summary>
        internal SystemSignalEntryCollection()
        {
        }

        /// <summary>
        /// Adds a system signal entry to the collection.
        /// </summary>
        /// <param name="item">The system signal to add.</param>
        public void Add(SystemStatusSignal item)
        {
            // The argument defaults to 0, so Add(signal) and Add(signal, 0) build equal entries
            // and the second call is ignored as a duplicate.
            this.Add(new SystemSignalEntry(item));
        }
        
        /// <summary>
        /// Adds a system signal entry to the collection.
        /// </summary>
        /// <param name="item">The system signal to add.</param>
        /// <param name="argument">The argument to <paramref name="item"/>.</param>
        public void Add(SystemStatusSignal item, int argument)
        {
            SystemSignalEntry newEntry = new SystemSignalEntry(item, argument);
            this.Add(newEntry);
        }

        /// <summary>
        /// Removes a system signal entry from the collection.
        /// </summary>
        /// <param name="item">The system signal to remove.</param>
        /// <returns><c>true</c> if <paramref name="item"/> was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(SystemStatusSignal item)
        {
           // Every entry for this signal is removed, whatever its argument. The method returns
           // true if at least one entry was removed.
           return (this.entries.RemoveAll(entry => entry.Signal == item) > 0);
        }

        /// <summary>
        /// Removes a system signal entry from the collection.
        /// </summary>
        /// <param name="item">The system signal to remove.</param>
        /// <param name="argument">The argument to <paramref name="item"/>.</param>
        /// <returns><c>true</c> if <paramref name="item"/> was found and successfully removed from the collection, else <c>false</c>.</returns>
        public bool Remove(SystemStatusSignal item, int argument)
        {
            // Only entries that match both the signal and the argument are removed.
            return (this.entries.RemoveAll(entry => entry.Signal == item && entry.Argument == argument) > 0);
        }
    }
}
