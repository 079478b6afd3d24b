using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Contains methods that are used to send commands to the controller.
	/// </summary>
	public sealed partial class Commands : ICommandExecuter
	{
		/// <summary>
		/// ***Do not use*** This class is a grouping of the MotionSetup commands.
		/// </summary>
		public sealed partial class MotionSetupCommands
		{
			/// <summary>
			/// Set the ramp type ramp mode for the specified axes.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampType">The type of ramp definition being used.</param>
			/// <param name="rampTypeArg">The rampTypeArg is, by default, a velocity ramp that is applied with units/s. Depending on the ramp type, it can also be interpreted as an acceleration ramp in units/s² or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskIndex">The index of the task. This is a zero-based value.</param>
			public void SetupAxisRampType(int[] axes, RampType rampType, double rampTypeArg, int executionTaskIndex)
			{
				// All checks run before the command text is built. An invalid axis or ramp type
				// throws, and nothing reaches the controller, so the listed axes are never partly
				// changed.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				// An empty array passes this loop and the enum check. The command is still sent,
				// with an empty list written as "[]".
				foreach (var axis in axes)
				{
					// Indexes are checked in array order against refreshableAxisSet. The first
					// invalid one throws, and the rest are not examined.
					refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}

				// Enum.IsDefined rejects values cast from an undefined integer, such as
				// (RampType)99, which the compiler lets through.
				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					// The message shows the raw number and the full type name, so a cast 99 reads
					// "The value of argument 'rampType' (99) is invalid for Enum type
					// '…RampType'."
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int)rampType, typeof(RampType)));
				}

				// This builds the controller command text. The keyword comes from nameof, so
				// renaming this method changes the command sent. Invariant culture keeps the
				// decimal point a '.'. In a culture that writes 1.5 as "1,5", the comma would be
				// read as an argument separator. The :D format writes the enum as its number, not
				// its name. G17 writes enough digits for the double to read back exactly, so 0.1
				// goes out as "0.10000000000000001". Index axes get an "@" prefix. For axes {0,
				// 2}, a ramp type whose value is 1 and an argument of 10, the text is
				// "SetupAxisRampType([@0, @2], 1, 10)".
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}], {rampType:D}, {rampTypeArg:G17})");
				// The task index is not range-checked here; it is passed on as given.
				commandExecuter.Execute(cmd, executionTaskIndex);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axes.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampType">The type of ramp definition being used.</param>
			/// <param name="rampTypeArg">The rampTypeArg is, by default, a velocity ramp that is applied with units/s. Depending on the ramp type, it can also be interpreted as an acceleration ramp in units/s² or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskIndex">The index of the task. This is a zero-based value.</param>
			public void SetupAxisRampType(string[] axes, RampType rampType, double rampTypeArg, int executionTaskIndex)
			{
				// This has the same check order as the index overload, but the axes are validated
				// by name.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				// A null entry is handed to ValidateAxisName like any other name. This loop does
				// not filter it out.
				foreach (var axis in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int)rampType, typeof(RampType)));
				}

				// Names go into the text verbatim, with no "@" and no quotes, so {"X", "Y"}
				// becomes "[X, Y]". The inner Invariant call leaves a string unchanged.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}], {rampType:D}, {rampTypeArg:G17})");
				// rampTypeArg gets no range check in this method; any double, including zero or a
				// negative value, is formatted and sent.
				commandExecuter.Execute(cmd, executionTaskIndex);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axes.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampType">The type of ramp definition being used.</param>
			/// <param name="rampTypeArg">The rampTypeArg is, by default, a velocity ramp that is applied with units/s. Depending on the ramp type, it can also be interpreted as an acceleration ramp in units/s² or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskName">The name of the task. The task name must be user defined.</param>
			public void SetupAxisRampType(int[] axes, RampType rampType, double rampTypeArg, string executionTaskName)
			{
				// This is the index-axes overload that targets a task by name instead of by index.
				// Validation is the same.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (var axis in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}

				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int)rampType, typeof(RampType)));
				}

				// The text is identical to the task-index overload; only the Execute target
				// differs.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}], {rampType:D}, {rampTypeArg:G17})");
				// The task name is not validated here; it is passed to Execute as given.
				commandExecuter.Execute(cmd, executionTaskName);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axes.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampType">The type of ramp definition being used.</param>
			/// <param name="rampTypeArg">The rampTypeArg is, by default, a velocity ramp that is applied with units/s. Depending on the ramp type, it can also be interpreted as an acceleration ramp in units/s² or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskName">The name of the task. The task name must be user defined.</param>
			public void SetupAxisRampType(string[] axes, RampType rampType, double rampTypeArg, string executionTaskName)
			{
				// The axes are given by name and the task is given by name. As in the other
				// overloads, a null array is rejected before any axis is looked at.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (var axis in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if (!Enum.IsDefined(typeof(RampType), rampType))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int)rampType, typeof(RampType)));
				}

				// Names are inserted without an "@" prefix, which is how this text tells names
				// apart from indexes.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}], {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(cmd, executionTaskName);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axis.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			public void SetupAxisRampType(int axis, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel)
			{
				// A single int axis cannot be null, so validation starts straight at the index
				// check.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// Acceleration is checked before deceleration. When both values are undefined, the
				// exception names rampTypeAccel.
				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				// The deceleration type is checked on its own, so an accel/decel pair with one
				// valid and one invalid value is still rejected.
				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// The five arguments are positional: axis, accel type, accel argument, decel type,
				// decel argument. Swapping two holes here would silently swap acceleration and
				// deceleration. For axis 1 with a type value of 2 and arguments 500 and 250, the
				// text is "SetupAxisRampType(@1, 2, 500, 2, 250)".
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}(@{axis}, {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				// With no task argument, this uses the Execute overload that takes only the
				// command text.
				commandExecuter.Execute(cmd);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axis.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			public void SetupAxisRampType(string axis, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel)
			{
				// A null or unknown name is left to ValidateAxisName. There is no separate null
				// check for a single name.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// The name is written without an "@" prefix, which keeps it distinct from the
				// index form.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}({axis}, {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				// This is sent through the Execute overload that takes no task argument.
				commandExecuter.Execute(cmd);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axis.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskIndex">The index of the task. This is a zero-based value.</param>
			public void SetupAxisRampType(int axis, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel, int executionTaskIndex)
			{
				// This matches the five-argument index overload, with the command sent to a task
				// chosen by index.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// The argument order must stay accel type, accel argument, decel type, decel
				// argument.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}(@{axis}, {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				// The index is passed through unchanged; the executer decides what an out-of-range
				// task does.
				commandExecuter.Execute(cmd, executionTaskIndex);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axis.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskIndex">The index of the task. This is a zero-based value.</param>
			public void SetupAxisRampType(string axis, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel, int executionTaskIndex)
			{
				// The axis is given by name and the task by index. The checks run before any text
				// is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// This is the same positional layout as the index form, with the name inserted
				// bare.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}({axis}, {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(cmd, executionTaskIndex);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axis.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskName">The name of the task. The task name must be user defined.</param>
			public void SetupAxisRampType(int axis, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel, string executionTaskName)
			{
				// The axis is given by index and the task by name. Both ramp types must be defined
				// values before anything is sent.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}(@{axis}, {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				// The task name goes to Execute as given.
				commandExecuter.Execute(cmd, executionTaskName);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axis.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskName">The name of the task. The task name must be user defined.</param>
			public void SetupAxisRampType(string axis, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel, string executionTaskName)
			{
				// The axis and task are both given by name. Validation order is axis, accel type,
				// decel type.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// The name is inserted verbatim, so the text is exactly as the caller spelled it.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}({axis}, {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(cmd, executionTaskName);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axes.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			public void SetupAxisRampType(int[] axes, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel)
			{
				// This is the multi-axis form with separate accel and decel settings. The null
				// check comes first, because the foreach below would otherwise throw a
				// NullReferenceException.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				// Every index is validated before either enum is checked, so an invalid axis is
				// reported ahead of an invalid ramp type.
				foreach (var axis in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// One command carries the whole list, so all listed axes get the same accel and
				// decel settings. For axes {0, 1}, the text begins "SetupAxisRampType([@0, @1], ".
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}], {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				// This is sent with no task argument.
				commandExecuter.Execute(cmd);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axes.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			public void SetupAxisRampType(string[] axes, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel)
			{
				// This is the named-axes counterpart; the array is rejected when null before any
				// name is looked at.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (var axis in axes)
				{
					// Each name is checked in order, and the first one rejected stops the call.
					refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// The names are joined with ", " inside square brackets, e.g. "[X, Y]". An empty
				// array still sends "[]".
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}], {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(cmd);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axes.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskIndex">The index of the task. This is a zero-based value.</param>
			public void SetupAxisRampType(int[] axes, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel, int executionTaskIndex)
			{
				// Axes are given by index and the task by index. An empty array is not rejected
				// here.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (var axis in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// The layout is a list, then four positional ramp arguments, then the task is
				// chosen by Execute.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}], {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(cmd, executionTaskIndex);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axes.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskIndex">The index of the task. This is a zero-based value.</param>
			public void SetupAxisRampType(string[] axes, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel, int executionTaskIndex)
			{
				// Axes are given by name and the task by index. The null check must stay before
				// the loop.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (var axis in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// Names are written bare, with no "@" prefix, so this overload and the index form
				// produce different text for the same axes.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}], {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(cmd, executionTaskIndex);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axes.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskName">The name of the task. The task name must be user defined.</param>
			public void SetupAxisRampType(int[] axes, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel, string executionTaskName)
			{
				// Axes are given by index and the task by name. All axes and both ramp types must
				// pass before sending.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (var axis in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// This text matches the other index-list overloads; only the Execute target
				// changes.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}], {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(cmd, executionTaskName);
			}

			/// <summary>
			/// Set the ramp type ramp mode for the specified axes.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampTypeAccel">The type of definition being used for the acceleration portions of a move command.</param>
			/// <param name="rampTypeArgAccel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="rampTypeDecel">The type of definition being used for the deceleration portions of a move command.</param>
			/// <param name="rampTypeArgDecel">The rampTypeArgAccel and rampTypeArgDecel is, by default, an acceleration ramp that is applied with units/s². Depending on the ramp type, it can also be interpreted as an velocity ramp in units/s or a jerk ramp in units/s³.</param>
			/// <param name="executionTaskName">The name of the task. The task name must be user defined.</param>
			public void SetupAxisRampType(string[] axes, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel, string executionTaskName)
			{
				// Axes are given by name and the task by name. Any failing check throws before
				// Execute.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (var axis in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int)rampTypeAccel, typeof(RampType)));
				}

				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int)rampTypeDecel, typeof(RampType)));
				}

				// The doubles use G17 and invariant culture, so the controller receives the exact
				// values passed in.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampType)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}], {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(cmd, executionTaskName);
			}

			/// <summary>
			/// Defines the ramp definition for the ramp type ramp mode.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampMode">The type of definition being used.</param>
			/// <param name="rampValue">This value depends on the ramp mode being used. It may be a time, rate, millimeter length, etc.</param>
			public void SetupAxisRampValue(int axis, RampMode rampMode, double rampValue)
			{
				// rampValue is not range-checked here; what it means depends on rampMode, and the
				// value is forwarded as is.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// Enum.IsDefined rejects an undefined cast such as (RampMode)99, and the message
				// reports that number.
				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int)rampMode, typeof(RampMode)));
				}

				// The layout is axis, mode number, value. For axis 0, a mode whose value is 1 and
				// 0.25, the text is "SetupAxisRampValue(@0, 1, 0.25)".
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampValue)}(@{axis}, {rampMode:D}, {rampValue:G17})");
				// This is sent without choosing a task.
				commandExecuter.Execute(cmd);
			}

			/// <summary>
			/// Defines the ramp definition for the ramp type ramp mode.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampMode">The type of definition being used.</param>
			/// <param name="rampValue">This value depends on the ramp mode being used. It may be a time, rate, millimeter length, etc.</param>
			public void SetupAxisRampValue(string axis, RampMode rampMode, double rampValue)
			{
				// A single name is validated by ValidateAxisName alone; no separate null check is
				// made here.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int)rampMode, typeof(RampMode)));
				}

				// The name is inserted bare, so axis "X" gives "SetupAxisRampValue(X, …)".
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampValue)}({axis}, {rampMode:D}, {rampValue:G17})");
				commandExecuter.Execute(cmd);
			}

			/// <summary>
			/// Defines the ramp definition for the ramp type ramp mode.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampMode">The type of definition being used.</param>
			/// <param name="rampValue">This value depends on the ramp mode being used. It may be a time, rate, millimeter length, etc.</param>
			/// <param name="executionTaskIndex">The index of the task. This is a zero-based value.</param>
			public void SetupAxisRampValue(int axis, RampMode rampMode, double rampValue, int executionTaskIndex)
			{
				// The axis is given by index and the task by index. The mode must be a defined
				// RampMode value.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int)rampMode, typeof(RampMode)));
				}

				// G17 keeps the full double, so a time or rate such as 0.1 is sent as
				// "0.10000000000000001".
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampValue)}(@{axis}, {rampMode:D}, {rampValue:G17})");
				commandExecuter.Execute(cmd, executionTaskIndex);
			}

			/// <summary>
			/// Defines the ramp definition for the ramp type ramp mode.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampMode">The type of definition being used.</param>
			/// <param name="rampValue">This value depends on the ramp mode being used. It may be a time, rate, millimeter length, etc.</param>
			/// <param name="executionTaskIndex">The index of the task. This is a zero-based value.</param>
			public void SetupAxisRampValue(string axis, RampMode rampMode, double rampValue, int executionTaskIndex)
			{
				// The axis is given by name and the task by index, with the same validation order.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int)rampMode, typeof(RampMode)));
				}

				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampValue)}({axis}, {rampMode:D}, {rampValue:G17})");
				commandExecuter.Execute(cmd, executionTaskIndex);
			}

			/// <summary>
			/// Defines the ramp definition for the ramp type ramp mode.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampMode">The type of definition being used.</param>
			/// <param name="rampValue">This value depends on the ramp mode being used. It may be a time, rate, millimeter length, etc.</param>
			/// <param name="executionTaskName">The name of the task. The task name must be user defined.</param>
			public void SetupAxisRampValue(int axis, RampMode rampMode, double rampValue, string executionTaskName)
			{
				// The axis is given by index and the task by name. The mode is checked after the
				// axis.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int)rampMode, typeof(RampMode)));
				}

				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampValue)}(@{axis}, {rampMode:D}, {rampValue:G17})");
				// The task name is not checked here.
				commandExecuter.Execute(cmd, executionTaskName);
			}

			/// <summary>
			/// Defines the ramp definition for the ramp type ramp mode.
			/// </summary>
			/// <param name="axis">The axis that is being redefined.</param>
			/// <param name="rampMode">The type of definition being used.</param>
			/// <param name="rampValue">This value depends on the ramp mode being used. It may be a time, rate, millimeter length, etc.</param>
			/// <param name="executionTaskName">The name of the task. The task name must be user defined.</param>
			public void SetupAxisRampValue(string axis, RampMode rampMode, double rampValue, string executionTaskName)
			{
				// The axis and task are both given by name. Any failure throws before the text is
				// built.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int)rampMode, typeof(RampMode)));
				}

				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampValue)}({axis}, {rampMode:D}, {rampValue:G17})");
				commandExecuter.Execute(cmd, executionTaskName);
			}

			/// <summary>
			/// Defines the ramp definition for the ramp type ramp mode.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampMode">The type of definition being used.</param>
			/// <param name="rampValue">This value depends on the ramp mode being used. It may be a time, rate, millimeter length, etc.</param>
			public void SetupAxisRampValue(int[] axes, RampMode rampMode, double rampValue)
			{
				// This is the list form of the ramp value command. A null array throws
				// ArgumentNullException before validation starts.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (var axis in axes)
				{
					// An index rejected here stops the call, and no axis in the list is changed by
					// it.
					refreshableAxisSet.Value.ValidateAxisIndex(axis);
				}

				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int)rampMode, typeof(RampMode)));
				}

				// One mode and one value apply to every listed axis. For axes {1, 3}, the text
				// begins "SetupAxisRampValue([@1, @3], ".
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampValue)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"@{a}")))}], {rampMode:D}, {rampValue:G17})");
				commandExecuter.Execute(cmd);
			}

			/// <summary>
			/// Defines the ramp definition for the ramp type ramp mode.
			/// </summary>
			/// <param name="axes">The axes that are being redefined.</param>
			/// <param name="rampMode">The type of definition being used.</param>
			/// <param name="rampValue">This value depends on the ramp mode being used. It may be a time, rate, millimeter length, etc.</param>
			public void SetupAxisRampValue(string[] axes, RampMode rampMode, double rampValue)
			{
				// This is the named-axes list form. An empty array passes and sends "[]".
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (var axis in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axis);
				}

				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int)rampMode, typeof(RampMode)));
				}

				// Names are joined bare inside square brackets. The value uses G17 with invariant
				// culture so it does not depend on the machine's locale.
				var cmd = FormattableString.Invariant($"{nameof(SetupAxisRampValue)}([{string.Join(", ", axes.Select((a) => FormattableString.Invariant($"{a}")))}], {rampMode:D}, {rampValue:G17})");
				// This is sent with no task argument.
				commandExecuter.Execute(cmd);
			}
		}
	}
}
