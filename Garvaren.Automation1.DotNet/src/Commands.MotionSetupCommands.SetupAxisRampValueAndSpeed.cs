using System;
using System.ComponentModel;
using System.Linq;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Provides access to underlying automation API commands.
	/// </summary>
	public sealed partial class Commands
	{
		/// <summary>
		/// Provides motion setup-specific commands.
		/// </summary>
		public sealed partial class MotionSetupCommands
		{
			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axes">Positions of axes to target.</param>
			/// <param name="rampMode">Selects which ramp mode to use.</param>
			/// <param name="rampValue">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskIndex">Index of the task being targeted, use 0 for the main task.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampMode"/>' is invalid.</exception>
			public void SetupAxisRampValue(int[] axes, RampMode rampMode, double rampValue, int executionTaskIndex)
			{
				// Nothing is sent unless every check passes. The order is the array, then each
				// axis, then the ramp mode, and the command text is built only after all of them.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				// An empty array gets through this loop untouched and is sent as an empty list,
				// "[]". Duplicate positions are not removed or reported; each copy is validated
				// and written again.
				foreach (int axe in axes)
				{
					// Validation stops at the first bad position, so later entries are never
					// looked at.
					this.refreshableAxisSet.Value.ValidateAxisIndex(axe);
				}

				// Enum.IsDefined rejects integers cast to RampMode that match no declared member.
				// InvalidEnumArgumentException derives from ArgumentException, which is the
				// exception the documentation lists.
				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampMode)}' ({rampMode}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// Each position gets an "@" prefix, and that prefix is what tells a position apart
				// from a name in the command text. For example, axes {0, 2} become "@0, @2", and
				// the next line wraps that as "[@0, @2]".
				string ampersandBasedAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"@{a}"))))}");
				// The ":D" format writes the ramp mode as its underlying integer, not its member
				// name. "G17" writes enough digits for the double to parse back to the same value,
				// so 0.1 goes out as "0.10000000000000001". FormattableString.Invariant keeps "."
				// as the decimal separator whatever the machine's culture is.
				string command = FormattableString.Invariant($"SetupAxisRampValue([{ampersandBasedAxesArgument}], {rampMode:D}, {rampValue:G17})");
				// The task index is passed to the executer unchanged; this method does not check
				// its range.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axes">Names of axes to target.</param>
			/// <param name="rampMode">Selects which ramp mode to use.</param>
			/// <param name="rampValue">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskIndex">Index of the task being targeted, use 0 for the main task.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampMode"/>' is invalid.</exception>
			public void SetupAxisRampValue(string[] axes, RampMode rampMode, double rampValue, int executionTaskIndex)
			{
				// Only the array itself is checked for null here; a null entry inside it goes on
				// to ValidateAxisName.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				// Names are validated one at a time in array order, and the first rejected name
				// stops the call before anything is sent.
				foreach (string axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axe);
				}

				// The ramp mode is checked only after every name has passed, so a bad name is
				// reported even when the mode is also invalid.
				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampMode)}' ({rampMode}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// Names are written exactly as given, with no prefix and no quotes, so each one
				// must pass ValidateAxisName first. For example, {"X", "Y"} becomes "X, Y", which
				// is sent as "[X, Y]".
				string naturalOrderAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"{a}"))))}");
				// The layout matches the position overload; only the axis list text differs, bare
				// names instead of "@" positions.
				string command = FormattableString.Invariant($"SetupAxisRampValue([{naturalOrderAxesArgument}], {rampMode:D}, {rampValue:G17})");
				// The task index reaches the executer as given, with 0 meaning the main task, as
				// the parameter documentation says.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axes">Positions of axes to target.</param>
			/// <param name="rampMode">Selects which ramp mode to use.</param>
			/// <param name="rampValue">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskName">Name of the task being targeted..</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampMode"/>' is invalid.</exception>
			public void SetupAxisRampValue(int[] axes, RampMode rampMode, double rampValue, string executionTaskName)
			{
				// Same sequence as the index-task overload: array, positions, mode, then build and
				// send. Only the way the task is chosen differs.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (int axe in axes)
				{
					// Each position must pass ValidateAxisIndex before it can appear in the
					// command text.
					this.refreshableAxisSet.Value.ValidateAxisIndex(axe);
				}

				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampMode)}' ({rampMode}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// Positions {1, 4} produce "@1, @4".
				string ampersandBasedAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"@{a}"))))}");
				// The axis list is wrapped in square brackets even when it holds a single axis,
				// for example "[@3]".
				string command = FormattableString.Invariant($"SetupAxisRampValue([{ampersandBasedAxesArgument}], {rampMode:D}, {rampValue:G17})");
				// The task name goes to the executer as given; it is not checked or trimmed here.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axes">Names of axes to target.</param>
			/// <param name="rampMode">Selects which ramp mode to use.</param>
			/// <param name="rampValue">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskName">Name of the task being targeted..</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampMode"/>' is invalid.</exception>
			public void SetupAxisRampValue(string[] axes, RampMode rampMode, double rampValue, string executionTaskName)
			{
				// A null array is reported before any name is validated, so the argument name in
				// the exception is always "axes" in that case.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (string axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axe);
				}

				if (!Enum.IsDefined(typeof(RampMode), rampMode))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampMode)}' ({rampMode}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// The names keep the caller's order in the list.
				string naturalOrderAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"{a}"))))}");
				string command = FormattableString.Invariant($"SetupAxisRampValue([{naturalOrderAxesArgument}], {rampMode:D}, {rampValue:G17})");
				// The task name is passed through unchanged.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axis">Index or position of the axis to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(int axis, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel)
			{
				// This single-axis form takes no array, so there is no null check and no brackets.
				// Axis 3 is written bare as "@3".
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// The acceleration mode is checked before the deceleration mode, so when both are
				// invalid the exception names rampModeAccel.
				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// The two mode/value pairs are sent acceleration first. Values of 12.5 and 250
				// come out as "12.5" and "250", because G17 drops trailing zeros for values a
				// double holds exactly.
				string command = FormattableString.Invariant($"SetupAxisRampValue(@{axis}, {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// No task argument is given, so the executer's one-argument overload decides where
				// the command runs.
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axis">Name or position of the axis to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(string axis, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel)
			{
				// A null axis name is not rejected here; it goes straight to ValidateAxisName.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// The deceleration mode is checked only after the acceleration mode has passed.
				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// The name is written bare, so "X" gives "SetupAxisRampValue(X, ...)".
				string command = FormattableString.Invariant($"SetupAxisRampValue({axis}, {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// Like the index form without a task, this uses the executer's one-argument
				// overload.
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axis">Index or position of the axis to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskIndex">Index of the task being targeted, use 0 for the main task.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(int axis, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel, int executionTaskIndex)
			{
				// The axis is checked before either ramp mode, so an invalid axis takes precedence
				// over invalid modes.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// The command text is the same as in the overload without a task; only the Execute
				// call differs.
				string command = FormattableString.Invariant($"SetupAxisRampValue(@{axis}, {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// The task index is not range-checked at this level.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axis">Name or position of the axis to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskIndex">Index of the task being targeted, use 0 for the main task.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(string axis, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel, int executionTaskIndex)
			{
				// A name that fails validation stops the call before any ramp mode is examined.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// The name goes in unchanged and unquoted, which is why validation has to come
				// first.
				string command = FormattableString.Invariant($"SetupAxisRampValue({axis}, {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// The task index is forwarded as given.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axis">Index or position of the axis to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskName">Name of the task being targeted.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(int axis, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel, string executionTaskName)
			{
				// Same checks as the other single-position overloads; only the task is chosen by
				// name.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				string command = FormattableString.Invariant($"SetupAxisRampValue(@{axis}, {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// The task name is passed through without checks.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axis">Name or position of the axis to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskName">Name of the task being targeted.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(string axis, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel, string executionTaskName)
			{
				// The axis name is validated before both ramp modes.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				string command = FormattableString.Invariant($"SetupAxisRampValue({axis}, {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// The task name reaches the executer unchanged.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axes">Positions of axes to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(int[] axes, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel)
			{
				// The array is checked first, then every position, then the acceleration mode,
				// then the deceleration mode. The first failure ends the call.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				// An empty array passes and produces "[]" followed by both ramp pairs.
				foreach (int axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axe);
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// Positions {0, 1} become "@0, @1".
				string ampersandBasedAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"@{a}"))))}");
				// Both ramp pairs apply to the whole list, for example "SetupAxisRampValue([@0,
				// @1], m1, v1, m2, v2)", where m1 and m2 are the modes' integer values.
				string command = FormattableString.Invariant($"SetupAxisRampValue([{ampersandBasedAxesArgument}], {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// No task argument is given; the executer's default overload is used.
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axes">Names of axes to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(string[] axes, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel)
			{
				// Only the array reference is checked; its entries are handled by
				// ValidateAxisName.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (string axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axe);
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				// The names are written bare, in the caller's order.
				string naturalOrderAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"{a}"))))}");
				string command = FormattableString.Invariant($"SetupAxisRampValue([{naturalOrderAxesArgument}], {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// This uses the executer's one-argument overload.
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axes">Positions of axes to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskIndex">Index of the task being targeted, use 0 for the main task.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(int[] axes, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel, int executionTaskIndex)
			{
				// Same order as the other multi-axis forms: array, positions, acceleration mode,
				// deceleration mode.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (int axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axe);
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				string ampersandBasedAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"@{a}"))))}");
				// The command text is identical to the overload without a task.
				string command = FormattableString.Invariant($"SetupAxisRampValue([{ampersandBasedAxesArgument}], {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// The task index is forwarded without a range check.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axes">Names of axes to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskIndex">Index of the task being targeted, use 0 for the main task.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(string[] axes, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel, int executionTaskIndex)
			{
				// A null array fails before any other check runs.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (string axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axe);
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				string naturalOrderAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"{a}"))))}");
				// Names go in unchanged between the brackets.
				string command = FormattableString.Invariant($"SetupAxisRampValue([{naturalOrderAxesArgument}], {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// The task index is forwarded as given.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axes">Positions of axes to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskName">Name of the task being targeted.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(int[] axes, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel, string executionTaskName)
			{
				// The checks run in the same order here; only the task is selected by name.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (int axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axe);
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				string ampersandBasedAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"@{a}"))))}");
				string command = FormattableString.Invariant($"SetupAxisRampValue([{ampersandBasedAxesArgument}], {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// The task name is forwarded unchanged.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets the currently assigned ramp value to either acceleration or deceleration for the specified axis.
			/// </summary>
			/// <param name="axes">Names of axes to target.</param>
			/// <param name="rampModeAccel">Selects which ramp mode to use for acceleration.</param>
			/// <param name="rampValueAccel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="rampModeDecel">Selects which ramp mode to use for deceleration.</param>
			/// <param name="rampValueDecel">Sets the ramp value in units of (axis units)/s^2.</param>
			/// <param name="executionTaskName">Name of the task being targeted.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeAccel"/>' is invalid.</exception>
			/// <exception cref="ArgumentException">The value of parameter '<paramref name="rampModeDecel"/>' is invalid.</exception>
			public void SetupAxisRampValue(string[] axes, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel, string executionTaskName)
			{
				// The array null check comes first, so a null array is never passed to validation.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (string axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axe);
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeAccel)}' ({rampModeAccel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(rampModeDecel)}' ({rampModeDecel}) is invalid for Enum type '{typeof(RampMode)}'.");
				}

				string naturalOrderAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"{a}"))))}");
				string command = FormattableString.Invariant($"SetupAxisRampValue([{naturalOrderAxesArgument}], {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				// The task name reaches the executer as given.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets axis speed.
			/// </summary>
			/// <param name="axis">Position of the axis to target.</param>
			/// <param name="speed">Sets the linear speed or rotary speed in units of (<paramref name="axis"/> units)/second.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			public void SetupAxisSpeed(int axis, double speed)
			{
				// The speed itself is not validated: zero, negative, NaN and infinity all get
				// through. With invariant G17 the last two are written as "NaN" and "Infinity".
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// Axis 2 at speed 12.5 gives "SetupAxisSpeed(@2, 12.5)".
				string command = FormattableString.Invariant($"SetupAxisSpeed(@{axis}, {speed:G17})");
				// No task argument is given; the executer's one-argument overload is used.
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets axis speed.
			/// </summary>
			/// <param name="axis">Name of the axis to target.</param>
			/// <param name="speed">Sets the linear speed or rotary speed in units of (<paramref name="axis"/> units)/second.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			public void SetupAxisSpeed(string axis, double speed)
			{
				// Only the name is checked; the speed goes out as given.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);

				// Axis "X" at speed 100 gives "SetupAxisSpeed(X, 100)".
				string command = FormattableString.Invariant($"SetupAxisSpeed({axis}, {speed:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets axis speed.
			/// </summary>
			/// <param name="axis">Position of the axis to target.</param>
			/// <param name="speed">Sets the linear speed or rotary speed in units of (<paramref name="axis"/> units)/second.</param>
			/// <param name="executionTaskIndex">The index (1 - 10) of the exception task to target. Use 0 for the main task.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			public void SetupAxisSpeed(int axis, double speed, int executionTaskIndex)
			{
				// The documented task range of 1 to 10 is not enforced here; the index goes to the
				// executer as given.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

				string command = FormattableString.Invariant($"SetupAxisSpeed(@{axis}, {speed:G17})");
				// The command text matches the overload without a task; only the Execute call
				// differs.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets axis speed.
			/// </summary>
			/// <param name="axis">Name of the axis to target.</param>
			/// <param name="speed">Sets the linear speed or rotary speed in units of (<paramref name="axis"/> units)/second.</param>
			/// <param name="executionTaskIndex">The index (1 - 10) of the exception task to target. Use 0 for the main task.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			public void SetupAxisSpeed(string axis, double speed, int executionTaskIndex)
			{
				// The name is validated before the command is built, because it is inserted
				// unchanged.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);

				string command = FormattableString.Invariant($"SetupAxisSpeed({axis}, {speed:G17})");
				// The task index is forwarded without checks.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets axis speed.
			/// </summary>
			/// <param name="axis">Position of the axis to target.</param>
			/// <param name="speed">Sets the linear speed or rotary speed in units of (<paramref name="axis"/> units)/second.</param>
			/// <param name="executionTaskName">Name of the task being targeted.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			public void SetupAxisSpeed(int axis, double speed, string executionTaskName)
			{
				// Only the axis is validated; the speed and the task name go through unchecked.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

				string command = FormattableString.Invariant($"SetupAxisSpeed(@{axis}, {speed:G17})");
				// The task name is forwarded as given.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets axis speed.
			/// </summary>
			/// <param name="axis">Name of the axis to target.</param>
			/// <param name="speed">Sets the linear speed or rotary speed in units of (<paramref name="axis"/> units)/second.</param>
			/// <param name="executionTaskName">Name of the task being targeted.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentException">Something is wrong with the axis parameter.</exception>
			public void SetupAxisSpeed(string axis, double speed, string executionTaskName)
			{
				// A null or unknown name surfaces from ValidateAxisName before anything is sent.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);

				string command = FormattableString.Invariant($"SetupAxisSpeed({axis}, {speed:G17})");
				// The task name reaches the executer unchanged.
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets axis speeds.
			/// </summary>
			/// <param name="axes">Positions of axes to target.</param>
			/// <param name="speeds">Sets the linear speed or rotary speed in units of (<paramref name="axes"/> units)/second.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentNullException"><paramref name="speeds"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			public void SetupAxisSpeed(int[] axes, double[] speeds)
			{
				// The order is axes null, each axis, then speeds null. A bad axis is therefore
				// reported even when speeds is also null.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (int axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axe);
				}

				// Speeds are rejected only when null; their values are written as given, in order.
				if (speeds == null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}

				// Positions {0, 1} become "@0, @1".
				string ampersandBasedAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"@{a}"))))}");
				// Speeds {10, 2.5} become "10, 2.5". Together with the axes above the command is
				// "SetupAxisSpeed([@0, @1], [10, 2.5])". An empty speeds array becomes "[]".
				string commaSeparatedSpeedsArgument = FormattableString.Invariant(
					$"{String.Join(", ", speeds.Select(a => (FormattableString.Invariant($"{a:G17}"))))}");
				string command = FormattableString.Invariant($"SetupAxisSpeed([{ampersandBasedAxesArgument}], [{commaSeparatedSpeedsArgument}])");
				// No task argument is given; the executer's default overload is used.
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets axis speeds.
			/// </summary>
			/// <param name="axes">Names of axes to target.</param>
			/// <param name="speeds">Sets the linear speed or rotary speed in units of (<paramref name="axes"/> units)/second.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentNullException"><paramref name="speeds"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			public void SetupAxisSpeed(string[] axes, double[] speeds)
			{
				// The names are validated before speeds is checked for null.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (string axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axe);
				}

				if (speeds == null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}

				// Names are written unchanged; {"X", "Y"} becomes "X, Y".
				string naturalOrderAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"{a}"))))}");
				// With speeds {100, 0.5} the command is "SetupAxisSpeed([X, Y], [100, 0.5])".
				string commaSeparatedSpeedsArgument = FormattableString.Invariant(
					$"{String.Join(", ", speeds.Select(a => (FormattableString.Invariant($"{a:G17}"))))}");
				string command = FormattableString.Invariant($"SetupAxisSpeed([{naturalOrderAxesArgument}], [{commaSeparatedSpeedsArgument}])");
				// This uses the executer's one-argument overload.
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets axis speeds.
			/// </summary>
			/// <param name="axes">Positions of axes to target.</param>
			/// <param name="speeds">Sets the linear speed or rotary speed in units of (<paramref name="axes"/> units)/second.</param>
			/// <param name="executionTaskIndex">The index (1 - 10) of the exception task to target. Use 0 for the main task.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentNullException"><paramref name="speeds"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			public void SetupAxisSpeed(int[] axes, double[] speeds, int executionTaskIndex)
			{
				// Same check order as the overload without a task: axes, each axis, then speeds.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (int axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axe);
				}

				// A null speeds array is reported only after every axis has passed.
				if (speeds == null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}

				string ampersandBasedAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"@{a}"))))}");
				string commaSeparatedSpeedsArgument = FormattableString.Invariant(
					$"{String.Join(", ", speeds.Select(a => (FormattableString.Invariant($"{a:G17}"))))}");
				string command = FormattableString.Invariant($"SetupAxisSpeed([{ampersandBasedAxesArgument}], [{commaSeparatedSpeedsArgument}])");
				// The documented task range is not checked here; the index is passed on as given.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets axis speeds.
			/// </summary>
			/// <param name="axes">Names of axes to target.</param>
			/// <param name="speeds">Sets the linear speed or rotary speed in units of (<paramref name="axes"/> units)/second.</param>
			/// <param name="executionTaskIndex">The index (1 - 10) of the exception task to target. Use 0 for the main task.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentNullException"><paramref name="speeds"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			public void SetupAxisSpeed(string[] axes, double[] speeds, int executionTaskIndex)
			{
				// A null array fails before any name is looked at.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (string axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(axe);
				}

				if (speeds == null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}

				string naturalOrderAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"{a}"))))}");
				// Each speed is formatted on its own with invariant G17, so the separator between
				// values is always ", ".
				string commaSeparatedSpeedsArgument = FormattableString.Invariant(
					$"{String.Join(", ", speeds.Select(a => (FormattableString.Invariant($"{a:G17}"))))}");
				string command = FormattableString.Invariant($"SetupAxisSpeed([{naturalOrderAxesArgument}], [{commaSeparatedSpeedsArgument}])");
				// The task index is forwarded unchanged.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets axis speeds.
			/// </summary>
			/// <param name="axes">Positions of axes to target.</param>
			/// <param name="speeds">Sets the linear speed or rotary speed in units of (<paramref name="axes"/> units)/second.</param>
			/// <param name="executionTaskName">Name of the task being targeted.</param>
			/// <exception cref="CommunicationException">An error occurred during the communication process.</exception>
			/// <exception cref="ArgumentNullException"><paramref name="axes"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentNullException"><paramref name="speeds"/> is <see langword="null"/> (<see langword="Nothing"/> in Visual Basic).</exception>
			/// <exception cref="ArgumentException">There was a problem with one or more axes.</exception>
			public void SetupAxisSpeed(int[] axes, double[] speeds, string executionTaskName)
			{
				// Same validation order as the other multi-axis speed overloads.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}

				foreach (int axe in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(axe);
				}

				if (speeds == null)
				{
					throw new ArgumentNullException(nameof(speeds));
				}

				// Positions {2, 5} become "@2, @5".
				string ampersandBasedAxesArgument = FormattableString.Invariant(
					$"{String.Join(", ", axes.Select(a => (FormattableString.Invariant($"@{a}"))))}");
				string commaSeparatedSpeedsArgument = FormattableString.Invariant(
					$"{String.Join(", ", speeds.Select(a => (FormattableString.Invariant($"{a:G17}"))))}");
				string command = FormattableString.Invariant($"SetupAxisSpeed([{ampersandBasedAxesArgument}], [{commaSeparatedSpeedsArgument}])");
				// The task name is passed to the executer without checks.
				this.commandExecuter.Execute(command, executionTaskName);
			}
		}
	}
}
