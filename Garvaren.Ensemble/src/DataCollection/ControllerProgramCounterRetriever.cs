/*
 * Reads the controller's program-counter trace, which the dump places in row 10 of an eleven-row
 * grid, and reports it along with the collection period. The overloads chain down to
 * Retrieve(Int32, out Double); the progress overload runs that same call through
 * Data.RetrieveData.
 */
using System;
using Garvaren.Common.Collections;
using System.ComponentModel;

namespace Garvaren.Ensemble.DataCollection
{
    public class ControllerProgramCounterRetriever
    {
        private Controller controller;

        internal ControllerProgramCounterRetriever(Controller controller)
        {
            this.controller = controller;
        }

        /// <summary>
        /// Retrieve all the Controller's PC data
        /// </summary>
        public Int32[] Retrieve()
        {
            return this.Retrieve(controller.DataCollection.Status.PointsAllocated);
        }

        /// <summary>
        /// Retrieve the Controller's PC data
        /// </summary>
        public Int32[] Retrieve(Int32 pointsToRetrieve)
        {
            Double collPeriod;
            return this.Retrieve(pointsToRetrieve, out collPeriod);
        }

        /// <summary>
        /// Retrieve the Controller's PC data a collection period
        /// </summary>
        public Int32[] Retrieve(Int32 pointsToRetrieve, out Double collectionPeriod)
        {
            // The out value is set first, so it is 0 when no points are requested and null is
            // returned.
            collectionPeriod = 0;

            if (pointsToRetrieve == 0)
            {
                return null;
            }

            Int32 collectionRate = 0;

            Int32[,] data = new Int32[11, pointsToRetrieve];
            Garvaren.Ensemble.Core.Wrapper.dllDumpScopeDataPrgLn(controller, data, ref collectionRate, pointsToRetrieve);

            Int32[] results = new Int32[pointsToRetrieve];
            for (Int32 i = 0; i < pointsToRetrieve; ++i)
            {
                // Only row 10 is read; rows 0 to 9 of the grid are ignored by this method.
                results[i] = data[10, i];
            }

            collectionPeriod = Global.ConvertDataCollectionRate2Period(collectionRate);
            return results;
        }

        /// <summary>
        /// Retrieve the Controller's PC data asynchronously
        /// </summary>
        public Int32[] Retrieve(Int32 pointsToRetrieve, out Double collectionPeriod, ProgressChangedEventHandler progressChangedEventHandler)
        {
            collectionPeriod = 0;
            // A lambda cannot capture an out parameter, so the period goes through this local and
            // is copied out once RetrieveData returns.
            Double collPeriod = 0;
            Int32[] result = Data.RetrieveData<Int32[]>(controller, pointsToRetrieve, (Int32 points) =>
                {
                    return this.Retrieve(points, out collPeriod);
                }, progressChangedEventHandler);

            collectionPeriod = collPeriod;

            return result;
        }
    }
}
