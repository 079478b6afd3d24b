namespace Garvaren.A3200.DataCollection
{
    using System;

    /// <summary>
    /// Provides event information for <see cref="ContinuousDataCollectionPoller.ContinuousDataSamplesRetrieved"/>.
    /// </summary>
    public class ContinuousDataSamplesRetrievedEventArgs : EventArgs
    {
        private readonly DataCollectionResults results;

        /// <summary>
        /// Creates an instance of <see cref="ContinuousDataSamplesRetrievedEventArgs"/>.
        /// </summary>
        /// <param name="results">The data collection results that have been retrieved.</param>
        internal ContinuousDataSamplesRetrievedEventArgs(DataCollectionResults results)
        {
            // Results are required, so handlers can read Results without checking for null.
            if (results == null)
            {
                throw new ArgumentNullException("results");
            }

            this.results = results;
        }

        #region Properties

        /// <summary>
        /// Gets the data collection results that have been retrieved.
        /// </summary>
        public DataCollectionResults Results
        {
            get
            {
                return this.results;
            }
        }
        #endregion Properties
    }
}
