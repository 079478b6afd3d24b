using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Contains the axes based commands like MOA, MARAP, etc.
	/// </summary>
	public class AxesRootCommands : CommandCategory
	{
		private AxesMotionCommands Motion_;
		private AxesIOCommands IO_;
		/// <summary>
		/// Initializes a new instance of the <see cref="AxesRootCommands" /> class.
		/// </summary>
		/// <param name="controller"> Controller instance to use with commands. </param>
		/// <param name="taskNumber"> Task number to use with commands. </param>
		/// <param name="axisEnumerator"> Axis enumerator to use with commands. </param>
		internal AxesRootCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator): base(controller, taskNumber, axisEnumerator)
		{
			// The sub-groups are created once and share this group's controller, task number and
			// axis selection, so commands issued through Motion or IO act on the same axes.
			Motion_ = new AxesMotionCommands(controller, taskNumber, axisEnumerator);
			IO_ = new AxesIOCommands(controller, taskNumber, axisEnumerator);
		}

		/// <summary>
		/// Contains the commands for motion.
		/// </summary>
		public AxesMotionCommands Motion { get { return Motion_; } }

		/// <summary>
		/// Contains the commands for manipulating discrete and analog IO on the controller.
		/// </summary>
		public AxesIOCommands IO { get { return IO_; } }
	}
}
