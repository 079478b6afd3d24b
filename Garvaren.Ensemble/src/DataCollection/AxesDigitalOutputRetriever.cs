using System.ComponentModel;

using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Retrieves digital output statuses.
	/// </summary>
	internal class AxesDigitalOutputRetriever : IDataRetriever<AxisDigitalOutputData>
	{
		Controller controller;
		int mask;

		/// <summary>
		/// .Ctor
		/// </summary>
		/// <param name="controller">Controller.</param>
		/// <param name="axisMask">Axis mask.</param>
		internal AxesDigitalOutputRetriever(Controller controller, int axisMask)
		{
			this.controller = controller;
			this.mask = axisMask;
		}

		/// <summary>
		/// Retrieves data that has been allocated.
		/// </summary>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisDigitalOutputData> Retrieve()
		{
			return Retrieve(controller.DataCollection.Status.PointsAllocated);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisDigitalOutputData> Retrieve(int pointsToRetrieve)
		{
			// A request for zero points returns null.
			if (pointsToRetrieve == 0)
			{ return null; }

			int rate = 0;
			// The native call gets eleven rows, but only rows 0 to 9 are turned into axis data.
			int[,] data = new int[11, pointsToRetrieve];

			// Writes output state words into data and the rate into rate through ref.
			Wrapper.dllDumpScopeDataDOut(controller, data, ref rate, pointsToRetrieve);

			double period = Global.ConvertDataCollectionRate2Period(rate);

			// Unselected axes stay null so each index equals its axis number.
			AxisDigitalOutputData[] result = new AxisDigitalOutputData[10];
			string[] names = new string[10];

			// Axis i is included when bit i of the mask is set; a mask of 16 keeps axis 4.
			var axisBit = 1;
			for (int i = 0; i < 10; i++)
			{
				if ((this.mask & axisBit) > 0)
				{
					// Each selected row is copied into its own array before wrapping.
					int[] axis = new int[pointsToRetrieve];
					for (int j = 0; j < pointsToRetrieve; j++)
					{ axis[j] = data[i, j]; }

					result[i] = new AxisDigitalOutputData(axis);
					names[i] = controller.Parameters.Axes[i].AxisNameParameter.CachedValue;
				}

				axisBit <<= 1;
			}

			return new AxesDataContainer<AxisDigitalOutputData>(result, names, period, this.mask);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <param name="progressChangedEventHandler">Progress monitor.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisDigitalOutputData> Retrieve(int pointsToRetrieve, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// Passes the count-taking overload as the delegate for progress-reported retrieval.
			return Data.RetrieveData(controller, pointsToRetrieve, Retrieve, progressChangedEventHandler);
		}
	}
}
