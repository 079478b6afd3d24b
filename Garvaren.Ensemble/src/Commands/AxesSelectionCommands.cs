using Garvaren.Ensemble.Parameters;
using System;

namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Axis commands collection.
	/// </summary>
	public class AxesSelectionCommands
	{
		#region Constructors
		internal AxesSelectionCommands(Controller controller, Int32 taskNumber)
		{
			this.controller = controller;
			this.taskNumber = taskNumber;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the associated axis commands for axes by the mask provided.  If multiple masks are won, the mask is an ORed result of the masks provided.
		/// </summary>
		/// <param name="axisMasks">Mask for the command.</param>
		/// <returns>Command results.</returns>
		public AxesRootCommands this[params AxisMask[] axisMasks]
		{
			get
			{
				// A new command object is built on each access; the parameter name string is
				// passed along so that argument errors can report it.
				return new AxesRootCommands(this.controller, this.taskNumber, new AxisSelectionEnumerator(this.controller, axisMasks, "axisMasks"));
			}
		}

		/// <summary>
		/// Gets the associated axis commands for axes by the name provided.
		/// </summary>
		/// <param name="axisNames">Name for the command.</param>
		/// <returns>Command results.</returns>
		public AxesRootCommands this[params String[] axisNames]
		{
			get
			{
				return new AxesRootCommands(this.controller, this.taskNumber, new AxisSelectionEnumerator(this.controller, axisNames, "axisNames"));
			}
		}

		/// <summary>
		/// Gets the associated axis commands for the axis number provided.
		/// </summary>
		/// <param name="axisNumbers">Axis number for the command.</param>
		/// <returns>Command results.</returns>
		public AxesRootCommands this[params Int32[] axisNumbers]
		{
			get
			{
				return new AxesRootCommands(this.controller, this.taskNumber, new AxisSelectionEnumerator(this.controller, axisNumbers, "axisNumbers"));
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Gets the associated axis commands for axes by the mask provided.  If multiple masks are won, the mask is an ORed result of the masks provided.
		/// </summary>
		/// <param name="axisMasks">Mask for the command.</param>
		/// <returns>Command results.</returns>
		public AxesRootCommands Select(params AxisMask[] axisMasks)
		{
			// The Select overloads forward to the indexers for languages without indexer support.
			return this[axisMasks];
		}

		/// <summary>
		/// Gets the associated axis commands for axes by the name provided.
		/// </summary>
		/// <param name="axisNames">Name for the command.</param>
		/// <returns>Command results.</returns>
		public AxesRootCommands Select(params String[] axisNames)
		{
			return this[axisNames];
		}

		/// <summary>
		/// Gets the associated axis commands for the axis number provided.
		/// </summary>
		/// <param name="axisNumbers">Axis number for the command.</param>
		/// <returns>Command results.</returns>
		public AxesRootCommands Select(params Int32[] axisNumbers)
		{
			return this[axisNumbers];
		}
		#endregion

		#region Members
		/// <summary>
		/// Controller the command will be sent to.
		/// </summary>
		private readonly Controller controller;

		/// <summary>
		/// Task number the command will be sent to.
		/// </summary>
		private readonly Int32 taskNumber;
		#endregion
	}//AxesSelectionCommands
}//namespace
