using System.ComponentModel;

using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Retrieves analog output voltages.
	/// </summary>
	internal class AxesAnalogOutputRetriever : IDataRetriever<AxisAnalogOutputData>
	{
		Controller controller;
		int mask;

		/// <summary>
		/// .Ctor
		/// </summary>
		/// <param name="controller">Controller.</param>
		/// <param name="axisMask">Axis mask.</param>
		internal AxesAnalogOutputRetriever(Controller controller, int axisMask)
		{
			this.controller = controller;
			this.mask = axisMask;
		}

		/// <summary>
		/// Retrieves data that has been allocated.
		/// </summary>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisAnalogOutputData> Retrieve()
		{
			return Retrieve(controller.DataCollection.Status.PointsAllocated);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisAnalogOutputData> Retrieve(int pointsToRetrieve)
		{
			// Returns null when zero points are requested.
			if (pointsToRetrieve == 0)
			{ return null; }

			int rate = 0;
			// Eleven rows are passed to the native call, and only rows 0 to 9 are decoded into
			// axes.
			double[,] data = new double[11, pointsToRetrieve];

			// Writes output voltages into data and the rate into rate through ref.
			Wrapper.dllDumpScopeDataAOut(controller, data, ref rate, pointsToRetrieve);

			double period = Global.ConvertDataCollectionRate2Period(rate);

			// Unselected axes leave null entries so each index still names its axis.
			AxisAnalogOutputData[] result = new AxisAnalogOutputData[10];
			string[] names = new string[10];

			// Axis i is kept only if bit i of the mask is set; a mask of 3 gives axes 0 and 1.
			var axisBit = 1;
			for (int i = 0; i < 10; i++)
			{
				if ((this.mask & axisBit) > 0)
				{
					// Each selected row is copied into its own array before wrapping.
					double[] axis = new double[pointsToRetrieve];
					for (int j = 0; j < pointsToRetrieve; j++)
					{ axis[j] = data[i, j]; }

					result[i] = new AxisAnalogOutputData(axis);
					names[i] = controller.Parameters.Axes[i].AxisNameParameter.CachedValue;
				}

				axisBit <<= 1;
			}

			return new AxesDataContainer<AxisAnalogOutputData>(result, names, period, this.mask);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <param name="progressChangedEventHandler">Progress monitor.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisAnalogOutputData> Retrieve(int pointsToRetrieve, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// The count-taking overload serves as the delegate for progress-reported retrieval.
			return Data.RetrieveData(controller, pointsToRetrieve, Retrieve, progressChangedEventHandler);
		}
	}
}
