using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;

using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
	public partial class Commands
	{
		public sealed partial class MotionSetupCommands
		{
			private readonly Requester requester;
			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
			private readonly ICommandExecuter commandExecuter;

			/// <summary>
			/// All three dependencies are required and null-checked here, so the command methods
			/// can use them without checking again.
			/// </summary>
			internal MotionSetupCommands(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
			{
				this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
				this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axis">Index of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			public void SetupAxisRampType(int axis, RampType rampType)
			{
				// The axis is checked first. An invalid axis throws even if rampType is also
				// invalid.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// The cast lets any integer pass as a RampType, so an undefined value is caught
				// here instead of being sent as an unknown number.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					// The message reports the rejected value as its underlying integer.
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// 'D' on an enum writes its underlying integer, not its name, so the controller
				// receives a number such as SetupAxisRampType(@0, 1).
				var command = FormattableString.Invariant($"SetupAxisRampType(@{axis}, {rampType:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axis">Name of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			public void SetupAxisRampType(string axis, RampType rampType)
			{
				// The name is validated before the enum check, so a bad name is reported first.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				// Undefined enum values, such as one produced by casting an arbitrary int, are
				// rejected here.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The name is written bare and the ramp type as its integer value, for example
				// SetupAxisRampType(X, 1).
				var command = FormattableString.Invariant($"SetupAxisRampType({axis}, {rampType:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axis">Index of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void SetupAxisRampType(int axis, RampType rampType, int executionTaskIndex)
			{
				// The checks run in the same order as the untargeted overloads: the axis first,
				// then the enum.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// This blocks an undefined RampType from being routed to the task.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The command text matches the untargeted index overload.
				var command = FormattableString.Invariant($"SetupAxisRampType(@{axis}, {rampType:D})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axis">Name of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void SetupAxisRampType(string axis, RampType rampType, int executionTaskIndex)
			{
				// The name is checked before the ramp type.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				// An undefined enum value throws before anything is routed.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The name is bare and the ramp type is numeric.
				var command = FormattableString.Invariant($"SetupAxisRampType({axis}, {rampType:D})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axis">Index of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void SetupAxisRampType(int axis, RampType rampType, string executionTaskName)
			{
				// The axis is validated before the enum check.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// Enum validation catches values cast from out-of-range integers.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The text is identical to the other single-index forms. Only the routing by task
				// name differs.
				var command = FormattableString.Invariant($"SetupAxisRampType(@{axis}, {rampType:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axis">Name of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void SetupAxisRampType(string axis, RampType rampType, string executionTaskName)
			{
				// Validation order is the name, then the ramp type.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				// An undefined RampType throws here.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The command is routed to the named task.
				var command = FormattableString.Invariant($"SetupAxisRampType({axis}, {rampType:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for a specific set of axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axes">A set of axis indexes for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axes.</param>
			public void SetupAxisRampType(int[] axes, RampType rampType)
			{
				// A null array is rejected before the loop enumerates it. An empty array passes
				// and yields [].
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// Every index is validated before the ramp type, so an axis error wins over an
				// enum error.
				foreach (int item in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(item);
				}

				// The enum check runs once for the whole set, after all axes pass.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The list is built like FaultAcknowledge's, with the ramp type appended: for [0,
				// 1] the text is SetupAxisRampType([@0, @1], 2).
				var command = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}], {rampType:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for a specific set of axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axes">A set of axis names for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axes.</param>
			public void SetupAxisRampType(string[] axes, RampType rampType)
			{
				// A null array is rejected before the loop.
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// All names must pass before the enum is checked or anything is sent.
				foreach (string item in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(item);
				}

				// The ramp type is validated once for all axes.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// Names are joined without '@', for example SetupAxisRampType([X, Y], 2).
				var command = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}], {rampType:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for a specific set of axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axes">A set of axis indexes for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axes.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void SetupAxisRampType(int[] axes, RampType rampType, int executionTaskIndex)
			{
				// A null array throws ArgumentNullException. An empty one is allowed through.
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// The whole list is validated before the command is routed.
				foreach (int item in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(item);
				}

				// An undefined enum value is rejected after axis validation.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// This matches the untargeted index-array text and is routed by task index.
				var command = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}], {rampType:D})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for a specific set of axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axes">A set of axis names for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axes.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void SetupAxisRampType(string[] axes, RampType rampType, int executionTaskIndex)
			{
				// The null guard must precede the foreach.
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// Every name is checked before anything is sent.
				foreach (string item in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(item);
				}

				// The enum check runs after all axes pass.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// Bare names are joined in brackets, with the ramp type as an integer.
				var command = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}], {rampType:D})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for a specific set of axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axes">A set of axis indexes for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axes.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void SetupAxisRampType(int[] axes, RampType rampType, string executionTaskName)
			{
				// A null array is rejected up front.
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// All indexes are validated before anything goes to the named task.
				foreach (int item in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(item);
				}

				// An undefined ramp type throws here.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// '@'-prefixed indexes are joined by ", " and routed by task name.
				var command = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}], {rampType:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for a specific set of axes. Ramp types control the acceleration/deceleration profile of moves. More information on ramp types can be found in <see href="../../Help/RampProfiling/Overview.htm">Acceleration and Deceleration Profiling</see>.
			/// </summary>
			/// <param name="axes">A set of axis names for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axes.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void SetupAxisRampType(string[] axes, RampType rampType, string executionTaskName)
			{
				// A null array is rejected before enumeration.
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// Each name must pass before the command is built.
				foreach (string item in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(item);
				}

				// The enum is validated once for the set.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The name list plus the numeric ramp type is routed to the named task.
				var command = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}], {rampType:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. 
			/// </summary>
			/// <param name="axis">Index of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			/// <param name="rampTypeArg">JERK_FILTER_TIME - Jerk filter time constant to be used by the ramp profile.</param>
			public void SetupAxisRampType(int axis, RampType rampType, double rampTypeArg)
			{
				// The axis is validated before the enum. The rampTypeArg value itself is never
				// range-checked.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// An undefined RampType throws before the argument is formatted.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// G17 writes enough digits for the double to round-trip exactly, and invariant
				// culture forces '.' as the decimal separator. So 0.1 is sent as
				// 0.10000000000000001, and NaN or infinity pass through as text.
				var command = FormattableString.Invariant($"SetupAxisRampType(@{axis}, {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. 
			/// </summary>
			/// <param name="axis">Name of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			/// <param name="rampTypeArg">JERK_FILTER_TIME - Jerk filter time constant to be used by the ramp profile.</param>
			public void SetupAxisRampType(string axis, RampType rampType, double rampTypeArg)
			{
				// The name is checked first. The double argument is not validated.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				// An undefined enum value is rejected here.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// G17 keeps full double precision with an invariant '.', for example
				// SetupAxisRampType(X, 1, 0.5).
				var command = FormattableString.Invariant($"SetupAxisRampType({axis}, {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. 
			/// </summary>
			/// <param name="axis">Index of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			/// <param name="rampTypeArg">JERK_FILTER_TIME - Jerk filter time constant to be used by the ramp profile.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void SetupAxisRampType(int axis, RampType rampType, double rampTypeArg, int executionTaskIndex)
			{
				// The axis is validated, then the enum. The double is sent unchecked.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// Undefined RampType values throw before routing.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The text matches the untargeted form with rampTypeArg, routed by task index.
				var command = FormattableString.Invariant($"SetupAxisRampType(@{axis}, {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. 
			/// </summary>
			/// <param name="axis">Name of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			/// <param name="rampTypeArg">JERK_FILTER_TIME - Jerk filter time constant to be used by the ramp profile.</param>
			/// <param name="executionTaskIndex">The index of the execution task to send this command. Displayed when the Program Switcher widget is in Cross Task execution mode.</param>
			public void SetupAxisRampType(string axis, RampType rampType, double rampTypeArg, int executionTaskIndex)
			{
				// The name is checked first. There is no check on rampTypeArg.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				// An undefined enum value throws here.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The bare name, numeric ramp type and G17 double are routed by task index.
				var command = FormattableString.Invariant($"SetupAxisRampType({axis}, {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. 
			/// </summary>
			/// <param name="axis">Index of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			/// <param name="rampTypeArg">JERK_FILTER_TIME - Jerk filter time constant to be used by the ramp profile.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void SetupAxisRampType(int axis, RampType rampType, double rampTypeArg, string executionTaskName)
			{
				// The axis is validated before the enum. The double is passed through as-is.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// Undefined RampType values are rejected.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The '@'-prefixed index and the G17 argument are routed to the named task.
				var command = FormattableString.Invariant($"SetupAxisRampType(@{axis}, {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for specific axes. Ramp types control the acceleration/deceleration profile of moves. 
			/// </summary>
			/// <param name="axis">Name of the axis for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axis.</param>
			/// <param name="rampTypeArg">JERK_FILTER_TIME - Jerk filter time constant to be used by the ramp profile.</param>
			/// <param name="executionTaskName">The name of the execution task to associate with the command. Displayed as the Task Name in the Program Switcher widget when in Cross Task execution mode.</param>
			public void SetupAxisRampType(string axis, RampType rampType, double rampTypeArg, string executionTaskName)
			{
				// The name is validated first. The double is not checked.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				// An undefined enum value throws before routing.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The text matches the other name forms and is routed by task name.
				var command = FormattableString.Invariant($"SetupAxisRampType({axis}, {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for a specific set of axes. Ramp types control the acceleration/deceleration profile of moves. 
			/// </summary>
			/// <param name="axes">A set of axis indexes for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axes.</param>
			/// <param name="rampTypeArg">JERK_FILTER_TIME - Jerk filter time constant to be used by the ramp profile.</param>
			public void SetupAxisRampType(int[] axes, RampType rampType, double rampTypeArg)
			{
				// A null array is rejected before the loop.
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// All indexes are validated before the enum is checked.
				foreach (int item in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(item);
				}

				// The ramp type is checked once for all axes.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// One trailing argument applies to every axis, for example SetupAxisRampType([@0,
				// @1], 1, 0.01).
				var command = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}], {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// SetupAxisRampType allows setting the ramp type used for a specific set of axes. Ramp types control the acceleration/deceleration profile of moves. 
			/// </summary>
			/// <param name="axes">A set of axis names for which to set the ramp type.</param>
			/// <param name="rampType">The ramp type to be used by the selected axes.</param>
			/// <param name="rampTypeArg">JERK_FILTER_TIME - Jerk filter time constant to be used by the ramp profile.</param>
			public void SetupAxisRampType(string[] axes, RampType rampType, double rampTypeArg)
			{
				// A null array throws here. An empty array yields an empty list in the command.
				if (axes is null)
				{
					throw new ArgumentNullException("axes");
				}
				// All names must pass before anything is sent.
				foreach (string item in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(item);
				}

				// An undefined enum value is rejected after the axes pass.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "rampType", (int)rampType, typeof(RampType)));
				}

				// The bare name list, the numeric ramp type and the G17 argument are sent with
				// default routing.
				var command = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}], {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(command);
			}
		}
	}
}
