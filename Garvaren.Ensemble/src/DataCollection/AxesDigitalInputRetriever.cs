using System.ComponentModel;

using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Retrieves digital input statuses.
	/// </summary>
	internal class AxesDigitalInputRetriever : IDataRetriever<AxisDigitalInputData>
	{
		Controller controller;
		int mask;

		/// <summary>
		/// .Ctor
		/// </summary>
		/// <param name="controller">Controller.</param>
		/// <param name="axisMask">Axis mask.</param>
		internal AxesDigitalInputRetriever(Controller controller, int axisMask)
		{
			this.controller = controller;
			this.mask = axisMask;
		}

		/// <summary>
		/// Retrieves data that has been allocated.
		/// </summary>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisDigitalInputData> Retrieve()
		{
			return Retrieve(controller.DataCollection.Status.PointsAllocated);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisDigitalInputData> Retrieve(int pointsToRetrieve)
		{
			// Zero points yields null instead of an empty container.
			if (pointsToRetrieve == 0)
			{ return null; }

			int rate = 0;
			// Eleven rows are handed to the native call; only the first ten, one per axis, are
			// used.
			int[,] data = new int[11, pointsToRetrieve];

			// Fills data with input state words and sets the rate through ref.
			Wrapper.dllDumpScopeDataDIn(controller, data, ref rate, pointsToRetrieve);

			double period = Global.ConvertDataCollectionRate2Period(rate);

			// Null entries mark unselected axes so indexes still match axis numbers.
			AxisDigitalInputData[] result = new AxisDigitalInputData[10];
			string[] names = new string[10];

			// Bit i of the mask picks axis i; a mask of 8 keeps axis 3 only.
			var axisBit = 1;
			for (int i = 0; i < 10; i++)
			{
				if ((this.mask & axisBit) > 0)
				{
					// Each selected row is copied into its own array before wrapping.
					int[] axis = new int[pointsToRetrieve];
					for (int j = 0; j < pointsToRetrieve; j++)
					{ axis[j] = data[i, j]; }

					result[i] = new AxisDigitalInputData(axis);
					names[i] = controller.Parameters.Axes[i].AxisNameParameter.CachedValue;
				}

				axisBit <<= 1;
			}

			return new AxesDataContainer<AxisDigitalInputData>(result, names, period, this.mask);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <param name="progressChangedEventHandler">Progress monitor.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisDigitalInputData> Retrieve(int pointsToRetrieve, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// The count-taking overload is the delegate used for progress-reported retrieval.
			return Data.RetrieveData(controller, pointsToRetrieve, Retrieve, progressChangedEventHandler);
		}
	}
}
