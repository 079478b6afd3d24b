/*
 * Builds controller command text for status queries on axes, tasks and the whole system, and sends
 * it through the controller's command executor on the task this object was created with. The query
 * methods assign the result of AXISSTATUS, TASKSTATUS or SYSTEMSTATUS to the immediate-command
 * return variable. When run in the foreground, they hand back the executor's result as a double.
 * The Fast methods instead emit AXISSTATUSFAST or TASKSTATUSFAST statements that name a controller
 * variable and a sample rate, and return nothing. Every method can either block on execution or
 * hand it to a background runner.
 */
using System;
using Garvaren.A3200.Commands;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.LabVIEW;
using Garvaren.A3200.Status;

namespace Garvaren.A3200.LabVIEW.Commands
{
	/// <summary>
	/// Holds no state of its own; the controller, task number and axis enumerator all live in the
	/// base category, so every command from one instance runs on the same task.
	/// </summary>
	public class StatusCommands : CommandCategory
	{
		/// <summary>
		/// Internal, so instances are only created by library code that already owns a controller
		/// and a task number.
		/// </summary>
		internal StatusCommands( Controller controller, Int32 taskNumber, AxisSelectionEnumerator axisEnumerator ) : base( controller, taskNumber, axisEnumerator )
		{
		}


		/// <summary>
		/// The command text takes the form RET = AXISSTATUS(a, d), where RET is the return variable
		/// name and a and d are the outputs of ToString for the axis name and the signal's base
		/// value.
		/// </summary>
		public double AxisStatus(Boolean executeInBgThread, System.Int32 Axis, Garvaren.A3200.Status.AxisStatusSignal DataItem)
		{
			// The integer overload turns an axis index into the axis name through the controller's
			// axis list, so the emitted command always names the axis rather than giving its
			// index.
			var axisName = base.Controller.Information.Axes[Axis].Name;
			
			
			
			
			var commandText = new System.Text.StringBuilder();
			// Assigning the function to this return variable is what lets ExecuteInternal hand a
			// value back; the Fast commands below omit it and so return nothing.
			commandText.Append(Global.ImmediateCommandsReturnVariableName);
			commandText.Append(" = AXISSTATUS(");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(")");
			
			
			// Foreground path: blocks until ExecuteInternal returns, then casts its object result
			// to double.
			if (! executeInBgThread)
			{
				return (double)base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				// The lambda captures the finished builder and only calls ToString when the
				// background runner invokes it; nothing appends to the builder after this point,
				// so the text it sends is the same.
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
				
				// The background path cannot wait for the controller's value, so callers get 0
				// whether or not the query later succeeds. A real status of 0 and a background
				// call look the same.
				return 0;
			}
		}

		/// <summary>
		/// Same as the integer overload, but the caller's string goes into the command as the axis
		/// name without any lookup against the controller's axis list.
		/// </summary>
		public double AxisStatus(Boolean executeInBgThread, System.String Axis, Garvaren.A3200.Status.AxisStatusSignal DataItem)
		{
			var axisName = Axis;
			
			
			
			
			var commandText = new System.Text.StringBuilder();
			commandText.Append(Global.ImmediateCommandsReturnVariableName);
			commandText.Append(" = AXISSTATUS(");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(")");
			
			
			if (! executeInBgThread)
			{
				return (double)base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
				
				return 0;
			}
		}

		/// <summary>
		/// Adds a third argument after the signal, for signals that need an extra selector value.
		/// </summary>
		public double AxisStatus(Boolean executeInBgThread, System.Int32 Axis, Garvaren.A3200.Status.AxisStatusSignal DataItem, Int32 AdditionalData)
		{
			var axisName = base.Controller.Information.Axes[Axis].Name;
			
			
			
			
			var commandText = new System.Text.StringBuilder();
			commandText.Append(Global.ImmediateCommandsReturnVariableName);
			commandText.Append(" = AXISSTATUS(");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(", ");
            // AdditionalData is converted to float before formatting, so it is written with the
            // same ToString overload used for other numeric arguments.
            commandText.Append(ToString((float)AdditionalData));
			commandText.Append(")");
			
			
			if (! executeInBgThread)
			{
				return (double)base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
				
				return 0;
			}
		}

		public double AxisStatus(Boolean executeInBgThread, System.String Axis, Garvaren.A3200.Status.AxisStatusSignal DataItem, Int32 AdditionalData)
		{
			var axisName = Axis;
			
			
			
			
			var commandText = new System.Text.StringBuilder();
			commandText.Append(Global.ImmediateCommandsReturnVariableName);
			commandText.Append(" = AXISSTATUS(");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(", ");
            commandText.Append(ToString((float)AdditionalData));
			commandText.Append(")");
			
			
			if (! executeInBgThread)
			{
				return (double)base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
				
				return 0;
			}
		}

		/// <summary>
		/// The task is written as its enum's base value, not as this object's own task number; that
		/// number only chooses which task runs the query.
		/// </summary>
		public double TaskStatus(Boolean executeInBgThread, TaskId Task, Garvaren.A3200.Status.TaskStatusSignal DataItem)
		{
			var commandText = new System.Text.StringBuilder();
			commandText.Append(Global.ImmediateCommandsReturnVariableName);
			commandText.Append(" = TASKSTATUS(");
			commandText.Append(ToString(EnumToBase(Task)));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(")");
			
			
			if (! executeInBgThread)
			{
				return (double)base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
				
				return 0;
			}
		}

