/*
 * Reads the controller's dump of commanded positions and turns it into one AxisCommandData per
 * selected axis, which derives velocity and acceleration from successive samples. The mask fixed
 * at construction decides which of axes 0 to 9 are copied out and named, and unselected slots stay
 * null. Every overload ends in Retrieve(Int32); the progress overload reaches it through
 * Data.RetrieveData.
 */
using System;
using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.DataCollection
{
    internal class AxesCommandRetriever : IDataRetriever<AxisCommandData>
    {
        private Controller controller;
        /// <summary>
        /// Bit i selects axis i; for example 5 (binary 101) keeps axes 0 and 2.
        /// </summary>
        private int mask;

        internal AxesCommandRetriever(Controller controller, Int32 mask)
        {
            this.controller = controller;
            this.mask = mask;
        }

        public AxesDataContainer<AxisCommandData> Retrieve()
        {
            return this.Retrieve(controller.DataCollection.Status.PointsAllocated);
        }

        public AxesDataContainer<AxisCommandData> Retrieve(Int32 pointsToRetrieve)
        {
            // A zero count skips the dump entirely, so callers get null rather than an empty
            // container.
            if (pointsToRetrieve == 0)
            {
                return null;
            }

            Int32 collectionRate = 0;

            Double[,] data = new Double[11, pointsToRetrieve];
            Double[] posCmd = new Double[11];
            Double[] posCmd2 = new Double[11];

            // Besides the sample grid, the dump fills two per-axis values that AxisCommandData
            // uses as the two positions before the first sample, so the first velocity and
            // acceleration are computed from real history.
            Wrapper.dllDumpScopeDataPosCmd(controller, data, posCmd, posCmd2, ref collectionRate, pointsToRetrieve);

            var collPeriod = Global.ConvertDataCollectionRate2Period(collectionRate);
            // Velocity and acceleration are formed by multiplying differences by this value, which
            // divides them by the sample period.
            var inverseInterval = 1.0 / collPeriod;

            AxisCommandData[] axisData = new AxisCommandData[10];
            String[] names = new String[10];

            for (Int32 i = 0; i < 10; ++i)
            {
                if ((mask & (1 << i)) > 0)
                {
                    names[i] = controller.Parameters.Axes[i].AxisNameParameter.CachedValue;

                    Double[] axisPos = new Double[pointsToRetrieve];
                    for (Int32 j = 0; j < pointsToRetrieve; ++j)
                    {
                        axisPos[j] = data[i, j];
                    }
                    axisData[i] = new AxisCommandData(axisPos, posCmd[i], posCmd2[i], inverseInterval, controller.Information.Axes[i].PositionScaleFactor);
                }
            }

            return new AxesDataContainer<AxisCommandData>(axisData, names, collPeriod, mask);

        }

        public AxesDataContainer<AxisCommandData> Retrieve(Int32 pointsToRetrieve, System.ComponentModel.ProgressChangedEventHandler progressChangedEventHandler)
        {
            return Data.RetrieveData<AxesDataContainer<AxisCommandData>>(controller, pointsToRetrieve, this.Retrieve, progressChangedEventHandler);
        }

    }
}
