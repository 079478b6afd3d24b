using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.LabVIEW;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.LabVIEW.Commands
{
	/// <summary>
	/// Command category for all of the root-level commands on a collection of axes.
	/// </summary>
	public class AxesRootCommands : CommandCategory
	{
		#region Constructor

		/// <summary>
		/// Launches the axes root commands category.
		/// </summary>
		/// <param name="controller">Controller to launch the commands on.</param>
		/// <param name="taskNumber">Task to launch the commands on.</param>
		/// <param name="axisEnumerator">Axes to launch the commands on.</param>
		internal AxesRootCommands(Controller controller, int taskNumber,
			AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
			// Motion and IO receive the same controller, task number and axis enumerator, so both
			// act on the selection this category was built with. Each is created once here, and
			// its property always returns that instance.
			Motion_ = new AxesMotionCommands(controller, taskNumber, axisEnumerator);
			IO_ = new AxesIOCommands(controller, taskNumber, axisEnumerator);
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets the motion subcategory.
		/// </summary>
		public AxesMotionCommands Motion
		{
			get
			{
				return Motion_;
			}
		}
		/// <summary>
		/// Gets the IO subcategory.
		/// </summary>
		public AxesIOCommands IO
		{
			get
			{
				return IO_;
			}
		}

		#endregion
		#region Fields

		private AxesMotionCommands Motion_;
		private AxesIOCommands IO_;

		#endregion
	}
}
