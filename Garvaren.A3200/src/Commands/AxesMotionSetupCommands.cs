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
	#region Class AxesMotionSetupCommands
	/// <summary>
	/// This class contains all of the axes-based commands for controlling motion profiles and offsets.
	/// </summary>
	public class AxesMotionSetupCommands : CommandCategory
	{
		/// <summary>
		/// Axis selection, task number and controller are fixed per instance, so every command
		/// built here runs on that one task against those axes.
		/// </summary>
		internal AxesMotionSetupCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller,  taskNumber, axisEnumerator) { }

		/// <summary>
		/// Select the ramp type for the specified axes.
		/// </summary>
		/// <param name="Type">The ramp type to use for the specified axes.</param>
		public void RampType(RampType Type)
		{
			// The selection is read once into a local so the count check and the loop both see the
			// same axes.
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			// The command keyword comes first, then the ramp type, then the axis names, each
			// followed by a single space.
			strExecText.Append(@"RAMP TYPE ");
			strExecText.Append(ToString(Type));
			strExecText.Append(" ");
			// The axis check comes after the prefix is built, so an empty selection throws before
			// anything reaches the controller.
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			for(int i=0;i<tempAxes.Count; i++)
			{
				// Each selected index is turned into the axis name the controller knows, so the
				// text carries names rather than numbers.
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");

			}
			// The text is sent on this instance's task; a trailing space is left after the last
			// axis name.
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
		
		/// <summary>
		/// Select the ramp mode for the specified axes.
		/// </summary>
		/// <param name="Mode">The ramp mode to use for the specified axes.</param>
		public void RampMode(RampMode Mode)
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"RAMP MODE ");
			// The mode goes before the axis list, so one mode applies to every selected axis.
			strExecText.Append(ToString(Mode));
			strExecText.Append(" ");
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");

			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
		
		/// <summary>
		/// Set the rate of acceleration and deceleration for the specified axes.
		/// </summary>
		/// <param name="Value">An array of doubles representing the value to apply to each axis.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="Value"/> must match the number of axes specified.</exception>
		public void RampRate(double[] Value)
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"RAMP RATE ");
			// The empty-selection check runs before the length check, so with no axes selected the
			// selection error is reported even if the array length is also wrong.
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			// One value per axis is required; Value[i] pairs with the i-th selected axis, so a
			// short or long array would leave axes without values or values without axes.
			if (Value.Length != tempAxes.Count)
			{
				throw new ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");
				// Pairs come out as name then value, for example two axes with 10 and 20 give
				// "RAMP RATE <name1> 10 <name2> 20 ".
				strExecText.Append(this.ToString(Value[i]));
				strExecText.Append(@" ");
			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
		
		/// <summary>
		/// Set the rate of acceleration for the specified axes.
		/// </summary>
		/// <param name="Value">An array of doubles representing the value to apply to each axis.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="Value"/> must match the number of axes specified.</exception>
		public void RampRateAccel(double[] Value)
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"RAMP RATE ");
			// ACCEL follows RATE so only acceleration changes, and deceleration keeps its current
			// rate.
			strExecText.Append(@"ACCEL ");
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != tempAxes.Count)
			{
				throw new ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");
				strExecText.Append(this.ToString(Value[i]));
				strExecText.Append(@" ");
			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
		/// <summary>
		/// Set the rate of deceleration for the specified axes.
		/// </summary>
		/// <param name="Value">An array of doubles representing the value to apply to each axis.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="Value"/> must match the number of axes specified.</exception>
		public void RampRateDecel(double[] Value)
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"RAMP RATE ");
			// DECEL follows RATE so only deceleration changes, and acceleration keeps its current
			// rate.
			strExecText.Append(@"DECEL ");
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != tempAxes.Count)
			{
				throw new ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");
				strExecText.Append(this.ToString(Value[i]));
				strExecText.Append(@" ");
			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
		
		/// <summary>
		/// Set the rate of acceleration and deceleration for the specified axes as a function of time.
		/// </summary>
		/// <param name="Value">An array of doubles representing the value to apply to each axis.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="Value"/> must match the number of axes specified.</exception>
		public void RampTime(double[] Value)
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			// TIME takes the place of RATE, so each value is read as a ramp time and not as a
			// rate.
			strExecText.Append(@"RAMP TIME ");
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != tempAxes.Count)
			{
				throw new ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");
				strExecText.Append(this.ToString(Value[i]));
				strExecText.Append(@" ");
			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
		
		/// <summary>
		/// Set the rate of acceleration for the specified axes as a function of time.
		/// </summary>
		/// <param name="Value">An array of doubles representing the value to apply to each axis.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="Value"/> must match the number of axes specified.</exception>
		public void RampTimeAccel(double[] Value)
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"RAMP TIME ");
			// ACCEL follows TIME so only the acceleration time is set.
			strExecText.Append(@"ACCEL ");
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != tempAxes.Count)
			{
				throw new ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");
				strExecText.Append(this.ToString(Value[i]));
				strExecText.Append(@" ");
			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
		/// <summary>
		/// Set the rate of deceleration for the specified axes as a function of time.
		/// </summary>
		/// <param name="Value">An array of doubles representing the value to apply to each axis.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="Value"/> must match the number of axes specified.</exception>
		public void RampTimeDecel(double[] Value)
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"RAMP TIME ");
			// DECEL follows TIME so only the deceleration time is set.
			strExecText.Append(@"DECEL ");
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != tempAxes.Count)
			{
				throw new ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");
				strExecText.Append(this.ToString(Value[i]));
				strExecText.Append(@" ");
			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
		
		/// <summary>
		/// Set the position offset for the specified axes.
		/// </summary>
		/// <param name="Value">An array of doubles representing the value to apply to each axis.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="Value"/> must match the number of axes specified.</exception>
		public void PosOffsetSet(double[] Value)
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"POSOFFSET ");
			strExecText.Append(@"SET ");
			// Offsets are set per axis; each value is paired with its axis name in selection
			// order.
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != tempAxes.Count)
			{
				throw new ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");
				strExecText.Append(this.ToString(Value[i]));
				strExecText.Append(@" ");
			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
		
		/// <summary>
		/// Clear the position offset for the selected axes.
		/// </summary>
		public void PosOffsetClear()
		{
			AxisSelectionEnumerator tempAxes = AxisEnumerator;
			StringBuilder strExecText = new StringBuilder();
			strExecText.Append(@"POSOFFSET ");
			// CLEAR takes no values, so no array length is checked; only a non-empty selection is
			// needed.
			strExecText.Append(@"CLEAR ");
			if (tempAxes.Count <=  0) throw new ArgumentOutOfRangeException(tempAxes.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			for(int i=0;i<tempAxes.Count; i++)
			{
				strExecText.Append(this.Controller.Information.Axes[tempAxes[i]].Name);
				strExecText.Append(@" ");

			}
			this.Controller.Commands.ExecuteInternal(TaskNumber, strExecText.ToString());
		}
	}
	#endregion
}
