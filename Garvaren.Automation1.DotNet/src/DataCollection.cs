using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Sequence;
using Garvaren.Automation1.Communication.Requests.Smc;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Provides access to the built-in data collection feature of the controller.
    /// </summary>
    public sealed class DataCollection
    {
        private readonly Requester requester;
        private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
        private readonly RefreshableLazy<TaskSet> refreshableTaskSet;
        private readonly RefreshableLazy<MappedVariableCollection> refreshableMappedVariableCollection;
        private readonly int supportedAxisCount;

        internal DataCollection(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, int supportedAxisCount, RefreshableLazy<TaskSet> refreshableTaskSet, RefreshableLazy<MappedVariableCollection> refreshableMappedVariableCollection)
        {
            this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
            this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
            this.refreshableTaskSet = refreshableTaskSet ?? throw new ArgumentNullException(nameof(refreshableTaskSet));
            this.refreshableMappedVariableCollection = refreshableMappedVariableCollection ?? throw new ArgumentNullException(nameof(refreshableMappedVariableCollection));
            this.supportedAxisCount = supportedAxisCount;
        }

        #region Properties

        /// <summary>
        /// Gets the current status of the data collection.
        /// </summary>
        public DataCollectionStatus Status
        {
            get
            {
                // Every read is a fresh request to the controller; the snapshot and continuous
                // loops poll this property every 20 ms.
                var dataCollectionStatusResponse = this.requester.Send.SmcDataCollectionGetStatus(new DataCollectionGetStatusRequest());

                var statusMask = dataCollectionStatusResponse.Status.StatusMask;
                var statusFlag = new Func<uint, bool>(x => (statusMask & x) != 0);

                var allocatedPoints = (int)dataCollectionStatusResponse.Status.Allocated;
                var collectedPoints = (int)dataCollectionStatusResponse.Status.Collected;
                var retrievedPoints = (int)dataCollectionStatusResponse.Status.Retrieved;

                // Either of the two mask bits counts as a critical failure.
                var isCriticalFail = statusFlag(4u | 65536u);

                var isCollecting = statusFlag(16u);

                var isOverflow = statusFlag(512u);

                var scopeTriggerId = (int)dataCollectionStatusResponse.Status.ScopeTrigId;

                var hasWarning = statusFlag(2048u);

                return new DataCollectionStatus(
                    allocatedPoints,
                    collectedPoints,
                    retrievedPoints,
                    isCriticalFail,
                    isCollecting,
                    isOverflow,
                    scopeTriggerId,
                    hasWarning);
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Collects data snapshot based on the configuration.
        /// </summary>
        /// <param name="dataCollectionConfiguration">Data collection configuration.</param>
        /// <returns>Data collection results.</returns>
        public DataCollectionResults CollectSnapshot(DataCollectionConfiguration dataCollectionConfiguration) => this.CollectSnapshot(dataCollectionConfiguration, null);

        /// <summary>
        /// Collects snapshot with progress updates.
        /// </summary>
        /// <param name="dataCollectionConfiguration">Data collection configuration.</param>
        /// <param name="progressChanged">A method to call with progress updates. Since <see cref="CollectSnapshot(DataCollectionConfiguration,EventHandler{ProgressChangedEventArgs})"/> is a synchronous method, this event occurs on the same thread calling
        /// <see cref="CollectSnapshot(DataCollectionConfiguration,EventHandler{ProgressChangedEventArgs})"/>.</param>
        /// <returns>Data collection results.</returns>
        public DataCollectionResults CollectSnapshot(DataCollectionConfiguration dataCollectionConfiguration, EventHandler<ProgressChangedEventArgs> progressChanged)
        {
            if (dataCollectionConfiguration == null)
            {
                throw new ArgumentNullException(nameof(dataCollectionConfiguration));
            }

            var previousProgressPercent = 0;
            var progressChangedAction = new Action<DataCollectionStatus>(
                dataCollectionStatus =>
                {
                    // Progress is retrieved points over requested points, clamped to 0..100; for
                    // example 250 of 1000 points gives 25. Only changes are reported, so a stalled
                    // count raises no repeated events.
                    var progressPercent = (int)((100.0 * dataCollectionStatus.NumberOfRetrievedPoints) / dataCollectionConfiguration.NumberOfPointsToCollect);
                    progressPercent = Math.Min(Math.Max(progressPercent, 0), 100);

                    if (progressPercent != previousProgressPercent)
                    {
                        progressChanged?.Invoke(null, new ProgressChangedEventArgs(progressPercent, null));
                        previousProgressPercent = progressPercent;
                    }
                });

            this.Start(DataCollectionMode.Snapshot, dataCollectionConfiguration);

            try
            {
                DataCollectionStatus status;
                // Polls until the controller stops collecting, then reports once more so the final
                // percentage, normally 100, is always delivered.
                while ((status = this.Status).IsCollecting)
                {
                    progressChangedAction(status);

                    Thread.Sleep(20);
                }

                progressChangedAction(status);

                // Results are fetched for the number actually collected, which can be fewer than
                // requested if collection stopped early.
                return this.GetResults(dataCollectionConfiguration, status.NumberOfCollectedPoints);
            }
            catch
            {
                // On any failure the collection is stopped on a best-effort basis; an error from
                // Stop is discarded so the original exception is the one rethrown.
                try
                {
                    this.Stop();
                }
                catch
                {
                }

                throw;
            }
        }

        /// <summary>
        /// Starts a continuous data collection. The <paramref name="newResultsAction"/> method should be used to analyze the results as fast as possible. If the data collection finishes a cycle prior to <paramref name="newResultsAction"/>
        /// returning, the next collection cycle will not be able to start since results from the current collection cycle will be waiting. If multiple collections are required, you may find it easier to use an external method of making repeated calls
        /// to <see cref="CollectSnapshot(DataCollectionConfiguration)"/> -- for example, by invoking those repeated calls on a separate thread (or via <see cref="System.Threading.Tasks.Task"/>).
        /// </summary>
        /// <param name="dataCollectionConfiguration">Data collection configuration.</param>
        /// <param name="newResultsAction">A method to call when new results are available. Most importantly, this method should manage the amount of data retained in memory. If the process of obtaining the results takes
        /// longer than one cycle, it's possible the continuous data collection could generate an overflow fault.</param>
        public void CollectContinuous(DataCollectionConfiguration dataCollectionConfiguration, Action<DataCollectionResults> newResultsAction)
        {
            if (dataCollectionConfiguration == null)
            {
                throw new ArgumentNullException(nameof(dataCollectionConfiguration));
            }

            if (newResultsAction == null)
            {
                throw new ArgumentNullException(nameof(newResultsAction));
            }

            int pointsPerCall = dataCollectionConfiguration.NumberOfPointsToCollect;

            // Extend the maximum number of points collected in continuous mode by 250 milliseconds worth of points.
            int maximumNumberOfPointsCollected = dataCollectionConfiguration.NumberOfPointsToCollect + (int)((1000.0 / dataCollectionConfiguration.Period) * 0.25);

            // A new configuration is built because the point count is read-only; AddFrom copies
            // the caller's signals so the caller's object is left unchanged.
            DataCollectionConfiguration updatedConfig = new DataCollectionConfiguration(maximumNumberOfPointsCollected, dataCollectionConfiguration.Period);
            updatedConfig.AddFrom(dataCollectionConfiguration);

            this.Start(DataCollectionMode.Continuous, updatedConfig);
            try
            {
                DataCollectionStatus collectionStatus;
                while ((collectionStatus = this.Status).IsCollecting)
                {
                    // wait for the next chunk to arrive
                    while ((collectionStatus = this.Status).IsCollecting && collectionStatus.NumberOfRetrievedPoints < pointsPerCall &&
                                                                            pointsPerCall <= collectionStatus.NumberOfPointsToCollect)
                    {
                        if (collectionStatus.HasOverflowed)
                        {
                            throw ExceptionResolver.OperationException_API_DataCollectionContinuousOverflow();
                        }

                        Thread.Sleep(20);
                    }

                    // Collection ended before a full chunk was ready, so the loop ends and the
                    // partial remainder is not delivered.
                    if (collectionStatus.NumberOfRetrievedPoints < pointsPerCall)
                    {
                        break;
                    }

                    // Each chunk holds exactly the caller's point count, and the callback runs on
                    // this thread, so a slow callback delays the next read and can lead to the
                    // overflow checked above.
                    var currentData = this.GetResults(updatedConfig, pointsPerCall);
                    newResultsAction(currentData);
                }
            }
            catch
            {
                try
                {
                    this.Stop();
                }
                catch
                {
                }

                throw;
            }
        }

        /// <summary>
        /// Applies the configuration of the data collection source to the controller.
        /// </summary>
        /// <param name="dataCollectionConfiguration">Data collection configuration.</param>
        public void ApplyConfiguration(DataCollectionConfiguration dataCollectionConfiguration)
        {
            if (dataCollectionConfiguration == null)
            {
                throw new ArgumentNullException(nameof(dataCollectionConfiguration));
            }

            var axisSet = this.refreshableAxisSet.Value;
            var taskSet = this.refreshableTaskSet.Value;
            var mappedVariables = this.refreshableMappedVariableCollection.Value;

            var requestConfiguration = GetConfigurationFrom(axisSet, taskSet, mappedVariables, dataCollectionConfiguration, out _);
            var request = new DataCollectionConfigureRequest(requestConfiguration);

            this.requester.Send.SequenceDataCollectionConfigure(request);
        }

        /// <summary>
        /// Starts data collection with the specified configuration.
        /// </summary>
        /// <param name="dataCollectionMode">The data collection mode to perform.</param>
        /// <param name="dataCollectionConfiguration">Data collection configuration.</param>
        public void Start(DataCollectionMode dataCollectionMode, DataCollectionConfiguration dataCollectionConfiguration)
        {
            // Rejects values cast from integers that are not named members of the enum before
            // anything is sent to the controller.
            if (!Enum.IsDefined(typeof(DataCollectionMode), dataCollectionMode))
            {
                throw new ArgumentOutOfRangeException(nameof(dataCollectionMode), $"{dataCollectionMode} is not a recognized data collection mode.");
            }

            if (dataCollectionConfiguration == null)
            {
                throw new ArgumentNullException(nameof(dataCollectionConfiguration));
            }

            // The configuration is sent to the controller before the start request, so Start
            // always collects the signals given here.
            this.ApplyConfiguration(dataCollectionConfiguration);

            var triggerType = GetTriggerTypeFrom(dataCollectionMode);
            var request = new DataCollectionStartRequest((int)triggerType);
            this.requester.Send.SequenceDataCollectionStart(request);
        }

        /// <summary>
        /// Gets data collection results from a previously configured and started data collection.
        /// </summary>
        /// <param name="dataCollectionConfiguration">Data collection configuration.</param>
        /// <param name="numberOfPointsToGet">Number of points requested from the controller and returned to the user. This number affects the maximum allowable number of collected points.
        /// To ensure that a data collection point is not lost, this number must be set less than or equal to the number of retrieved points of data for each of the record types. This ensures that all data can be copied from
        /// the shared memory used by the data collector.</param>
        /// <returns>Data collection results.</returns>
        public DataCollectionResults GetResults(DataCollectionConfiguration dataCollectionConfiguration, int numberOfPointsToGet)
        {
            if (dataCollectionConfiguration == null)
            {
                throw new ArgumentNullException(nameof(dataCollectionConfiguration));
            }

            // Zero or negative counts are rejected here; the message string is passed as the
            // parameter name argument.
            if (numberOfPointsToGet <= 0)
            {
                throw new ArgumentOutOfRangeException("The number of points to get must be greater than zero.");
            }

            DataCollectionStatus status;
            // Waits until enough points are retrieved, but gives up waiting once collection stops
            // or when the request exceeds the configured total, so it cannot wait for points that
            // will never come.
            while ((status = this.Status).IsCollecting && status.NumberOfRetrievedPoints < numberOfPointsToGet && numberOfPointsToGet <= status.NumberOfPointsToCollect)
            {
                Thread.Sleep(20);
            }

            var axisSet = this.refreshableAxisSet.Value;
            var taskSet = this.refreshableTaskSet.Value;
            var mappedVariableCollection = this.refreshableMappedVariableCollection.Value;
            // The configuration is rebuilt from current axis, task and mapped variable sets so
            // record order matches what was applied and results can be split by the same indices.
            var requestConfiguration = GetConfigurationFrom(axisSet, taskSet, mappedVariableCollection, dataCollectionConfiguration, out var indexToMappedVariable);

            var isContinuous = this.Status.Mode == DataCollectionMode.Continuous;

            var request = new DataCollectionGetSamplesRequest(requestConfiguration, (uint)0, (uint)numberOfPointsToGet, isContinuous);
            var response = this.requester.Send.SequenceDataCollectionGetSamples(request);

            var results = GetResultsFrom(axisSet, taskSet, numberOfPointsToGet, requestConfiguration, response.DataPoints, indexToMappedVariable);

            // Raw results are in counts; they are converted to primary distance units and seconds
            // before being returned.
            return this.ConvertUnits(new ControllerUnits(ControllerDistanceUnit.Primary, ControllerTimeUnit.Seconds), results);
        }

        /// <summary>
        /// Stops the data collection.
        /// </summary>
        public void Stop()
        {
            var request = new DataCollectionStopRequest();
            this.requester.Send.SmcDataCollectionStop(request);
        }

        /// <summary>
        /// Converts the provided <see cref="DataCollectionResults"/> to the specified <see cref="ControllerUnits"/>.
        /// </summary>
        /// <param name="unitsToConvertTo">The units that the results will be converted to.</param>
        /// <param name="resultsToConvert">The data collection results that will be converted.</param>
        /// <returns>The data collection results in the specified units.</returns>
        public DataCollectionResults ConvertUnits(ControllerUnits unitsToConvertTo, DataCollectionResults resultsToConvert)
        {
            return ControllerUnits.ConvertUnits(RequestHelper.GetControllerUnitsParameters(this.requester, this.supportedAxisCount, true), unitsToConvertTo, resultsToConvert);
        }
        #endregion Methods

        #region Private methods

        internal static DataCollectionTriggerType GetTriggerTypeFrom(DataCollectionMode mode)
        {
            switch (mode)
            {
                case DataCollectionMode.Snapshot:
                    return DataCollectionTriggerType.Immediate;
                case DataCollectionMode.Continuous:
                    return DataCollectionTriggerType.Continuous;
                default:
                    throw new InvalidOperationException($"{mode} is not a valid data collection mode.");
            }
        }

        internal static Garvaren.Automation1.Communication.DataCollectionConfiguration GetConfigurationFrom(AxisSet axisSet, TaskSet taskSet, MappedVariableCollection mappedVaraibles, DataCollectionConfiguration dataCollectionConfiguration, out Dictionary<int, MappedVariable> recordIndexToMappedVariable)
        {
            var records = new List<Communication.DataCollectionRecord>();
            // Record order is axis, then task, then system, then mapped variables; result parsing
            // relies on the record index matching this order.
            records.AddRange(dataCollectionConfiguration.Axis.Configuration.Select(tuple => new Communication.DataCollectionRecord((uint)tuple.Item3, (ushort)tuple.Item1, (ushort)tuple.Item2.ToAxisIndex(axisSet))));
            records.AddRange(dataCollectionConfiguration.Task.Configuration.Select(tuple => new Communication.DataCollectionRecord((uint)tuple.Item3, (ushort)tuple.Item1, (ushort)tuple.Item2.ToTaskIndex(taskSet))));
            records.AddRange(dataCollectionConfiguration.System.Configuration.Select(tuple => new Communication.DataCollectionRecord((uint)tuple.Item2, (ushort)tuple.Item1, 0)));

            recordIndexToMappedVariable = new Dictionary<int, MappedVariable>();

            foreach (Tuple<string, int> tuple in dataCollectionConfiguration.IndustrialEthernet.Configuration)
            {
                (string variableName, int variableIndex) = tuple;
                MappedVariable mappedVariable = mappedVaraibles.GetMappedVariable(variableName, variableIndex);
                if (mappedVariable == null)
                {
                    // A name and index pair with no mapping stops the whole configuration rather
                    // than skipping that signal.
                    throw new ArgumentException($"The Industrial Ethernet mapping '{variableName}' does not exist.");
                }

                // The mapped variable's record index is its position in the list at this point,
                // which is how its samples are told apart from plain system signals later.
                int recordIndex = records.Count;
                recordIndexToMappedVariable.Add(recordIndex, mappedVariable);

                records.Add(new Communication.DataCollectionRecord((uint)mappedVariable.Argument, (ushort)mappedVariable.DataSignal, 0));
            }

            return new Communication.DataCollectionConfiguration((uint)dataCollectionConfiguration.NumberOfPointsToCollect, 0, 0, dataCollectionConfiguration.Period, new Communication.DataCollectionSampleTriggerInfo(0, 0, 0, 0), records.ToArray());
        }

        internal static DataCollectionResults GetResultsFrom(AxisSet axisSet, TaskSet taskSet, int numberOfPointsToGet, Garvaren.Automation1.Communication.DataCollectionConfiguration requestConfiguration, double[] rawData, Dictionary<int, MappedVariable> recordIndexToMappedVariable)
        {
            var numberOfRecords = requestConfiguration.Records.Length;
            // Samples arrive interleaved, one value per record per point; with 3 records and 4
            // points the array holds 12 values, and value i belongs to record i % 3 at point i /
            // 3.
            var pointsPerSignal = rawData.Length / requestConfiguration.Records.Length;

            // A short or padded response is rejected instead of silently returning misaligned
            // signals.
            if (pointsPerSignal != numberOfPointsToGet)
            {
                throw ExceptionResolver.InternalErrorException_API_ResponseIncorrectArrayCount($"expected {numberOfPointsToGet} data collection points but got {pointsPerSignal}");
            }

            var raw = Enumerable.Range(0, numberOfRecords).Select(r => new double[pointsPerSignal]).ToArray();

            for (int i = 0; i < rawData.Length; i++)
            {
                var record = i % numberOfRecords;
                var point = i / numberOfRecords;

                raw[record][point] = rawData[i];
            }

            var axisResults = new List<AxisDataCollectionResult>();
            var taskResults = new List<TaskDataCollectionResult>();
            var systemResults = new List<SystemDataCollectionResult>();
            var industrialEthernetResults = new List<IndustrialEthernetDataCollectionResult>();

            for (int recordIndex = 0; recordIndex < numberOfRecords; recordIndex++)
            {
                var dataId = requestConfiguration.Records[recordIndex].DataId;
                var dataArgument = (int)requestConfiguration.Records[recordIndex].AdditionalInfo;

                switch (DataSignalHelper.GetContextForDataSignal(dataId))
                {
                    case ControllerContext.Axis:
                        var axisIndex = requestConfiguration.Records[recordIndex].Index;
                        var axisName = axisSet.GetAxisNameFromAxisIndex(axisIndex);
                        axisResults.Add(new AxisDataCollectionResult((AxisDataSignal)dataId, dataArgument, raw[recordIndex], axisName, axisIndex, string.Empty));
                        break;
                    case ControllerContext.Task:
                        var taskIndex = requestConfiguration.Records[recordIndex].Index;
                        var taskName = taskSet.GetTaskNameFromTaskIndex(taskIndex);
                        taskResults.Add(new TaskDataCollectionResult((TaskDataSignal)dataId, dataArgument, raw[recordIndex], taskName, taskIndex, string.Empty));
                        break;
                    case ControllerContext.System:
                        // Mapped variables are recorded as system signals, so the index map
                        // decides whether a system record is reported as a fieldbus variable; a
                        // variable with no array index is reported with -1.
                        if (recordIndexToMappedVariable.TryGetValue(recordIndex, out var mappedVariable))
                        {
                            industrialEthernetResults.Add(new IndustrialEthernetDataCollectionResult(mappedVariable.Name, mappedVariable.ArrayIndex ?? -1, dataArgument, raw[recordIndex], string.Empty));
                        }
                        else
                        {
                            systemResults.Add(new SystemDataCollectionResult((SystemDataSignal)dataId, dataArgument, raw[recordIndex], string.Empty));
                        }

                        break;
                }
            }

            // Results are tagged as counts and seconds so the later unit conversion knows its
            // starting units.
            return new DataCollectionResults(pointsPerSignal, new AxisDataCollectionResultCollection(axisSet, axisResults), new TaskDataCollectionResultCollection(taskSet, taskResults), new SystemDataCollectionResultCollection(systemResults), new IndustrialEthernetDataCollectionResultCollection(industrialEthernetResults), new ControllerUnits(ControllerDistanceUnit.Counts, ControllerTimeUnit.Seconds));
        }
        #endregion Private methods
    }
}
