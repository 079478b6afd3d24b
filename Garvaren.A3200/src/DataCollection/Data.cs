using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Information;
using Garvaren.A3200.Properties;
using Garvaren.A3200.Status;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Units;
using Garvaren.A3200.Variables;

namespace Garvaren.A3200.DataCollection
{
    /// <summary>
    /// Controller Data Collection class
    /// </summary>
    public class Data
    {
        #region Constants

        private const double DefaultCollectionPeriod = 1.0;

        #endregion // Constants

        #region Fields

        private readonly Controller controller;

        private ConfiguredRecord[] configuredRecords;

        private double configuredRate;

        private DataCollectionConfiguration configuration = new DataCollectionConfiguration();

        private readonly ContinuousDataCollectionPoller continuousDataPoller;
        private readonly AxesDiagPacketRetriever axesDiagRetriever;

        #endregion

        #region Constructors

        internal Data(Controller controller)
        {
            this.controller = controller;

            axesDiagRetriever = new AxesDiagPacketRetriever(controller);
            continuousDataPoller = new ContinuousDataCollectionPoller(controller);
        }

        #endregion

        #region Public Interfaces

        #region Properties

        /// <summary>
        /// Indicates the current configuation of the data collection hardware.
        /// </summary>
        public DataCollectionStatus Status
        {
            get
            {
                DATACOLLECTION_STATUS a = new DATACOLLECTION_STATUS();
                ExceptionResolver.ResolveThrow(this.controller, Wrapper.getDataCollectionStatus(this.controller.Handle.Value, ref a));

                // Bit 0x200 of the status word marks continuous mode.
                bool isContinuous = (a.dwStatus & 0x200) != 0;

                // Collecting is reported when either bit 0x04 or bit 0x10000 is set.
                return new DataCollectionStatus(a.dwAllocated, a.dwCollected, a.dwRetrieved, ((a.dwStatus & 0x04) | (a.dwStatus & 0x10000)) != 0, isContinuous, (a.dwStatus & 0x10) != 0, (a.dwStatus & 0x800) != 0, a.dwScopeTrigID);
            }
        }

        /// <summary>
        /// Gets the <see cref="DataCollectionConfiguration"/> (used for Garvaren internal
        /// testing only)
        /// </summary>
        public DataCollectionConfiguration Configuration => this.configuration;

        internal ContinuousDataCollectionPoller Poller
        {
            get { return this.continuousDataPoller; }
        }

        internal AxesDiagPacketRetriever AxesDiagPacketRetriever => this.axesDiagRetriever;

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Returns the current diagnostic packet of the controller and all axes.
        /// </summary>
        /// <remarks>
        /// The current diagnostic packet uses primary distance units and seconds.
        /// </remarks>
        /// <returns><see cref="ControllerDiagPacket"/> for the controller and all axes.</returns>
        public ControllerDiagPacket RetrieveDiagnostics()
        {
            return this.RetrieveDiagnostics(new UnitInformation(DistanceUnit.Primary, TimeUnit.Seconds));
        }

        /// <summary>
        /// Returns the current diagnostic packet of the controller and all axes.
        /// </summary>
        /// <param name="units">Units used for values in the diagnostic packet.</param>
        /// <returns><see cref="ControllerDiagPacket"/> for the controller and all axes.</returns>
        public ControllerDiagPacket RetrieveDiagnostics(UnitInformation units)
        {
            var axesDiagPackets = this.axesDiagRetriever.GetAxesDiagnostics(units);
            return new ControllerDiagPacket(this.controller, units, axesDiagPackets.Key, axesDiagPackets.Value);
        }

        /// <summary>
        /// Applies this <see cref="DataCollectionConfiguration"/> to the controller.
        /// </summary>
        public void ApplyConfiguration()
        {
            this.ApplyConfiguration(this.configuration);
        }

        /// <summary>
        /// Applies the specified <see cref="DataCollectionConfiguration"/> to the controller.
        /// </summary>
        /// <param name="configuration">Configuration to apply.</param>
        public void ApplyConfiguration(DataCollectionConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            this.setCollectionConfiguration(configuration);
        }

        /// <summary>
        /// Retrieve all data points
        /// </summary>
        /// <returns>Data results collection.</returns>
        public DataCollectionResults GetData()
        {
            return this.GetData(this.Status.PointsAllocated);
        }

