/*
 * Dumps commanded current samples from the controller and copies one float array per mask-selected
 * axis, together with that axis's cached name. Unselected axes leave null slots in both arrays,
 * and AxesDataContainer then indexes only the set bits. The parameterless overload sizes the read
 * to the controller's allocated points, and the progress overload runs Retrieve(Int32) through
 * Data.RetrieveData.
 */
using System;
using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.DataCollection
{
    internal class AxesCurrentCommandRetriever : IDataRetriever<float[]>
    {
        private Controller controller;
        private int mask;

        internal AxesCurrentCommandRetriever(Controller controller, Int32 axisMask)
        {
            this.controller = controller;
            this.mask = axisMask;
        }

        public AxesDataContainer<float[]> Retrieve()
        {
            return this.Retrieve(controller.DataCollection.Status.PointsAllocated);
        }

        public AxesDataContainer<float[]> Retrieve(Int32 pointsToRetrieve)
        {
            if (pointsToRetrieve == 0)
            {
                return null;
            }

            Int32 collectionPeriod = 0;

            // The buffer has eleven rows, but this method reads back only rows 0 to 9, one per
            // axis.
            Single[,] data = new Single[11, pointsToRetrieve];
            Wrapper.dllDumpScopeDataCurCmd(controller, data, ref collectionPeriod, pointsToRetrieve);

            // The value the dump writes is converted here, and the result is stored in the
            // container as its collection period.
            Double collectionRate = Global.ConvertDataCollectionRate2Period(collectionPeriod);

            float[][] axisData = new float[10][];
            String[] names = new String[10];
            for (Int32 i = 0; i < 10; ++i)
            {
                if ((mask & (1 << i)) > 0)
                {
                    var axisDataCurFbk = new Single[pointsToRetrieve];
                    for (Int32 j = 0; j < pointsToRetrieve; ++j)
                    {
                        axisDataCurFbk[j] = data[i, j];
                    }
                    axisData[i] = axisDataCurFbk;
                    names[i] = controller.Parameters.Axes[i].AxisNameParameter.CachedValue;
                }
            }

            return new AxesDataContainer<float[]>(axisData, names, collectionRate, mask);
        }

        public AxesDataContainer<float[]> Retrieve(Int32 pointsToRetrieve, System.ComponentModel.ProgressChangedEventHandler progressChangedEventHandler)
        {
            return Data.RetrieveData<AxesDataContainer<float[]>>(controller, pointsToRetrieve, this.Retrieve, progressChangedEventHandler);
        }
    }
}
