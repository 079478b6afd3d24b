namespace Garvaren.A3200.Status.Custom
{
    using System;
    using System.Collections.Generic;
    using Garvaren.A3200.Status;

    /// <summary>
    /// Represents the results retrieved from the <see cref="AxisStatusSignal">axis category</see> provided to <see cref="Controller.CustomDiagnostics"/>.
    /// </summary>
    public class RetrievedAxisResults :
        RetrievedCategoryResults<AxisStatusSignal, string, int, RetrievedAxisSignalEntry>
    {
        /// <summary>
        /// To be used by <see cref="Controller"/> to create instances of the <see cref="Controller.CustomDiagnostics"/> output property.
        /// </summary>
        /// <param name="data">The list of preliminary results to be added to this collection.</param>
        /// <exception cref="ArgumentNullException"><paramref name="data"/> is <c>null</c>.</exception>
        internal RetrievedAxisResults(IEnumerable<RetrievedAxisSignalEntry> data) :
            base(data)
        {
        }

        /// <summary>
        /// Retrieves the result of an axis signal.
        /// </summary>
        /// <param name="signal">The axis signal.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        /// <returns>The <see cref="RetrievedAxisSignalEntry"/> results of <paramref name="signal"/> if it was retrieved, else <c>null</c>.</returns>
        public RetrievedAxisSignalEntry this[AxisStatusSignal signal, int axisIndex]
        {
            get
            {
                // An index outside 0 to 31 throws ArgumentOutOfRangeException here, not null.
                AxisSignalEntry entry = new AxisSignalEntry(signal, axisIndex);
                return this[entry];
            }
        }

        /// <summary>
        /// Retrieves the result of an axis signal.
        /// </summary>
        /// <param name="signal">The axis signal.</param>
        /// <param name="axisName">The name of the axis.</param>
        /// <returns>The <see cref="RetrievedAxisSignalEntry"/> results of <paramref name="signal"/> if it was retrieved, else <c>null</c>.</returns>
        public RetrievedAxisSignalEntry this[AxisStatusSignal signal, string axisName]
        {
            get
            {
                // This only matches results that were created with a non-null axis name equal to
                // this one.
                AxisSignalEntry entry = new AxisSignalEntry(signal, axisName);
                return this[entry];
            }
        }

        /// <summary>
        /// Retrieves the result of an axis signal.
        /// </summary>
        /// <param name="signal">The axis signal.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <returns>The <see cref="RetrievedAxisSignalEntry"/> results of <paramref name="signal"/> with argument <paramref name="argument"/> if it was retrieved, else <c>null</c>.</returns>
        public RetrievedAxisSignalEntry this[AxisStatusSignal signal, int axisIndex, int argument]
        {
            get
            {
                // A result must match the signal, the axis index and the argument for this lookup
                // to find it.
                AxisSignalEntry entry = new AxisSignalEntry(signal, axisIndex, argument);
                return this[entry];
            }
        }

        /// <summary>
        /// Retrieves the result of an axis signal.
        /// </summary>
        /// <param name="signal">The axis signal.</param>
        /// <param name="axisName">The name of the axis.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <returns>The <see cref="RetrievedAxisSignalEntry"/> results of <paramref name="signal"/> with argument <paramref name="argument"/> if it was retrieved, else <c>null</c>.</returns>
        public RetrievedAxisSignalEntry this[AxisStatusSignal signal, string axisName, int argument]
        {
            get
            {
                AxisSignalEntry entry = new AxisSignalEntry(signal, axisName, argument);
                return this[entry];
            }
        }
    }
}