        /// <summary>
        /// Retrieve all data points
        /// </summary>
        /// <param name="progressChangedEventHandler">The event handler that will be called with updates</param>
        /// <returns>Data results collection.</returns>
        public DataCollectionResults GetData(ProgressChangedEventHandler progressChangedEventHandler)
        {
            return this.GetData(this.Status.PointsAllocated, progressChangedEventHandler);
        }

        /// <summary>
        /// Retrieve <paramref name="pointsToRetrieve"/> points.
        /// </summary>
        /// <param name="pointsToRetrieve">Number of points to retrieve.</param>
        /// <returns>Data results collection.</returns>
        public DataCollectionResults GetData(int pointsToRetrieve)
        {
            if (pointsToRetrieve < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(pointsToRetrieve));
            }

            return this.getResults(pointsToRetrieve);
        }

        /// <summary>
        /// Retrieve <paramref name="pointsToRetrieve"/> points.
        /// </summary>
        /// <param name="pointsToRetrieve">Number of points to retrieve.</param>
        /// <param name="progressChangedEventHandler">The event handler that will be called with updates.</param>
        /// <returns>Data results collection.</returns>
        public DataCollectionResults GetData(int pointsToRetrieve, ProgressChangedEventHandler progressChangedEventHandler)
        {
            if (pointsToRetrieve < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(pointsToRetrieve));
            }

            bool isFinished = false;
            var status = this.Status;

            Action<int> progressReporter = progress =>
            {
                if (progressChangedEventHandler != null)
                {
                    progressChangedEventHandler(this.controller, new ProgressChangedEventArgs(progress, null));
                }
            };

            // The wait only runs while the request fits the allocation; a request above the
            // allocation skips straight to the read.
            while (status.PointsCollected < pointsToRetrieve && pointsToRetrieve <= status.PointsAllocated)
            {
                // If collection has stopped, the final 100 percent report is skipped and whatever
                // is available is read.
                if (!status.IsCollecting)
                {
                    isFinished = true;
                    break;
                }

                // Example: 250 of 1000 collected reports 25; the cap keeps the value at or below
                // 100.
                progressReporter(Math.Min(100, (int)(100.0 * status.PointsCollected / pointsToRetrieve)));
                Thread.Sleep(10);

                status = this.Status;
            }

            if (isFinished == false)
            {
                progressReporter(100);
            }

