using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;

using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
	public sealed partial class Commands : ICommandExecuter
	{
		public sealed partial class FaultAndErrorCommands
		{
			/// <summary>
			/// Acknowledge a fault for the selected axes. Any of the bits can be set in this command. No information is required since there is no return value for this function. No restrictions are placed on this function. This function removes the axis fault. For more information see <see href="../../Programming/AeroBASIC/Motor/Fault_Reporting/Overview.htm">Fault Reporting</see>.
			/// </summary>
			/// <param name="axes">The axes to fault acknowledge.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void FaultAcknowledge(string[] axes, int executionTaskIndex)
			{
				// A null array is rejected up front, so validation and string building never see
				// it, and the caller gets the parameter name rather than a failure from inside the
				// LINQ projection.
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// Every name is validated before any text is built or sent, so a single bad name
				// fails the whole call and nothing reaches the controller. An empty array passes
				// this loop untouched.
				foreach (string item in axes)
				{
					// The axis set sits behind a refreshable lazy value, so each name is checked
					// against whatever set is current when Value is read, not one captured when
					// the object was built.
					refreshableAxisSet.Value.ValidateAxisName(item);
				}
				// Names are inserted bare, with no '@' prefix, because that prefix marks an index.
				// For ["X", "Y"] the text is FaultAcknowledge([X, Y]). An empty array gives
				// FaultAcknowledge([]). Nothing is quoted or escaped, so the text relies on
				// ValidateAxisName having accepted the name.
				var command = FormattableString.Invariant($"FaultAcknowledge([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}])");
				// This overload routes the command by task index, while the others in the group
				// route it by task name or use the executer's default.
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Acknowledge a fault for the selected axes. Any of the bits can be set in this command. No information is required since there is no return value for this function. No restrictions are placed on this function. This function removes the axis fault. For more information see <see href="../../Programming/AeroBASIC/Motor/Fault_Reporting/Overview.htm">Fault Reporting</see>.
			/// </summary>
			/// <param name="axes">The axes to fault acknowledge.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void FaultAcknowledge(int[] axes, string executionTaskName)
			{
				// A null array is rejected before the loop, which would otherwise throw on
				// enumeration without naming the parameter.
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// All indexes are checked before the command is built, so the controller receives
				// either the whole list or nothing.
				foreach (int item in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(item);
				}
				// Indexes are written as '@' followed by the number so the command reads them as
				// axis indexes rather than names. For [0, 2] the text is FaultAcknowledge([@0,
				// @2]). Invariant formatting keeps the digits free of culture-specific forms.
				var command = FormattableString.Invariant($"FaultAcknowledge([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}])");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Acknowledge a fault for the selected axes. Any of the bits can be set in this command. No information is required since there is no return value for this function. No restrictions are placed on this function. This function removes the axis fault. For more information see <see href="../../Programming/AeroBASIC/Motor/Fault_Reporting/Overview.htm">Fault Reporting</see>.
			/// </summary>
			/// <param name="axes">The axes to fault acknowledge.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void FaultAcknowledge(string[] axes, string executionTaskName)
			{
				// Same null guard as the other array overloads. It must run before the foreach,
				// which would throw NullReferenceException on a null array.
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// Validation finishes for every element before anything is sent, so a bad entry
				// anywhere in the array aborts the call with nothing transmitted.
				foreach (string item in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(item);
				}
				// Bare names joined by ", " inside brackets, so ["X"] gives FaultAcknowledge([X]).
				var command = FormattableString.Invariant($"FaultAcknowledge([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}])");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// This will force the specified axis to fault. Additional fault bits may be specified in the faultMask parameter. This virtual fault will act as if there are hardware end of travel limits or amplifier faults connected to the axis. Calling FaultThrow will also change the controller state to 'Error'. When a virtual fault occurs due to a FaultThrow, the controller state will change to 'Error' and you will need to send a ControllerReset() command to return to a 'Ready' state. For more information see <see href="../../Programming/AeroBASIC/Motor/Fault_Reporting/Overview.htm">Fault Reporting</see>.
			/// </summary>
			/// <param name="axis">The axis whose fault mask bit you want to set.</param>
			/// <param name="faultMask">The mask of the desired fault or faults you want to throw. See the Description section of this documentation page for more information.</param>
			public void FaultThrow(int axis, long faultMask)
			{
				// The index is checked against the current axis set before the command is built.
				// Out-of-range indexes fail here and are never sent.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The 'D' format writes the mask as a plain decimal integer under invariant
				// culture, so 5 is sent as 5 and -1 as -1. The mask is passed on as-is with no
				// check of which bits are set. The result looks like FaultThrow(@3, 5).
				var command = FormattableString.Invariant($"FaultThrow(@{axis}, {faultMask:D})");
				// With no task argument, the executer picks the task itself. The other overloads
				// let the caller route the command by task index or task name.
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// This will force the specified axis to fault. Additional fault bits may be specified in the faultMask parameter. This virtual fault will act as if there are hardware end of travel limits or amplifier faults connected to the axis. Calling FaultThrow will also change the controller state to 'Error'. When a virtual fault occurs due to a FaultThrow, the controller state will change to 'Error' and you will need to send a ControllerReset() command to return to a 'Ready' state. For more information see <see href="../../Programming/AeroBASIC/Motor/Fault_Reporting/Overview.htm">Fault Reporting</see>.
			/// </summary>
			/// <param name="axis">The axis whose fault mask bit you want to set.</param>
			/// <param name="faultMask">The mask of the desired fault or faults you want to throw. See the Description section of this documentation page for more information.</param>
			public void FaultThrow(string axis, long faultMask)
			{
				// The name is validated before it is inserted unquoted into the command text.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name goes in without '@', giving for example FaultThrow(X, 5).
				var command = FormattableString.Invariant($"FaultThrow({axis}, {faultMask:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// This will force the specified axis to fault. Additional fault bits may be specified in the faultMask parameter. This virtual fault will act as if there are hardware end of travel limits or amplifier faults connected to the axis. Calling FaultThrow will also change the controller state to 'Error'. When a virtual fault occurs due to a FaultThrow, the controller state will change to 'Error' and you will need to send a ControllerReset() command to return to a 'Ready' state. For more information see <see href="../../Programming/AeroBASIC/Motor/Fault_Reporting/Overview.htm">Fault Reporting</see>.
			/// </summary>
			/// <param name="axis">The axis whose fault mask bit you want to set.</param>
			/// <param name="faultMask">The mask of the desired fault or faults you want to throw. See the Description section of this documentation page for more information.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void FaultThrow(int axis, long faultMask, int executionTaskIndex)
			{
				// Validation happens before the command is built, so an invalid axis never reaches
				// the chosen task.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The command text matches the untargeted index overload. Only the routing in the
				// next line differs.
				var command = FormattableString.Invariant($"FaultThrow(@{axis}, {faultMask:D})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// This will force the specified axis to fault. Additional fault bits may be specified in the faultMask parameter. This virtual fault will act as if there are hardware end of travel limits or amplifier faults connected to the axis. Calling FaultThrow will also change the controller state to 'Error'. When a virtual fault occurs due to a FaultThrow, the controller state will change to 'Error' and you will need to send a ControllerReset() command to return to a 'Ready' state. For more information see <see href="../../Programming/AeroBASIC/Motor/Fault_Reporting/Overview.htm">Fault Reporting</see>.
			/// </summary>
			/// <param name="axis">The axis whose fault mask bit you want to set.</param>
			/// <param name="faultMask">The mask of the desired fault or faults you want to throw. See the Description section of this documentation page for more information.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void FaultThrow(string axis, long faultMask, int executionTaskIndex)
			{
				// The name is checked before it is embedded unquoted in the command.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// The command text matches the other name overloads. Only the target task differs.
				var command = FormattableString.Invariant($"FaultThrow({axis}, {faultMask:D})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// This will force the specified axis to fault. Additional fault bits may be specified in the faultMask parameter. This virtual fault will act as if there are hardware end of travel limits or amplifier faults connected to the axis. Calling FaultThrow will also change the controller state to 'Error'. When a virtual fault occurs due to a FaultThrow, the controller state will change to 'Error' and you will need to send a ControllerReset() command to return to a 'Ready' state. For more information see <see href="../../Programming/AeroBASIC/Motor/Fault_Reporting/Overview.htm">Fault Reporting</see>.
			/// </summary>
			/// <param name="axis">The axis whose fault mask bit you want to set.</param>
			/// <param name="faultMask">The mask of the desired fault or faults you want to throw. See the Description section of this documentation page for more information.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void FaultThrow(int axis, long faultMask, string executionTaskName)
			{
				// The index is validated first, so an invalid axis throws before anything is sent
				// to the named task.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Indexes always carry the '@' prefix, whichever way the command is routed.
				var command = FormattableString.Invariant($"FaultThrow(@{axis}, {faultMask:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// This will force the specified axis to fault. Additional fault bits may be specified in the faultMask parameter. This virtual fault will act as if there are hardware end of travel limits or amplifier faults connected to the axis. Calling FaultThrow will also change the controller state to 'Error'. When a virtual fault occurs due to a FaultThrow, the controller state will change to 'Error' and you will need to send a ControllerReset() command to return to a 'Ready' state. For more information see <see href="../../Programming/AeroBASIC/Motor/Fault_Reporting/Overview.htm">Fault Reporting</see>.
			/// </summary>
			/// <param name="axis">The axis whose fault mask bit you want to set.</param>
			/// <param name="faultMask">The mask of the desired fault or faults you want to throw. See the Description section of this documentation page for more information.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void FaultThrow(string axis, long faultMask, string executionTaskName)
			{
				// The name is validated before use, since it goes into the command text without
				// quoting.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is written bare, as in the other name-based FaultThrow overloads.
				var command = FormattableString.Invariant($"FaultThrow({axis}, {faultMask:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// This command will clear the task error bit for the specified task index. For more information on setting task errors with your own error message, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the Execution Task on which to clear the task error.</param>
			public void TaskClearError(long taskIndex)
			{
				// The task index is not checked here. Any long value, including negative numbers,
				// is formatted in decimal and left for the controller to accept or reject. For
				// example, 2 gives TaskClearError(2).
				var command = FormattableString.Invariant($"TaskClearError({taskIndex:D})");
				// The taskIndex inside the command picks the task whose error is cleared. The
				// routing argument, when an overload supplies one, only picks which task runs the
				// command. The two can differ.
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// This command will clear the task error bit for the specified task index. For more information on setting task errors with your own error message, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the Execution Task on which to clear the task error.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void TaskClearError(long taskIndex, int executionTaskIndex)
			{
				// No range check is made here. The value goes to the controller as a decimal
				// integer.
				var command = FormattableString.Invariant($"TaskClearError({taskIndex:D})");
				// The command runs on executionTaskIndex but clears the error of taskIndex.
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// This command will clear the task error bit for the specified task index. For more information on setting task errors with your own error message, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the Execution Task on which to clear the task error.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void TaskClearError(long taskIndex, string executionTaskName)
			{
				// The text is the same as in the other TaskClearError overloads. Only the routing
				// by task name differs.
				var command = FormattableString.Invariant($"TaskClearError({taskIndex:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// This command will clear the task warning bit for the specified task index. For more information on setting task warnings with your own error message, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the Execution Task on which to clear the task warning.</param>
			public void TaskClearWarning(long taskIndex)
			{
				// The task index is sent without a range check, so TaskClearWarning(2) is built
				// for 2, and any long value passes through in the same way.
				var command = FormattableString.Invariant($"TaskClearWarning({taskIndex:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// This command will clear the task warning bit for the specified task index. For more information on setting task warnings with your own error message, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the Execution Task on which to clear the task warning.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void TaskClearWarning(long taskIndex, int executionTaskIndex)
			{
				// The taskIndex in the text is the target task. The executionTaskIndex argument
				// only decides where the command runs.
				var command = FormattableString.Invariant($"TaskClearWarning({taskIndex:D})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// This command will clear the task warning bit for the specified task index. For more information on setting task warnings with your own error message, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the Execution Task on which to clear the task warning.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void TaskClearWarning(long taskIndex, string executionTaskName)
			{
				// The text is the same as in the other TaskClearWarning overloads. The command is
				// routed by name.
				var command = FormattableString.Invariant($"TaskClearWarning({taskIndex:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// This command will generate a Task Error. This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetError($taskIndex as integer, $errorMessage as string) overload. Use that overload instead to set a task error with your own specified message. Use the TaskClearError($taskIndex as integer) function to clear a task error.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task for which to set the error. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="error">Error code to generate.</param>
			[Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetError($taskIndex as integer, $errorMessage as string) overload. Use that overload instead to set a task error with your own specified message. Use the TaskClearError($taskIndex as integer) function to clear a task error.")]
			public void TaskSetError(long taskIndex, long error)
			{
				// Both values are sent as decimal integers, with error as a numeric code, not a
				// string. For example, TaskSetError(1, 42).
				var command = FormattableString.Invariant($"TaskSetError({taskIndex:D}, {error:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// This command will generate a Task Error. This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetError($taskIndex as integer, $errorMessage as string) overload. Use that overload instead to set a task error with your own specified message. Use the TaskClearError($taskIndex as integer) function to clear a task error.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task for which to set the error. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="error">Error code to generate.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			[Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetError($taskIndex as integer, $errorMessage as string) overload. Use that overload instead to set a task error with your own specified message. Use the TaskClearError($taskIndex as integer) function to clear a task error.")]
			public void TaskSetError(long taskIndex, long error, int executionTaskIndex)
			{
				// The numeric-code form stays distinct from the message form only by the absence
				// of quotes around the second argument.
				var command = FormattableString.Invariant($"TaskSetError({taskIndex:D}, {error:D})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// This command will generate a Task Error. This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetError($taskIndex as integer, $errorMessage as string) overload. Use that overload instead to set a task error with your own specified message. Use the TaskClearError($taskIndex as integer) function to clear a task error.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task for which to set the error. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="error">Error code to generate.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			[Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetError($taskIndex as integer, $errorMessage as string) overload. Use that overload instead to set a task error with your own specified message. Use the TaskClearError($taskIndex as integer) function to clear a task error.")]
			public void TaskSetError(long taskIndex, long error, string executionTaskName)
			{
				// The same unquoted numeric form is used, routed to the named task.
				var command = FormattableString.Invariant($"TaskSetError({taskIndex:D}, {error:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// This command will set the task error bit with the specified error message for the selected Task. For more information, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task on which to set the error. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="errorMessage">Error message to be associated with the Task Error.</param>
			public void TaskSetError(long taskIndex, string errorMessage)
			{
				// A null message is rejected because interpolating null would silently produce ""
				// instead of failing. An empty string is allowed and is sent as "".
				if (errorMessage is null)
				{
					throw new ArgumentNullException("errorMessage");
				}
				// The message is wrapped in double quotes without escaping, so quote characters
				// inside it become part of the raw command text. For "Jam" the text is
				// TaskSetError(1, "Jam").
				var command = FormattableString.Invariant($"TaskSetError({taskIndex:D}, \"{errorMessage}\")");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// This command will set the task error bit with the specified error message for the selected Task. For more information, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task on which to set the error. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="errorMessage">Error message to be associated with the Task Error.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void TaskSetError(long taskIndex, string errorMessage, int executionTaskIndex)
			{
				// Null is rejected here. An empty message still passes through.
				if (errorMessage is null)
				{
					throw new ArgumentNullException("errorMessage");
				}
				// The quotes are what tell the command this is the message overload rather than
				// the numeric-code one.
				var command = FormattableString.Invariant($"TaskSetError({taskIndex:D}, \"{errorMessage}\")");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// This command will set the task error bit with the specified error message for the selected Task. For more information, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task on which to set the error. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="errorMessage">Error message to be associated with the Task Error.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void TaskSetError(long taskIndex, string errorMessage, string executionTaskName)
			{
				// Null is refused before the quoted message is built.
				if (errorMessage is null)
				{
					throw new ArgumentNullException("errorMessage");
				}
				// The message is inserted between quotes exactly as given, with no escaping.
				var command = FormattableString.Invariant($"TaskSetError({taskIndex:D}, \"{errorMessage}\")");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// This command will generate a Task Warning. This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetWarning($taskIndex as integer, $warningMessage as string) overload. Use that overload instead to set a task warning with your own specified message. Use the TaskClearWarning($taskIndex as integer) function to clear a task warning.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task for which to set the warning. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="warning">Warning code to generate.</param>
			[Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetWarning($taskIndex as integer, $warningMessage as string) overload. Use that overload instead to set a task warning with your own specified message. Use the TaskClearWarning($taskIndex as integer) function to clear a task warning.")]
			public void TaskSetWarning(long taskIndex, long warning)
			{
				// Both values are written as decimal integers with no quotes, which selects the
				// numeric warning-code form. For example, TaskSetWarning(1, 7).
				var command = FormattableString.Invariant($"TaskSetWarning({taskIndex:D}, {warning:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// This command will generate a Task Warning. This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetWarning($taskIndex as integer, $warningMessage as string) overload. Use that overload instead to set a task warning with your own specified message. Use the TaskClearWarning($taskIndex as integer) function to clear a task warning.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task for which to set the warning. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="warning">Warning code to generate.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			[Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetWarning($taskIndex as integer, $warningMessage as string) overload. Use that overload instead to set a task warning with your own specified message. Use the TaskClearWarning($taskIndex as integer) function to clear a task warning.")]
			public void TaskSetWarning(long taskIndex, long warning, int executionTaskIndex)
			{
				// The numeric-code form is routed by task index.
				var command = FormattableString.Invariant($"TaskSetWarning({taskIndex:D}, {warning:D})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// This command will generate a Task Warning. This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetWarning($taskIndex as integer, $warningMessage as string) overload. Use that overload instead to set a task warning with your own specified message. Use the TaskClearWarning($taskIndex as integer) function to clear a task warning.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task for which to set the warning. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="warning">Warning code to generate.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			[Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the TaskSetWarning($taskIndex as integer, $warningMessage as string) overload. Use that overload instead to set a task warning with your own specified message. Use the TaskClearWarning($taskIndex as integer) function to clear a task warning.")]
			public void TaskSetWarning(long taskIndex, long warning, string executionTaskName)
			{
				// The numeric-code form is routed by task name.
				var command = FormattableString.Invariant($"TaskSetWarning({taskIndex:D}, {warning:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// This command will set the task warning bit with the specified warning message for the selected Task. For more information, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task on which to set the warning. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="warningMessage">Warning message to be associated with the Task Warning.</param>
			public void TaskSetWarning(long taskIndex, string warningMessage)
			{
				// A null message is refused because interpolation would quietly turn it into "".
				// An empty string is still accepted.
				if (warningMessage is null)
				{
					throw new ArgumentNullException("warningMessage");
				}
				// The message is placed in double quotes without escaping, for example
				// TaskSetWarning(1, "Low air").
				var command = FormattableString.Invariant($"TaskSetWarning({taskIndex:D}, \"{warningMessage}\")");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// This command will set the task warning bit with the specified warning message for the selected Task. For more information, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task on which to set the warning. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="warningMessage">Warning message to be associated with the Task Warning.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void TaskSetWarning(long taskIndex, string warningMessage, int executionTaskIndex)
			{
				// Null is rejected. Any other string, including an empty one, is sent.
				if (warningMessage is null)
				{
					throw new ArgumentNullException("warningMessage");
				}
				// The quoting here matches the error-message overloads.
				var command = FormattableString.Invariant($"TaskSetWarning({taskIndex:D}, \"{warningMessage}\")");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// This command will set the task warning bit with the specified warning message for the selected Task. For more information, see <see href="../../Programming/AeroBASIC/Tasks/Overview.htm">Program Switcher Cross-Task Error and Warning Monitoring</see>.
			/// </summary>
			/// <param name="taskIndex">The index of the execution task on which to set the warning. Can be derived using the TaskIndex($taskName as string) function.</param>
			/// <param name="warningMessage">Warning message to be associated with the Task Warning.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void TaskSetWarning(long taskIndex, string warningMessage, string executionTaskName)
			{
				// Null is refused before the command text is built.
				if (warningMessage is null)
				{
					throw new ArgumentNullException("warningMessage");
				}
				// The message text is embedded verbatim between quotes.
				var command = FormattableString.Invariant($"TaskSetWarning({taskIndex:D}, \"{warningMessage}\")");
				commandExecuter.Execute(command, executionTaskName);
			}
		}
	}
}
