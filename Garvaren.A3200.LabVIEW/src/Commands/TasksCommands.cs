/*
 * Builds MFO, USERTASKERROR and USERTASKWARNING command lines and executes them on the controller
 * task fixed at construction. Each command has one overload taking only the value and one that
 * also takes a TaskId, which is written into the text ahead of the value and separated from it by
 * a comma. The executeInBgThread flag decides whether the finished text runs on the calling thread
 * or goes to InternalUtilities.ExecuteAsynch.
 */
using System;
using System.Linq;
using System.Text;

namespace Garvaren.A3200.LabVIEW.Commands
{
	/// <summary>
	/// Provides access to A3200 commands in the Tasks category via LabVIEW.
	/// </summary>
	public class TasksCommands : CommandCategory
	{
		internal TasksCommands(Controller controller, int taskNumber, Garvaren.A3200.Commands.AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
		}

		/// <summary>
		/// Sends MFO followed by the formatted Value, with no task argument in the text; the
		/// command still executes on this object's TaskNumber.
		/// </summary>
		public void MFO(bool executeInBgThread, Double Value)
		{
			Garvaren.A3200.Commands.AxisSelectionEnumerator axisSelecteFunctionsAdded = AxisEnumerator;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("MFO ");
			commandText.Append(ToString(Value));
			// When false, the command runs synchronously and any exception from ExecuteInternal
			// reaches the caller; when true, the work is passed to ExecuteAsynch instead.
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			// The lambda captures commandText, which is complete and no longer changed, so the
			// background call sends the same text the synchronous branch would.
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Task only goes into the command text, converted through EnumToBase; the text is still
		/// executed on TaskNumber, so the task named and the task executing can differ.
		/// </summary>
		public void MFO(bool executeInBgThread, TaskId Task, Double Value)
		{
			Garvaren.A3200.Commands.AxisSelectionEnumerator axisSelecteFunctionsAdded = AxisEnumerator;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("MFO ");
			// Task comes first and Value second, as in MFO <task>, <value>; swapping these appends
			// would swap the argument order in the command.
			commandText.Append(ToString(EnumToBase(Task)));
			commandText.Append(", ");
			commandText.Append(ToString(Value));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Sends USERTASKERROR followed by the formatted ErrorLocation, with the same synchronous
		/// or background choice as MFO.
		/// </summary>
		public void UserTaskError(bool executeInBgThread, Int32 ErrorLocation)
		{
			Garvaren.A3200.Commands.AxisSelectionEnumerator axisSelecteFunctionsAdded = AxisEnumerator;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("USERTASKERROR ");
			commandText.Append(ToString(ErrorLocation));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Prefixes the TaskId to the single-argument form, giving USERTASKERROR &lt;task&gt;,
		/// &lt;location&gt;.
		/// </summary>
		public void UserTaskError(bool executeInBgThread, TaskId Task, Int32 ErrorLocation)
		{
			Garvaren.A3200.Commands.AxisSelectionEnumerator axisSelecteFunctionsAdded = AxisEnumerator;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("USERTASKERROR ");
			commandText.Append(ToString(EnumToBase(Task)));
			commandText.Append(", ");
			commandText.Append(ToString(ErrorLocation));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Mirrors UserTaskError except for the keyword, building USERTASKWARNING &lt;location&gt;.
		/// </summary>
		public void UserTaskWarning(bool executeInBgThread, Int32 WarningLocation)
		{
			Garvaren.A3200.Commands.AxisSelectionEnumerator axisSelecteFunctionsAdded = AxisEnumerator;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("USERTASKWARNING ");
			commandText.Append(ToString(WarningLocation));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Puts the TaskId before WarningLocation, comma separated, as the other TaskId overloads
		/// here do.
		/// </summary>
		public void UserTaskWarning(bool executeInBgThread, TaskId Task, Int32 WarningLocation)
		{
			Garvaren.A3200.Commands.AxisSelectionEnumerator axisSelecteFunctionsAdded = AxisEnumerator;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("USERTASKWARNING ");
			commandText.Append(ToString(EnumToBase(Task)));
			commandText.Append(", ");
			commandText.Append(ToString(WarningLocation));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

	}
}
