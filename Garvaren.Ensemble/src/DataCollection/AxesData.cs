using System.Diagnostics.CodeAnalysis;
using System;
using System.ComponentModel;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Parameters;
using Garvaren.Ensemble.Status;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Used to specific information that should be read in for a series of axes.
	/// </summary>
	public class AxesData
	{
		#region Members
		private Controller controller;
		private int mask;
		private IDataRetriever<AxisCommandData> command;
		private IDataRetriever<float[]> currentFeedback;
		private IDataRetriever<float[]> currentCommand;
		private IDataRetriever<double[]> positionFeedbackAuxiliary;
		private IDataRetriever<AxisAnalogInputData> analogInput;
		private IDataRetriever<AxisAnalogOutputData> analogOutput;
		private IDataRetriever<AxisDigitalInputData> digitalInput;
		private IDataRetriever<AxisDigitalOutputData> digitalOutput;
		private IDataRetriever<AxisFault[]> axisFault;
		private AxesOptionalRetriever optionalData;
		private IDataRetriever<AxisFeedbackData> feedback;
		private ControllerProgramCounterRetriever programCounter;
		private IDataRetriever<AxisStatus[]> axisStatus;
		#endregion Members

		#region Constructors
		internal AxesData(Controller controller)
		{
			this.controller = controller;

			// Bit n of the mask marks axis n as present. Every retriever below uses this same
			// snapshot, taken at construction.
			this.mask = (int)this.controller.Information.Axes.Mask;

			this.currentFeedback = new AxesCurrentFeedbackRetriever(this.controller, this.mask);
			
			this.currentCommand = new AxesCurrentCommandRetriever(this.controller, this.mask);

			this.positionFeedbackAuxiliary = new AxesExternalFeedbackRetriever(this.controller, this.mask);

			this.analogInput = new AxesAnalogInputRetriever(this.controller, this.mask);

			this.analogOutput = new AxesAnalogOutputRetriever(this.controller, this.mask);

			this.digitalInput = new AxesDigitalInputRetriever(this.controller, this.mask);

			this.digitalOutput = new AxesDigitalOutputRetriever(this.controller, this.mask);

			this.axisFault = new AxesFaultRetriever(this.controller, this.mask);

			this.optionalData = new AxesOptionalRetriever(this.controller, this.mask);

			this.feedback = new AxesFeedbackRetriever(this.controller, this.mask);

			this.programCounter = new ControllerProgramCounterRetriever(this.controller);

			this.axisStatus = new AxesStatusRetriever(this.controller, this.mask);

			this.command = new AxesCommandRetriever(this.controller, this.mask);
		}
		#endregion Constructors

		#region Properties
		internal int Mask { get { return this.mask; } }


		/// <summary>
		/// Used to retireve the command for this axes sequence.
		/// </summary>
		public IDataRetriever<AxisCommandData> Command { get { return this.command; } }

		/// <summary>
		/// Used to retireve the currentFeedback for this axes sequence.
		/// </summary>
		public IDataRetriever<float[]> CurrentFeedback { get { return this.currentFeedback; } }

		/// <summary>
		/// Used to retireve the currentCommand for this axes sequence.
		/// </summary>
		public IDataRetriever<float[]> CurrentCommand { get { return this.currentCommand; } }

		/// <summary>
		/// Used to retireve the positionFeedbackAuxiliary for this axes sequence.
		/// </summary>
		public IDataRetriever<double[]> PositionFeedbackAuxiliary { get { return this.positionFeedbackAuxiliary; } }

		/// <summary>
		/// Used to retireve the analogInput for this axes sequence.
		/// </summary>
		public IDataRetriever<AxisAnalogInputData> AnalogInput { get { return this.analogInput; } }

		/// <summary>
		/// Used to retireve the analogOutput for this axes sequence.
		/// </summary>
		public IDataRetriever<AxisAnalogOutputData> AnalogOutput { get { return this.analogOutput; } }

		/// <summary>
		/// Used to retireve the digitalInput for this axes sequence.
		/// </summary>
		public IDataRetriever<AxisDigitalInputData> DigitalInput { get { return this.digitalInput; } }

		/// <summary>
		/// Used to retireve the digitalOutput for this axes sequence.
		/// </summary>
		public IDataRetriever<AxisDigitalOutputData> DigitalOutput { get { return this.digitalOutput; } }

		/// <summary>
		/// Used to retireve the axisFault for this axes sequence.
		/// </summary>
		public IDataRetriever<AxisFault[]> AxisFault { get { return this.axisFault; } }

		/// <summary>
		/// Used to retireve the optionalData for this axes sequence.
		/// </summary>
		public AxesOptionalRetriever OptionalData { get { return this.optionalData; } }

		/// <summary>
		/// Used to retireve the feedback for this axes sequence.
		/// </summary>
		public IDataRetriever<AxisFeedbackData> Feedback { get { return this.feedback; } }

		/// <summary>
		/// Used to retrieve the program counter.
		/// </summary>
		public ControllerProgramCounterRetriever ProgramCounter { get { return this.programCounter; } }

		/// <summary>
		/// Used to retireve the axisStatus for this axes sequence.
		/// </summary>
		public IDataRetriever<AxisStatus[]> AxisStatus { get { return this.axisStatus; } }
		#endregion Properties

		#region Methods
		/// <summary>
		/// Dumps the data to an ControllerDataResults in the measured resolution.  The resolution is the ControllerDataResultsAxisParameterData.Resolution property.
		/// </summary>
		/// <returns>The data collected.</returns>
		/// <exception cref="InvalidOperationException">Thrown if there is no data to dump.</exception>
		public ControllerDataResults Retrieve()
		{
			// Requests every allocated point. If none are allocated, the overload below returns
			// null rather than throwing.
			return this.Retrieve(this.controller.DataCollection.Status.PointsAllocated);
		}


		/// <summary>
		/// Dumps the data to an ControllerDataResults in the measured resolution.  The resolution is the ControllerDataResultsAxisParameterData.Resolution property.
		/// </summary>
		/// <param name="pointsToRetrieve">The number of points to retrieve.</param>
		/// <returns>The data collected.</returns>
		/// <exception cref="InvalidOperationException">Thrown if there is no data to dump or if there are not enough points.</exception>
		public ControllerDataResults Retrieve(Int32 pointsToRetrieve)
		{
			// Zero points yields null instead of an empty result.
			if (pointsToRetrieve == 0)
				return null;

			// Retrieve the data
			Int32 collectionRate = default(Int32);

			// Rows 0 to 9 hold axes and row 10 holds the controller-level samples. Hence the size
			// is 10 + 1.
			CollectionResults[,] results = new CollectionResults[10 + 1, pointsToRetrieve];
			Double[] prevPositionCommand2 = new Double[10 + 1];
			Double[] prevPositionCommand1 = new Double[10 + 1];
			Double[] prevPositionFeedback = new Double[10 + 1];

			Wrapper.dllDumpScopeData(
				this.controller,
				results,
				prevPositionFeedback,
				prevPositionCommand1,
				prevPositionCommand2,
				ref collectionRate,
				pointsToRetrieve);

			// Calculate the collection period from the collection rate.
			double collectionPeriod = Global.ConvertDataCollectionRate2Period(collectionRate);

			// Convert the parameters and the data into meaningful data.
			AxisDataResults[] res = new AxisDataResults[10];
			// Entries for axes absent from the mask stay null in both arrays.
			string[] axisName = new string[10];

			int ctr = 0;
			int mask = 1;
			// Walks all ten axis rows and then row 10. Row 10 always returns, so the loop never
			// runs out normally.
			while (ctr < 10 + 1)
			{
				// Data can only be returned if the data exists.
				if (((this.mask & mask) > 0) || (ctr == 10))
				{
					// Convert the results to the proper format
					CollectionResults[] result = new CollectionResults[pointsToRetrieve];
					for (int i = 0; i < pointsToRetrieve; i++)
					{
						// Copies one row of the two-dimensional dump into a per-axis array, e.g.
						// ctr 3 gives results[3, 0] through results[3, n-1].
						result[i] = results[ctr, i];
					}

					// Generate the results now.
					if (ctr != 10)
					{
						res[ctr] = new AxisDataResults(
							this.controller,
							ctr,
							result,
							prevPositionFeedback[ctr],
							prevPositionCommand1[ctr],
							prevPositionCommand2[ctr],
							collectionRate);

						axisName[ctr] = controller.Parameters.Axes[ctr].AxisNameParameter.CachedValue;
					}
					else
					{
						// Create the ControllerDataResults and return.
						return new ControllerDataResults(
							this.controller,
							result,
							new AxesDataResults(res, axisName, collectionRate),
							collectionPeriod);
					}
				}

				// Continue to the next axis.
				ctr++;
				// Keeps mask equal to 1 shifted left by ctr, so bit ctr tests axis ctr.
				mask <<= 1;
			}

			// We should never get to this point.
			return null;
		}

		/// <summary>
		/// Dumps the data to a ControllerDataResults in the measured resolution.  The resolution is the ControllerDataResultsAxisParameterData.Resolution property.
		/// </summary>
		/// <param name="pointsToRetrieve">The number of points to retrieve.</param>
		/// <param name="progressChangedEventHandler">Event handler called when the retrieval process has made progress.</param>
		/// <returns>The data collected.</returns>
		/// <exception cref="InvalidOperationException">Thrown if there is no data to dump or if there are not enough points.</exception>
		public ControllerDataResults Retrieve(Int32 pointsToRetrieve, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// Delegates to the shared retrieval helper, passing the method group of the
			// two-argument Retrieve as the worker.
			return Data.RetrieveData(this.controller, pointsToRetrieve, this.Retrieve, progressChangedEventHandler);
		}
		#endregion Methods
	}
}
