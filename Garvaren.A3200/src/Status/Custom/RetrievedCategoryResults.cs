namespace Garvaren.A3200.Status.Custom
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the results retrieved from a specific category provided to <see cref="Controller.CustomDiagnostics"/>.
    /// </summary>
    /// <typeparam name="TSignal">The type of signal.</typeparam>
    /// <typeparam name="TIndexName">The type of the index name.</typeparam>
    /// <typeparam name="TIndex">The type of the index value.</typeparam>
    /// <typeparam name="TEntry">The type of the entry.</typeparam>
    public class RetrievedCategoryResults<TSignal, TIndexName, TIndex, TEntry> :
        IEnumerable<TEntry>
        where TIndex : IComparable
        where TEntry : RetrievedSignalEntry<TSignal, TIndexName, TIndex>
    {
        /// <summary>
        /// The collection of results retrieved.
        /// </summary>
        protected readonly List<TEntry> results = new List<TEntry>();

        /// <summary>
        /// To be used to create instances of a specific category results collection.
        /// </summary>
        /// <param name="data">The list of preliminary results to be added to this collection.</param>
        /// <exception cref="ArgumentNullException"><paramref name="data"/> is <c>null</c>.</exception>
        internal RetrievedCategoryResults(IEnumerable<TEntry> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // The data is copied once here, so later changes to the source sequence are not seen.
            this.results.AddRange(data);
        }

        /// <summary>
        /// Retrieves the result given a specific entry.
        /// </summary>
        /// <param name="entry">The entry whose results are to be retrieved.</param>
        /// <returns>The <typeparamref name="TEntry"/> results of the <paramref name="entry"/>'s signal if it was retrieved, else <c>null</c>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="entry"/> is <c>null</c>.</exception>
        public TEntry this[SignalEntry<TSignal, TIndexName, TIndex> entry]
        {
            get
            {
                if (entry == null)
                {
                    throw new ArgumentNullException("entry");
                }

                // This is a linear search by value equality. It returns the first match, or null
                // (the default) if there is none. A plain SignalEntry key matches because Equals
                // accepts any instance of the same generic type, including the derived retrieved
                // entries.
                return this.results.Find(retrievedSignal => entry.Equals(retrievedSignal));
            }
        }

        /// <summary>
        /// Gets an enumerator for this collection.
        /// </summary>
        /// <returns>An object that implements <see cref="IEnumerator"/> that is used to iterate over this collection.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.results.GetEnumerator();
        }

        /// <summary>
        /// Gets an enumerator for this collection.
        /// </summary>
        /// <returns>An object that implements <see cref="IEnumerator{T}"/> that is used to iterate over this collection.</returns>
        public IEnumerator<TEntry> GetEnumerator()
        {
            return this.results.GetEnumerator();
        }
    }
}
