/*
 * Wraps a finished DataCollectionResults and exposes its collected points as plain double arrays
 * keyed by integer signal codes, along with the point count and collection period. Every getter
 * casts the integer signal (and task ID) to the library enum, indexes the matching category and
 * returns that entry's Points, so a null baseResults fails at the first lookup.
 */
using Garvaren.A3200.DataCollection;

namespace Garvaren.A3200.LabVIEW
{
    public class ControllerDataResults
    {
        private DataCollectionResults baseResults;

        /// <summary>
        /// The controller argument is not stored; only baseResults is used, and the BaseResults
        /// setter can swap it later so one wrapper can serve several collections.
        /// </summary>
        public ControllerDataResults(Controller controller, DataCollectionResults baseResults)
        {
            this.baseResults = baseResults;
        }

        public DataCollectionResults BaseResults
        {
            get
            {
                return baseResults;
            }
            set
            {
                baseResults = value;
            }
        }

        public double[] GetAxisData(int axisIndex, int signal)
        {
            // The method parameters put the index first, but the indexer takes the signal first;
            // keep that order when adding overloads.
            return this.baseResults.Axis[(AxisDataSignal)signal, axisIndex].Points;
        }

        public double[] GetAxisData(int axisIndex, int signal, int argument)
        {
            // The extra argument is passed as a third indexer key alongside the signal and the
            // axis index.
            return this.baseResults.Axis[(AxisDataSignal)signal, axisIndex, argument].Points;
        }

        public double[] GetAxisExtendedData(int axisExtendedIndex, int signal)
        {
            return this.baseResults.AxisExtended[(AxisExtendedDataSignal)signal, axisExtendedIndex].Points;
        }

        public double[] GetAxisExtendedData(int axisExtendedIndex, int signal, int argument)
        {
            return this.baseResults.AxisExtended[(AxisExtendedDataSignal)signal, axisExtendedIndex, argument].Points;
        }

        public double[] GetSystemData(int signal)
        {
            return this.baseResults.System[(SystemDataSignal)signal].Points;
        }

        public double[] GetSystemData(int signal, int argument)
        {
            return this.baseResults.System[(SystemDataSignal)signal, argument].Points;
        }

        public double[] GetTaskData(int taskId, int signal)
        {
            return this.baseResults.Task[(TaskDataSignal)signal, (TaskId)taskId].Points;
        }

        public double[] GetTaskData(int taskId, int signal, int argument)
        {
            return this.baseResults.Task[(TaskDataSignal)signal, (TaskId)taskId, argument].Points;
        }

        public double[] GetVariableData(string signal, int taskID)
        {
            return this.baseResults.Variable[signal, (TaskId)taskID].Points;
        }
        
        public int DataPoints
        {
            get
            {
                return this.baseResults.CollectedPoints;
            }
        }

        public double DataPeriod
        {
            get
            {
                return this.baseResults.CollectionPeriod;
            }
        }
    }
}
