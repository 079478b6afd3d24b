using System;
using System.ComponentModel;

using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Retrieves feedback data.
	/// </summary>
	internal class AxesFeedbackRetriever : IDataRetriever<AxisFeedbackData>
	{
		Controller controller;
		int mask;
		/// <summary>
		/// .Ctor
		/// </summary>
		/// <param name="controller">Controller.</param>
		/// <param name="mask">Axis mask.</param>
		internal AxesFeedbackRetriever(Controller controller, int mask)
		{
			this.controller = controller;
			this.mask = mask;
		}

		/// <summary>
		/// Retrieves data that has been allocated.
		/// </summary>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisFeedbackData> Retrieve()
		{
			return Retrieve(controller.DataCollection.Status.PointsAllocated);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisFeedbackData> Retrieve(int pointsToRetrieve)
		{
			// Zero points gives null, so the rate below is never inverted for an empty request.
			if (pointsToRetrieve == 0)
			{ return null; }

			int rate = 0;
			double[,] data = new double[11, pointsToRetrieve];

			// The native call also returns one scale factor per row, matching the eleven data
			// rows.
			double[] scaleFactors = new Double[11];
			Wrapper.dllDumpScopeDataPosFbk(controller, data, scaleFactors, ref rate, pointsToRetrieve);

			double samplingPeriodSec = Global.ConvertDataCollectionRate2Period(rate);
			// Frequency is the reciprocal of the period; a period of 0.001 s gives 1000 Hz.
			double rateHz = 1.0 / samplingPeriodSec;

			AxisFeedbackData[] result = new AxisFeedbackData[10];
			string[] names = new string[10];

			int counter = 0;
			int axisBit = 1;
			// The counter is both the axis index and the bit position, so bit n of the mask
			// selects axis n.
			while (counter < 10)
			{
				if ((this.mask & axisBit) > 0)
				{
					//	Get the Axis name
					names[counter] = controller.Parameters.Axes[counter].AxisNameParameter.CachedValue;

					//	Get the data
					double[] axisData = new double[pointsToRetrieve];
					for (int i = 0; i < pointsToRetrieve; i++)
					{
						axisData[i] = data[counter, i];
					}

					// Each axis gets its native scale factor, the rate in Hz and the controller's
					// position scale factor for that axis.
					result[counter] = new AxisFeedbackData(axisData, scaleFactors[counter], rateHz, controller.Information.Axes[counter].PositionScaleFactor);
				}

				counter++;
				axisBit <<= 1;
			}

			// The container holds the period in seconds, not the rate in Hz.
			return new AxesDataContainer<AxisFeedbackData>(result, names, samplingPeriodSec, this.mask);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <param name="progressChangedEventHandler">Progress monitor.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisFeedbackData> Retrieve(int pointsToRetrieve, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// The count-taking overload acts as the delegate for progress-reported retrieval.
			return Data.RetrieveData(controller, pointsToRetrieve, Retrieve, progressChangedEventHandler);
		}
	}
}