		public double TaskStatus(Boolean executeInBgThread, TaskId Task, Garvaren.A3200.Status.TaskStatusSignal DataItem, Int32 AdditionalData)
		{
			var commandText = new System.Text.StringBuilder();
			commandText.Append(Global.ImmediateCommandsReturnVariableName);
			commandText.Append(" = TASKSTATUS(");
			commandText.Append(ToString(EnumToBase(Task)));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(", ");
            commandText.Append(ToString((float)AdditionalData));
			commandText.Append(")");
			
			
			if (! executeInBgThread)
			{
				return (double)base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
				
				return 0;
			}
		}

		/// <summary>
		/// A system query has no axis or task argument, only the signal and, in the next overload,
		/// an extra value.
		/// </summary>
		public double SystemStatus(Boolean executeInBgThread, Garvaren.A3200.Status.SystemStatusSignal DataItem)
		{
			var commandText = new System.Text.StringBuilder();
			commandText.Append(Global.ImmediateCommandsReturnVariableName);
			commandText.Append(" = SYSTEMSTATUS(");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(")");
			
			
			if (! executeInBgThread)
			{
				return (double)base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
				
				return 0;
			}
		}

		public double SystemStatus(Boolean executeInBgThread, Garvaren.A3200.Status.SystemStatusSignal DataItem, Int32 AdditionalData)
		{
			var commandText = new System.Text.StringBuilder();
			commandText.Append(Global.ImmediateCommandsReturnVariableName);
			commandText.Append(" = SYSTEMSTATUS(");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(", ");
            commandText.Append(ToString((float)AdditionalData));
			commandText.Append(")");
			
			
			if (! executeInBgThread)
			{
				return (double)base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
				
				return 0;
			}
		}

		/// <summary>
		/// Sets up controller-side sampling of an axis signal into ControllerVariable at
		/// SampleRate; this method only sends the statement and never reads the sampled data back.
		/// </summary>
		public void AxisStatusFast(Boolean executeInBgThread, System.Int32 Axis, Garvaren.A3200.Status.AxisStatusSignal DataItem, Int32 AdditionalData, System.String ControllerVariable, Int32 SampleRate)
		{
			var axisName = base.Controller.Information.Axes[Axis].Name;
			
			
			
			
			var commandText = new System.Text.StringBuilder();
			// Written as a statement with a trailing space and comma-separated arguments, with no
			// parentheses and no assignment to the return variable.
			commandText.Append("AXISSTATUSFAST ");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(", ");
            commandText.Append(ToString((float)AdditionalData));
			commandText.Append(", ");
			commandText.Append(ToString(ControllerVariable));
			commandText.Append(", ");
            // SampleRate goes through the same float conversion as AdditionalData before
            // formatting.
            commandText.Append(ToString((float)SampleRate));
			
			
			// Both branches discard ExecuteInternal's result, so the only difference between them
			// is whether the caller waits.
			if (! executeInBgThread)
			{
				base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
			}
		}

		/// <summary>
		/// Takes the axis name directly, like the other string overloads, with no index lookup.
		/// </summary>
		public void AxisStatusFast(Boolean executeInBgThread, System.String Axis, Garvaren.A3200.Status.AxisStatusSignal DataItem, Int32 AdditionalData, System.String ControllerVariable, Int32 SampleRate)
		{
			var axisName = Axis;
			
			
			
			
			var commandText = new System.Text.StringBuilder();
			commandText.Append("AXISSTATUSFAST ");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(", ");
            commandText.Append(ToString((float)AdditionalData));
			commandText.Append(", ");
			commandText.Append(ToString(ControllerVariable));
			commandText.Append(", ");
            commandText.Append(ToString((float)SampleRate));
			
			
			if (! executeInBgThread)
			{
				base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
			}
		}

		/// <summary>
		/// Fast sampling of a task signal. The task is written through EnumToBase, as in
		/// TaskStatus.
		/// </summary>
		public void TaskStatusFast(Boolean executeInBgThread, TaskId Task, Garvaren.A3200.Status.TaskStatusSignal DataItem, Int32 AdditionalData, System.String ControllerVariable, Int32 SampleRate)
		{
			var commandText = new System.Text.StringBuilder();
			commandText.Append("TASKSTATUSFAST ");
			commandText.Append(ToString(EnumToBase(Task)));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(DataItem)));
			commandText.Append(", ");
            commandText.Append(ToString((float)AdditionalData));
			commandText.Append(", ");
			// ControllerVariable is passed through ToString like the other arguments; this method
			// makes no check that the name exists on the controller.
			commandText.Append(ToString(ControllerVariable));
			commandText.Append(", ");
            commandText.Append(ToString((float)SampleRate));
			
			
			// Foreground execution blocks the caller until ExecuteInternal returns; the background
			// branch returns at once.
			if (! executeInBgThread)
			{
				base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());
			}
			else
			{
				InternalUtilities.ExecuteAsynch(() => 
				{
					base.Controller.Commands.ExecuteInternal(base.TaskNumber, commandText.ToString());		
				});
			}
		}

	}
}
