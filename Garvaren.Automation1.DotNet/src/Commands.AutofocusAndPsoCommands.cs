using Garvaren.Automation1.Communication;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Defines the commands available for asynchronous command execution.
	/// </summary>
	public sealed partial class Commands : ICommandExecuter
	{
		#region Logical Grouping Commands
        /// <summary>
        /// Defines available AUTOFOCUS commands.
        /// </summary>
        public sealed partial class AutofocusCommands
        {
            #region Public Methods
            /// <summary>
            /// The AutofocusOn function enables autofocusing on the active axis.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="focusMode">Autofocus computation mode. Valid values are:   0
			/// (AutofocusFocusMode.Reset)   1
			/// (AutofocusFocusMode.Filter)   2
			/// (AutofocusFocusMode.Feedforward)   3
			/// (AutofocusFocusMode.Track)   4
			/// (AutofocusFocusMode.Search).</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void AutofocusOn(int axis, AutofocusFocusMode focusMode)
			{
			    // The axis number is checked against the controller's axis set before any text is
			    // built, so a bad index throws here and nothing reaches the controller.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Enum.IsDefined rejects any integer cast to AutofocusFocusMode that has no named
				// member, such as (AutofocusFocusMode)99. Without this check that number would be
				// sent unchanged.
				if (!Enum.IsDefined(typeof(AutofocusFocusMode), focusMode))
				{
				    // The message carries the numeric value through a long cast, so an undefined
				    // member still shows as a plain number. It does not appear as a blank or
				    // garbled name.
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(focusMode), (long)focusMode, typeof(AutofocusFocusMode)));
				}
                // Index overloads put "@" before the axis number, so axis 2 in Track mode becomes
                // "AutofocusOn(@2, 3)". The (long) cast with ":D" writes the enum's number, not
                // its member name. Invariant formatting keeps the digits free of culture-specific
                // signs.
                var command = FormattableString.Invariant($"AutofocusOn(@{axis}, {(long)focusMode:D})");
				// This overload passes no task argument, so the executer decides which task runs
				// the command.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The AutofocusOn function enables autofocusing on the active axis.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="focusMode">Autofocus computation mode. Valid values are:   0
			/// (AutofocusFocusMode.Reset)   1
			/// (AutofocusFocusMode.Filter)   2
			/// (AutofocusFocusMode.Feedforward)   3
			/// (AutofocusFocusMode.Track)   4
			/// (AutofocusFocusMode.Search).</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void AutofocusOn(string axis, AutofocusFocusMode focusMode)
			{
			    // Name overloads check the name against the axis set instead of an index. A name
			    // that is not found throws before the command is built.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The same defined-member check as in the index overloads. Any change to the
				// allowed modes must be made in all six AutofocusOn overloads.
				if (!Enum.IsDefined(typeof(AutofocusFocusMode), focusMode))
				{
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(focusMode), (long)focusMode, typeof(AutofocusFocusMode)));
				}
                // The axis name is placed into the text as given, with no "@" prefix and no
                // quoting. An axis named X in Filter mode gives "AutofocusOn(X, 1)". Only the
                // earlier name check stands between the caller's string and the command text.
                var command = FormattableString.Invariant($"AutofocusOn({axis}, {(long)focusMode:D})");
				// This sends the same command as the index overload. Only the way the axis is
				// written differs.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The AutofocusOn function enables autofocusing on the active axis.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="focusMode">Autofocus computation mode. Valid values are:   0
			/// (AutofocusFocusMode.Reset)   1
			/// (AutofocusFocusMode.Filter)   2
			/// (AutofocusFocusMode.Feedforward)   3
			/// (AutofocusFocusMode.Track)   4
			/// (AutofocusFocusMode.Search).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void AutofocusOn(int axis, AutofocusFocusMode focusMode, int executionTaskIndex)
			{
			    // Validation comes first here as well, so a bad axis fails before the task index
			    // is ever used.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(AutofocusFocusMode), focusMode))
				{
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(focusMode), (long)focusMode, typeof(AutofocusFocusMode)));
				}
                // The text is identical to the overload without a task. The task index is passed
                // on its own and is never part of the command string.
                var command = FormattableString.Invariant($"AutofocusOn(@{axis}, {(long)focusMode:D})");
				// Here the command runs on the task chosen by index. Whether that index is valid
				// is decided by the executer, not by this method.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The AutofocusOn function enables autofocusing on the active axis.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="focusMode">Autofocus computation mode. Valid values are:   0
			/// (AutofocusFocusMode.Reset)   1
			/// (AutofocusFocusMode.Filter)   2
			/// (AutofocusFocusMode.Feedforward)   3
			/// (AutofocusFocusMode.Track)   4
			/// (AutofocusFocusMode.Search).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void AutofocusOn(string axis, AutofocusFocusMode focusMode, int executionTaskIndex)
			{
			    // The name check runs before the enum check. A call with both a bad name and a bad
			    // mode therefore reports the axis first.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(AutofocusFocusMode), focusMode))
				{
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(focusMode), (long)focusMode, typeof(AutofocusFocusMode)));
				}
                // "@" is left out because the axis is written by name.
                var command = FormattableString.Invariant($"AutofocusOn({axis}, {(long)focusMode:D})");
				// The task index goes to the executer and is never written into the text.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The AutofocusOn function enables autofocusing on the active axis.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="focusMode">Autofocus computation mode. Valid values are:   0
			/// (AutofocusFocusMode.Reset)   1
			/// (AutofocusFocusMode.Filter)   2
			/// (AutofocusFocusMode.Feedforward)   3
			/// (AutofocusFocusMode.Track)   4
			/// (AutofocusFocusMode.Search).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void AutofocusOn(int axis, AutofocusFocusMode focusMode, string executionTaskName)
			{
			    // The axis index is checked even when a task name is given. The task name itself
			    // is not checked here.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(AutofocusFocusMode), focusMode))
				{
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(focusMode), (long)focusMode, typeof(AutofocusFocusMode)));
				}
                // The command text does not depend on which task runs it.
                var command = FormattableString.Invariant($"AutofocusOn(@{axis}, {(long)focusMode:D})");
				// The task is chosen by name, and that name is handed to the executer unchanged.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The AutofocusOn function enables autofocusing on the active axis.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="focusMode">Autofocus computation mode. Valid values are:   0
			/// (AutofocusFocusMode.Reset)   1
			/// (AutofocusFocusMode.Filter)   2
			/// (AutofocusFocusMode.Feedforward)   3
			/// (AutofocusFocusMode.Track)   4
			/// (AutofocusFocusMode.Search).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void AutofocusOn(string axis, AutofocusFocusMode focusMode, string executionTaskName)
			{
			    // The name overload that takes a task name follows the same order: axis, then
			    // mode, then send.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(AutofocusFocusMode), focusMode))
				{
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(focusMode), (long)focusMode, typeof(AutofocusFocusMode)));
				}
                // For example, axis "Z" with Search gives "AutofocusOn(Z, 4)".
                var command = FormattableString.Invariant($"AutofocusOn({axis}, {(long)focusMode:D})");
				// If the command fails on the controller, the executer raises
				// CommandExecutionException, as the summary above documents.
				this.commandExecuter.Execute(command, executionTaskName);
			}
			#endregion
        }
        /// <summary>
        /// Defines available PSO commands.
        /// </summary>
        public sealed partial class PsoCommands
        {
            #region Fields
            /// <summary>
            /// Set once in the constructor and never null afterwards. No method in this part of the
            /// class reads it.
            /// </summary>
            private readonly Requester requester;
            /// <summary>
            /// Read through .Value on every call, so each validation uses the axis set the lazy
            /// holder currently provides.
            /// </summary>
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            /// <summary>
            /// All PSO methods send their commands through this executer. It never holds null.
            /// </summary>
            private readonly ICommandExecuter commandExecuter;
			#endregion
            #region Constructors
            internal PsoCommands(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
            {
                // Each dependency is checked for null, so a PsoCommands object is never left
                // half-built. The trailing extra semicolon is an empty statement and does nothing.
                this.requester = requester ?? throw new ArgumentNullException(nameof(requester)); ;
                // After this check, the methods below can use refreshableAxisSet.Value without a
                // null check of their own.
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet)); ;
                // This check runs last, so if several arguments are null, the exception names the
                // first one checked.
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
            }
			#endregion
            #region Public Methods
            /// <summary>
            /// The PsoBitmapConfigureArray function configures the number of array pulses and enables or disables
            /// PSO real-time array output. Configuration is based on the parameter setting created at design time with PSO Manager.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The address of the array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfPoints">The number of points available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array output repetition. Valid values are one
			/// of the following:   0 (disable)   1 (enable).</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoBitmapConfigureArray(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat)
			{
			    // Only the axis is checked. The address, the point count and enableRepeat go out
			    // as given, so negative values, or repeat values other than 0 and 1, are left for
			    // the controller to reject.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// With ":D" and invariant formatting, each long is written as plain digits with a
				// leading "-" when negative. For example, axis 0, address 100, 10 points and
				// repeat 1 give "PsoBitmapConfigureArray(@0, 100, 10, 1)".
				var command = FormattableString.Invariant($"PsoBitmapConfigureArray(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				// The command is sent only after the axis check passes.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoBitmapConfigureArray function configures the number of array pulses and enables or disables
            /// PSO real-time array output. Configuration is based on the parameter setting created at design time with PSO Manager.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The address of the array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfPoints">The number of points available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array output repetition. Valid values are one
			/// of the following:   0 (disable)   1 (enable).</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoBitmapConfigureArray(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat)
			{
			    // The name variant checks only the axis name. The numeric arguments are not
			    // checked here either.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is written as given. For example, "X" gives "PsoBitmapConfigureArray(X,
				// 100, 10, 1)".
				var command = FormattableString.Invariant($"PsoBitmapConfigureArray({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				// The same command as the index form, sent with no task argument.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoBitmapConfigureArray function configures the number of array pulses and enables or disables
            /// PSO real-time array output. Configuration is based on the parameter setting created at design time with PSO Manager.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The address of the array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfPoints">The number of points available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array output repetition. Valid values are one
			/// of the following:   0 (disable)   1 (enable).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoBitmapConfigureArray(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, int executionTaskIndex)
			{
			    // The axis check comes before the task index is used.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The text is identical to the overload without a task.
				var command = FormattableString.Invariant($"PsoBitmapConfigureArray(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				// The task index reaches the executer as a separate argument.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoBitmapConfigureArray function configures the number of array pulses and enables or disables
            /// PSO real-time array output. Configuration is based on the parameter setting created at design time with PSO Manager.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The address of the array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfPoints">The number of points available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array output repetition. Valid values are one
			/// of the following:   0 (disable)   1 (enable).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoBitmapConfigureArray(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, int executionTaskIndex)
			{
			    // The axis name is checked before the task is chosen.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The four values keep their order: axis, address, count, repeat.
				var command = FormattableString.Invariant($"PsoBitmapConfigureArray({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				// The command runs on the task selected by index.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoBitmapConfigureArray function configures the number of array pulses and enables or disables
            /// PSO real-time array output. Configuration is based on the parameter setting created at design time with PSO Manager.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The address of the array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfPoints">The number of points available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array output repetition. Valid values are one
			/// of the following:   0 (disable)   1 (enable).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoBitmapConfigureArray(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, string executionTaskName)
			{
			    // Only the axis index is checked. The task name is handed on without any check.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Reordering the arguments here would change what the controller receives, because
				// the command is positional.
				var command = FormattableString.Invariant($"PsoBitmapConfigureArray(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				// The command runs on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoBitmapConfigureArray function configures the number of array pulses and enables or disables
            /// PSO real-time array output. Configuration is based on the parameter setting created at design time with PSO Manager.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The address of the array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfPoints">The number of points available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array output repetition. Valid values are one
			/// of the following:   0 (disable)   1 (enable).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoBitmapConfigureArray(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, string executionTaskName)
			{
			    // The last array overload, with a named axis and a named task.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// Like the other overloads, the numbers are not range-checked.
				var command = FormattableString.Invariant($"PsoBitmapConfigureArray({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureAllowedEventDirection function sets allowed PSO event directions. This
            /// function sets if PSO events generate from forward or reverse directions (when passing a trigger
            /// coordinate).
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="eventDirection">The event direction allowed by PSO. Valid values are:   7
			/// (PsoDistanceAllowedEventDirection.Both)   8
			/// (PsoDistanceAllowedEventDirection.Forward)   9
			/// (PsoDistanceAllowedEventDirection.Reverse).</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureAllowedEventDirection(int axis, PsoDistanceAllowedEventDirection eventDirection)
			{
			    // The axis is checked first, then the direction.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Only named members of PsoDistanceAllowedEventDirection pass this check. Its
				// documented values start at 7, so 0 fails here unless the enum defines a member
				// for it.
				if (!Enum.IsDefined(typeof(PsoDistanceAllowedEventDirection), eventDirection))
				{
				    // The message shows the rejected number, for example 5, rather than a member
				    // name.
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventDirection), (long)eventDirection, typeof(PsoDistanceAllowedEventDirection)));
				}
                // The direction is written as its number. Axis 1 with Forward gives
                // "PsoDistanceConfigureAllowedEventDirection(@1, 8)".
                var command = FormattableString.Invariant($"PsoDistanceConfigureAllowedEventDirection(@{axis}, {(long)eventDirection:D})");
				// The command is sent with no task argument.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureAllowedEventDirection function sets allowed PSO event directions. This
            /// function sets if PSO events generate from forward or reverse directions (when passing a trigger
            /// coordinate).
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="eventDirection">The event direction allowed by PSO. Valid values are:   7
			/// (PsoDistanceAllowedEventDirection.Both)   8
			/// (PsoDistanceAllowedEventDirection.Forward)   9
			/// (PsoDistanceAllowedEventDirection.Reverse).</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureAllowedEventDirection(string axis, PsoDistanceAllowedEventDirection eventDirection)
			{
			    // The name is checked against the axis set before the enum check.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// This is the same defined-member check, repeated in every overload of this
				// command.
				if (!Enum.IsDefined(typeof(PsoDistanceAllowedEventDirection), eventDirection))
				{
				    // The exception is thrown before any text is built, so nothing is sent.
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventDirection), (long)eventDirection, typeof(PsoDistanceAllowedEventDirection)));
				}
                // A named axis gives, for example, "PsoDistanceConfigureAllowedEventDirection(Y,
                // 9)" for Reverse.
                var command = FormattableString.Invariant($"PsoDistanceConfigureAllowedEventDirection({axis}, {(long)eventDirection:D})");
				// There is no task argument.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureAllowedEventDirection function sets allowed PSO event directions. This
            /// function sets if PSO events generate from forward or reverse directions (when passing a trigger
            /// coordinate).
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="eventDirection">The event direction allowed by PSO. Valid values are:   7
			/// (PsoDistanceAllowedEventDirection.Both)   8
			/// (PsoDistanceAllowedEventDirection.Forward)   9
			/// (PsoDistanceAllowedEventDirection.Reverse).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureAllowedEventDirection(int axis, PsoDistanceAllowedEventDirection eventDirection, int executionTaskIndex)
			{
			    // Axis first, then direction, then send on the chosen task.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// A defined member is required even when a task index is given.
				if (!Enum.IsDefined(typeof(PsoDistanceAllowedEventDirection), eventDirection))
				{
				    // Nothing has been sent when this throws.
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventDirection), (long)eventDirection, typeof(PsoDistanceAllowedEventDirection)));
				}
                // The task does not change the command text.
                var command = FormattableString.Invariant($"PsoDistanceConfigureAllowedEventDirection(@{axis}, {(long)eventDirection:D})");
				// The task is chosen by index.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoDistanceConfigureAllowedEventDirection function sets allowed PSO event directions. This
            /// function sets if PSO events generate from forward or reverse directions (when passing a trigger
            /// coordinate).
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="eventDirection">The event direction allowed by PSO. Valid values are:   7
			/// (PsoDistanceAllowedEventDirection.Both)   8
			/// (PsoDistanceAllowedEventDirection.Forward)   9
			/// (PsoDistanceAllowedEventDirection.Reverse).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureAllowedEventDirection(string axis, PsoDistanceAllowedEventDirection eventDirection, int executionTaskIndex)
			{
			    // The name is checked first.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The enum check is repeated.
				if (!Enum.IsDefined(typeof(PsoDistanceAllowedEventDirection), eventDirection))
				{
				    // The command is never built when the value is undefined.
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventDirection), (long)eventDirection, typeof(PsoDistanceAllowedEventDirection)));
				}
                // The named axis is written without "@".
                var command = FormattableString.Invariant($"PsoDistanceConfigureAllowedEventDirection({axis}, {(long)eventDirection:D})");
				// The command is sent on the indexed task.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoDistanceConfigureAllowedEventDirection function sets allowed PSO event directions. This
            /// function sets if PSO events generate from forward or reverse directions (when passing a trigger
            /// coordinate).
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="eventDirection">The event direction allowed by PSO. Valid values are:   7
			/// (PsoDistanceAllowedEventDirection.Both)   8
			/// (PsoDistanceAllowedEventDirection.Forward)   9
			/// (PsoDistanceAllowedEventDirection.Reverse).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureAllowedEventDirection(int axis, PsoDistanceAllowedEventDirection eventDirection, string executionTaskName)
			{
			    // The axis index is checked. The task name is not.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// This check is the same in all six overloads, so keep them aligned if the allowed
				// set changes.
				if (!Enum.IsDefined(typeof(PsoDistanceAllowedEventDirection), eventDirection))
				{
				    // The exception reports the numeric value.
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventDirection), (long)eventDirection, typeof(PsoDistanceAllowedEventDirection)));
				}
                // The index form uses the "@" prefix.
                var command = FormattableString.Invariant($"PsoDistanceConfigureAllowedEventDirection(@{axis}, {(long)eventDirection:D})");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureAllowedEventDirection function sets allowed PSO event directions. This
            /// function sets if PSO events generate from forward or reverse directions (when passing a trigger
            /// coordinate).
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="eventDirection">The event direction allowed by PSO. Valid values are:   7
			/// (PsoDistanceAllowedEventDirection.Both)   8
			/// (PsoDistanceAllowedEventDirection.Forward)   9
			/// (PsoDistanceAllowedEventDirection.Reverse).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureAllowedEventDirection(string axis, PsoDistanceAllowedEventDirection eventDirection, string executionTaskName)
			{
			    // The named axis and named task variant.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The defined-member check.
				if (!Enum.IsDefined(typeof(PsoDistanceAllowedEventDirection), eventDirection))
				{
				    // The exception is thrown before anything reaches the controller.
				    throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventDirection), (long)eventDirection, typeof(PsoDistanceAllowedEventDirection)));
				}
                // For example, "PsoDistanceConfigureAllowedEventDirection(X, 7)" for Both.
                var command = FormattableString.Invariant($"PsoDistanceConfigureAllowedEventDirection({axis}, {(long)eventDirection:D})");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureArrayDistances function configures the axis for PSO with distance mode
            /// operation. Within PSO distance mode, the drive generates PSO events when the position information
            /// reaches specified drive array values. For more information, see PSO Distance Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The start address of array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfDistances">The number of distances available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array distance repetition. Valid values are one
			/// of the following:   0 (disable repetition)   1 (enable repetition).</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureArrayDistances(int axis, long driveArrayStartAddress, long numberOfDistances, long enableRepeat)
			{
			    // Only the axis is checked. The start address, the distance count and the repeat
			    // flag are passed through unchecked.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// For example, axis 3, address 0, 5 distances and repeat 0 give
				// "PsoDistanceConfigureArrayDistances(@3, 0, 5, 0)".
				var command = FormattableString.Invariant($"PsoDistanceConfigureArrayDistances(@{axis}, {driveArrayStartAddress:D}, {numberOfDistances:D}, {enableRepeat:D})");
				// The command is sent with no task argument.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureArrayDistances function configures the axis for PSO with distance mode
            /// operation. Within PSO distance mode, the drive generates PSO events when the position information
            /// reaches specified drive array values. For more information, see PSO Distance Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The start address of array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfDistances">The number of distances available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array distance repetition. Valid values are one
			/// of the following:   0 (disable repetition)   1 (enable repetition).</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureArrayDistances(string axis, long driveArrayStartAddress, long numberOfDistances, long enableRepeat)
			{
			    // The name is checked. The numbers are not.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is written without "@".
				var command = FormattableString.Invariant($"PsoDistanceConfigureArrayDistances({axis}, {driveArrayStartAddress:D}, {numberOfDistances:D}, {enableRepeat:D})");
				// The same send as the index form.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureArrayDistances function configures the axis for PSO with distance mode
            /// operation. Within PSO distance mode, the drive generates PSO events when the position information
            /// reaches specified drive array values. For more information, see PSO Distance Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The start address of array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfDistances">The number of distances available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array distance repetition. Valid values are one
			/// of the following:   0 (disable repetition)   1 (enable repetition).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureArrayDistances(int axis, long driveArrayStartAddress, long numberOfDistances, long enableRepeat, int executionTaskIndex)
			{
			    // The axis index is checked before the task is used.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The text does not depend on the task.
				var command = FormattableString.Invariant($"PsoDistanceConfigureArrayDistances(@{axis}, {driveArrayStartAddress:D}, {numberOfDistances:D}, {enableRepeat:D})");
				// The command is sent on the indexed task.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoDistanceConfigureArrayDistances function configures the axis for PSO with distance mode
            /// operation. Within PSO distance mode, the drive generates PSO events when the position information
            /// reaches specified drive array values. For more information, see PSO Distance Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The start address of array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfDistances">The number of distances available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array distance repetition. Valid values are one
			/// of the following:   0 (disable repetition)   1 (enable repetition).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureArrayDistances(string axis, long driveArrayStartAddress, long numberOfDistances, long enableRepeat, int executionTaskIndex)
			{
			    // The name is checked first.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The argument order matches the other overloads.
				var command = FormattableString.Invariant($"PsoDistanceConfigureArrayDistances({axis}, {driveArrayStartAddress:D}, {numberOfDistances:D}, {enableRepeat:D})");
				// The command is sent on the indexed task.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoDistanceConfigureArrayDistances function configures the axis for PSO with distance mode
            /// operation. Within PSO distance mode, the drive generates PSO events when the position information
            /// reaches specified drive array values. For more information, see PSO Distance Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The start address of array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfDistances">The number of distances available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array distance repetition. Valid values are one
			/// of the following:   0 (disable repetition)   1 (enable repetition).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureArrayDistances(int axis, long driveArrayStartAddress, long numberOfDistances, long enableRepeat, string executionTaskName)
			{
			    // The task name is not checked here.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index form with "@".
				var command = FormattableString.Invariant($"PsoDistanceConfigureArrayDistances(@{axis}, {driveArrayStartAddress:D}, {numberOfDistances:D}, {enableRepeat:D})");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureArrayDistances function configures the axis for PSO with distance mode
            /// operation. Within PSO distance mode, the drive generates PSO events when the position information
            /// reaches specified drive array values. For more information, see PSO Distance Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
            /// <param name="driveArrayStartAddress">The start address of array in the drive.</param>
			/// 
			/// Units: Dimensionless<param name="numberOfDistances">The number of distances available in the device array.</param>
			/// 
			/// Units: Dimensionless<param name="enableRepeat">Enable or disable array distance repetition. Valid values are one
			/// of the following:   0 (disable repetition)   1 (enable repetition).</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureArrayDistances(string axis, long driveArrayStartAddress, long numberOfDistances, long enableRepeat, string executionTaskName)
			{
			    // The named axis and named task variant.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The values are sent as given.
				var command = FormattableString.Invariant($"PsoDistanceConfigureArrayDistances({axis}, {driveArrayStartAddress:D}, {numberOfDistances:D}, {enableRepeat:D})");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureCounterReset function configures the counter reset options of the PSO
            /// hardware module.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="optionsMask">A set of counter reset setting bitfields:   Bit 0 - Set the
			/// counter bit: 1 enables value counter reset, while 0 disables the option.   Bit 1 - Counter
			/// rollover bit: 1 enables counter rollover option, while 0 disables such option.   For example,
			/// mask 0x7 (0b111) will enable both counter reset and distance-based counter overflow. A value
			/// of 0 disables counter reset with rollover.</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureCounterReset(int axis, long optionsMask)
			{
			    // The mask is not checked against the bits described above. Any long, including 0
			    // or negative values, is sent as its decimal form.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The mask is written in decimal, not hex, so 0x3 appears as "3":
				// "PsoDistanceConfigureCounterReset(@0, 3)".
				var command = FormattableString.Invariant($"PsoDistanceConfigureCounterReset(@{axis}, {optionsMask:D})");
				// The command is sent with no task argument.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureCounterReset function configures the counter reset options of the PSO
            /// hardware module.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="optionsMask">A set of counter reset setting bitfields:   Bit 0 - Set the
			/// counter bit: 1 enables value counter reset, while 0 disables the option.   Bit 1 - Counter
			/// rollover bit: 1 enables counter rollover option, while 0 disables such option.   For example,
			/// mask 0x7 (0b111) will enable both counter reset and distance-based counter overflow. A value
			/// of 0 disables counter reset with rollover.</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureCounterReset(string axis, long optionsMask)
			{
			    // Only the name is checked. The mask is passed through.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// For example, axis "X" with mask 1 gives "PsoDistanceConfigureCounterReset(X,
				// 1)".
				var command = FormattableString.Invariant($"PsoDistanceConfigureCounterReset({axis}, {optionsMask:D})");
				// The command is sent with no task argument.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureCounterReset function configures the counter reset options of the PSO
            /// hardware module.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="optionsMask">A set of counter reset setting bitfields:   Bit 0 - Set the
			/// counter bit: 1 enables value counter reset, while 0 disables the option.   Bit 1 - Counter
			/// rollover bit: 1 enables counter rollover option, while 0 disables such option.   For example,
			/// mask 0x7 (0b111) will enable both counter reset and distance-based counter overflow. A value
			/// of 0 disables counter reset with rollover.</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureCounterReset(int axis, long optionsMask, int executionTaskIndex)
			{
			    // The axis index is checked before the task is used.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The mask is written as decimal digits.
				var command = FormattableString.Invariant($"PsoDistanceConfigureCounterReset(@{axis}, {optionsMask:D})");
				// The command is sent on the indexed task.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoDistanceConfigureCounterReset function configures the counter reset options of the PSO
            /// hardware module.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="optionsMask">A set of counter reset setting bitfields:   Bit 0 - Set the
			/// counter bit: 1 enables value counter reset, while 0 disables the option.   Bit 1 - Counter
			/// rollover bit: 1 enables counter rollover option, while 0 disables such option.   For example,
			/// mask 0x7 (0b111) will enable both counter reset and distance-based counter overflow. A value
			/// of 0 disables counter reset with rollover.</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureCounterReset(string axis, long optionsMask, int executionTaskIndex)
			{
			    // The name is checked first.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// There is no "@" for a named axis.
				var command = FormattableString.Invariant($"PsoDistanceConfigureCounterReset({axis}, {optionsMask:D})");
				// The command is sent on the indexed task.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoDistanceConfigureCounterReset function configures the counter reset options of the PSO
            /// hardware module.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="optionsMask">A set of counter reset setting bitfields:   Bit 0 - Set the
			/// counter bit: 1 enables value counter reset, while 0 disables the option.   Bit 1 - Counter
			/// rollover bit: 1 enables counter rollover option, while 0 disables such option.   For example,
			/// mask 0x7 (0b111) will enable both counter reset and distance-based counter overflow. A value
			/// of 0 disables counter reset with rollover.</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureCounterReset(int axis, long optionsMask, string executionTaskName)
			{
			    // The task name is not checked here.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The decimal mask is written with invariant formatting.
				var command = FormattableString.Invariant($"PsoDistanceConfigureCounterReset(@{axis}, {optionsMask:D})");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureCounterReset function configures the counter reset options of the PSO
            /// hardware module.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="optionsMask">A set of counter reset setting bitfields:   Bit 0 - Set the
			/// counter bit: 1 enables value counter reset, while 0 disables the option.   Bit 1 - Counter
			/// rollover bit: 1 enables counter rollover option, while 0 disables such option.   For example,
			/// mask 0x7 (0b111) will enable both counter reset and distance-based counter overflow. A value
			/// of 0 disables counter reset with rollover.</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureCounterReset(string axis, long optionsMask, string executionTaskName)
			{
			    // The named axis and named task variant.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The mask is sent unchanged.
				var command = FormattableString.Invariant($"PsoDistanceConfigureCounterReset({axis}, {optionsMask:D})");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureFixedDistance function configures the axis for PSO with fixed increment
            /// mode operation. Within PSO fixed increment mode, the drive generates PSO events when the
            /// position information reaches specified increments. For more information, see PSO Fixed
            /// Increment Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="distance">The increment distance between PSO fixed mode events.</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureFixedDistance(int axis, long distance)
			{
			    // The distance is not checked. Zero or a negative value is sent unchanged.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// For example, axis 0 with distance 1000 gives
				// "PsoDistanceConfigureFixedDistance(@0, 1000)".
				var command = FormattableString.Invariant($"PsoDistanceConfigureFixedDistance(@{axis}, {distance:D})");
				// The command is sent with no task argument.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureFixedDistance function configures the axis for PSO with fixed increment
            /// mode operation. Within PSO fixed increment mode, the drive generates PSO events when the
            /// position information reaches specified increments. For more information, see PSO Fixed
            /// Increment Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="distance">The increment distance between PSO fixed mode events.</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureFixedDistance(string axis, long distance)
			{
			    // The axis name is checked. The distance is not.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is written as given.
				var command = FormattableString.Invariant($"PsoDistanceConfigureFixedDistance({axis}, {distance:D})");
				// The same send as the index form.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureFixedDistance function configures the axis for PSO with fixed increment
            /// mode operation. Within PSO fixed increment mode, the drive generates PSO events when the
            /// position information reaches specified increments. For more information, see PSO Fixed
            /// Increment Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="distance">The increment distance between PSO fixed mode events.</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureFixedDistance(int axis, long distance, int executionTaskIndex)
			{
			    // The axis is checked before the task is used.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The text is independent of the task.
				var command = FormattableString.Invariant($"PsoDistanceConfigureFixedDistance(@{axis}, {distance:D})");
				// The command is sent on the indexed task.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoDistanceConfigureFixedDistance function configures the axis for PSO with fixed increment
            /// mode operation. Within PSO fixed increment mode, the drive generates PSO events when the
            /// position information reaches specified increments. For more information, see PSO Fixed
            /// Increment Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="distance">The increment distance between PSO fixed mode events.</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureFixedDistance(string axis, long distance, int executionTaskIndex)
			{
			    // The name is checked first.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// A named axis gets no "@".
				var command = FormattableString.Invariant($"PsoDistanceConfigureFixedDistance({axis}, {distance:D})");
				// The command is sent on the indexed task.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoDistanceConfigureFixedDistance function configures the axis for PSO with fixed increment
            /// mode operation. Within PSO fixed increment mode, the drive generates PSO events when the
            /// position information reaches specified increments. For more information, see PSO Fixed
            /// Increment Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="distance">The increment distance between PSO fixed mode events.</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureFixedDistance(int axis, long distance, string executionTaskName)
			{
			    // The task name is not checked here.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The index form.
				var command = FormattableString.Invariant($"PsoDistanceConfigureFixedDistance(@{axis}, {distance:D})");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureFixedDistance function configures the axis for PSO with fixed increment
            /// mode operation. Within PSO fixed increment mode, the drive generates PSO events when the
            /// position information reaches specified increments. For more information, see PSO Fixed
            /// Increment Mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="distance">The increment distance between PSO fixed mode events.</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureFixedDistance(string axis, long distance, string executionTaskName)
			{
			    // The named axis and named task variant.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The distance is sent as given.
				var command = FormattableString.Invariant($"PsoDistanceConfigureFixedDistance({axis}, {distance:D})");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureInputs function configures the PSO position inputs and the required
            /// states (high/low) of an axis while performing PSO. This command only applies to PSO with
            /// distance mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="inputs">One or more inputs to use:   0     (PsoDistanceInput.Feedback0)   1    
			/// (PsoDistanceInput.Feedback1)   2     (PsoDistanceInput.Feedback2)   3     (PsoDistanceInput.Feedback3)   4   
			/// (PsoDistanceInput.Command)   5     (PsoDistanceInput.Atb0Channel1)   6     (PsoDistanceInput.Atb0Channel2)</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureInputs(int axis, PsoDistanceInput[] inputs)
			{
			    // The axis check comes before the array checks, so a bad axis is reported even
			    // when inputs is null.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// A null array is rejected. An empty array passes and is sent as "[]".
				if (inputs == null)
				{
				    throw new ArgumentNullException(nameof(inputs));
				}
				// Every element is checked before any text is built, so one bad element stops the
				// whole command and nothing is sent. Duplicates are allowed and sent as they are.
				foreach (var value in inputs)
				{
				    // Each element must be a named PsoDistanceInput member. A cast number such as
				    // 42 fails here.
				    if (!Enum.IsDefined(typeof(PsoDistanceInput), value))
				    {
				        // The message names the loop variable "value", not the parameter "inputs",
				        // and gives the bad element's number.
				        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(value), (long)value, typeof(PsoDistanceInput)));
				    }
				}
				// Each input becomes its invariant decimal number, and the numbers are joined with
				// ", " inside brackets. For example, {Feedback0, Command} on axis 1 gives
				// "PsoDistanceConfigureInputs(@1, [0, 4])". Element order is kept.
				var command = FormattableString.Invariant($"PsoDistanceConfigureInputs(@{axis}, [{string.Join(", ", inputs.Select(a => FormattableString.Invariant($"{(long)a:D}")))}])");
				// The command is sent only after every element has passed.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureInputs function configures the PSO position inputs and the required
            /// states (high/low) of an axis while performing PSO. This command only applies to PSO with
            /// distance mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="inputs">One or more inputs to use:   0     (PsoDistanceInput.Feedback0)   1    
			/// (PsoDistanceInput.Feedback1)   2     (PsoDistanceInput.Feedback2)   3     (PsoDistanceInput.Feedback3)   4   
			/// (PsoDistanceInput.Command)   5     (PsoDistanceInput.Atb0Channel1)   6     (PsoDistanceInput.Atb0Channel2)</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureInputs(string axis, PsoDistanceInput[] inputs)
			{
			    // The name overload checks in the same order: axis, null array, then elements.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// An empty array still passes this check.
				if (inputs == null)
				{
				    throw new ArgumentNullException(nameof(inputs));
				}
				// The loop finishes before the command is built, so a failure part-way through
				// sends nothing.
				foreach (var value in inputs)
				{
				    // The same defined-member rule applies to each element.
				    if (!Enum.IsDefined(typeof(PsoDistanceInput), value))
				    {
				        // The exception reports the first bad element found.
				        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(value), (long)value, typeof(PsoDistanceInput)));
				    }
				}
				// For example, axis "X" with {Feedback1, Feedback2} gives
				// "PsoDistanceConfigureInputs(X, [1, 2])".
				var command = FormattableString.Invariant($"PsoDistanceConfigureInputs({axis}, [{string.Join(", ", inputs.Select(a => FormattableString.Invariant($"{(long)a:D}")))}])");
				// The command is sent with no task argument.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureInputs function configures the PSO position inputs and the required
            /// states (high/low) of an axis while performing PSO. This command only applies to PSO with
            /// distance mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="inputs">One or more inputs to use:   0     (PsoDistanceInput.Feedback0)   1    
			/// (PsoDistanceInput.Feedback1)   2     (PsoDistanceInput.Feedback2)   3     (PsoDistanceInput.Feedback3)   4   
			/// (PsoDistanceInput.Command)   5     (PsoDistanceInput.Atb0Channel1)   6     (PsoDistanceInput.Atb0Channel2)</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureInputs(int axis, PsoDistanceInput[] inputs, int executionTaskIndex)
			{
			    // The axis index is checked first.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The null check comes before the loop, so the foreach never runs on null.
				if (inputs == null)
				{
				    throw new ArgumentNullException(nameof(inputs));
				}
				// All elements are checked before the task is used.
				foreach (var value in inputs)
				{
				    // Only named members pass.
				    if (!Enum.IsDefined(typeof(PsoDistanceInput), value))
				    {
				        // Nothing has been sent when this throws.
				        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(value), (long)value, typeof(PsoDistanceInput)));
				    }
				}
				// The bracketed list is built in array order.
				var command = FormattableString.Invariant($"PsoDistanceConfigureInputs(@{axis}, [{string.Join(", ", inputs.Select(a => FormattableString.Invariant($"{(long)a:D}")))}])");
				// The command is sent on the indexed task.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoDistanceConfigureInputs function configures the PSO position inputs and the required
            /// states (high/low) of an axis while performing PSO. This command only applies to PSO with
            /// distance mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="inputs">One or more inputs to use:   0     (PsoDistanceInput.Feedback0)   1    
			/// (PsoDistanceInput.Feedback1)   2     (PsoDistanceInput.Feedback2)   3     (PsoDistanceInput.Feedback3)   4   
			/// (PsoDistanceInput.Command)   5     (PsoDistanceInput.Atb0Channel1)   6     (PsoDistanceInput.Atb0Channel2)</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskIndex">The index of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureInputs(string axis, PsoDistanceInput[] inputs, int executionTaskIndex)
			{
			    // The name is checked first.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The array must not be null.
				if (inputs == null)
				{
				    throw new ArgumentNullException(nameof(inputs));
				}
				// Every element is checked.
				foreach (var value in inputs)
				{
				    // The defined-member rule.
				    if (!Enum.IsDefined(typeof(PsoDistanceInput), value))
				    {
				        // The exception is thrown before the text is built.
				        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(value), (long)value, typeof(PsoDistanceInput)));
				    }
				}
				// A named axis gets no "@".
				var command = FormattableString.Invariant($"PsoDistanceConfigureInputs({axis}, [{string.Join(", ", inputs.Select(a => FormattableString.Invariant($"{(long)a:D}")))}])");
				// The command is sent on the indexed task.
				this.commandExecuter.Execute(command, executionTaskIndex);
			}
            /// <summary>
            /// The PsoDistanceConfigureInputs function configures the PSO position inputs and the required
            /// states (high/low) of an axis while performing PSO. This command only applies to PSO with
            /// distance mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="inputs">One or more inputs to use:   0     (PsoDistanceInput.Feedback0)   1    
			/// (PsoDistanceInput.Feedback1)   2     (PsoDistanceInput.Feedback2)   3     (PsoDistanceInput.Feedback3)   4   
			/// (PsoDistanceInput.Command)   5     (PsoDistanceInput.Atb0Channel1)   6     (PsoDistanceInput.Atb0Channel2)</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureInputs(int axis, PsoDistanceInput[] inputs, string executionTaskName)
			{
			    // The task name is not checked here.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The array must not be null. An empty array gives "[]".
				if (inputs == null)
				{
				    throw new ArgumentNullException(nameof(inputs));
				}
				// Every element is checked up front.
				foreach (var value in inputs)
				{
				    // The defined-member rule.
				    if (!Enum.IsDefined(typeof(PsoDistanceInput), value))
				    {
				        // The exception reports the numeric value.
				        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(value), (long)value, typeof(PsoDistanceInput)));
				    }
				}
				// The index form with "@".
				var command = FormattableString.Invariant($"PsoDistanceConfigureInputs(@{axis}, [{string.Join(", ", inputs.Select(a => FormattableString.Invariant($"{(long)a:D}")))}])");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureInputs function configures the PSO position inputs and the required
            /// states (high/low) of an axis while performing PSO. This command only applies to PSO with
            /// distance mode.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="inputs">One or more inputs to use:   0     (PsoDistanceInput.Feedback0)   1    
			/// (PsoDistanceInput.Feedback1)   2     (PsoDistanceInput.Feedback2)   3     (PsoDistanceInput.Feedback3)   4   
			/// (PsoDistanceInput.Command)   5     (PsoDistanceInput.Atb0Channel1)   6     (PsoDistanceInput.Atb0Channel2)</param>
			/// 
			/// Units: Dimensionless<param name="executionTaskName">The name of the execution task to execute the command.</param>
			/// <exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureInputs(string axis, PsoDistanceInput[] inputs, string executionTaskName)
			{
			    // The named axis and named task variant.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// The array must not be null.
				if (inputs == null)
				{
				    throw new ArgumentNullException(nameof(inputs));
				}
				// Every element is checked before the send.
				foreach (var value in inputs)
				{
				    // The defined-member rule.
				    if (!Enum.IsDefined(typeof(PsoDistanceInput), value))
				    {
				        // Nothing is sent when this throws.
				        throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(value), (long)value, typeof(PsoDistanceInput)));
				    }
				}
				// The list is written in element order.
				var command = FormattableString.Invariant($"PsoDistanceConfigureInputs({axis}, [{string.Join(", ", inputs.Select(a => FormattableString.Invariant($"{(long)a:D}")))}])");
				// The command is sent on the named task.
				this.commandExecuter.Execute(command, executionTaskName);
			}
            /// <summary>
            /// The PsoDistanceConfigureScaling function sets the scale factors for position comparison.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="scaleFactors">For each input, one of the following:   0, disabled  
			/// 1 (Division)  -1 (Multiple)</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureScaling(int axis, long[] scaleFactors)
			{
			    // The axis is checked before the array.
			    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Null is rejected. The elements are not checked against the 0, 1 and -1 values
				// described above, and an empty array is sent as "[]".
				if (scaleFactors == null)
				{
				    throw new ArgumentNullException(nameof(scaleFactors));
				}
				// Each factor is written in invariant decimal. For example, {1, -1, 0} on axis 2
				// gives "PsoDistanceConfigureScaling(@2, [1, -1, 0])".
				var command = FormattableString.Invariant($"PsoDistanceConfigureScaling(@{axis}, [{string.Join(", ", scaleFactors.Select(a => FormattableString.Invariant($"{a:D}")))}])");
				// The command is sent with no task argument.
				this.commandExecuter.Execute(command);
			}
            /// <summary>
            /// The PsoDistanceConfigureScaling function sets the scale factors for position comparison.
			/// 
			/// Parameter Changes Initiated by One-Time Commands
			/// Individual function parameters should only be set through the function arguments.
			/// 
			/// Limitations
			/// Parameters can not be initialized with a One-Time command.
			/// </summary>
			/// <param name="axis">The drive axis selection.</param>
			/// 
			/// Units: Dimensionless<param name="scaleFactors">For each input, one of the following:   0, disabled  
			/// 1 (Division)  -1 (Multiple)</param>
			/// 
			/// Units: Dimensionless<exception cref="Garvaren.Automation1.DotNet.CommandExecutionException">The command failed to execute successfully.</exception>
			public void PsoDistanceConfigureScaling(string axis, long[] scaleFactors)
			{
			    // The name is checked first.
			    this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// Null is rejected. The element values are sent as given.
				if (scaleFactors == null)
				{
				    throw new ArgumentNullException(nameof(scaleFactors));
				}
				// For example, axis "X" with {1} gives "PsoDistanceConfigureScaling(X, [1])".
				var command = FormattableString.Invariant($"PsoDistanceConfigureScaling({axis}, [{string.Join(", ", scaleFactors.Select(a => FormattableString.Invariant($"{a:D}")))}])");
				// The command is sent with no task argument.
				this.commandExecuter.Execute(command);
			}
			#endregion
        }
		#endregion
	}
}
