namespace Garvaren.Ensemble.Tasks {
	using System;
	using Garvaren.Ensemble.Information;
	using Garvaren.Ensemble.Parameters;
	using Garvaren.Ensemble.Commands;
	using Garvaren.Ensemble.Properties;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// Represents the dedicated joystick of an Ensemble controller.
	/// </summary>
	public class DedicatedJoystick {
		/// <summary>
		/// Initializes a new instance of the <see cref="DedicatedJoystick"/> class.
		/// </summary>
		/// <param name="controller">The controller.</param>
		/// <param name="task">The task.</param>
		internal DedicatedJoystick(Controller controller, Task task) {
			this.controller = controller;
			this.task = task;
		}

		/// <summary>
		/// Starts this instance.
		/// </summary>
		public void Start() {
			this.Start(1);
		}

		/// <summary>
		/// Starts this instance.
		/// </summary>
		/// <param name="pairNumber">The joystick number to start.</param>
		public void Start(int pairNumber) {
			// Only a controller whose master component is of type Control has a joystick port; any
			// other type raises an InvalidCommand error.
			if (controller.Information.MasterType != ComponentType.Control) {
				// The message text is "JOYSTICK", a '|' separator, and then the resource text.
				string msg = String.Format("JOYSTICK{0}{1}", '|', Resources.DriveDoesNotHaveJoystickPort);
				Garvaren.Ensemble.Exceptions.ExceptionResolver.ResolveThrow(Core.ErrorCode.InvalidCommand, msg);
			}

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.Append("JOYSTICK ");
			// Formatted with en-US culture so the command text does not depend on the local
			// culture; pair 2 gives "JOYSTICK 2".
			sb.Append(InternalUtilities.AlwaysEnUsToString(pairNumber));

			// The command runs in this task's context, so stopping the task's program stops the
			// joystick.
			this.controller.Commands.Execute(sb.ToString(), this.task.Number, false, false);
		}

		/// <summary>
		/// Stops this instance.
		/// </summary>
		public void Stop() {
			// There is no separate stop command; resetting the task ends the joystick command.
			this.task.Program.Stop();
		}

		private Controller controller;
		private Task task;
	}
}