            // The negative check above ran already, but the overload repeats it before reading.
            return this.GetData(pointsToRetrieve);
        }

        /// <summary>
        /// Starts data collection and causes the task or controller to
        /// record its shared variables according to how the data
        /// collection configuration had been set and the sample rate had
        /// been selected.
        /// </summary>
        public void Start()
        {
            this.Start(this.configuration);
        }

        /// <summary>
        /// Starts data collection and causes the task or controller to
        /// record its shared variables according to how the data
        /// collection configuration had been set and the sample rate had
        /// been selected.
        /// </summary>
        /// <param name="configuration"><see cref="DataCollectionConfiguration"/> for this collection.</param>
        public void Start(DataCollectionConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            this.setCollectionConfiguration(configuration);
            this.triggerDataCollection(DataCollectionTriggerType.Immediate);
        }

        /// <summary>
        /// Configures and starts a data collection in the continuous mode.
        /// </summary>
        /// <remarks>
        /// In the continuous mode, data collection runs until <see cref="Stop"/> is called.
        /// When <paramref name="numberOfPoints"/> is greater than zero, the collected samples are
        /// retrieved in the background and reported through <see cref="ContinuousDataSamplesRetrieved"/>.
        /// </remarks>
        /// <param name="numberOfPoints">Total number of points to hold for continuous collection..</param>
        public void StartContinuous(int numberOfPoints)
        {
            this.StartContinuous(this.configuration, numberOfPoints);
        }

        /// <summary>
        /// Configures and starts a data collection in the continuous mode.
        /// </summary>
        /// <remarks>
        /// In the continuous mode, data collection runs until <see cref="Stop"/> is called.
        /// When <paramref name="numberOfPoints"/> is greater than zero, the collected samples are
        /// retrieved in the background and reported through <see cref="ContinuousDataSamplesRetrieved"/>.
        /// </remarks>
        /// <param name="configuration"><see cref="DataCollectionConfiguration"/> for this collection.</param>
        /// <param name="numberOfPoints">Total number of points to hold for continuous collection.</param>
        public void StartContinuous(DataCollectionConfiguration configuration, int numberOfPoints)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            // The poller cannot hold more points than the configuration collects; zero means no
            // background polling.
            if (numberOfPoints < 0 ||
                numberOfPoints > configuration.PointsToCollect)
            {
                throw new ArgumentException(nameof(numberOfPoints));
            }

            this.setCollectionConfiguration(configuration);
            
            // The poller is started before the trigger so it is already running when the first
            // samples arrive.
            if (numberOfPoints > 0)
            {
                this.continuousDataPoller.Samples = numberOfPoints;
                this.continuousDataPoller.Start();
            }
            
            // Collection starts last, after the configuration and poller are in place.
            this.triggerDataCollection(DataCollectionTriggerType.Continuous);
        }

        /// <summary>
        /// Waits until there are the specified points are ready to be collected.
        /// </summary>
        /// <param name="points">Number of points to wait.</param>
        public void WaitForData(int points)
        {
            this.WaitForData(points, (ProgressChangedEventHandler)null);
        }

        /// <summary>
        /// Waits until there are the specified points are ready to be collected, while providing updates.
        /// </summary>
        /// <param name="points">Number of points to wait.</param>
        /// <param name="waiter">Event handler called with the current percentage of waiting.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Checked with a null")]
        public void WaitForData(int points, ProgressChangedEventHandler waiter)
        {
            if (points <= 0)
            {
                throw new ArgumentOutOfRangeException(string.Format(Resources.ArgumentMustBePositive, nameof(points)));
            }

            // Waiting for more points than are allocated could never complete.
            if (points > this.Status.PointsAllocated)
            {
                throw new InvalidOperationException(string.Format(Resources.ArgumentGreaterThanPointsAllocated, nameof(points)));
            }

            int collected = 0;
            int last = 0;
            bool isFinished = false;
            var status = this.Status;
            // The loop also ends early if the controller stops collecting, so it cannot spin
            // forever on a halted collection.
            while (collected < points)
            {
                if (!status.IsCollecting)
                {
                    isFinished = true;
                    break;
                }

                // Progress is only raised when the integer percentage changes, so the handler is
                // not called every 10 ms.
                if (waiter != null &&
                    last != 100 * collected / points)
                {
                    last = 100 * collected / points;
                    waiter(this.controller, new ProgressChangedEventArgs(last, null));
                }

                Thread.Sleep(10);
                status = this.Status;
                collected = status.PointsCollected;
            }

            if (waiter != null && isFinished == false)
            {
                waiter(this.controller, new ProgressChangedEventArgs(100, null));
            }
        }

        /// <summary>
        /// Stops a data collection that is currently collecting.
        /// </summary>
        public void Stop()
        {
            // The poller is stopped only after the halt succeeds; if the halt throws, polling
            // keeps running.
            ExceptionResolver.ResolveThrow(controller, Wrapper.dataCollectionHalt(controller.Handle.Value));
            this.continuousDataPoller.Stop();
        }

        #endregion // Methods

        #endregion // Public Methods

        #region Private Methods

        /// <summary>
        /// Sends records, point count, rate and change trigger to the controller, then caches the
        /// records and period so later reads can decode the samples.
        /// </summary>
        private void setCollectionConfiguration(DataCollectionConfiguration configuration)
        {
            // Prepared error raised when a string variable is chosen as a change trigger.
            ErrorData status = new ErrorData(0x5c/* Unknown Variable Type*/,0x05/*DataCollectionSetConfiguration()*/ );

            // Set the configuration for the change trigger
            int trigger = configuration.SampleTrigger.Time == null ? (int)configuration.SampleTrigger.Change.Trigger : (int)DataCollectionSampleTrigger.Disabled;
            int signal = configuration.SampleTrigger.Time == null ? (int)configuration.SampleTrigger.Change.Signal : 0;
            int index = configuration.SampleTrigger.Time == null ? configuration.SampleTrigger.Change.Index : -1;
            int argument = configuration.SampleTrigger.Time == null ? configuration.SampleTrigger.Change.Optional : 0;  // This is either the axis number or the shared variable number

            // A named variable or axis overrides the signal, index or argument taken from the
            // change trigger.
            if (configuration.SampleTrigger.Change != null)
            {
                if (configuration.SampleTrigger.Change.VariableName != null)
                {
                    Variable v = null;
                    // A global variable of that name is used before a task variable in the
                    // trigger's task index.
                    if (this.controller.Variables[configuration.SampleTrigger.Change.VariableName] != null)
                    {
                        v = this.controller.Variables[configuration.SampleTrigger.Change.VariableName];
                    }
                    else if (this.controller.Variables.Tasks[configuration.SampleTrigger.Change.Index][configuration.SampleTrigger.Change.VariableName] != null)
                    {
                        v = this.controller.Variables.Tasks[configuration.SampleTrigger.Change.Index][configuration.SampleTrigger.Change.VariableName];
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("variable", Resources.ErrorVariableNameNotFound, configuration.SampleTrigger.Change.VariableName);
                    }

                    // String variables cannot act as change triggers.
                    if (v.ValueType == VariableType.String)
                    {
                        ExceptionResolver.ResolveThrow(controller, status);
                    }

                    VariableDescriptor[] variables = new VariableDescriptor[1];
                    variables[0].name = v.Name;
                    variables[0].taskId = (TaskId)v.ContextKey;

                    // Setting the appropriate signal code and context arg.
                    signal = CoreVariableHelper.CreateVariableSignalRecords(this.controller, variables)[0].itemCode;
                    index = v.ContextKey;
                    argument = v.Number;

                }
                else if (configuration.SampleTrigger.Change.AxisName != null)
                {
                    // Configure the trigger signal for the appropriate axis.
                    index = this.controller.Information.Axes[configuration.SampleTrigger.Change.AxisName].Number;
                }
            }

            // Convert the data collection configuraiton into a set of records
            var records = DataCollectionHelper.ConvertConfigurationToRecords(this.controller, configuration);
            var internalRecordSet = new List<DATACOLLECTION_RECORD>();
            foreach (var record in records)
            {
                internalRecordSet.Add(record.coreRecord);
            }

            // Setup the sample/time rate
            double milliseconds = configuration.SampleTrigger.getMsec();
            DataCollectionRate rate = DataCollectionHelper.GetCollectionRate(milliseconds);

            ExceptionResolver.ResolveThrow(
                this.controller,
                Wrapper.setDataCollectionConfiguration(
                    this.controller.Handle.Value,
                    internalRecordSet.ToArray(),
                    (short)records.Length,
                    configuration.PointsToCollect,
                    rate.msecBetweenSamples,
                    rate.samplesPerMsec,
                    (short)trigger,
                    (short)signal,
                    (short)index,
                    argument));

            // Cached only after the controller accepts the configuration, so a failed apply keeps
            // the previous records.
            this.configuredRecords = records;
            this.configuredRate = milliseconds;
        }

        private void triggerDataCollection(DataCollectionTriggerType triggerType)
        {
            ExceptionResolver.ResolveThrow(this.controller, Wrapper.setDataCollectionTriggerMode(this.controller.Handle.Value, (short)triggerType));
        }

        private DataCollectionResults getResults(int numRequested)
        {
            // Results can only be decoded against the records of the last applied configuration,
            // so reading before any configure or start is refused.
            if (this.configuredRecords == null)
            {
                throw new InvalidOperationException();
            }

            // Sized records times points; with zero records or zero points the array is empty and
            // no native read is made.
            double[] data = new double[this.configuredRecords.Length * numRequested];
            if (numRequested > 0 &&
                this.configuredRecords.Length != 0)
            {
                // Continuous mode reads from the queue rather than from a start offset, so the
                // same call returns the next samples each time.
                if (!this.Status.IsContinuousMode)
                {
                    ExceptionResolver.ResolveThrow(this.controller, Wrapper.getDataSamples(this.controller.Handle.Value, 0, numRequested, data));
                }
                else
                {
                    ExceptionResolver.ResolveThrow(this.controller, Wrapper.getQueueSamples(this.controller.Handle.Value, numRequested, data));
                }
            }

            // Add the data to the data collections
            double[][] dataCollections = new double[this.configuredRecords.Length][];
            for (int i = 0; i < this.configuredRecords.Length; i++)
            {
                dataCollections[i] = new double[numRequested];
            }

            for (int i = 0; i < this.configuredRecords.Length * numRequested; i++)
            {
                // Retrieved from the dll as "for each point -- for each signal". We need it
                // the other way around, so we wind up with a jagged array
                int signal = i % this.configuredRecords.Length;
                int point = i / this.configuredRecords.Length;
                dataCollections[signal][point] = data[i];
            }

            // At this point, each signal array corresponds to one DataCollectionRecord.
            List<CollectedAxisDataSignalEntry> axisSignals = new List<CollectedAxisDataSignalEntry>();
            List<CollectedAxisExtendedDataSignalEntry> axisExtendedSignals = new List<CollectedAxisExtendedDataSignalEntry>();
            List<CollectedSystemDataSignalEntry> systemSignals = new List<CollectedSystemDataSignalEntry>();
            List<CollectedTaskDataSignalEntry> taskSignals = new List<CollectedTaskDataSignalEntry>();
            List<CollectedVariableDataSignalEntry> variableSignals = new List<CollectedVariableDataSignalEntry>();
            for (int i = 0; i < this.configuredRecords.Length; i++)
            {
                ConfiguredRecord record = this.configuredRecords[i];

                switch (record.context)
                {
                    case DataSignalContext.Axis:
                        axisSignals.Add(new CollectedAxisDataSignalEntry((AxisDataSignal)record.coreRecord.dataID, this.controller.Information.Axes[record.coreRecord.index].Name, record.coreRecord.index, record.coreRecord.additionalInfo, dataCollections[i], string.Empty));
                        break;
                    case DataSignalContext.AxisExtended:
                        axisExtendedSignals.Add(new CollectedAxisExtendedDataSignalEntry((AxisExtendedDataSignal)record.coreRecord.dataID, this.controller.Information.Axes[record.coreRecord.index].Name, record.coreRecord.index, record.coreRecord.additionalInfo, dataCollections[i], string.Empty));
                        break;
                    case DataSignalContext.System:
                        systemSignals.Add(new CollectedSystemDataSignalEntry((SystemDataSignal)record.coreRecord.dataID, record.coreRecord.additionalInfo, dataCollections[i], string.Empty));
                        break;
                    case DataSignalContext.Task:
                        taskSignals.Add(new CollectedTaskDataSignalEntry((TaskDataSignal)record.coreRecord.dataID, (TaskId)record.coreRecord.index, record.coreRecord.index, record.coreRecord.additionalInfo, dataCollections[i], string.Empty));
                        break;
                    case DataSignalContext.Variable:
                        _PTR_DATA meta = (_PTR_DATA)record.metadata;

                        // Signals 51 and 52 are the byte-wide virtual input and output types, so
                        // each sample is reduced to the single bit chosen by the array dimension.
                        if (record.coreRecord.dataID == 51 || record.coreRecord.dataID == 52)
                        {
                            int mask = meta.arrayDimension[0].dwValue;
                            // Convert array dimension values into new array. 1 if the bit is set, 0 if not.
                            dataCollections[i] = Array.ConvertAll<double, double>(dataCollections[i], delegate(double point) { return (((int)point) & (1 << (mask % 16))) == 0 ? 0 : 1; });
                        }
                        
                        variableSignals.Add(new CollectedVariableDataSignalEntry(record.recordName, (TaskId)meta.taskIndex, (int)meta.taskIndex, dataCollections[i], string.Empty));
                        break;
                }
            }

            // Raw samples arrive in counts and seconds, and the result is tagged that way before
            // conversion.
            DataCollectionResults result = new DataCollectionResults(this.controller, new UnitInformation(DistanceUnit.Counts, TimeUnit.Seconds), new SystemDataResults(systemSignals), new AxisDataResults(axisSignals), new AxisExtendedDataResults(axisExtendedSignals), new TaskDataResults(taskSignals), new VariableDataResults(variableSignals), numRequested, this.configuredRate);

            return result.ConvertUnits(new UnitInformation(DistanceUnit.Counts, TimeUnit.Seconds));
        }

        #endregion // Private Methods

        #region Public Events

        /// <summary>
        /// Event raised when data samples have been retrieved.
        /// </summary>
        public event EventHandler<ContinuousDataSamplesRetrievedEventArgs> ContinuousDataSamplesRetrieved
        {
            add
            {
                this.continuousDataPoller.ContinuousDataSamplesRetrieved += value;
            }

            remove
            {
                this.continuousDataPoller.ContinuousDataSamplesRetrieved -= value;
            }
        }

        #endregion
    }
}
