namespace Garvaren.A3200.Status.Custom
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A base class for a collection of entries of controller signals.
    /// </summary>
    /// <typeparam name="TEntry">The type of the entry.</typeparam>
    [Serializable]
    public abstract class SignalEntryCollection<TEntry> :
        ICollection<TEntry>
        where TEntry : class
    {
        /// <summary>
        /// The container where the entries are stored.
        /// </summary>
        protected readonly List<TEntry> entries = new List<TEntry>();

        /// <summary>
        /// To be used by <see cref="SignalEntryCollectionFactory{TEntryCollection}"/> to create instances of a collection.
        /// </summary>
        internal SignalEntryCollection()
        {
        }

        #region Properties

        /// <summary>
        /// Gets the number of entries contained.
        /// </summary>
        public int Count
        {
            get
            {
                return this.entries.Count;
            }
        }

        bool ICollection<TEntry>.IsReadOnly
        {
            get
            {
                return false;
            }
        }
        #endregion

        void ICollection<TEntry>.CopyTo(TEntry[] entryArr, int index)
        {
            // Entries are copied in the order they were added.
            this.entries.CopyTo(entryArr, index);
        }
        #region Public Methods
        /// <summary>
        /// Gets an enumerator for this collection.
        /// </summary>
        /// <returns>An object that implements <see cref="IEnumerator"/> that is used to iterate over this collection.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.entries.GetEnumerator();
        }

        /// <summary>
        /// Gets an enumerator for this collection.
        /// </summary>
        /// <returns>An object that implements <see cref="IEnumerator{T}"/> that is used to iterate over this collection.</returns>
        public IEnumerator<TEntry> GetEnumerator()
        {
            // This is the List enumerator, so changing the collection while enumerating it throws
            // InvalidOperationException.
            return this.entries.GetEnumerator();
        }
        #endregion Public Methods

        /// <summary>
        /// Determines whether an entry is in this collection.
        /// </summary>
        /// <param name="entry">The entry to locate in this collection.</param>
        /// <returns><c>true</c> if <paramref name="entry"/> is found is found in this collection, else <c>false</c>.</returns>
        public bool Contains(TEntry entry)
        {
            return this.entries.Contains(entry);
        }

        /// <summary>
        /// Adds an entry to the collection.
        /// </summary>
        /// <param name="entry">The entry to be added to the collection.</param>
        /// <remarks>No duplicates are allowed in this collection. If <paramref name="entry"/> exists in this collection already, the entry will not be added.</remarks>
        /// <exception cref="ArgumentNullException"><paramref name="entry"/> is <c>null</c>.</exception>
        public void Add(TEntry entry)
        {
            // Null is rejected before the duplicate check, so the list never holds a null entry.
            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }
            // Contains goes through the overridden SignalEntry Equals. Entries with the same
            // signal, the same index or name, and the same argument count as one entry, and adding
            // one again returns silently without an exception.
            if (this.entries.Contains(entry))
            {
                return;
            }

            this.entries.Add(entry);
        }

        /// <summary>
        /// Removes an entry from this collection.
        /// </summary>
        /// <param name="entry">The cached, retrieved entry to remove from this collection.</param>
        /// <returns><c>true</c> if <paramref name="entry"/> was found and successfully removed from the collection, else <c>false</c>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="entry"/> is <c>null</c>.</exception>
        public bool Remove(TEntry entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }
            
            // Removal uses value equality, so a newly built entry with the same signal, index or
            // name, and argument removes the stored one.
            return this.entries.Remove(entry);
        }

        /// <summary>
        /// Removes all of the entries from this collection.
        /// </summary>
        public void Clear()
        {
            this.entries.Clear();
        }
    }
}
