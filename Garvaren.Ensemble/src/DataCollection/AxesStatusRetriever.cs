using System.ComponentModel;

using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Status;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Retrieves axis status data.
	/// </summary>
	internal class AxesStatusRetriever : IDataRetriever<AxisStatus[]>
	{
		Controller controller;
		int mask;

		/// <summary>
		/// .Ctor
		/// </summary>
		/// <param name="controller">Controller.</param>
		/// <param name="axisMask">Axis mask.</param>
		internal AxesStatusRetriever(Controller controller, int axisMask)
		{
			this.controller = controller;
			this.mask = axisMask;
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisStatus[]> Retrieve()
		{
			return Retrieve(controller.DataCollection.Status.PointsAllocated);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisStatus[]> Retrieve(int pointsToRetrieve)
		{
			// Zero points gives null, not an empty container.
			if (pointsToRetrieve == 0)
			{ return null; }

			int rate = 0;
			// Eleven rows are allocated for the native call, though only the first ten axes are
			// decoded.
			int[,] data = new int[11, pointsToRetrieve];

			// Fills data with raw drive status words and sets the collection rate through ref.
			Wrapper.dllDumpScopeDataDrvStat(controller, data, ref rate, pointsToRetrieve);

			double period = Global.ConvertDataCollectionRate2Period(rate);

			// Slots for unselected axes stay null, keeping each index equal to its axis number.
			AxisStatus[][] result = new AxisStatus[10][];
			string[] names = new string[10];

			// Axis i is included only when bit i of the mask is set; for example a mask of 6 gives
			// axes 1 and 2.
			var axisBit = 1;
			for (int i = 0; i < 10; i++)
			{
				if ((this.mask & axisBit) > 0)
				{
					AxisStatus[] axis = new AxisStatus[pointsToRetrieve];
					for (int j = 0; j < pointsToRetrieve; j++)
					{ axis[j] = new AxisStatus(data[i, j]); }

					result[i] = axis;
					names[i] = controller.Parameters.Axes[i].AxisNameParameter.CachedValue;
				}

				axisBit <<= 1;
			}

			return new AxesDataContainer<AxisStatus[]>(result, names, period, this.mask);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <param name="progressChangedEventHandler">Progress monitor.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisStatus[]> Retrieve(int pointsToRetrieve, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// Passes the count-taking overload as a delegate so progress reporting wraps the same
			// retrieval.
			return Data.RetrieveData(controller, pointsToRetrieve, Retrieve, progressChangedEventHandler);
		}
	}
}
