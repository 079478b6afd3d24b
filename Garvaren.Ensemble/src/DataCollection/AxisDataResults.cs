using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Parameters;
using Garvaren.Ensemble.Properties;
using Garvaren.Ensemble.Status;
using Garvaren.Common.Collections;
using Garvaren.Common;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Axis data results
	/// </summary>
	public class AxisDataResults : INamed<string>
	{
		#region Members
		private int axisNumber;
		private double prevPosFbk;
		private double prevPosCmd1;
		private double prevPosCmd2;
		private double collectRate;
		private string name;
		private Dictionary<OptionalDataNumber, OptionalDataSource> optionalDataSource;
		private double positionScaleFactor;
		private double inversePeriod;
		private Controller controller;
		private CollectionResults[] results;
		private double collectionPeriod;
		#endregion Members


		#region Constructors

		internal AxisDataResults(Controller controller, int axisNumber, CollectionResults[] results, double prevPosFbk, double prevPosCmd1, double prevPosCmd2, int collectRate)
		{
			this.controller = controller;
			this.axisNumber = axisNumber;

			this.results = results;

			// The name is fetched once here, so later changes to the axis name are not reflected.
			this.name = this.controller.DataCollection.getAxisName(this.axisNumber);

			this.prevPosCmd1 = prevPosCmd1;
			this.prevPosCmd2 = prevPosCmd2;
			this.prevPosFbk = prevPosFbk;

			this.collectRate = collectRate;

			// The return value is discarded. The same conversion is repeated below where its
			// result is stored.
			Global.ConvertDataCollectionRate2Period(collectRate);

			// Record any optional data that was collected, as well as it's source
			optionalDataSource = this.controller.DataCollection.GetDataSource(this.axisNumber);

			// Record the time between samples
			collectionPeriod = Global.ConvertDataCollectionRate2Period(collectRate);


			// Inverting the collection period to eliminate division operation in velocity calculation
			inversePeriod = 1.0 / collectionPeriod;

			// Positions are stored in counts. Dividing by this factor gives units, e.g. 2000
			// counts with a factor of 1000 gives 2 units.
			positionScaleFactor = this.controller.DataCollection.getPosScaleFactor(axisNumber);
		}
		#endregion Constructors

		#region Properties

		internal double PositionScaleFactor
		{
			get
			{
				return this.positionScaleFactor;
			}
		}


		/// <summary>
		/// Command data
		/// </summary>
		public AxisCommandData Command
		{
			get
			{
				// Every array property is rebuilt on each read. Callers reading a property in a
				// loop pay the full copy each time.
				double[] pos = new double[this.Count];

				for (int i = 0; i < this.results.Length; i++)
					pos[i] = this.results[i].PositionCommand;

				// The two earlier command positions let the first samples get velocity without
				// samples before index 0.
				return new AxisCommandData(pos, this.prevPosCmd1, this.prevPosCmd2, this.inversePeriod, this.positionScaleFactor);
			}
		}


		/// <summary>
		/// Current feedback data
		/// </summary>
		public AxisFeedbackData Feedback
		{
			get
			{
				double[] pos = new double[this.Count];

				for (int i = 0; i < this.results.Length; i++)
					pos[i] = this.results[i].PositionFeedback;

				// Feedback needs only one earlier position, while command needs two.
				return new AxisFeedbackData(pos, this.prevPosFbk, this.inversePeriod, this.positionScaleFactor);
			}
		}

		/// <summary>
		/// Position error in counts
		/// </summary>
		public double[] PositionErrorCounts
		{
			get
			{
				double[] pos = new double[this.Count];

				for (int i = 0; i < this.results.Length; i++)
					pos[i] = this.results[i].PositionCommand - this.results[i].PositionFeedback;

				return pos;
			}
		}


		/// <summary>
		/// Position error in units
		/// </summary>
		public double[] PositionError
		{
			get
			{
				// PositionErrorCounts returns a fresh array, so dividing it in place leaves no
				// shared data changed.
				double[] pErr = this.PositionErrorCounts;

				for (int i = 0; i < pErr.Length; i++)
				{
					pErr[i] /= this.positionScaleFactor;
				}

				return pErr;
			}
		}


		/// <summary>
		/// Velocity error in counts
		/// </summary>
		public double[] VelocityErrorCounts
		{
			get
			{
				double[] vel = new double[this.Count];
				// Both velocity arrays are built from the full sample set, so their lengths match
				// Count.
				double[] commandVel = this.Command.VelocityCounts;
				double[] feedbackVel = this.Feedback.VelocityCounts;

				for (int i = 0; i < this.results.Length; i++)
					vel[i] = commandVel[i] - feedbackVel[i];

				return vel;
			}
		}


		/// <summary>
		/// Velocity error in units
		/// </summary>
		public double[] VelocityError
		{
			get
			{
				double[] verr = this.VelocityErrorCounts;

				for (int i = 0; i < verr.Length; i++)
				{
					verr[i] /= this.positionScaleFactor;
				}

				return verr;
			}
		}


		/// <summary>
		/// The first optional data variable
		/// </summary>
		/// <remarks> The units will depend on the source of the optional data</remarks>
		public double[] OptionalData1
		{
			get
			{
				double[] opt = new double[this.Count];

				for (int i = 0; i < this.results.Length; i++)
					opt[i] = this.results[i].OptionalData1;

				// Raw values pass through unscaled when no source was recorded for this slot.
				if (optionalDataSource.ContainsKey(OptionalDataNumber.Optional1))
					Data.ScaleOptionalData(opt, this.optionalDataSource[OptionalDataNumber.Optional1]);

				return opt;
			}
		}


		/// <summary>
		/// The second of two optional data variables
		/// </summary>
		/// <remarks> The units will depend on the source of the optional data</remarks>
		public double[] OptionalData2
		{
			get
			{
				double[] opt = new double[this.Count];

				for (int i = 0; i < this.results.Length; i++)
					opt[i] = this.results[i].OptionalData2;

				if (optionalDataSource.ContainsKey(OptionalDataNumber.Optional2))
					Data.ScaleOptionalData(opt, this.optionalDataSource[OptionalDataNumber.Optional2]);

				return opt;
			}
		}


		/// <summary>
		/// Auxiliary feedback data
		/// </summary>
		public double[] PositionFeedbackAuxiliary
		{
			get
			{
				double[] eFbk = new double[this.Count];

				for (int i = 0; i < this.results.Length; i++)
					eFbk[i] = this.results[i].PositionFeedbackAuxiliary;

				return eFbk;
			}
		}

		/// <summary>
		/// Digital input data
		/// </summary>
		public AxisDigitalInputData DigitalInput
		{
			get
			{
				int[] dgi0 = new int[this.Count];
				int[] dgi1 = new int[this.Count];
				int[] dgi2 = new int[this.Count];

				for (int i = 0; i < this.Count; i++)
				{
					// Only the low byte of each word is kept, e.g. 0x1A3C gives 0x3C.
					dgi0[i] = this.results[i].DigitalInput0 & 0x000FF;
					dgi1[i] = this.results[i].DigitalInput1 & 0x000FF;
					// The second byte of DigitalInput1 forms a third port, e.g. 0x1A3C gives 0x1A.
					dgi2[i] = (this.results[i].DigitalInput1 >> 8) & 0x000FF;
				}

				return new AxisDigitalInputData(dgi0, dgi1, dgi2);
			}
		}


		/// <summary>
		/// Digital output data
		/// </summary>
		public AxisDigitalOutputData DigitalOutput
		{
			get
			{
				int[] dgo0 = new int[this.Count];
				int[] dgo1 = new int[this.Count];
				int[] dgo2 = new int[this.Count];

				for (int i = 0; i < this.Count; i++)
				{
					dgo0[i] = this.results[i].DigitalOutput0 & 0x000FF;
					dgo1[i] = this.results[i].DigitalOutput1 & 0x000FF;
					// Outputs are packed the same way as inputs: two ports from DigitalOutput1
					// split by byte.
					dgo2[i] = (this.results[i].DigitalOutput1 >> 8) & 0x000FF;
				}

				return new AxisDigitalOutputData(dgo0, dgo1, dgo2);
			}
		}


		/// <summary>
		/// Current feedback data
		/// </summary>
		public float[] CurrentFeedback
		{
			get
			{
				float[] cFbk = new float[this.Count];

				for (int i = 0; i < this.results.Length; i++)
					cFbk[i] = this.results[i].CurrentFeedback;

				return cFbk;
			}
		}


		/// <summary>
		/// Current command data
		/// </summary>
		public float[] CurrentCommand
		{
			get
			{
				float[] cCmd = new float[this.Count];

				for (int i = 0; i < this.results.Length; i++)
					cCmd[i] = this.results[i].CurrentCommand;

				return cCmd;
			}
		}


		/// <summary>
		/// Current error data
		/// </summary>
		public float[] CurrentError
		{
			get
			{
				float[] cErr = new float[this.Count];
				float[] cCmd = this.CurrentCommand;
				float[] cFbk = this.CurrentFeedback;

				for (int i = 0; i < this.results.Length; i++)
					cErr[i] = cCmd[i] - cFbk[i];

				return cErr;
			}
		}

		/// <summary>
		/// Axis status data
		/// </summary>
		public AxisStatus[] AxisStatus
		{
			get
			{
				AxisStatus[] stat = new AxisStatus[this.Count];

				for (int i = 0; i < this.results.Length; i++)
					stat[i] = new AxisStatus(this.results[i].AxisStatus);

				return stat;
			}
		}


		/// <summary>
		/// Axis fault data
		/// </summary>
		public AxisFault[] AxisFault
		{
			get
			{
				AxisFault[] fault = new AxisFault[this.Count];

				for (int i = 0; i < this.results.Length; i++)
					fault[i] = new AxisFault(this.results[i].AxisFault);

				return fault;
			}
		}


		/// <summary>
		/// Analog input data
		/// </summary>
		public AxisAnalogInputData AnalogInput
		{
			get
			{
				float[] in0 = new float[this.Count];
				float[] in1 = new float[this.Count];

				for (int i = 0; i < this.Count; i++)
				{
					in0[i] = this.results[i].AnalogInput0;
					in1[i] = this.results[i].AnalogInput1;
				}

				return new AxisAnalogInputData(in0, in1);
			}
		}


		/// <summary>
		/// Analog output data
		/// </summary>
		public AxisAnalogOutputData AnalogOutput
		{
			get
			{
				float[] out0 = new float[this.Count];
				float[] out1 = new float[this.Count];

				for (int i = 0; i < this.Count; i++)
				{
					out0[i] = this.results[i].AnalogOutput0;
					out1[i] = this.results[i].AnalogOutput1;
				}

				return new AxisAnalogOutputData(out0, out1);
			}
		}


		/// <summary>
		/// Returns the number of valid samples
		/// </summary>
		public int Count
		{
			get
			{
				return this.results.Length;
			}
		}

		string INamed<string>.Name
		{
			get { return this.name; }
		}

		/// <summary>
		/// Collection period (given in seconds)
		/// </summary>
		public double CollectionPeriod
		{
			get { return collectionPeriod; }
		}
		#endregion Properties
	}
}
