/*
 * Controls data collection on the controller: it allocates sample memory, starts and stops
 * collection, polls its status and waits for points, and reads drive diagnostics. It also records
 * which optional data source each axis and optional slot was set to. The static RetrieveData
 * helper is the shared route through which the retrievers run their dumps with progress reporting.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using Garvaren.Ensemble.Status;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Parameters;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.DataCollection
{
	public class Data : AxesData
	{
        /// <summary>
        /// Being static, one lock object is passed by every RetrieveData call, across all Data
        /// instances and controllers.
        /// </summary>
        private static readonly Object retrieveDataSemaphore = new Object();

        /// <summary>
        /// Keyed by (axis index, optional slot). Only SelectOptionalData adds entries, and
        /// SelectOptionalDataMemory removes them.
        /// </summary>
        private Dictionary<KeyValuePair<int, OptionalDataNumber>, OptionalDataSource> dataSources = new Dictionary<KeyValuePair<int, OptionalDataNumber>, OptionalDataSource>();
        /// <summary>
        /// Sent as the task argument when StartCollection triggers the scope.
        /// </summary>
        private TaskId task = TaskId.TAuxiliary;
        private Controller controller;

		internal Data(Controller controller)
            : base(controller)
        {
            this.controller = controller;
        }

        /// <summary>
        /// Defers method(numberOfPoints) into ExecuteAsynch along with the scope progress type, the
        /// shared lock and the caller's handler, so each retriever's progress overload reuses its
        /// own Retrieve(Int32).
        /// </summary>
        internal static TData RetrieveData<TData>(Controller controller, int numberOfPoints, Converter<int, TData> method, ProgressChangedEventHandler progressChangedEventHandler)
        {
            return InternalUtilities.ExecuteAsynch<TData>(controller, () =>
                {
                    return method(numberOfPoints);
                }, ProgressType.Scope, retrieveDataSemaphore, progressChangedEventHandler);
        }

        internal static void ScaleOptionalData(Double[] data, OptionalDataSource source, AxisInfo axisInfo)
        {
            ScaleOptionalData(data, source);
        }

        internal static void ScaleOptionalData(Double[] data, OptionalDataSource source)
        {
            for (int i = 0; i < data.Length; ++i)
            {
                switch (source)
                {
                    case OptionalDataSource.None: break;
                    case OptionalDataSource.EncoderSine: break;
                    case OptionalDataSource.EncoderCosine: break;
                    case OptionalDataSource.LoopTransmissionBefore: break;
                    case OptionalDataSource.LoopTransmissionAfter: break;
                    case OptionalDataSource.AmplifierTemperature: break;
                    case OptionalDataSource.AnalogInput2: break;
                    case OptionalDataSource.AnalogInput3: break;
                    case OptionalDataSource.AnalogOutput2: break;
                    case OptionalDataSource.AnalogOutput3: break;
                }
            }
        }

		/// <summary>
		/// Reference the axes such that they will have correct data attached to thier names
		/// </summary>
		public TaskId TaskCollection
		{
			get
			{
				return task;
			}
			set
			{
				task = value;
			}
		}

        /// <summary>
        /// Status of the data collection on the controller
        /// </summary>
        public DataCollectionStatus Status
        {
            // Every read queries the controller again and returns a new snapshot, so repeated
            // reads can differ while collection runs.
            get
            {
                CollectionStatus status = new CollectionStatus();
                Wrapper.dllGetCollectStatus(controller, ref status);
                return new DataCollectionStatus(status);
            }
        }

        /// <summary>
        /// Number of points to collect
        /// </summary>
        public Int32 PointsAllocated
        {
            get
            {
                return Status.PointsAllocated;
            }
            set
            {
                // Existing collection memory is freed before the new allocation of value points is
                // made.
                Wrapper.dllFreeCollectMemory(controller);
                Wrapper.dllAllocateCollectMemory(controller, value);
            }
        }

        /// <summary>
        /// Start data collection on the controller
        /// </summary>
        /// <param name="period">Sampling Period of the collection in Milliseconds</param>
		public void StartCollection(Double period)
		{
            // A period that converts to rate 0 is rejected before anything is sent to the
            // controller.
            Int32 rate = Global.ConvertDataCollectionPeriod2Rate(period);
            if (rate == 0)
            {
                throw new InvalidOperationException("Period too low");
            }
            Wrapper.dllTriggerScopeCollectTask(controller, rate, (int)task);
		}

        /// <summary>
        /// Stop data collection on the controller
        /// </summary>
		public void Stop()
		{
			Wrapper.dllHaltDataCollect( controller );
		}

        /// <summary>
        /// Retrieve drive diagnostics from ALL axes
        /// </summary>
		public ControllerDiagPacket RetrieveDiagnostics( ControllerDiagPacket previous )
		{
			DiagPacket contData = new DiagPacket();
			Wrapper.dllDriveDiagPacket( controller, Global.ControllerAxisNumber, ref contData );
			// The controller-level packet is read with Global.ControllerAxisNumber, and the
			// per-drive packets are then gathered by retrieveDiagnostics.
			return retrieveDiagnostics( contData, previous );
		}

        /// <summary>
        /// Retrieve drive diagnostics from ALL axes
        /// </summary>
        public ControllerDiagPacket RetrieveDiagnostics()
        {
            return this.RetrieveDiagnostics(null);
        }

        /// <summary>
        /// Retrieve drive diagnostics from ALL axes
        /// </summary>
        public ControllerDiagPacket RetrieveDiagnostics(Boolean allInfo)
        {
            if (allInfo)
            {
                // Three reads in sequence, each passing the packet before it as previous, so the
                // final packet is built on two earlier ones.
                return RetrieveDiagnostics(RetrieveDiagnostics(RetrieveDiagnostics()));
            }
            else
            {
                return RetrieveDiagnostics();
            }
        }

		private ControllerDiagPacket retrieveDiagnostics( DiagPacket contData, ControllerDiagPacket previous )
		{
			DiagPacket[] drivePackets = new DiagPacket[ 10 ];
			// i walks the drive slots 0 to 9 while mask holds 1 << i; only drives whose bit is set
			// in Mask are read, and the others stay null.
			for( Int32 i = 0, mask = 1; i < drivePackets.Length; ++i, mask <<= 1 )
			{
				if( (Mask & mask) != 0 )
				{
					DiagPacket driveData = new DiagPacket();
					Wrapper.dllDriveDiagPacket( controller, i, ref driveData );
					drivePackets[i] = driveData;
				}
			}
			return new ControllerDiagPacket( controller, contData, drivePackets, previous );
		}

        internal void SelectOptionalData(int axisIndex, OptionalDataNumber optionalNumber, OptionalDataSource dataSource)
        {
            Wrapper.dllConfigureOptionalData(controller, axisIndex, (Int32)optionalNumber, (Int32)dataSource, 0);
            // The source is recorded only after the controller call, so a throwing call leaves the
            // map unchanged.
            dataSources[new KeyValuePair<int, OptionalDataNumber>(axisIndex, optionalNumber)] = dataSource;
        }

        internal void SelectOptionalDataMemory(int axisIndex, OptionalDataNumber optionalNumber, OptionalMemoryDataSource dataSource, int memoryLocation)
        {
            Wrapper.dllConfigureOptionalData(controller, axisIndex, (Int32)optionalNumber, (Int32)dataSource, memoryLocation);
            // Removing the entry makes GetDataSource report None for this slot after it is
            // switched to a memory source.
            dataSources.Remove(new KeyValuePair<int, OptionalDataNumber>(axisIndex, optionalNumber));
        }

        /// <summary>
        /// Retrieve the data source for a specific axis and optional data number
        /// </summary>
        internal OptionalDataSource GetDataSource(int axisIndex, OptionalDataNumber optionalNumber)
        {
            KeyValuePair<int, OptionalDataNumber> key = new KeyValuePair<int, OptionalDataNumber>(axisIndex, optionalNumber);
            // Slots that were never set, or were switched to memory, report None instead of
            // throwing.
            if (!dataSources.ContainsKey(key))
            {
                return OptionalDataSource.None;
            }
            return dataSources[key];
        }

        /// <summary>
        /// Retrieve all optional data sources for a specific axis
        /// </summary>
        internal Dictionary<OptionalDataNumber, OptionalDataSource> GetDataSource(int axisIndex)
        {
            Dictionary<OptionalDataNumber, OptionalDataSource> sources = new Dictionary<OptionalDataNumber, OptionalDataSource>();
            // Scans every key and keeps those for this axis, so the result holds only the slots
            // that were explicitly set.
            foreach (KeyValuePair<int,OptionalDataNumber> key in dataSources.Keys)
            {
                if (key.Key == axisIndex)
                {
                    sources[key.Value] = dataSources[key];
                }
            }
            return sources;
        }

        /// <summary>
        /// Wait for the data collection to reach a certain point (blocking call)
        /// </summary>
        public void WaitForData(Int32 points)
        {
            this.WaitForData(points, null);
        }

        /// <summary>
        /// Wait for the data collection to reach a certain point (blocking call)
        /// </summary>
        /// <param name="points">Number of points to count before breaking out of the period loop</param>
        /// <param name="waiter">Handler that receives progress updates while waiting.</param>
        public void WaitForData(Int32 points, ProgressChangedEventHandler waiter)
        {
            // Zero or negative counts are rejected, which also rules out division by zero in the
            // progress percentage below.
            if (points <= 0)
            {
                throw new ArgumentOutOfRangeException(String.Format(Resources.ArgumentMustBePositive, "points"));
            }

            // A target above the allocated points could never be reached, so it is refused up
            // front.
            if (points > this.Status.PointsAllocated)
            {
                throw new InvalidOperationException(String.Format(Resources.ArgumentGreaterThanPointsAllocated, "points"));
            }
            
            Int32 pointsCollected = 0;
            int lastProgress = 0;
            Boolean reachedStop = false;

            CollectionStatus status = new CollectionStatus();
            DataCollectionStatus dStatus = this.Status;
            while (pointsCollected < points)
            {
                Wrapper.dllGetCollectStatus(controller, ref status);
                // The code treats bit 0x10 of the status mask as collection having stopped, and
                // then leaves the loop without waiting for the target.
                if ((status.CollectionStatusMask & 0x10) == 0x10)
                {
                    reachedStop = true;
                    break;
                }

                // Progress is sent only when the integer percentage changes; for example, 50 of
                // 200 points gives 25. Nothing is sent at 0%, because lastProgress starts at 0.
                if (waiter != null && lastProgress != (100 * pointsCollected / points))
                {
                    lastProgress = 100 * pointsCollected / points;
                    waiter(controller, new ProgressChangedEventArgs(lastProgress, null));
                }

                // Polls the status every 10 ms until the collected count reaches the target.
                Thread.Sleep(10);

                dStatus = this.Status;
                pointsCollected = dStatus.PointsCollected;
            }

            // The final 100% is sent only when the target was reached, not when the stop bit ended
            // the wait.
            if (waiter != null && !reachedStop)
            {
                waiter(controller, new ProgressChangedEventArgs(100, null));
            }
        }

        internal String getAxisName(Int32 index)
        {
            return controller.Parameters.Axes[index].AxisNameParameter.CachedValue;
        }

        internal Double getPosScaleFactor(Int32 index)
        {
            // Reads the position scale factor for axis index, the same value the retrievers pass
            // to AxisCommandData.
            return controller.Information.Axes[index].PositionScaleFactor;
        }

        internal Int32 getPointsCollected(Int32 index)
        {
            return controller.DataCollection.Status.PointsCollected;
        }
    }
}
