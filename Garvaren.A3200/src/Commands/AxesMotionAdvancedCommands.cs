/*
 * Builds HOMEASYNC command text from the axis selection held by the base class and sends it to the
 * controller for this object's task. Both methods copy the selection, throw on an empty one,
 * append each selected axis name followed by a space, and pass the finished string to
 * ExecuteInternal.
 */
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
	#region Class AxesMotionAdvancedCommands
	/// <summary>
	/// This class contains all of the axes-based commands for controlling advanced motion profiles.
	/// </summary>
	public class AxesMotionAdvancedCommands : CommandCategory
	{
		/// <summary>
		/// The controller, task number and axis selection given here become the Controller,
		/// TaskNumber and AxisEnumerator that both methods read.
		/// </summary>
		internal AxesMotionAdvancedCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller,  taskNumber, axisEnumerator) { }

		/// <summary>
		/// Command the selected axes to begin their homing routine.
		/// </summary>
		public void HomeAsync()
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"HOMEASYNC ");
			// The check runs before anything is sent, so an empty selection throws and issues no
			// command.
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			for(int i=0;i<tempAxes.Count; i++)
			{
				// Each selection entry indexes Controller.Information.Axes; for axes named X and Y
				// the text becomes "HOMEASYNC X Y ".
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");

			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
		
		/// <summary>
		/// Command the selected axes to begin their homing routine, conditionally.
		/// </summary>
		public void HomeAsyncConditional()
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"HOMEASYNC ");
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");

			}
			// With one axis X the final text is "HOMEASYNC X  CONDITIONAL", since the space after
			// the last axis name and this space both remain.
			strExecText.Append(" ");
			strExecText.Append(@"CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
	}
	#endregion
}
