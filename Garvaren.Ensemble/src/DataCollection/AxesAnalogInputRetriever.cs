using System.ComponentModel;

using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Retrieves analog input voltages.
	/// </summary>
	internal class AxesAnalogInputRetriever : IDataRetriever<AxisAnalogInputData>
	{
		Controller controller;
		int mask;

		/// <summary>
		/// .Ctor
		/// </summary>
		/// <param name="controller">Controller.</param>
		/// <param name="axisMask">Axis mask.</param>
		internal AxesAnalogInputRetriever(Controller controller, int axisMask)
		{
			this.controller = controller;
			this.mask = axisMask;
		}

		/// <summary>
		/// Retrieves data that has been allocated.
		/// </summary>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisAnalogInputData> Retrieve()
		{
			return Retrieve(controller.DataCollection.Status.PointsAllocated);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisAnalogInputData> Retrieve(int pointsToRetrieve)
		{
			// No points means null is returned, not an empty result.
			if (pointsToRetrieve == 0)
			{ return null; }

			int rate = 0;
			// The native call expects eleven rows; rows 0 to 9 map to axes and the last row is
			// never read.
			double[,] data = new double[11, pointsToRetrieve];

			// Writes voltages into data and the collection rate into rate through ref.
			Wrapper.dllDumpScopeDataAIn(controller, data, ref rate, pointsToRetrieve);

			double period = Global.ConvertDataCollectionRate2Period(rate);

			// Entries for unselected axes remain null so positions line up with axis numbers.
			AxisAnalogInputData[] result = new AxisAnalogInputData[10];
			string[] names = new string[10];

			// Bit i of the mask selects axis i; a mask of 1 yields axis 0 only.
			var axisBit = 1;
			for (int i = 0; i < 10; i++)
			{
				if ((this.mask & axisBit) > 0)
				{
					// Each selected axis row is copied out of the two-dimensional buffer into its
					// own array.
					double[] axis = new double[pointsToRetrieve];
					for (int j = 0; j < pointsToRetrieve; j++)
					{ axis[j] = data[i, j]; }

					result[i] = new AxisAnalogInputData(axis);
					names[i] = controller.Parameters.Axes[i].AxisNameParameter.CachedValue;
				}

				axisBit <<= 1;
			}

			return new AxesDataContainer<AxisAnalogInputData>(result, names, period, this.mask);
		}

		/// <summary>
		/// Retrieves data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <param name="progressChangedEventHandler">Progress monitor.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<AxisAnalogInputData> Retrieve(int pointsToRetrieve, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// Uses the count-taking overload as the delegate for progress-reported retrieval.
			return Data.RetrieveData(controller, pointsToRetrieve, Retrieve, progressChangedEventHandler);
		}
	}
}
