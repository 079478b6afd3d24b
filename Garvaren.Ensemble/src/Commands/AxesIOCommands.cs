using System;
using System.Text;

namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Exposes commands relating to the I/O functionality of the controller.
	/// </summary>
	public class AxesIOCommands : CommandCategory
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AxesIOCommands"/> class.
		/// </summary>
		/// <param name="controller">The target controller.</param>
		/// <param name="taskNumber">The target task number.</param>
		/// <param name="axisEnumerator">The target axis.</param>
		internal AxesIOCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
		}

		/// <summary>
		/// Turns the servo brake on or off for the <see cref="CommandCategory.AxisEnumerator">selected axes</see>.
		/// </summary>
		/// <param name="OnOff"> <paramref name="OnOff"/> must be one of the values in <see cref="OnOff"/>.</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void Brake(OnOff OnOff)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("BRAKE ");
			// An empty selection throws before the BRAKE command is sent.
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
			}
			// The on/off value follows the whole axis list, giving "BRAKE @a @b  v".
			sb.Append(" ");
			sb.Append(ToString(OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}
	}
}
