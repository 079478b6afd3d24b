using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Abstract class that represents a data collection result.
    /// </summary>
    public abstract class DataCollectionResult
    {
        private readonly double[] points;

        internal DataCollectionResult(int argument, double[] points, string units)
        {
            Argument = argument;
            // Keeps a reference to the caller's array without copying it; only the Points getter
            // returns copies.
            this.points = points ?? throw new ArgumentNullException(nameof(points));
            Units = units ?? throw new ArgumentNullException(nameof(units));
        }

        /// <summary>
        /// Returns the number of points collected.
        /// </summary>
        public int NumberOfCollectedPoints => points.Length;

        /// <summary>
        /// Provides access to an array of the collected points. As these are data points
        /// collected from the axis, they will be cast to the appropriate units.
        /// </summary>
        /// <remarks>
        /// This method provides access to a copy of the backing array, so changes to the
        /// contents of this array will <i>not</i> cause changes in the results structure.
        /// </remarks>
        public double[] Points => (double[])points.Clone();

        /// <summary>
        /// Returns the optional argument provided for the signal.
        /// </summary>
        public int Argument { get; }

        /// <summary>
        /// Returns the data signal name.
        /// </summary>
        public abstract string DataSignalName { get; }

        /// <summary>
        /// Returns the unit of the data signal.
        /// </summary>
        public string Units { get; }
    }

    /// <summary>
    /// Class that represents an axis data collection result.
    /// </summary>
    public sealed class AxisDataCollectionResult : DataCollectionResult
    {
        internal AxisDataCollectionResult(AxisDataSignal axisDataSignal, int argument, double[] points, string axisName, int axisIndex, string units) 
            : base(argument, points, units)
        {
            AxisName = axisName;
            AxisIndex = axisIndex;
            AxisDataSignal = axisDataSignal;
        }

        /// <summary>
        /// Returns the axis name.
        /// </summary>
        public string AxisName { get; }

        /// <summary>
        /// Returns the axis index.
        /// </summary>
        public int AxisIndex { get; }

        /// <summary>
        /// Returns the requested axis data signal.
        /// </summary>
        public AxisDataSignal AxisDataSignal { get; }

        /// <summary>
        /// Returns the data signal name.
        /// </summary>
        public override string DataSignalName => AxisDataSignal.ToString();
    }

    /// <summary>
    /// Class that represents a task data collection result.
    /// </summary>
    public sealed class TaskDataCollectionResult : DataCollectionResult
    {
        internal TaskDataCollectionResult(TaskDataSignal taskDataSignal, int argument, double[] points, string taskName, int taskIndex, string units) 
            : base(argument, points, units)
        {
            TaskName = taskName;
            TaskIndex = taskIndex;
            TaskDataSignal = taskDataSignal;
        }

        /// <summary>
        /// Returns the task name.
        /// </summary>
        public string TaskName { get; }

        /// <summary>
        /// Returns the task index.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Returns the requested task data signal.
        /// </summary>
        public TaskDataSignal TaskDataSignal { get; }

        /// <summary>
        /// Returns the data signal name.
        /// </summary>
        public override string DataSignalName => TaskDataSignal.ToString();
    }

    /// <summary>
    /// Class that represents a controller data collection result.
    /// </summary>
    public sealed class SystemDataCollectionResult : DataCollectionResult
    {
        internal SystemDataCollectionResult(SystemDataSignal systemDataSignal, int argument, double[] points, string units) 
            : base(argument, points, units)
        {
            SystemDataSignal = systemDataSignal;
        }

        /// <summary>
        /// Returns the requested controller data signal.
        /// </summary>
        public SystemDataSignal SystemDataSignal { get; }

        /// <summary>
        /// Returns the data signal name.
        /// </summary>
        public override string DataSignalName => SystemDataSignal.ToString();
    }

    /// <summary>
    /// Class that represents an industrial ethernet data collection result.
    /// </summary>
    public sealed class IndustrialEthernetDataCollectionResult : DataCollectionResult
    {
        /// <summary>
        /// Unlike the other result types, this one keeps no typed signal; DataSignalName returns
        /// the mapping name instead.
        /// </summary>
        internal IndustrialEthernetDataCollectionResult(string mappingName, int index, int argument, double[] points, string units) 
            : base(argument, points, units)
        {
            IndustrialEthernetMappingName = mappingName;
            IndustrialEthernetMappingArrayIndex = index;
        }

        /// <summary>
        /// Returns the industrial ethernet mapping name.
        /// </summary>
        public string IndustrialEthernetMappingName { get; }

        /// <summary>
        /// Returns the index of the industrial ethernet mapping array.
        /// </summary>
        public int IndustrialEthernetMappingArrayIndex { get; }

        /// <summary>
        /// Returns the data signal name.
        /// </summary>
        public override string DataSignalName => IndustrialEthernetMappingName;
    }

    /// <summary>
    /// Data collection results structure that represents axis, task, and controller data collections obtained from the data collection buffer.
    /// </summary>
    public sealed class DataCollectionResults
    {
        internal DataCollectionResults(int numberOfCollectedPoints, AxisDataCollectionResultCollection axisDataCollectionResults, TaskDataCollectionResultCollection taskDataCollectionResults, SystemDataCollectionResultCollection systemDataCollectionResults, IndustrialEthernetDataCollectionResultCollection industrialEthernetDataCollectionResults, ControllerUnits units)
        {
            // Kept separate from each result's own array length, and the constructor does not
            // check that the two agree.
            NumberOfCollectedPoints = numberOfCollectedPoints;
            Axis = axisDataCollectionResults;
            Task = taskDataCollectionResults;
            System = systemDataCollectionResults;
            IndustrialEthernet = industrialEthernetDataCollectionResults;
            Units = units;
        }

        /// <summary>
        /// Returns the number of collected points.
        /// </summary>
        public int NumberOfCollectedPoints { get; }

        /// <summary>
        /// List of results for each axis that data was collected for.
        /// </summary>
        public AxisDataCollectionResultCollection Axis { get; }
        
        /// <summary>
        /// List of results for each task that data was collected for.
        /// </summary>
        public TaskDataCollectionResultCollection Task { get; }

        /// <summary>
        /// List of results for each controller that data was collected for.
        /// </summary>
        public SystemDataCollectionResultCollection System { get; }

        /// <summary>
        /// List of results for each industrial ethernet mapping that data was collected for.
        /// </summary>
        public IndustrialEthernetDataCollectionResultCollection IndustrialEthernet { get; }

        /// <summary>
        /// Returns the axis, task, and system units.
        /// </summary>
        public ControllerUnits Units { get; }

        /// <summary>
        /// List of all results (axis, task, system, and industrial ethernet results).
        /// </summary>
        public IEnumerable<DataCollectionResult> AllResults => Axis.Concat<DataCollectionResult>(Task).Concat(System).Concat(IndustrialEthernet.Cast<DataCollectionResult>()).ToList();

        /// <summary>
        /// Returns the number of sweep data collection results.
        /// </summary>
        public int Count => Axis.Count + Task.Count + System.Count + IndustrialEthernet.Count;
    }

    /// <summary>
    /// Class that represents axis data collection results.
    /// </summary>
    public sealed class AxisDataCollectionResultCollection : IEnumerable<AxisDataCollectionResult>
    {
        private readonly Dictionary<Tuple<AxisDataSignal, int, int>, AxisDataCollectionResult> results;

        internal AxisDataCollectionResultCollection(AxisSet axisSet, IEnumerable<AxisDataCollectionResult> axisDataCollectionResults)
        {
            // Kept so that name-based lookups resolve names against the same set of axes that
            // produced the results.
            AxisSet = axisSet;
            // ToDictionary throws ArgumentException if two results share the same signal, axis
            // index and argument, so each such triple must appear only once in the input.
            results = axisDataCollectionResults.ToDictionary(result => Tuple.Create(result.AxisDataSignal, result.AxisIndex, result.Argument), result => result);
        }

        // Provides access to the AxisSet used to create the results
        internal AxisSet AxisSet { get; }

        /// <summary>
        /// Returns the number of requested axis data collection results.
        /// </summary>
        public int Count => results.Count;

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="axisDataSignal">Axis data signal for the result.</param>
        /// <param name="axisIndex">Axis index associated with the result.</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public AxisDataCollectionResult this[AxisDataSignal axisDataSignal, int axisIndex] => this[axisDataSignal, axisIndex, DataCollectionConfiguration.DefaultDataSignalArgument];

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="axisDataSignal">Axis data signal for the result.</param>
        /// <param name="axisIndex">Axis index associated with the result.</param>
        /// <param name="argument">Additional argument used with the data signal (for example, parameter number).</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public AxisDataCollectionResult this[AxisDataSignal axisDataSignal, int axisIndex, int argument]
        {
            get
            {
                AxisDataCollectionResult result;
                // When the key is missing, TryGetValue leaves result null, so a signal that was
                // not requested returns null instead of throwing.
                results.TryGetValue(Tuple.Create(axisDataSignal, axisIndex, argument), out result);
                return result;
            }
        }

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="axisDataSignal">Axis data signal for the result.</param>
        /// <param name="axisName">Axis name associated with the result.</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public AxisDataCollectionResult this[AxisDataSignal axisDataSignal, string axisName] => 
            this[axisDataSignal, AxisSet.GetAxisIndexFromAxisName(axisName), DataCollectionConfiguration.DefaultDataSignalArgument];

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="axisDataSignal">Axis data signal for the result.</param>
        /// <param name="axisName">Axis name associated with the result.</param>
        /// <param name="argument">Additional argument used with the data signal (for example, parameter number).</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public AxisDataCollectionResult this[AxisDataSignal axisDataSignal, string axisName, int argument] =>
            this[axisDataSignal, AxisSet.GetAxisIndexFromAxisName(axisName), argument];

        /// <summary>
        /// Gets an enumerator that iterates over the collection.
        /// </summary>
        public IEnumerator<AxisDataCollectionResult> GetEnumerator()
        {
            // The Select changes nothing, but it wraps the dictionary's value collection, so
            // callers get an enumerator over the values only.
            return results.Values.Select(result => result).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Class that represents task data collection results.
    /// </summary>
    public sealed class TaskDataCollectionResultCollection : IEnumerable<TaskDataCollectionResult>
    {
        private readonly Dictionary<Tuple<TaskDataSignal, int, int>, TaskDataCollectionResult> results;

        internal TaskDataCollectionResultCollection(TaskSet taskSet, IEnumerable<TaskDataCollectionResult> taskDataCollectionResults)
        {
            // Kept so that name-based lookups resolve task names against the same set of tasks
            // that produced the results.
            TaskSet = taskSet;
            // ToDictionary throws if two results share the same signal, task index and argument.
            results = taskDataCollectionResults.ToDictionary(result => Tuple.Create(result.TaskDataSignal, result.TaskIndex, result.Argument), result => result);
        }

        // Provides access to the TaskSet used to create the results
        internal TaskSet TaskSet { get; }

        /// <summary>
        /// Returns the number of requested task data collection results.
        /// </summary>
        public int Count => results.Values.Count;

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="taskDataSignal">Task data signal for the result.</param>
        /// <param name="taskIndex">Task index associated with the result.</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public TaskDataCollectionResult this[TaskDataSignal taskDataSignal, int taskIndex] => this[taskDataSignal, taskIndex, DataCollectionConfiguration.DefaultDataSignalArgument];

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="taskDataSignal">Task data signal for the result.</param>
        /// <param name="taskIndex">Task index associated with the result.</param>
        /// <param name="argument">Additional argument used with the data signal (for example, parameter number).</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public TaskDataCollectionResult this[TaskDataSignal taskDataSignal, int taskIndex, int argument] =>
            results.TryGetValue(Tuple.Create(taskDataSignal, taskIndex, argument), out TaskDataCollectionResult result) ? result : default;

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="taskDataSignal">Task data signal for the result.</param>
        /// <param name="taskName">Task name associated with the result.</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public TaskDataCollectionResult this[TaskDataSignal taskDataSignal, string taskName] => 
            this[taskDataSignal, TaskSet.GetTaskIndexFromTaskName(taskName), DataCollectionConfiguration.DefaultDataSignalArgument];

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="taskDataSignal">Task data signal for the result.</param>
        /// <param name="taskName">Task name associated with the result.</param>
        /// <param name="argument">Additional argument used with the data signal (for example, parameter number).</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public TaskDataCollectionResult this[TaskDataSignal taskDataSignal, string taskName, int argument] =>
            this[taskDataSignal, TaskSet.GetTaskIndexFromTaskName(taskName), argument];

        /// <summary>
        /// Gets an enumerator that iterates over the collection.
        /// </summary>
        public IEnumerator<TaskDataCollectionResult> GetEnumerator()
        {
            return results.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Class that represents system data collection results.
    /// </summary>
    public sealed class SystemDataCollectionResultCollection : IEnumerable<SystemDataCollectionResult>
    {
        private readonly Dictionary<Tuple<SystemDataSignal, int>, SystemDataCollectionResult> results;

        internal SystemDataCollectionResultCollection(IEnumerable<SystemDataCollectionResult> systemDataCollectionResults)
        {
            // ToDictionary throws if two results share the same signal and argument.
            results = systemDataCollectionResults.ToDictionary(result => Tuple.Create(result.SystemDataSignal, result.Argument), result => result);
        }

        /// <summary>
        /// Returns the number of requested system data collection results.
        /// </summary>
        public int Count => results.Values.Count;

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="systemDataSignal">System data signal for the result.</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public SystemDataCollectionResult this[SystemDataSignal systemDataSignal] => this[systemDataSignal, DataCollectionConfiguration.DefaultDataSignalArgument];

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="systemDataSignal">System data signal for the result.</param>
        /// <param name="argument">Additional argument used with the data signal (for example, parameter number).</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public SystemDataCollectionResult this[SystemDataSignal systemDataSignal, int argument] =>
            results.TryGetValue(Tuple.Create(systemDataSignal, argument), out SystemDataCollectionResult result) ? result : default;

        /// <summary>
        /// Gets an enumerator that iterates over the collection.
        /// </summary>
        public IEnumerator<SystemDataCollectionResult> GetEnumerator()
        {
            return results.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Class that represents industrial ethernet data collection results.
    /// </summary>
    public sealed class IndustrialEthernetDataCollectionResultCollection : IEnumerable<IndustrialEthernetDataCollectionResult>
    {
        private readonly Dictionary<Tuple<string, int>, IndustrialEthernetDataCollectionResult> results;

        internal IndustrialEthernetDataCollectionResultCollection(IEnumerable<IndustrialEthernetDataCollectionResult> industrialEthernetDataCollectionResults)
        {
            // Keys use the name as it is stored on the result, with no '$' stripping, so the
            // indexer below matches only if result names have no leading '$'.
            results = industrialEthernetDataCollectionResults.ToDictionary(
                result => Tuple.Create(result.IndustrialEthernetMappingName, result.IndustrialEthernetMappingArrayIndex),
                result => result);
        }

        /// <summary>
        /// Returns the number of requested industrial ethernet data collection results.
        /// </summary>
        public int Count => results.Values.Count;

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="industrialEthernetMappingName">The industrial ethernet data mapping used for the result.</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public IndustrialEthernetDataCollectionResult this[string industrialEthernetMappingName] => 
            this[industrialEthernetMappingName, -1];

        /// <summary>
        /// Returns the requested data collection result.
        /// </summary>
        /// <param name="industrialEthernetMappingArrayName">The industrial ethernet data mapping used for the result.</param>
        /// <param name="industrialEthernetMappingArrayIndex">The index of the industrial ethernet data mapping.</param>
        /// <returns>Requested data collection result, otherwise it returns NULL if the result wasn't requested.</returns>
        public IndustrialEthernetDataCollectionResult this[string industrialEthernetMappingArrayName, int industrialEthernetMappingArrayIndex]
        {
            get
            {
                // Remove '$' sign
                if (industrialEthernetMappingArrayName.StartsWith("$"))
                {
                    // The '$' is stripped in the same way the configuration classes strip it, so
                    // "$name" and "name" find the same result. A null name throws
                    // NullReferenceException here.
                    industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.Substring(1);
                }
                return results.TryGetValue(Tuple.Create(industrialEthernetMappingArrayName, industrialEthernetMappingArrayIndex), out IndustrialEthernetDataCollectionResult result) ? result : default;
            }
        }

        /// <summary>
        /// Gets an enumerator that iterates over the collection.
        /// </summary>
        public IEnumerator<IndustrialEthernetDataCollectionResult> GetEnumerator()
        {
            return results.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
