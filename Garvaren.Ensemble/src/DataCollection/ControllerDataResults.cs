using System.Diagnostics.CodeAnalysis;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Parameters;
using Garvaren.Ensemble.Status;
using Garvaren.Common;

namespace Garvaren.Ensemble.DataCollection
{
	/// <summary>
	/// Controller data results
	/// </summary>
	public class ControllerDataResults
	{
		#region Members

		/// <summary>
		/// Holds one sample per recorded point for the controller-level record, the one that
		/// carries the program counter.
		/// </summary>
		private Controller controller;
		private CollectionResults[] results;
		private double collectionPeriod;
		private AxesDataResults axes;

		#endregion Members

		#region Properties


		/// <summary>
		/// Returns the number of valid samples
		/// </summary>
		public int Count
		{
			get
			{
				// Equals the number of points requested at retrieval, including points the
				// controller may not have filled.
				return this.results.Length;
			}
		}


		/// <summary>
		/// The program counters for the sample.
		/// </summary>
		public int[] ProgramCounter
		{
			get
			{
				// A new array is built on every read, so changes to the result never touch the
				// stored samples.
				int[] cnt = new int[this.Count];

				for (int i = 0; i < cnt.Length; i++)
				{
					cnt[i] = results[i].ProgramCounter;
				}

				return cnt;
			}
		}

		/// <summary>
		/// Collection period (given in seconds)
		/// </summary>
		public double CollectionPeriod
		{
			get { return collectionPeriod; }
		}

		internal ControllerDataResults(
			Controller controller,
			CollectionResults[] results,
			AxesDataResults axes,
			double collectionPeriod
			)
		{
			this.controller = controller;
			this.results = results;
			this.collectionPeriod = collectionPeriod;
			this.axes = axes;
		}


		/// <summary>
		/// The axes results
		/// </summary>
		public AxesDataResults Axes { get { return this.axes; } }
		#endregion Properties
	}
}
