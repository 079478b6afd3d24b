/*
 * Turns typed .NET arguments into single-line command strings for the controller's
 * position-synchronized output: waveform scaling setup and on/off, and window array ranges, update
 * direction, counter reset, events, fixed ranges, input and counter value. Every method follows
 * the same path. It validates the axis through the shared refreshableAxisSet, rejects undefined
 * enum values and null arrays, formats an invariant-culture call text, and hands that text to
 * commandExecuter. Overloads differ only in how the axis is given (index written as "@n", name
 * written verbatim) and in the task target: none, a task index or a task name. No state is kept
 * between calls.
 */
namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Linq;

    /// <summary>
    /// Provides methods for executing commands on the controller.
    /// </summary>
    public sealed partial class Commands : ICommandExecuter
    {
        /// <summary>
        /// Provides methods for accessing/configuring the position-synchronized output (PSO) hardware on the controller. 
        /// </summary>
        public sealed partial class PsoCommands
        {
            /// <summary>
            /// Configures the PSO waveform scaling system for the specified axis.
            /// PSO waveform scaling calculates a dynamic scale factor that is applied to the PSO output waveform of the axis.
            /// </summary>
            /// <param name="axis">The name of the axis.</param>
            /// <param name="scalingMode">
            /// Specifies what the scale factor is based on.
            /// </param>
            /// <param name="scalingInput">
            /// Specifies the input that scaling uses.
            /// </param>
            /// <param name="inputRange">
            /// Sets the lower and upper bounds of the input used to calculate the scale factor.
            /// </param>
            /// <param name="scaleFactorRange">
            /// Sets the minimum and maximum PSO waveform scale factor.
            /// </param>
            /// <param name="executionTaskName">
            /// The name of the task to execute the command on.
            /// </param>
            public void PsoWaveformScalingConfigure(string axis, PsoWaveformScalingMode scalingMode, PsoWaveformScalingInput scalingInput, double[] inputRange, double[] scaleFactorRange, string executionTaskName)
            {
                // The axis check runs before the enum and null checks. If it rejects the name,
                // that is the error the caller sees even when other arguments are also bad.
                // Nothing is formatted or sent until every check has passed.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // Enum.IsDefined rejects integers cast to the enum that match no declared member,
                // for example (PsoWaveformScalingMode)99. This check matters because the later
                // {1:D} format would print any such number without complaint, so an undefined
                // value would otherwise reach the controller as plain text.
                if (!Enum.IsDefined(typeof(PsoWaveformScalingMode), scalingMode))
                {
                    // The message is built with the single-string constructor, so the argument
                    // name appears only inside the message text and not in ParamName. The cast to
                    // long prints the raw number even when no member has that value.
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingMode), (long)scalingMode, typeof(PsoWaveformScalingMode)));
                }
                // This is the same undefined-value guard applied to the input selector, using the
                // same message pattern.
                if (!Enum.IsDefined(typeof(PsoWaveformScalingInput), scalingInput))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingInput), (long)scalingInput, typeof(PsoWaveformScalingInput)));
                }
                // These explicit null checks come before the LINQ Select calls below. Select on a
                // null array would throw an ArgumentNullException naming its own "source"
                // parameter instead of "inputRange". Array length is not checked here, so an empty
                // array formats as "[]" and longer arrays pass through in full.
                if (ReferenceEquals(inputRange, null))
                {
                    throw new System.ArgumentNullException("inputRange");
                }
                // This guard reports the second array by its own parameter name, for the same
                // reason as the check above. Both checks must come before the string is built,
                // because the format call walks both arrays.
                if (ReferenceEquals(scaleFactorRange, null))
                {
                    throw new System.ArgumentNullException("scaleFactorRange");
                }
                // Enums are written as their underlying integers ({1:D}, {2:D}). Each double is
                // written with G17 and the invariant culture, so the text round-trips exactly and
                // always uses a period as the decimal point. Example: axis "X", a mode and an
                // input whose values are 1 and 0, inputRange {0, 2.5} and scaleFactorRange {0.1,
                // 1} produce "PsoWaveformScalingConfigure(X, 1, 0, [0, 2.5], [0.10000000000000001,
                // 1])".
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingConfigure({0}, {1:D}, {2:D}, [{3}], [{4}])", axis, scalingMode, scalingInput, string.Join(", ", inputRange.Select(a => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:G17}", a))), string.Join(", ", scaleFactorRange.Select(a => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:G17}", a))));
                // The finished text goes to the task chosen by name. Which task runs it, and what
                // happens if the name is unknown, is decided inside commandExecuter.
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            public void PsoWaveformScalingOff(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Formatting with the invariant culture keeps the text the same on every machine:
                // a negative index is written as "-" followed by digits, whatever the thread
                // culture is.
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOff(@{0})", axis);
                // This overload passes no task argument, so the choice of task is left to
                // commandExecuter's single-argument Execute.
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// The name form puts the axis string into the command as it is, with no quotes or
            /// escaping. ValidateAxisName is the only check this method makes on it, so "X" becomes
            /// "PsoWaveformScalingOff(X)".
            /// </summary>
            public void PsoWaveformScalingOff(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOff({0})", axis);
                this.commandExecuter.Execute(executionTask);
            }
            public void PsoWaveformScalingOff(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOff(@{0})", axis);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// This is the name-addressed axis sent to a task picked by index. Validation and
            /// formatting match the default-task name form.
            /// </summary>
            public void PsoWaveformScalingOff(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOff({0})", axis);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// This is the index-addressed axis sent to a task picked by name. The task name is
            /// passed to Execute unchanged.
            /// </summary>
            public void PsoWaveformScalingOff(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOff(@{0})", axis);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// This is the name-addressed axis sent to a named task. Both strings are handed on,
            /// and only the axis name is validated in this method.
            /// </summary>
            public void PsoWaveformScalingOff(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOff({0})", axis);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            public void PsoWaveformScalingOn(int axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOn(@{0})", axis);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// The axis name is inserted verbatim after ValidateAxisName accepts it. For example,
            /// "Y" becomes "PsoWaveformScalingOn(Y)" and runs on the default task.
            /// </summary>
            public void PsoWaveformScalingOn(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOn({0})", axis);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// This is the index axis with an explicit task index. It produces the same command
            /// text as the default-task form but a different Execute overload.
            /// </summary>
            public void PsoWaveformScalingOn(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOn(@{0})", axis);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// This is the name axis with an explicit task index. It is validated by name, and the
            /// text is built without "@".
            /// </summary>
            public void PsoWaveformScalingOn(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOn({0})", axis);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// This is the index axis with a named task. The axis index gets the "@" prefix, and
            /// the task name passes through unchecked here.
            /// </summary>
            public void PsoWaveformScalingOn(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOn(@{0})", axis);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// This is the name axis with a named task. It is the last of the enabling overloads.
            /// </summary>
            public void PsoWaveformScalingOn(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWaveformScalingOn({0})", axis);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            public void PsoWindowConfigureArrayRanges(int axis, long windowNumber, long driveArrayStartAddress, long numberOfRanges, long enableRepeat)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The argument order in the text follows the parameter order. Swapping
                // placeholders here would silently send the address as the count, because all four
                // are plain integers.
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayRanges(@{0}, {1:D}, {2:D}, {3:D}, {4:D})", axis, windowNumber, driveArrayStartAddress, numberOfRanges, enableRepeat);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// This is the name-addressed variant. The axis is written without "@", and the four
            /// longs are formatted exactly as in the index form.
            /// </summary>
            public void PsoWindowConfigureArrayRanges(string axis, long windowNumber, long driveArrayStartAddress, long numberOfRanges, long enableRepeat)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayRanges({0}, {1:D}, {2:D}, {3:D}, {4:D})", axis, windowNumber, driveArrayStartAddress, numberOfRanges, enableRepeat);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// The index form is sent to a task picked by index. The command text is identical to
            /// the default-task index form.
            /// </summary>
            public void PsoWindowConfigureArrayRanges(int axis, long windowNumber, long driveArrayStartAddress, long numberOfRanges, long enableRepeat, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayRanges(@{0}, {1:D}, {2:D}, {3:D}, {4:D})", axis, windowNumber, driveArrayStartAddress, numberOfRanges, enableRepeat);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The name form is sent to a task picked by index.
            /// </summary>
            public void PsoWindowConfigureArrayRanges(string axis, long windowNumber, long driveArrayStartAddress, long numberOfRanges, long enableRepeat, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayRanges({0}, {1:D}, {2:D}, {3:D}, {4:D})", axis, windowNumber, driveArrayStartAddress, numberOfRanges, enableRepeat);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The index form is sent to a named task.
            /// </summary>
            public void PsoWindowConfigureArrayRanges(int axis, long windowNumber, long driveArrayStartAddress, long numberOfRanges, long enableRepeat, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayRanges(@{0}, {1:D}, {2:D}, {3:D}, {4:D})", axis, windowNumber, driveArrayStartAddress, numberOfRanges, enableRepeat);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// The name form is sent to a named task. This completes the six array-range overloads.
            /// </summary>
            public void PsoWindowConfigureArrayRanges(string axis, long windowNumber, long driveArrayStartAddress, long numberOfRanges, long enableRepeat, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayRanges({0}, {1:D}, {2:D}, {3:D}, {4:D})", axis, windowNumber, driveArrayStartAddress, numberOfRanges, enableRepeat);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// The axis is checked first, then the direction enum. An undefined direction throws
            /// before any text is built, so the window number is never sent with a bad direction.
            /// </summary>
            public void PsoWindowConfigureArrayUpdateDirection(int axis, long windowNumber, PsoWindowUpdateDirection windowUpdateDirection)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoWindowUpdateDirection), windowUpdateDirection))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(windowUpdateDirection), (long)windowUpdateDirection, typeof(PsoWindowUpdateDirection)));
                }
                // {2:D} writes the direction's underlying integer, not its member name, so the
                // controller receives a number. Example: axis 1, window 0 and a direction with
                // value 1 give "PsoWindowConfigureArrayUpdateDirection(@1, 0, 1)".
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayUpdateDirection(@{0}, {1:D}, {2:D})", axis, windowNumber, windowUpdateDirection);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// This is the name-addressed form. It runs the same enum guard after ValidateAxisName.
            /// </summary>
            public void PsoWindowConfigureArrayUpdateDirection(string axis, long windowNumber, PsoWindowUpdateDirection windowUpdateDirection)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoWindowUpdateDirection), windowUpdateDirection))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(windowUpdateDirection), (long)windowUpdateDirection, typeof(PsoWindowUpdateDirection)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayUpdateDirection({0}, {1:D}, {2:D})", axis, windowNumber, windowUpdateDirection);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// The index form targets a task index. The guard and the text match the default-task
            /// index form.
            /// </summary>
            public void PsoWindowConfigureArrayUpdateDirection(int axis, long windowNumber, PsoWindowUpdateDirection windowUpdateDirection, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoWindowUpdateDirection), windowUpdateDirection))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(windowUpdateDirection), (long)windowUpdateDirection, typeof(PsoWindowUpdateDirection)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayUpdateDirection(@{0}, {1:D}, {2:D})", axis, windowNumber, windowUpdateDirection);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The name form targets a task index.
            /// </summary>
            public void PsoWindowConfigureArrayUpdateDirection(string axis, long windowNumber, PsoWindowUpdateDirection windowUpdateDirection, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoWindowUpdateDirection), windowUpdateDirection))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(windowUpdateDirection), (long)windowUpdateDirection, typeof(PsoWindowUpdateDirection)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayUpdateDirection({0}, {1:D}, {2:D})", axis, windowNumber, windowUpdateDirection);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The index form targets a named task.
            /// </summary>
            public void PsoWindowConfigureArrayUpdateDirection(int axis, long windowNumber, PsoWindowUpdateDirection windowUpdateDirection, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoWindowUpdateDirection), windowUpdateDirection))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(windowUpdateDirection), (long)windowUpdateDirection, typeof(PsoWindowUpdateDirection)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayUpdateDirection(@{0}, {1:D}, {2:D})", axis, windowNumber, windowUpdateDirection);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// The name form targets a named task. It is the last update-direction overload.
            /// </summary>
            public void PsoWindowConfigureArrayUpdateDirection(string axis, long windowNumber, PsoWindowUpdateDirection windowUpdateDirection, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoWindowUpdateDirection), windowUpdateDirection))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(windowUpdateDirection), (long)windowUpdateDirection, typeof(PsoWindowUpdateDirection)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureArrayUpdateDirection({0}, {1:D}, {2:D})", axis, windowNumber, windowUpdateDirection);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            public void PsoWindowConfigureCounterReset(int axis, long optionsMask)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureCounterReset(@{0}, {1:D})", axis, optionsMask);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// This is the name-addressed form. The mask is formatted the same way.
            /// </summary>
            public void PsoWindowConfigureCounterReset(string axis, long optionsMask)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureCounterReset({0}, {1:D})", axis, optionsMask);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// The index form targets a task index.
            /// </summary>
            public void PsoWindowConfigureCounterReset(int axis, long optionsMask, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureCounterReset(@{0}, {1:D})", axis, optionsMask);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The name form targets a task index.
            /// </summary>
            public void PsoWindowConfigureCounterReset(string axis, long optionsMask, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureCounterReset({0}, {1:D})", axis, optionsMask);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The index form targets a named task.
            /// </summary>
            public void PsoWindowConfigureCounterReset(int axis, long optionsMask, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureCounterReset(@{0}, {1:D})", axis, optionsMask);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// The name form targets a named task. This finishes the counter-reset overloads.
            /// </summary>
            public void PsoWindowConfigureCounterReset(string axis, long optionsMask, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureCounterReset({0}, {1:D})", axis, optionsMask);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// The event mode must be a declared member of PsoWindowEventMode. Combined flag values
            /// that match no single member would fail Enum.IsDefined and throw here.
            /// </summary>
            public void PsoWindowConfigureEvents(int axis, PsoWindowEventMode eventMode)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoWindowEventMode), eventMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventMode), (long)eventMode, typeof(PsoWindowEventMode)));
                }
                // The mode is sent as its underlying integer through {1:D}. A mode with value 2 on
                // axis 0 gives "PsoWindowConfigureEvents(@0, 2)".
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureEvents(@{0}, {1:D})", axis, eventMode);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// This is the name-addressed form. It uses the same enum guard and numeric formatting.
            /// </summary>
            public void PsoWindowConfigureEvents(string axis, PsoWindowEventMode eventMode)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoWindowEventMode), eventMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventMode), (long)eventMode, typeof(PsoWindowEventMode)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureEvents({0}, {1:D})", axis, eventMode);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// The index form targets a task index.
            /// </summary>
            public void PsoWindowConfigureEvents(int axis, PsoWindowEventMode eventMode, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoWindowEventMode), eventMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventMode), (long)eventMode, typeof(PsoWindowEventMode)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureEvents(@{0}, {1:D})", axis, eventMode);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The name form targets a task index.
            /// </summary>
            public void PsoWindowConfigureEvents(string axis, PsoWindowEventMode eventMode, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoWindowEventMode), eventMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventMode), (long)eventMode, typeof(PsoWindowEventMode)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureEvents({0}, {1:D})", axis, eventMode);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The index form targets a named task.
            /// </summary>
            public void PsoWindowConfigureEvents(int axis, PsoWindowEventMode eventMode, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoWindowEventMode), eventMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventMode), (long)eventMode, typeof(PsoWindowEventMode)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureEvents(@{0}, {1:D})", axis, eventMode);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// The name form targets a named task.
            /// </summary>
            public void PsoWindowConfigureEvents(string axis, PsoWindowEventMode eventMode, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoWindowEventMode), eventMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(eventMode), (long)eventMode, typeof(PsoWindowEventMode)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureEvents({0}, {1:D})", axis, eventMode);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            public void PsoWindowConfigureFixedRange(int axis, long windowNumber, long lowerBound, long upperBound)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureFixedRange(@{0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, lowerBound, upperBound);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// This is the name-addressed form. The bounds are formatted as signed decimals, just
            /// as in the index form.
            /// </summary>
            public void PsoWindowConfigureFixedRange(string axis, long windowNumber, long lowerBound, long upperBound)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureFixedRange({0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, lowerBound, upperBound);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// The index form targets a task index.
            /// </summary>
            public void PsoWindowConfigureFixedRange(int axis, long windowNumber, long lowerBound, long upperBound, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureFixedRange(@{0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, lowerBound, upperBound);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The name form targets a task index.
            /// </summary>
            public void PsoWindowConfigureFixedRange(string axis, long windowNumber, long lowerBound, long upperBound, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureFixedRange({0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, lowerBound, upperBound);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The index form targets a named task.
            /// </summary>
            public void PsoWindowConfigureFixedRange(int axis, long windowNumber, long lowerBound, long upperBound, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureFixedRange(@{0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, lowerBound, upperBound);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// The name form targets a named task. It is the last fixed-range overload.
            /// </summary>
            public void PsoWindowConfigureFixedRange(string axis, long windowNumber, long lowerBound, long upperBound, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureFixedRange({0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, lowerBound, upperBound);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// The input selector is guarded by Enum.IsDefined, but reverseDirection is a plain
            /// long sent as given. This code does not limit it to 0 or 1.
            /// </summary>
            public void PsoWindowConfigureInput(int axis, long windowNumber, PsoWindowInput input, long reverseDirection)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoWindowInput), input))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(PsoWindowInput)));
                }
                // The input enum becomes its underlying integer, placed between the window number
                // and the reverse flag. Window 0, an input of value 3 and flag 1 on axis 2 give
                // "PsoWindowConfigureInput(@2, 0, 3, 1)".
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureInput(@{0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, input, reverseDirection);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// This is the name-addressed form. It uses the same guard and format.
            /// </summary>
            public void PsoWindowConfigureInput(string axis, long windowNumber, PsoWindowInput input, long reverseDirection)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoWindowInput), input))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(PsoWindowInput)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureInput({0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, input, reverseDirection);
                this.commandExecuter.Execute(executionTask);
            }
            /// <summary>
            /// The index form targets a task index.
            /// </summary>
            public void PsoWindowConfigureInput(int axis, long windowNumber, PsoWindowInput input, long reverseDirection, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoWindowInput), input))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(PsoWindowInput)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureInput(@{0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, input, reverseDirection);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The name form targets a task index.
            /// </summary>
            public void PsoWindowConfigureInput(string axis, long windowNumber, PsoWindowInput input, long reverseDirection, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoWindowInput), input))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(PsoWindowInput)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureInput({0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, input, reverseDirection);
                this.commandExecuter.Execute(executionTask, executionTaskIndex);
            }
            /// <summary>
            /// The index form targets a named task.
            /// </summary>
            public void PsoWindowConfigureInput(int axis, long windowNumber, PsoWindowInput input, long reverseDirection, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(PsoWindowInput), input))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(PsoWindowInput)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureInput(@{0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, input, reverseDirection);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            /// <summary>
            /// The name form targets a named task.
            /// </summary>
            public void PsoWindowConfigureInput(string axis, long windowNumber, PsoWindowInput input, long reverseDirection, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoWindowInput), input))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(PsoWindowInput)));
                }
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowConfigureInput({0}, {1:D}, {2:D}, {3:D})", axis, windowNumber, input, reverseDirection);
                this.commandExecuter.Execute(executionTask, executionTaskName);
            }
            public void PsoWindowCounterSetValue(int axis, long windowNumber, long value)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string executionTask = string.Format(System.Globalization.CultureInfo.InvariantCulture, "PsoWindowCounterSetValue(@{0}, {1:D}, {2:D})", axis, windowNumber, value);
                this.commandExecuter.Execute(executionTask);
            }
        }
    }
}
