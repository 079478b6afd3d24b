namespace Garvaren.A3200.Status.Custom
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the results retrieved from the <see cref="SystemSignalEntry">Motion-Firmware category</see> provided to <see cref="Controller.CustomDiagnostics"/>.
    /// </summary>
    public class RetrievedSystemResults :
        RetrievedCategoryResults<SystemStatusSignal, int?, int, RetrievedSystemSignalEntry>
    {
        /// <summary>
        /// To be used by <see cref="Controller"/> to create instances of the <see cref="Controller.CustomDiagnostics"/> output property.
        /// </summary>
        /// <param name="data">The list of preliminary results to be added to this collection.</param>
        /// <exception cref="ArgumentNullException"><paramref name="data"/> is <c>null</c>.</exception>
        internal RetrievedSystemResults(IEnumerable<RetrievedSystemSignalEntry> data) :
            base(data)
        {
        }

        /// <summary>
        /// Retrieves the result of a controller signal.
        /// </summary>
        /// <param name="signal">The controller signal.</param>
        /// <returns>The <see cref="RetrievedSystemSignalEntry"/> results of <paramref name="signal"/> if it was retrieved, else <c>null</c>.</returns>
        public RetrievedSystemSignalEntry this[SystemStatusSignal signal]
        {
            get
            {
                // The lookup uses argument 0, so a result retrieved with a different argument is
                // not found.
                SystemSignalEntry entry = new SystemSignalEntry(signal);
                return this[entry];
            }
        }

        /// <summary>
        /// Retrieves the result of a controller signal.
        /// </summary>
        /// <param name="signal">The controller signal.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <returns>The <see cref="RetrievedSystemSignalEntry"/> results of <paramref name="signal"/> with argument <paramref name="argument"/> if it was retrieved, else <c>null</c>.</returns>
        public RetrievedSystemSignalEntry this[SystemStatusSignal signal, int argument]
        {
            get
            {
                SystemSignalEntry entry = new SystemSignalEntry(signal, argument);
                return this[entry];
            }
        }
    }
}
