using System;
using System.ComponentModel;

using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Status;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Retrieves axis fault data.
	/// </summary>
	internal class AxesFaultRetriever : IDataRetriever<AxisFault[]>
	{
		Controller controller;
		int mask;

		/// <summary>
		/// .Ctor
		/// </summary>
		/// <param name="controller">Controller.</param>
		/// <param name="axisMask">Axis mask.</param>
		internal AxesFaultRetriever(Controller controller, int axisMask)
		{
			this.controller = controller;
			this.mask = axisMask;
		}

		/// <summary>
		/// Retrieves data that has been allocated.
		/// </summary>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisFault[]> Retrieve()
		{
			return Retrieve(controller.DataCollection.Status.PointsAllocated);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisFault[]> Retrieve(int pointsToRetrieve)
		{
			// A count of zero returns null rather than an empty container, so callers must check
			// for null.
			if (pointsToRetrieve == 0)
			{ return null; }

			int rate = 0;
			// The buffer has 11 rows, but only rows 0 to 9 are read below, one per axis.
			int[,] data = new int[11, pointsToRetrieve];

			// The native call fills data and sets rate in place; rate starts at zero only so it
			// can be passed by ref.
			Wrapper.dllDumpScopeDataFltStat(controller, data, ref rate, pointsToRetrieve);

			double period = Global.ConvertDataCollectionRate2Period(rate);

			// Unselected axes keep null entries here and in names, so index i always means axis i.
			AxisFault[][] result = new AxisFault[10][];
			string[] names = new string[10];

			// Bit i of the mask selects axis i, so a mask of 5 (binary 101) fills axes 0 and 2
			// only.
			var axisBit = 1;
			for (int i = 0; i < 10; i++)
			{
				if ((this.mask & axisBit) > 0)
				{
					AxisFault[] axis = new AxisFault[pointsToRetrieve];
					for (int j = 0; j < pointsToRetrieve; j++)
					{ axis[j] = new AxisFault(data[i, j]); }

					result[i] = axis;
					names[i] = controller.Parameters.Axes[i].AxisNameParameter.CachedValue;
				}

				axisBit <<= 1;
			}

			return new AxesDataContainer<AxisFault[]>(result, names, period, this.mask);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <param name="progressChangedEventHandler">Progress monitor.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisFault[]> Retrieve(int pointsToRetrieve, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// The overload taking a count is passed as the delegate, so the progress path reuses
			// the same decoding.
			return Data.RetrieveData(controller, pointsToRetrieve, Retrieve, progressChangedEventHandler);
		}
	}
}
