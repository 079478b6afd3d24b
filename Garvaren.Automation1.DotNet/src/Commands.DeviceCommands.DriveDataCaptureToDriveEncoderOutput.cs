using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands : ICommandExecuter
    {
        public sealed partial class DeviceCommands
        {
            /// <summary>
            /// Configures the feedback capture trigger and the configuration number to use.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            /// <param name="trigger">The data capture trigger to use.</param>
            /// <param name="executionTaskIndex">Index of the execution task that will run the command.</param>
            public void DriveDataCaptureConfigureTrigger(int axis, long configurationNumber, DriveDataCaptureTrigger trigger, int executionTaskIndex)
            {
                // The axis is checked before the enum argument, so a call with both wrong reports
                // the axis first. Both checks come before the command text is built and sent.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Any integer can be cast to an enum type, so this check rejects values that match
                // no declared member before they reach the command text. Enum.IsDefined also
                // returns false for a combination of members, so only a single declared value
                // passes.
                if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger))
                {
                    // The cast to long prints the raw number, because a value that matched no
                    // member has no name to show.
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(trigger)}' ({(long)trigger}) is invalid for Enum type '{typeof(DriveDataCaptureTrigger)}'.");

                }
                // The "@" prefix marks the axis as an index in the command text, and the name
                // overloads leave it out. The :D format writes an enum's underlying integer, not
                // its member name, so the controller receives numbers only. For axis 2,
                // configuration 1 and a trigger whose value is 4, the text is
                // "DriveDataCaptureConfigureTrigger(@2, 1, 4)".
                string commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger(@{axis}, {configurationNumber:D}, {trigger:D})");
                // The task index goes to the executer unchanged. It is not range-checked in this
                // class.
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }


            /// <summary>
            /// Same as the index overload above, except the axis is given by name and checked with
            /// ValidateAxisName, and the text has no "@".
            /// </summary>
            public void DriveDataCaptureConfigureTrigger(string axis, long configurationNumber, DriveDataCaptureTrigger trigger, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(trigger)}' ({(long)trigger}) is invalid for Enum type '{typeof(DriveDataCaptureTrigger)}'.");

                }
                // The axis name is placed in the text exactly as given, with no "@" and no
                // quoting. For axis "X", configuration 1 and a trigger of value 4, the text reads
                // "DriveDataCaptureConfigureTrigger(X, 1, 4)".
                string commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger({axis}, {configurationNumber:D}, {trigger:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Configures the feedback capture trigger and the configuration number to use.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            /// <param name="trigger">The data capture trigger to use.</param>
            /// <param name="executionTaskName">Name of the execution task that will run the command.</param>
            public void DriveDataCaptureConfigureTrigger(int axis, long configurationNumber, DriveDataCaptureTrigger trigger, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(trigger)}' ({(long)trigger}) is invalid for Enum type '{typeof(DriveDataCaptureTrigger)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger(@{axis}, {configurationNumber:D}, {trigger:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }


            /// <summary>
            /// The name-and-task-name form validates the name, then the trigger, before anything is
            /// built.
            /// </summary>
            public void DriveDataCaptureConfigureTrigger(string axis, long configurationNumber, DriveDataCaptureTrigger trigger, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(trigger)}' ({(long)trigger}) is invalid for Enum type '{typeof(DriveDataCaptureTrigger)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger({axis}, {configurationNumber:D}, {trigger:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Disables the drive's data capture function.
            /// </summary>
            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOff(int,long)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOff($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOff(int axis)
            {
                // Obsolete with error set to false only raises a compiler warning, so existing
                // callers still build. This form sends the axis alone and no configuration number.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // For axis 0, this form produces "DriveDataCaptureOff(@0)", with a single
                // argument.
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff(@{axis})");
                // With no task argument, the executer's overload without a task decides where the
                // command runs.
                this.commandExecuter.Execute(commandString);
            }


            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOff(string,long)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOff($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOff(string axis)
            {
                // The obsolete name form follows the same rules as the index form, but the text
                // carries the bare name, e.g. "DriveDataCaptureOff(X)".
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff({axis})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Disables the drive's data capture function.
            /// </summary>
            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOff(int,long,int)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="executionTaskIndex">Index of the execution task that will run the command.</param>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOff($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOff(int axis, int executionTaskIndex)
            {
                // The obsolete form sends the same single-argument text as the form without a
                // task, here run on the given task index.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff(@{axis})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }


            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOff(string,long,int)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOff($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOff(string axis, int executionTaskIndex)
            {
                // The name is validated before the text is built, and the task index is passed on
                // unchanged.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff({axis})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Disables the drive's data capture function.
            /// </summary>
            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOff(int,long,string)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="executionTaskName">Name of the execution task that will run the command.</param>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOff($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOff(int axis, string executionTaskName)
            {
                // The obsolete form still sends only the axis. The task name goes to the executer
                // unchanged.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff(@{axis})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }


            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOff(string,long,string)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOff($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOff(string axis, string executionTaskName)
            {
                // The obsolete name-and-task-name form sends the bare axis name with no
                // configuration number.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff({axis})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Disables the drive's data capture function.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            public void DriveDataCaptureOff(int axis, long configurationNumber)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // configurationNumber is not range-checked here. Invariant formatting writes it
                // with a plain "-" sign and no group separators, whatever the current culture. For
                // axis 0 and configuration 3, the text is "DriveDataCaptureOff(@0, 3)".
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff(@{axis}, {configurationNumber:D})");
                // No task is given, so the executer's task-less overload decides where the command
                // runs.
                this.commandExecuter.Execute(commandString);
            }


            /// <summary>
            /// The name form of the current Off overload writes the configuration number after the
            /// bare axis name.
            /// </summary>
            public void DriveDataCaptureOff(string axis, long configurationNumber)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff({axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Disables the drive's data capture function.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            /// <param name="executionTaskIndex">Index of the execution task that will run the command.</param>
            public void DriveDataCaptureOff(int axis, long configurationNumber, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff(@{axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }


            /// <summary>
            /// The axis is checked by name, and the indexed task receives the two-argument text.
            /// </summary>
            public void DriveDataCaptureOff(string axis, long configurationNumber, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff({axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Disables the drive's data capture function.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            /// <param name="executionTaskName">Name of the execution task that will run the command.</param>
            public void DriveDataCaptureOff(int axis, long configurationNumber, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff(@{axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }


            /// <summary>
            /// The axis is checked by name, and the named task receives the two-argument text.
            /// </summary>
            public void DriveDataCaptureOff(string axis, long configurationNumber, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOff({axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Enables the drive's data capture function.
            /// </summary>
            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOn(int,long)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOn($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOn(int axis)
            {
                // The obsolete form enables capture with the axis alone. For axis 0 the text is
                // "DriveDataCaptureOn(@0)".
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn(@{axis})");
                this.commandExecuter.Execute(commandString);
            }


            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOn(string,long)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOn($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOn(string axis)
            {
                // The name form of the obsolete enable sends "DriveDataCaptureOn(X)" for axis "X".
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn({axis})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Enables the drive's data capture function.
            /// </summary>
            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOn(int,long,int)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="executionTaskIndex">Index of the execution task that will run the command.</param>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOn($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOn(int axis, int executionTaskIndex)
            {
                // The obsolete enable runs on the given task index, with the same single-argument
                // text.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn(@{axis})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }


            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOn(string,long,int)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOn($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOn(string axis, int executionTaskIndex)
            {
                // The axis name is validated first, then the single-argument text goes to the
                // indexed task.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn({axis})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Enables the drive's data capture function.
            /// </summary>
            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOn(int,long,string)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="executionTaskName">Name of the execution task that will run the command.</param>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOn($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOn(int axis, string executionTaskName)
            {
                // The obsolete enable runs on the named task, with no configuration number in the
                // text.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn(@{axis})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }


            /// <remarks>This function overload has been obsoleted by the <see cref="Commands.DeviceCommands.DriveDataCaptureOn(string,long,string)" />
            /// overload. Use that overload instead to specify a data capture configuration number.
            /// </remarks>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOn($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.", false)]
            public void DriveDataCaptureOn(string axis, string executionTaskName)
            {
                // The axis name and task name are both forwarded unchanged after the name check.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn({axis})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Enables the drive's data capture function.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            public void DriveDataCaptureOn(int axis, long configurationNumber)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The configuration number follows the axis. For axis 1 and configuration 2, the
                // text is "DriveDataCaptureOn(@1, 2)".
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn(@{axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString);
            }


            /// <summary>
            /// The name form of On validates the name before formatting the configuration number.
            /// </summary>
            public void DriveDataCaptureOn(string axis, long configurationNumber)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // For axis "X" and configuration 2, the text is "DriveDataCaptureOn(X, 2)". No "@"
                // appears before a name.
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn({axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Enables the drive's data capture function.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            /// <param name="executionTaskIndex">Index of the execution task that will run the command.</param>
            public void DriveDataCaptureOn(int axis, long configurationNumber, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn(@{axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }


            /// <summary>
            /// This enables capture for a named axis on an indexed task.
            /// </summary>
            public void DriveDataCaptureOn(string axis, long configurationNumber, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn({axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Enables the drive's data capture function.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            /// <param name="executionTaskName">Name of the execution task that will run the command.</param>
            public void DriveDataCaptureOn(int axis, long configurationNumber, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn(@{axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }


            /// <summary>
            /// This enables capture for a named axis on a named task.
            /// </summary>
            public void DriveDataCaptureOn(string axis, long configurationNumber, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureOn({axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Re-arms the drive's feedback capture function.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            public void DriveDataCaptureReset(int axis, long configurationNumber)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Reset uses the same argument layout as On and Off. For axis 0 and configuration
                // 1, the text is "DriveDataCaptureReset(@0, 1)".
                string commandString = FormattableString.Invariant($"DriveDataCaptureReset(@{axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString);
            }


            /// <summary>
            /// This re-arms capture for a named axis on the executer's default choice of task.
            /// </summary>
            public void DriveDataCaptureReset(string axis, long configurationNumber)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // The name form of reset writes the name bare, e.g. "DriveDataCaptureReset(X, 1)".
                string commandString = FormattableString.Invariant($"DriveDataCaptureReset({axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Re-arms the drive's feedback capture function.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            /// <param name="executionTaskIndex">Index of the execution task that will run the command.</param>
            public void DriveDataCaptureReset(int axis, long configurationNumber, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureReset(@{axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }


            /// <summary>
            /// This re-arms capture for a named axis on an indexed task.
            /// </summary>
            public void DriveDataCaptureReset(string axis, long configurationNumber, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureReset({axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Re-arms the drive's feedback capture function.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="configurationNumber">The data capture configuration to use.</param>
            /// <param name="executionTaskName">Name of the execution task that will run the command.</param>
            public void DriveDataCaptureReset(int axis, long configurationNumber, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureReset(@{axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }


            /// <summary>
            /// This re-arms capture for a named axis on a named task.
            /// </summary>
            public void DriveDataCaptureReset(string axis, long configurationNumber, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandString = FormattableString.Invariant($"DriveDataCaptureReset({axis}, {configurationNumber:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Configures the encoder direction.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="outputChannel">The encoder output channel to use.</param>
            /// <param name="reverseDirection">The direction to use. 1 to reverse outputs, 0 to use internal directional sensitivity.</param>
            public void DriveEncoderOutputConfigureDirection(int axis, EncoderOutputChannel outputChannel, long reverseDirection)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                // reverseDirection is not limited to the 0 and 1 named in the parameter doc. Any
                // long, such as 2 or -1, is written as is and sent to the controller.
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDirection(@{axis}, {outputChannel:D}, {reverseDirection:D})");
                this.commandExecuter.Execute(commandString);
            }


            /// <summary>
            /// The name form sends reverseDirection unchecked, just as the index form does.
            /// </summary>
            public void DriveEncoderOutputConfigureDirection(string axis, EncoderOutputChannel outputChannel, long reverseDirection)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDirection({axis}, {outputChannel:D}, {reverseDirection:D})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Configures the encoder direction.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="outputChannel">The encoder output channel to use.</param>
            /// <param name="reverseDirection">The direction to use. 1 to reverse outputs, 0 to use internal directional sensitivity.</param>
            /// <param name="executionTaskIndex">Index of the execution task that will run the command.</param>
            public void DriveEncoderOutputConfigureDirection(int axis, EncoderOutputChannel outputChannel, long reverseDirection, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDirection(@{axis}, {outputChannel:D}, {reverseDirection:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }


            /// <summary>
            /// The name is checked, then the output channel, then the text goes to the indexed
            /// task.
            /// </summary>
            public void DriveEncoderOutputConfigureDirection(string axis, EncoderOutputChannel outputChannel, long reverseDirection, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDirection({axis}, {outputChannel:D}, {reverseDirection:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Configures the encoder direction.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="outputChannel">The encoder output channel to use.</param>
            /// <param name="reverseDirection">The direction to use. 1 to reverse outputs, 0 to use internal directional sensitivity.</param>
            /// <param name="executionTaskName">Name of the execution task that will run the command.</param>
            public void DriveEncoderOutputConfigureDirection(int axis, EncoderOutputChannel outputChannel, long reverseDirection, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDirection(@{axis}, {outputChannel:D}, {reverseDirection:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }


            /// <summary>
            /// The name is checked, then the output channel, then the text goes to the named task.
            /// </summary>
            public void DriveEncoderOutputConfigureDirection(string axis, EncoderOutputChannel outputChannel, long reverseDirection, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDirection({axis}, {outputChannel:D}, {reverseDirection:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Configures the encoder output divider.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="outputChannel">The encoder output channel to use.</param>
            /// <param name="outputDivider">The divide ratio to use with the encoder output signal.</param>
            public void DriveEncoderOutputConfigureDivider(int axis, EncoderOutputChannel outputChannel, long outputDivider)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                // outputDivider is passed through unchecked, so zero or a negative divider reaches
                // the controller as written. For axis 1, an output channel of value 0 and divider
                // 4, the text is "DriveEncoderOutputConfigureDivider(@1, 0, 4)".
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDivider(@{axis}, {outputChannel:D}, {outputDivider:D})");
                this.commandExecuter.Execute(commandString);
            }


            /// <summary>
            /// The name form sends the divider unchecked, e.g.
            /// "DriveEncoderOutputConfigureDivider(X, 0, 4)".
            /// </summary>
            public void DriveEncoderOutputConfigureDivider(string axis, EncoderOutputChannel outputChannel, long outputDivider)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDivider({axis}, {outputChannel:D}, {outputDivider:D})");
                this.commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Configures the encoder output divider.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="outputChannel">The encoder output channel to use.</param>
            /// <param name="outputDivider">The divide ratio to use with the encoder output signal.</param>
            /// <param name="executionTaskIndex">Index of the execution task that will run the command.</param>
            public void DriveEncoderOutputConfigureDivider(int axis, EncoderOutputChannel outputChannel, long outputDivider, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDivider(@{axis}, {outputChannel:D}, {outputDivider:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }


            /// <summary>
            /// The divider is not validated. Only the axis name and output channel are checked
            /// before sending.
            /// </summary>
            public void DriveEncoderOutputConfigureDivider(string axis, EncoderOutputChannel outputChannel, long outputDivider, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDivider({axis}, {outputChannel:D}, {outputDivider:D})");
                this.commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Configures the encoder output divider.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="outputChannel">The encoder output channel to use.</param>
            /// <param name="outputDivider">The divide ratio to use with the encoder output signal.</param>
            /// <param name="executionTaskName">Name of the execution task that will run the command.</param>
            public void DriveEncoderOutputConfigureDivider(int axis, EncoderOutputChannel outputChannel, long outputDivider, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDivider(@{axis}, {outputChannel:D}, {outputDivider:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }


            /// <summary>
            /// The divider is not validated. Only the axis name and output channel are checked
            /// before sending.
            /// </summary>
            public void DriveEncoderOutputConfigureDivider(string axis, EncoderOutputChannel outputChannel, long outputDivider, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDivider({axis}, {outputChannel:D}, {outputDivider:D})");
                this.commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Configures the drive's encoder input multiplier.
            /// </summary>
            /// <param name="axis">The axis to use. This value can either be the axis name (if a string)
            /// or the axis index (if an integer).</param>
            /// <param name="outputChannel">The encoder output channel to use.</param>
            /// <param name="inputChannel">The encoder input channel to use.</param>
            public void DriveEncoderOutputConfigureInput(int axis, EncoderOutputChannel outputChannel, EncoderInputChannel inputChannel)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The output channel is checked before the input channel, so if both are undefined
                // the exception names outputChannel.
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                // The input channel has its own enum type, so it gets a separate IsDefined check.
                // The output-channel check above does not cover it.
                if (!Enum.IsDefined(typeof(EncoderInputChannel), inputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(inputChannel)}' ({(long)inputChannel}) is invalid for Enum type '{typeof(EncoderInputChannel)}'.");

                }
                // Both channels are written as their underlying integers. For axis 0, an output
                // channel of value 1 and an input channel of value 2, the text is
                // "DriveEncoderOutputConfigureInput(@0, 1, 2)".
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureInput(@{axis}, {outputChannel:D}, {inputChannel:D})");
                this.commandExecuter.Execute(commandString);
            }


            /// <summary>
            /// The name form checks the axis name, then the output channel, then the input channel,
            /// in that order.
            /// </summary>
            public void DriveEncoderOutputConfigureInput(string axis, EncoderOutputChannel outputChannel, EncoderInputChannel inputChannel)
            {
                // A failing name check stops the call before either enum is inspected.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(long)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");

                }
                if (!Enum.IsDefined(typeof(EncoderInputChannel), inputChannel))
                {
                    throw new InvalidEnumArgumentException($"The value of argument '{nameof(inputChannel)}' ({(long)inputChannel}) is invalid for Enum type '{typeof(EncoderInputChannel)}'.");

                }
                string commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureInput({axis}, {outputChannel:D}, {inputChannel:D})");
                this.commandExecuter.Execute(commandString);
            }
        }
    }
}
