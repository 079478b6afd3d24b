/*
 * Turns typed calls for drive pulse streaming, auxiliary feedback and encoder position into text
 * commands and hands each one to commandExecuter. Every method follows the same path: it validates
 * each axis against the axis set read through refreshableAxisSet.Value, null-checks array
 * arguments, and rejects undeclared enum values. Only then does it format the command with
 * FormattableString.Invariant and call Execute. Axes given as integers are written with a leading
 * "@", while axes given as names are written as they stand. Each command has variants that run it
 * with no task argument, on a task chosen by index, or on a task chosen by name.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands
    {
        public sealed partial class DeviceCommands
        {
            /// <summary>
            /// Builds a DrivePulseStreamConfigure command from axis indices, sending one output
            /// axis, a bracketed list of input axes and a bracketed list of scale factors, and runs
            /// it without naming a task.
            /// </summary>
            public void DrivePulseStreamConfigure(Int32 outputAxis, Int32[] inputAxes, Double[] inputScaleFactors)
            {
                // Validation runs before any text is built, so if any check throws, no command
                // reaches commandExecuter; the checks run in order: output axis, input array null,
                // each input axis, scale factor array null.
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                // This explicit null check reports the parameter by name; without it the Select
                // call below would be the first place a null array failed.
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                // Each input axis is checked on its own. An empty array passes this loop, and
                // String.Join then writes it as "[]".
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisIndex(axisentry);
                }
                // This check comes after the axis loop, so a call with both an invalid input axis
                // and a null scale factor array reports the axis problem first.
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }

                // For outputAxis 2, inputAxes {0, 1} and inputScaleFactors {1.5, -0.25}, the text
                // is "DrivePulseStreamConfigure(@2, [@0, @1], [1.5, -0.25])". G17 keeps every
                // digit needed to round-trip a double, so 0.1 is written as 0.10000000000000001.
                // Invariant formatting keeps the decimal point a '.' on any machine culture, so it
                // cannot be mistaken for the ", " list separator.
                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure(@{outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                // This overload passes no task argument, so the choice of task is left to
                // commandExecuter.
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Same command as the index overload, but the axes are given by name; names are
            /// validated with ValidateAxisName and written with no "@" prefix.
            /// </summary>
            public void DrivePulseStreamConfigure(String outputAxis, String[] inputAxes, Double[] inputScaleFactors)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisName(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }

                // Names are inserted verbatim, with no quoting. For outputAxis "X", inputAxes
                // {"Y", "Z"} and inputScaleFactors {2.0}, the text is
                // "DrivePulseStreamConfigure(X, [Y, Z], [2])", because G17 drops the trailing zero
                // of 2.0.
                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure({outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Index-based configure that runs the command on the task given by executionTaskIndex;
            /// the validation and text are the same as the overload without a task.
            /// </summary>
            public void DrivePulseStreamConfigure(Int32 outputAxis, Int32[] inputAxes, Double[] inputScaleFactors, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisIndex(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }

                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure(@{outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                // The only difference from the no-task overload is this extra executionTaskIndex
                // argument to Execute.
                commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Name-based configure run on the task given by executionTaskIndex; the command text
            /// matches the name-based overload without a task.
            /// </summary>
            public void DrivePulseStreamConfigure(String outputAxis, String[] inputAxes, Double[] inputScaleFactors, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisName(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }

                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure({outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Index-based configure run on the task given by executionTaskName.
            /// </summary>
            public void DrivePulseStreamConfigure(Int32 outputAxis, Int32[] inputAxes, Double[] inputScaleFactors, String executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisIndex(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }

                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure(@{outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Name-based configure run on the task given by executionTaskName.
            /// </summary>
            public void DrivePulseStreamConfigure(String outputAxis, String[] inputAxes, Double[] inputScaleFactors, String executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisName(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }

                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure({outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
                commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Adds a fourth argument, the signal mode, to the index-based configure command. The
            /// mode is checked after both arrays, so array errors are reported first.
            /// </summary>
            public void DrivePulseStreamConfigure(Int32 outputAxis, Int32[] inputAxes, Double[] inputScaleFactors, DrivePulseStreamSignalMode signalMode)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisIndex(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }
                // Enum.IsDefined rejects any value that is not a declared member of
                // DrivePulseStreamSignalMode, such as an integer cast to the enum. The
                // InvalidEnumArgumentException carries the rejected value as an Int32.
                if(!Enum.IsDefined(typeof(DrivePulseStreamSignalMode), signalMode))
                {
                    throw new InvalidEnumArgumentException(nameof(signalMode), (Int32)signalMode, typeof(DrivePulseStreamSignalMode));
                }

                // The ":D" format writes the mode as its underlying integer, not its member name.
                // A member whose value is 1 makes the text end in "..., [1.5], 1)".
                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure(@{outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}], {signalMode:D})");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Name-based configure with a signal mode, run without naming a task; the mode is
            /// written as an integer here too.
            /// </summary>
            public void DrivePulseStreamConfigure(String outputAxis, String[] inputAxes, Double[] inputScaleFactors, DrivePulseStreamSignalMode signalMode)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisName(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }
                if(!Enum.IsDefined(typeof(DrivePulseStreamSignalMode), signalMode))
                {
                    throw new InvalidEnumArgumentException(nameof(signalMode), (Int32)signalMode, typeof(DrivePulseStreamSignalMode));
                }

                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure({outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}], {signalMode:D})");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Index-based configure with a signal mode, run on the task given by
            /// executionTaskIndex.
            /// </summary>
            public void DrivePulseStreamConfigure(Int32 outputAxis, Int32[] inputAxes, Double[] inputScaleFactors, DrivePulseStreamSignalMode signalMode, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisIndex(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }
                if(!Enum.IsDefined(typeof(DrivePulseStreamSignalMode), signalMode))
                {
                    throw new InvalidEnumArgumentException(nameof(signalMode), (Int32)signalMode, typeof(DrivePulseStreamSignalMode));
                }

                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure(@{outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}], {signalMode:D})");
                commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Name-based configure with a signal mode, run on the task given by
            /// executionTaskIndex.
            /// </summary>
            public void DrivePulseStreamConfigure(String outputAxis, String[] inputAxes, Double[] inputScaleFactors, DrivePulseStreamSignalMode signalMode, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisName(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }
                if(!Enum.IsDefined(typeof(DrivePulseStreamSignalMode), signalMode))
                {
                    throw new InvalidEnumArgumentException(nameof(signalMode), (Int32)signalMode, typeof(DrivePulseStreamSignalMode));
                }

                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure({outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}], {signalMode:D})");
                commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Index-based configure with a signal mode, run on the task given by
            /// executionTaskName.
            /// </summary>
            public void DrivePulseStreamConfigure(Int32 outputAxis, Int32[] inputAxes, Double[] inputScaleFactors, DrivePulseStreamSignalMode signalMode, String executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisIndex(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }
                if(!Enum.IsDefined(typeof(DrivePulseStreamSignalMode), signalMode))
                {
                    throw new InvalidEnumArgumentException(nameof(signalMode), (Int32)signalMode, typeof(DrivePulseStreamSignalMode));
                }

                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure(@{outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}], {signalMode:D})");
                commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Name-based configure with a signal mode, run on the task given by executionTaskName;
            /// this is the last configure variant and matches the others except for its axis form
            /// and task argument.
            /// </summary>
            public void DrivePulseStreamConfigure(String outputAxis, String[] inputAxes, Double[] inputScaleFactors, DrivePulseStreamSignalMode signalMode, String executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                if(inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                foreach(var axisentry in inputAxes)
                {
                  refreshableAxisSet.Value.ValidateAxisName(axisentry);
                }
                if(inputScaleFactors == null)
                {
                    throw new ArgumentNullException(nameof(inputScaleFactors));
                }
                if(!Enum.IsDefined(typeof(DrivePulseStreamSignalMode), signalMode))
                {
                    throw new InvalidEnumArgumentException(nameof(signalMode), (Int32)signalMode, typeof(DrivePulseStreamSignalMode));
                }

                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure({outputAxis}, [{String.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")))}], {signalMode:D})");
                commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Sends DrivePulseStreamOff for a single output axis given by index. There is no array
            /// or enum to check, so axis validation is the only guard before sending.
            /// </summary>
            public void DrivePulseStreamOff(Int32 outputAxis)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);

                // For outputAxis 4 the text is "DrivePulseStreamOff(@4)".
                var commandString = FormattableString.Invariant($"DrivePulseStreamOff(@{outputAxis})");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Name-based DrivePulseStreamOff. For outputAxis "X" the text is
            /// "DrivePulseStreamOff(X)".
            /// </summary>
            public void DrivePulseStreamOff(String outputAxis)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOff({outputAxis})");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Index-based DrivePulseStreamOff run on the task given by executionTaskIndex.
            /// </summary>
            public void DrivePulseStreamOff(Int32 outputAxis, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOff(@{outputAxis})");
                commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Name-based DrivePulseStreamOff run on the task given by executionTaskIndex.
            /// </summary>
            public void DrivePulseStreamOff(String outputAxis, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOff({outputAxis})");
                commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Index-based DrivePulseStreamOff run on the task given by executionTaskName.
            /// </summary>
            public void DrivePulseStreamOff(Int32 outputAxis, String executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOff(@{outputAxis})");
                commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Name-based DrivePulseStreamOff run on the task given by executionTaskName.
            /// </summary>
            public void DrivePulseStreamOff(String outputAxis, String executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOff({outputAxis})");
                commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Sends DrivePulseStreamOn for one output axis given by index. Apart from the command
            /// word, it is built the same way as DrivePulseStreamOff.
            /// </summary>
            public void DrivePulseStreamOn(Int32 outputAxis)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);

                // For outputAxis 4 the text is "DrivePulseStreamOn(@4)".
                var commandString = FormattableString.Invariant($"DrivePulseStreamOn(@{outputAxis})");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Name-based DrivePulseStreamOn. The validated name is inserted as is, so "X" gives
            /// "DrivePulseStreamOn(X)".
            /// </summary>
            public void DrivePulseStreamOn(String outputAxis)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOn({outputAxis})");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Index-based DrivePulseStreamOn run on the task given by executionTaskIndex.
            /// </summary>
            public void DrivePulseStreamOn(Int32 outputAxis, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOn(@{outputAxis})");
                commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Name-based DrivePulseStreamOn run on the task given by executionTaskIndex.
            /// </summary>
            public void DrivePulseStreamOn(String outputAxis, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOn({outputAxis})");
                commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Index-based DrivePulseStreamOn run on the task given by executionTaskName.
            /// </summary>
            public void DrivePulseStreamOn(Int32 outputAxis, String executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOn(@{outputAxis})");
                commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Name-based DrivePulseStreamOn run on the task given by executionTaskName.
            /// </summary>
            public void DrivePulseStreamOn(String outputAxis, String executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOn({outputAxis})");
                commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Sends DriveSetAuxiliaryFeedback with an axis index and a single double. The
            /// attribute marks it obsolete in favor of DriveSetEncoderPosition, which appears later
            /// in this class.
            /// </summary>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function has been obsoleted by DriveSetEncoderPosition(). Use that function instead to set the auxiliary feedback.")]
            public void DriveSetAuxiliaryFeedback(Int32 axis, Double auxiliaryFeedback)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // For axis 0 and auxiliaryFeedback 100.0 the text is
                // "DriveSetAuxiliaryFeedback(@0, 100)". The value uses the same G17 invariant
                // formatting as the scale factors.
                var commandString = FormattableString.Invariant($"DriveSetAuxiliaryFeedback(@{axis}, {auxiliaryFeedback:G17})");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Name-based DriveSetAuxiliaryFeedback, run without naming a task; the axis name is
            /// written with no "@".
            /// </summary>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function has been obsoleted by DriveSetEncoderPosition(). Use that function instead to set the auxiliary feedback.")]
            public void DriveSetAuxiliaryFeedback(String axis, Double auxiliaryFeedback)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);

                var commandString = FormattableString.Invariant($"DriveSetAuxiliaryFeedback({axis}, {auxiliaryFeedback:G17})");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Index-based DriveSetAuxiliaryFeedback run on the task given by executionTaskIndex.
            /// </summary>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function has been obsoleted by DriveSetEncoderPosition(). Use that function instead to set the auxiliary feedback.")]
            public void DriveSetAuxiliaryFeedback(Int32 axis, Double auxiliaryFeedback, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);

                var commandString = FormattableString.Invariant($"DriveSetAuxiliaryFeedback(@{axis}, {auxiliaryFeedback:G17})");
                commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Name-based DriveSetAuxiliaryFeedback run on the task given by executionTaskIndex.
            /// </summary>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function has been obsoleted by DriveSetEncoderPosition(). Use that function instead to set the auxiliary feedback.")]
            public void DriveSetAuxiliaryFeedback(String axis, Double auxiliaryFeedback, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);

                var commandString = FormattableString.Invariant($"DriveSetAuxiliaryFeedback({axis}, {auxiliaryFeedback:G17})");
                commandExecuter.Execute(commandString, executionTaskIndex);
            }

            /// <summary>
            /// Index-based DriveSetAuxiliaryFeedback run on the task given by executionTaskName.
            /// </summary>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function has been obsoleted by DriveSetEncoderPosition(). Use that function instead to set the auxiliary feedback.")]
            public void DriveSetAuxiliaryFeedback(Int32 axis, Double auxiliaryFeedback, String executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);

                var commandString = FormattableString.Invariant($"DriveSetAuxiliaryFeedback(@{axis}, {auxiliaryFeedback:G17})");
                commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Name-based DriveSetAuxiliaryFeedback run on the task given by executionTaskName.
            /// </summary>
            [Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function has been obsoleted by DriveSetEncoderPosition(). Use that function instead to set the auxiliary feedback.")]
            public void DriveSetAuxiliaryFeedback(String axis, Double auxiliaryFeedback, String executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);

                var commandString = FormattableString.Invariant($"DriveSetAuxiliaryFeedback({axis}, {auxiliaryFeedback:G17})");
                commandExecuter.Execute(commandString, executionTaskName);
            }

            /// <summary>
            /// Sends DriveSetEncoderPosition with an axis index, an encoder channel and a position
            /// value, and runs it without naming a task. The axis is validated before the channel.
            /// </summary>
            public void DriveSetEncoderPosition(Int32 axis, DriveEncoderChannel encoderChannel, Double encoderValue)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Only declared DriveEncoderChannel members pass; an undeclared value throws
                // before any text is built.
                if(!Enum.IsDefined(typeof(DriveEncoderChannel), encoderChannel))
                {
                    throw new InvalidEnumArgumentException(nameof(encoderChannel), (Int32)encoderChannel, typeof(DriveEncoderChannel));
                }

                // The channel is written as its underlying integer and the value in G17. For axis
                // 3, a channel whose value is 1, and encoderValue 12.5, the text is
                // "DriveSetEncoderPosition(@3, 1, 12.5)".
                var commandString = FormattableString.Invariant($"DriveSetEncoderPosition(@{axis}, {encoderChannel:D}, {encoderValue:G17})");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Name-based DriveSetEncoderPosition, with the same channel check and number
            /// formatting as the index form.
            /// </summary>
            public void DriveSetEncoderPosition(String axis, DriveEncoderChannel encoderChannel, Double encoderValue)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                if(!Enum.IsDefined(typeof(DriveEncoderChannel), encoderChannel))
                {
                    throw new InvalidEnumArgumentException(nameof(encoderChannel), (Int32)encoderChannel, typeof(DriveEncoderChannel));
                }

                // For axis "X", a channel whose value is 1, and encoderValue -0.5, the text is
                // "DriveSetEncoderPosition(X, 1, -0.5)".
                var commandString = FormattableString.Invariant($"DriveSetEncoderPosition({axis}, {encoderChannel:D}, {encoderValue:G17})");
                commandExecuter.Execute(commandString);
            }

            /// <summary>
            /// Index-based DriveSetEncoderPosition run on the task given by executionTaskIndex.
            /// </summary>
            public void DriveSetEncoderPosition(Int32 axis, DriveEncoderChannel encoderChannel, Double encoderValue, Int32 executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if(!Enum.IsDefined(typeof(DriveEncoderChannel), encoderChannel))
                {
                    throw new InvalidEnumArgumentException(nameof(encoderChannel), (Int32)encoderChannel, typeof(DriveEncoderChannel));
                }

                var commandString = FormattableString.Invariant($"DriveSetEncoderPosition(@{axis}, {encoderChannel:D}, {encoderValue:G17})");
                // The command text matches the no-task index overload; only the executionTaskIndex
                // argument passed to Execute differs.
                commandExecuter.Execute(commandString, executionTaskIndex);
            }
        }
    }
}
