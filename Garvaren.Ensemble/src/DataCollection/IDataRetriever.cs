using System;
using System.ComponentModel;

namespace Garvaren.Ensemble.DataCollection
{
    ///<summary>
    /// General purpose interface to expose data.
    ///</summary>
    public interface IDataRetriever<TData>
    {
        /// <summary>
        /// Returns the data from the buffer.  
        /// </summary>
        AxesDataContainer<TData> Retrieve();

        /// <summary>
        /// Returns a specific number of points from the buffer.
        /// </summary>
        /// <param name="pointsToRetrieve">Number of points to retrieve.</param>
        /// <returns>Array containing the buffer contents.</returns>
        /// <exception cref="EnsembleException">Thrown if bad argument or communication error.</exception>
        AxesDataContainer<TData> Retrieve(int pointsToRetrieve);

        /// <summary>
        /// Returns a specific number of points from the buffer. The progress changed event is called on each axis's retrieval progress until all axes are finished.
        /// The percentage returned is the overall progress of all axes being retrieved.
        /// </summary>
        /// <param name="pointsToRetrieve">Number of points to retrieve.</param>
        /// <param name="progressChangedEventHandler">Event to call upon axis progress.</param>
        /// <returns>Struct containing the buffer contents.</returns>
        /// <exception cref="EnsembleException">Thrown if bad argument or communication error.</exception>
        AxesDataContainer<TData> Retrieve(int pointsToRetrieve, ProgressChangedEventHandler progressChangedEventHandler);
    }
}
