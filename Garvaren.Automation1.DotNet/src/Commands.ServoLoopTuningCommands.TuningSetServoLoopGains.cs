using Garvaren.Automation1.Communication;
using System;
using System.Linq;
using static System.FormattableString;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Commands that can be sent to the controller
    /// </summary>
    public sealed partial class Commands : ICommandExecuter
    {
        /// <summary>
        /// Modify servo loop gain(s) for the Axis  
        /// </summary>
        public sealed partial class ServoLoopTuningCommands
        {
            /// <summary>
            /// This command is used to individually modify the servo gain parameters on an axis.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="servoGains">Gain(s) to be tuned on this axis.</param>
            /// <param name="servoGainValues">Tuning values for the above/ specified gain.  Gains are zeroed out after calling TuningStartServoLoopGains command.</param>
            public void TuningSetServoLoopGains(string axis, ServoLoopGain[] servoGains, double[] servoGainValues)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // Both arrays are checked for null but never against each other, so gains and
                // values of different lengths are still sent as two lists of unequal size.
                if (servoGains == null)
                {
                    // The parameter name is passed as a literal string and must be changed by hand
                    // if the parameter is renamed.
                    throw new ArgumentNullException("servoGains");
                }
                // An empty gains array passes this loop and produces an empty "[]" list in the
                // command.
                foreach (var value in servoGains)
                {
                    // A cast integer that is not a declared ServoLoopGain member is rejected here,
                    // before anything is sent. Without the check its number would go into the
                    // command as it stands.
                    if (!Enum.IsDefined(typeof(ServoLoopGain), value))
                    {
                        // The message names the argument "value", the loop variable, rather than
                        // "servoGains".
                        throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)value, typeof(ServoLoopGain)));
                    }
                }
                // This null check runs after the enum check, so a bad gain is reported before a
                // missing value array.
                if (servoGainValues == null)
                {
                    throw new ArgumentNullException("servoGainValues");
                }

                // Compose command
                var command = Invariant($"TuningSetServoLoopGains({axis}, [{String.Join(", ", servoGains.Select(a => Invariant($"{a:D}")))}], [{String.Join(", ", servoGainValues.Select(a => Invariant($"{a:G17}")))}])");

                // Gains go out as plain integers through the "D" format, so the command carries
                // enum numbers, not names. Values use "G17" under the invariant culture, which
                // keeps a dot as the decimal separator and enough digits that the double reads
                // back exactly, e.g. 0.1 is sent as 0.10000000000000001.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// This command is used to individually modify the servo gain parameters on an axis.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="servoGains">Gain(s) to be tuned on this axis.</param>
            /// <param name="servoGainValues">Tuning values for the above/ specified gain.  Gains are zeroed out after calling TuningStartServoLoopGains command.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void TuningSetServoLoopGains(int axis, ServoLoopGain[] servoGains, double[] servoGainValues, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // This overload takes an axis index. It checks the index rather than the name and
                // writes it with an "@" prefix.
                if (servoGains == null)
                {
                    throw new ArgumentNullException("servoGains");
                }
                // Each element is checked on its own, so one undefined value anywhere in the array
                // rejects the whole call.
                foreach (var value in servoGains)
                {
                    if (!Enum.IsDefined(typeof(ServoLoopGain), value))
                    {
                        throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)value, typeof(ServoLoopGain)));
                    }
                }
                // A null values array throws even when the gains array is empty.
                if (servoGainValues == null)
                {
                    throw new ArgumentNullException("servoGainValues");
                }

                // Compose command
                var command = Invariant($"TuningSetServoLoopGains(@{axis}, [{String.Join(", ", servoGains.Select(a => Invariant($"{a:D}")))}], [{String.Join(", ", servoGainValues.Select(a => Invariant($"{a:G17}")))}])");

                // The command is run on the execution task with this index instead of the default
                // target of the single-argument Execute.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command is used to individually modify the servo gain parameters on an axis.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="servoGains">Gain(s) to be tuned on this axis.</param>
            /// <param name="servoGainValues">Tuning values for the above/ specified gain.  Gains are zeroed out after calling TuningStartServoLoopGains command.</param>
            /// <param name="executionTaskIndex">Index of execution task that a command is assigned to. Each execution task runs independently. Index starts at zero.</param>
            public void TuningSetServoLoopGains(string axis, ServoLoopGain[] servoGains, double[] servoGainValues, int executionTaskIndex)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // Same validation as the name overload without a task. Only the target of Execute
                // differs.
                if (servoGains == null)
                {
                    throw new ArgumentNullException("servoGains");
                }
                // The enum check runs before any command is built, so nothing is sent for an
                // invalid gain.
                foreach (var value in servoGains)
                {
                    if (!Enum.IsDefined(typeof(ServoLoopGain), value))
                    {
                        throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)value, typeof(ServoLoopGain)));
                    }
                }
                // An empty values array is accepted and is sent as "[]".
                if (servoGainValues == null)
                {
                    throw new ArgumentNullException("servoGainValues");
                }

                // Compose command
                var command = Invariant($"TuningSetServoLoopGains({axis}, [{String.Join(", ", servoGains.Select(a => Invariant($"{a:D}")))}], [{String.Join(", ", servoGainValues.Select(a => Invariant($"{a:G17}")))}])");

                // The command text is the same as in the overload without a task. Only the task
                // index routes it.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// This command is used to individually modify the servo gain parameters on an axis.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="servoGains">Gain(s) to be tuned on this axis.</param>
            /// <param name="servoGainValues">Tuning values for the above/ specified gain.  Gains are zeroed out after calling TuningStartServoLoopGains command.</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void TuningSetServoLoopGains(int axis, ServoLoopGain[] servoGains, double[] servoGainValues, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // The index overload prefixes the axis with "@". The name overload writes the name
                // bare.
                if (servoGains == null)
                {
                    throw new ArgumentNullException("servoGains");
                }
                // A ServoLoopGain cast from an arbitrary integer is caught here, not by the
                // compiler.
                foreach (var value in servoGains)
                {
                    if (!Enum.IsDefined(typeof(ServoLoopGain), value))
                    {
                        throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)value, typeof(ServoLoopGain)));
                    }
                }
                // Null values throw ArgumentNullException. Array lengths are not compared.
                if (servoGainValues == null)
                {
                    throw new ArgumentNullException("servoGainValues");
                }

                // Compose command
                var command = Invariant($"TuningSetServoLoopGains(@{axis}, [{String.Join(", ", servoGains.Select(a => Invariant($"{a:D}")))}], [{String.Join(", ", servoGainValues.Select(a => Invariant($"{a:G17}")))}])");

                // Routes the command to the execution task with this name.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// This command is used to individually modify the servo gain parameters on an axis.
            /// </summary>
            /// <param name="axis">The name of THIS axis.</param>
            /// <param name="servoGains">Gain(s) to be tuned on this axis.</param>
            /// <param name="servoGainValues">Tuning values for the above/ specified gain.  Gains are zeroed out after calling TuningStartServoLoopGains command.</param>
            /// <param name="executionTaskName">Name of execution task that a command is assigned to. Each execution task runs independently.</param>
            public void TuningSetServoLoopGains(string axis, ServoLoopGain[] servoGains, double[] servoGainValues, string executionTaskName)
            {
                // Validate parameters
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // Same checks as the other overloads. The order is gains null, then each gain,
                // then values null.
                if (servoGains == null)
                {
                    throw new ArgumentNullException("servoGains");
                }
                // Undefined enum values are rejected before the command is composed.
                foreach (var value in servoGains)
                {
                    if (!Enum.IsDefined(typeof(ServoLoopGain), value))
                    {
                        throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)value, typeof(ServoLoopGain)));
                    }
                }
                // The values array is checked only for null.
                if (servoGainValues == null)
                {
                    throw new ArgumentNullException("servoGainValues");
                }

                // Compose command
                var command = Invariant($"TuningSetServoLoopGains({axis}, [{String.Join(", ", servoGains.Select(a => Invariant($"{a:D}")))}], [{String.Join(", ", servoGainValues.Select(a => Invariant($"{a:G17}")))}])");

                // The name form of the axis combined with the name form of the task.
                this.commandExecuter.Execute(command, executionTaskName);
            }
        }
    }
}
