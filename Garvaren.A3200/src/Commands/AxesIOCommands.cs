#pragma warning disable 1591    // Disable warnings for missing XML code comments

using System;
using System.Linq;
using System.Text;
using Garvaren.A3200.Information;
using Garvaren.A3200.Status;
using Garvaren.A3200.Tasks;
using Garvaren.A3200.Parameters;
using Garvaren.Common.Collections;
using Garvaren.A3200.Variables;
using Garvaren.A3200.Commands;
namespace Garvaren.A3200.Commands
{
	#region Class AxesIOCommands
	/// <summary>
	/// This class contains all of the axes-based commands for controlling input and output.
	/// </summary>
	public class AxesIOCommands : CommandCategory
	{
		/// <summary>
		/// The constructor binds the controller, task and axis selection that the brake command
		/// acts on.
		/// </summary>
		internal AxesIOCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller,  taskNumber, axisEnumerator) { }

		/// <summary>
		/// Enable or disable the brake on selected axes.
		/// </summary>
		/// <param name="OnOff">Specifies whether to set the brake state to on or off.</param>
		public void Brake(OnOff OnOff)
		{
			// One state is applied to every selected axis, so no per-axis array is taken.
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"BRAKE ");
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");

			}
			// The brake state goes after the axis list, unlike RampType and RampMode, where the
			// value comes before the axes.
			strExecText.Append(" ");
			// The OnOff value is first converted to its underlying numeric form and then to text,
			// so the command carries a number rather than the enum name.
			strExecText.Append(ToString(EnumToBase(OnOff)));
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
	}
	#endregion
}
