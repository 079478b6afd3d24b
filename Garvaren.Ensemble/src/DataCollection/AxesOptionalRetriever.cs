using System.ComponentModel;

using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Retrives optional axes data.
	/// </summary>
	public class AxesOptionalRetriever
	{
		Controller controller;
		int mask;

		/// <summary>
		/// .Ctor
		/// </summary>
		/// <param name="controller">Controller.</param>
		/// <param name="axisMask">Axis mask.</param>
		internal AxesOptionalRetriever(Controller controller, int axisMask)
		{
			this.controller = controller;
			this.mask = axisMask;
		}

		/// <summary>
		/// Retrieves optional data that has been allocated.
		/// </summary>
		/// <param name="optionalNumber">Optional data to retrieve.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<double[]> Retrieve(OptionalDataNumber optionalNumber)
		{
			return Retrieve(controller.DataCollection.Status.PointsAllocated, optionalNumber);
		}

		/// <summary>
		/// Retrieves optional data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <param name="optionalNumber">Optional data to retrieve.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<double[]> Retrieve(int pointsToRetrieve, OptionalDataNumber optionalNumber)
		{
			// Zero points returns null before any native call.
			if (pointsToRetrieve == 0)
			{ return null; }

			int rate = 0;
			// Eleven rows are passed to the native call; rows 0 to 9 map to axes.
			double[,] data = new double[11, pointsToRetrieve];

			// The enum value is passed as an integer to pick which optional channel to dump.
			Wrapper.dllDumpScopeDataOpt(controller, (int) optionalNumber, data, ref rate, pointsToRetrieve);

			double period = Global.ConvertDataCollectionRate2Period(rate);

			// Unselected axes keep null entries so indexes still match axis numbers.
			double[][] result = new double[10][];
			string[] names = new string[10];

			// Bit i of the mask selects axis i; a mask of 5 gives axes 0 and 2.
			var axisBit = 1;
			for (int i = 0; i < 10; i++)
			{
				if ((this.mask & axisBit) > 0)
				{
					double[] axis = new double[pointsToRetrieve];
					for (int j = 0; j < pointsToRetrieve; j++)
					{ axis[j] = data[i, j]; }

					result[i] = axis;
					names[i] = controller.Parameters.Axes[i].AxisNameParameter.CachedValue;
					// Scaling changes the axis array in place, using the source chosen for this
					// axis and channel, so it must follow the copy into result.
					Data.ScaleOptionalData(result[i], controller.DataCollection.GetDataSource(i, optionalNumber), controller.Information.Axes[i]);
				}

				axisBit <<= 1;
			}

			return new AxesDataContainer<double[]>(result, names, period, this.mask);
		}

		/// <summary>
		/// Retrieves optional data.
		/// </summary>
		/// <param name="pointsToRetrieve">Points to retrieve.</param>
		/// <param name="optionalNumber">Optional data to retrieve.</param>
		/// <param name="progressChangedEventHandler">Progress monitor.</param>
		/// <returns>Axes data.</returns>
		public AxesDataContainer<double[]> Retrieve(int pointsToRetrieve, OptionalDataNumber optionalNumber, ProgressChangedEventHandler progressChangedEventHandler)
		{
			// A lambda captures optionalNumber because the progress helper calls back with the
			// point count alone.
			return Data.RetrieveData<AxesDataContainer<double[]>>(controller, pointsToRetrieve, (points) => { return Retrieve(points, optionalNumber); }, progressChangedEventHandler);
		}

		#region Select Methods
		/// <summary>
		/// Applies the same channel and source to each axis the selector yields, one axis at a
		/// time.
		/// </summary>
		void Select(AxisSelectionEnumerator axisSelector, OptionalDataNumber optionalData, OptionalDataSource dataSource)
		{
			for (int i = 0; i < axisSelector.Count; i++)
			{
				controller.DataCollection.SelectOptionalData(axisSelector[i], optionalData, dataSource);
			}
		}

		/// <summary>
		/// Same as Select, but the memory location is passed on with each axis.
		/// </summary>
		void SelectMemory(AxisSelectionEnumerator axisSelector, OptionalDataNumber optionalData, OptionalMemoryDataSource dataSource, int memoryLocation)
		{
			for (int i = 0; i < axisSelector.Count; i++)
			{
				controller.DataCollection.SelectOptionalDataMemory(axisSelector[i], optionalData, dataSource, memoryLocation);
			}
		}

		/// <summary>
		/// Selects the data source for the given optional data number.
		/// </summary>
		/// <param name="axisNumber">Axis to affect.</param>
		/// <param name="optionalData">Which optional data to sample.</param>
		/// <param name="dataSource">Data source.</param>
		public void Select(int axisNumber, OptionalDataNumber optionalData, OptionalDataSource dataSource)
		{
			// The selector is built from a single axis number, with "axisNumber" as the argument
			// name it is given.
			Select(new AxisSelectionEnumerator(controller, new int[] { axisNumber }, "axisNumber"), optionalData, dataSource);
		}

		/// <summary>
		/// Selects the data source for the given optional data number.
		/// </summary>
		/// <param name="axisName">Axis to affect.</param>
		/// <param name="optionalData">Which optional data to sample.</param>
		/// <param name="dataSource">Data source.</param>
		public void Select(string axisName, OptionalDataNumber optionalData, OptionalDataSource dataSource)
		{
			// The name is wrapped in a single-element array; "axisNumber" is still the argument
			// name handed to the selector.
			Select(new AxisSelectionEnumerator(controller, new string[] { axisName }, "axisNumber"), optionalData, dataSource);
		}

		/// <summary>
		/// Selects the data source for the given optional data number.
		/// </summary>
		/// <param name="axisMask">Axis to affect.</param>
		/// <param name="optionalData">Which optional data to sample.</param>
		/// <param name="dataSource">Data source.</param>
		public void Select(AxisMask axisMask, OptionalDataNumber optionalData, OptionalDataSource dataSource)
		{
			// All axes in the mask receive the same channel and source.
			Select(new AxisSelectionEnumerator(controller, axisMask, "axisNumber"), optionalData, dataSource);
		}

		/// <summary>
		/// Selects the data source for the given optional data number.
		/// </summary>
		/// <param name="axisNumber">Axis to affect.</param>
		/// <param name="optionalData">Which optional data to sample.</param>
		/// <param name="dataSource">Data source.</param>
		/// <param name="memoryLocation">Memory location to affect (only applies with a variable).</param>
		public void SelectMemory(int axisNumber, OptionalDataNumber optionalData, OptionalMemoryDataSource dataSource, int memoryLocation)
		{
			// Wraps a single axis number, so only that axis is changed.
			SelectMemory(new AxisSelectionEnumerator(controller, new int[] { axisNumber }, "axisNumber"), optionalData, dataSource, memoryLocation);
		}

		/// <summary>
		/// Selects the data source for the given optional data number.
		/// </summary>
		/// <param name="axisName">Axis to affect.</param>
		/// <param name="optionalData">Which optional data to sample.</param>
		/// <param name="dataSource">Data source.</param>
		/// <param name="memoryLocation">Memory location to affect (only applies with a variable).</param>
		public void SelectMemory(string axisName, OptionalDataNumber optionalData, OptionalMemoryDataSource dataSource, int memoryLocation)
		{
			// A single axis name is wrapped, still labelled "axisNumber" for the selector.
			SelectMemory(new AxisSelectionEnumerator(controller, new string[] { axisName }, "axisNumber"), optionalData, dataSource, memoryLocation);
		}

		/// <summary>
		/// Selects the data source for the given optional data number.
		/// </summary>
		/// <param name="axisMask">Axis to affect.</param>
		/// <param name="optionalData">Which optional data to sample.</param>
		/// <param name="dataSource">Data source.</param>
		/// <param name="memoryLocation">Memory location to affect (only applies with a variable).</param>
		public void SelectMemory(AxisMask axisMask, OptionalDataNumber optionalData, OptionalMemoryDataSource dataSource, int memoryLocation)
		{
			// Every axis in the mask is given the same channel, memory source and location.
			SelectMemory(new AxisSelectionEnumerator(controller, axisMask, "axisNumber"), optionalData, dataSource, memoryLocation);
		}
		#endregion
	}
}
