using System;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands : ICommandExecuter
    {
        /// <summary>
        /// Methods for the AdvancedMotion commands. 
        /// </summary>
        public sealed partial class AdvancedMotionCommands 
        {
            /// <summary>
            /// Loads a camming table by sending both arrays inline as bracketed lists within one
            /// command, so the whole table goes in a single Execute call. Both arrays are checked
            /// for null first. Each enum argument must be a declared member before anything is
            /// sent. numValues and tableOffset are passed through as given, and nothing here
            /// compares numValues with the array lengths. Unlike the other overloads, this one has
            /// only the task-name form.
            /// </summary>
            public void CammingLoadTableFromArray(long tableNum, double[] leaderValues, double[] followerValues, long numValues, CammingUnits unitsMode, CammingInterpolation interpolationMode, CammingWrapping wrapMode, double tableOffset, string executionTaskName)
            {
                // The null checks come before the string is built because the later Select calls
                // would otherwise throw from inside the formatting with a less useful exception.
                // An empty array is allowed and becomes "[]" in the command.
                if (leaderValues == null)
                {
                    throw new ArgumentNullException("leaderValues");
                }

                if (followerValues == null)
                {
                    throw new ArgumentNullException("followerValues");
                }

                // Enum.IsDefined rejects integers cast to the enum that match no declared member,
                // and it also rejects combined flag values. Without this check such a value would
                // reach the controller as a bare number, because the command writes enums with :D.
                if (!Enum.IsDefined(typeof(CammingUnits), unitsMode))
                {
                    // The value is cast to long so the message shows the raw number that failed
                    // rather than the enum's text form, which for an undefined value is just that
                    // number anyway.
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "unitsMode", (long)unitsMode, typeof(CammingUnits)));
                }

                if (!Enum.IsDefined(typeof(CammingInterpolation), interpolationMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "interpolationMode", (long)interpolationMode, typeof(CammingInterpolation)));
                }

                if (!Enum.IsDefined(typeof(CammingWrapping), wrapMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "wrapMode", (long)wrapMode, typeof(CammingWrapping)));
                }

                // FormattableString.Invariant keeps '.' as the decimal separator whatever the
                // current culture is. Under a culture that uses a decimal comma, 1.5 would become
                // "1,5", and the controller would read that as two separate arguments inside the
                // comma-separated lists. Each element is formatted with G17 so that the value read
                // back is the same double. For example, 0.1 is written as 0.10000000000000001, not
                // 0.1. The inner Invariant calls matter because string.Join would otherwise format
                // each element with the current culture. With leaderValues {0, 1.5},
                // followerValues {0, 2} and tableNum 3, the text begins
                // "CammingLoadTableFromArray(3, [0, 1.5], [0, 2], ...".
                var command = FormattableString.Invariant($"CammingLoadTableFromArray({tableNum:D}, [{string.Join(", ", leaderValues.Select(a=>FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", followerValues.Select(a=>FormattableString.Invariant($"{a:G17}")))}], {numValues:D}, {unitsMode:D}, {interpolationMode:D}, {wrapMode:D}, {tableOffset:G17})");
                // This runs only after every check above has passed, so an invalid argument never
                // sends a partial command.
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Deactivates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            public void CammingOff(int followerAxis)
            {
                // Axis numbers go through ValidateAxisIndex and axis names through
                // ValidateAxisName. This rule is kept in every overload in this class so that the
                // check matches the form written into the command. Each call reads
                // refreshableAxisSet.Value again instead of keeping the axis set from an earlier
                // call.
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                
                // An axis number is written with a leading '@', so 2 becomes "CammingOff(@2)".
                // Without the '@' the controller would get a bare integer in place of an axis
                // reference.
                var command = FormattableString.Invariant($"CammingOff(@{followerAxis})");
                // Overloads without a task argument use the executer's single-argument Execute, so
                // any default task choice is made there and not in this class.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Deactivates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            public void CammingOff(string followerAxis)
            {
                // A name is validated against the current axis set before it is inserted into the
                // command text unquoted.
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                
                // Axis names are written as they are with no '@'. For example, "X" becomes
                // "CammingOff(X)". The name therefore has to be valid program text on its own,
                // which is why it is validated first.
                var command = FormattableString.Invariant($"CammingOff({followerAxis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Deactivates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void CammingOff(int followerAxis, int executionTaskIndex)
            {
                // executionTaskIndex is passed to Execute without any range check in this method.
                // The 0 - 15 range in the documentation is not enforced here.
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                
                var command = FormattableString.Invariant($"CammingOff(@{followerAxis})");
                // The index form and the name form of Execute pick the task. The command text is
                // the same for all three overloads of each command.
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Deactivates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void CammingOff(string followerAxis, int executionTaskIndex)
            {
                // This is the same name check as in the other overloads. It must stay ahead of the
                // formatting so that a rejected name never appears in command text.
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                
                var command = FormattableString.Invariant($"CammingOff({followerAxis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Deactivates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void CammingOff(int followerAxis, string executionTaskName)
            {
                // This is the same index check as in the other overloads, repeated here because
                // each overload validates on its own.
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                
                var command = FormattableString.Invariant($"CammingOff(@{followerAxis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Deactivates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void CammingOff(string followerAxis, string executionTaskName)
            {
                // This is the same name check as in the other overloads, repeated here because
                // each overload validates on its own.
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                
                var command = FormattableString.Invariant($"CammingOff({followerAxis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }


            /// <summary>
            /// Activates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="leaderAxis">The axis number of the primary axis.</param>
            /// <param name="tableNum">The number of the camming table to use for the camming operation.</param>
            /// <param name="source">The source position type that the drive is using for the leader axis [command symmetry].</param>
            /// <param name="output">The output position type that the drive sends to the motor [command symmetry].</param>
            public void CammingOn(int followerAxis, int leaderAxis, long tableNum, CammingSource source, CammingOutput output)
            {
                // Both axes are validated before either enum, so a bad axis is reported before a
                // bad mode. Follower and leader may be the same axis, because nothing here
                // compares them.
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisIndex(leaderAxis);
                // source is written as its integer value, so it must be a declared member of
                // CammingSource.
                if (!Enum.IsDefined(typeof(CammingSource), source))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "source", (long)source, typeof(CammingSource)));
                }
                if (!Enum.IsDefined(typeof(CammingOutput), output))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "output", (long)output, typeof(CammingOutput)));
                }
                
                // tableNum is a long written with :D. Enums are also written with :D, which gives
                // the numeric value and not the member name. For follower 1, leader 0, table 5 and
                // enums with values 0 and 1, the text is "CammingOn(@1, @0, 5, 0, 1)".
                var command = FormattableString.Invariant($"CammingOn(@{followerAxis}, @{leaderAxis}, {tableNum:D}, {source:D}, {output:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Activates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="leaderAxis">The axis name of the primary axis.</param>
            /// <param name="tableNum">The number of the camming table to use for the camming operation.</param>
            /// <param name="source">The source position type that the drive is using for the leader axis [command symmetry].</param>
            /// <param name="output">The output position type that the drive sends to the motor [command symmetry].</param>
            public void CammingOn(string followerAxis, string leaderAxis, long tableNum, CammingSource source, CammingOutput output)
            {
                // Name overloads check both names. Mixing a number with a name is not offered,
                // because each overload takes either two ints or two strings.
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisName(leaderAxis);
                if (!Enum.IsDefined(typeof(CammingSource), source))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "source", (long)source, typeof(CammingSource)));
                }
                if (!Enum.IsDefined(typeof(CammingOutput), output))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "output", (long)output, typeof(CammingOutput)));
                }
                
                // The names appear unquoted and in the order follower then leader. This is the
                // same argument order as the index form.
                var command = FormattableString.Invariant($"CammingOn({followerAxis}, {leaderAxis}, {tableNum:D}, {source:D}, {output:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Activates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="leaderAxis">The axis number of the primary axis.</param>
            /// <param name="tableNum">The number of the camming table to use for the camming operation.</param>
            /// <param name="source">The source position type that the drive is using for the leader axis [command symmetry].</param>
            /// <param name="output">The output position type that the drive sends to the motor [command symmetry].</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void CammingOn(int followerAxis, int leaderAxis, long tableNum, CammingSource source, CammingOutput output, int executionTaskIndex)
            {
                // These are the same checks as in the overloads without a task, and they are
                // repeated here for each overload.
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisIndex(leaderAxis);
                if (!Enum.IsDefined(typeof(CammingSource), source))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "source", (long)source, typeof(CammingSource)));
                }
                if (!Enum.IsDefined(typeof(CammingOutput), output))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "output", (long)output, typeof(CammingOutput)));
                }
                
                // The command text matches the overload without a task. Only the Execute target
                // differs.
                var command = FormattableString.Invariant($"CammingOn(@{followerAxis}, @{leaderAxis}, {tableNum:D}, {source:D}, {output:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Activates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="leaderAxis">The axis name of the primary axis.</param>
            /// <param name="tableNum">The number of the camming table to use for the camming operation.</param>
            /// <param name="source">The source position type that the drive is using for the leader axis [command symmetry].</param>
            /// <param name="output">The output position type that the drive sends to the motor [command symmetry].</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void CammingOn(string followerAxis, string leaderAxis, long tableNum, CammingSource source, CammingOutput output, int executionTaskIndex)
            {
                // These are the same name checks as in the other name overloads, repeated here for
                // each overload.
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisName(leaderAxis);
                if (!Enum.IsDefined(typeof(CammingSource), source))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "source", (long)source, typeof(CammingSource)));
                }
                if (!Enum.IsDefined(typeof(CammingOutput), output))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "output", (long)output, typeof(CammingOutput)));
                }
                
                // The command text matches the other name overloads. Only the Execute target
                // differs.
                var command = FormattableString.Invariant($"CammingOn({followerAxis}, {leaderAxis}, {tableNum:D}, {source:D}, {output:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Activates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="leaderAxis">The axis number of the primary axis.</param>
            /// <param name="tableNum">The number of the camming table to use for the camming operation.</param>
            /// <param name="source">The source position type that the drive is using for the leader axis [command symmetry].</param>
            /// <param name="output">The output position type that the drive sends to the motor [command symmetry].</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void CammingOn(int followerAxis, int leaderAxis, long tableNum, CammingSource source, CammingOutput output, string executionTaskName)
            {
                // These are the same checks as in the other index overloads, repeated here for
                // each overload.
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisIndex(leaderAxis);
                if (!Enum.IsDefined(typeof(CammingSource), source))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "source", (long)source, typeof(CammingSource)));
                }
                if (!Enum.IsDefined(typeof(CammingOutput), output))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "output", (long)output, typeof(CammingOutput)));
                }
                
                // The command text matches the other index overloads. Only the Execute target
                // differs.
                var command = FormattableString.Invariant($"CammingOn(@{followerAxis}, @{leaderAxis}, {tableNum:D}, {source:D}, {output:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Activates electronic camming for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="leaderAxis">The axis name of the primary axis.</param>
            /// <param name="tableNum">The number of the camming table to use for the camming operation.</param>
            /// <param name="source">The source position type that the drive is using for the leader axis [command symmetry].</param>
            /// <param name="output">The output position type that the drive sends to the motor [command symmetry].</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void CammingOn(string followerAxis, string leaderAxis, long tableNum, CammingSource source, CammingOutput output, string executionTaskName)
            {
                // These are the same name checks as in the other name overloads, repeated here for
                // each overload.
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisName(leaderAxis);
                if (!Enum.IsDefined(typeof(CammingSource), source))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "source", (long)source, typeof(CammingSource)));
                }
                if (!Enum.IsDefined(typeof(CammingOutput), output))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "output", (long)output, typeof(CammingOutput)));
                }
                
                // The command text matches the other name overloads. Only the Execute target
                // differs.
                var command = FormattableString.Invariant($"CammingOn({followerAxis}, {leaderAxis}, {tableNum:D}, {source:D}, {output:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }


            /// <summary>
            /// Deactivates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            public void GearingOff(int followerAxis)
            {
                // Only the follower is checked here, because GearingOff takes no leader or mode.
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                
                // The '@' marks an index, so axis 4 becomes "GearingOff(@4)".
                var command = FormattableString.Invariant($"GearingOff(@{followerAxis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Deactivates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            public void GearingOff(string followerAxis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                
                // The name is inserted unquoted, as in every name overload.
                var command = FormattableString.Invariant($"GearingOff({followerAxis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Deactivates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void GearingOff(int followerAxis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                
                var command = FormattableString.Invariant($"GearingOff(@{followerAxis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Deactivates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void GearingOff(string followerAxis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                
                var command = FormattableString.Invariant($"GearingOff({followerAxis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Deactivates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void GearingOff(int followerAxis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                
                var command = FormattableString.Invariant($"GearingOff(@{followerAxis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Deactivates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void GearingOff(string followerAxis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                
                var command = FormattableString.Invariant($"GearingOff({followerAxis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }


            /// <summary>
            /// Activates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="filter">The filter that is applied to the gearing operation [command symmetry].</param>
            public void GearingOn(int followerAxis, GearingFilter filter)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                // filter is written with :D, so only declared GearingFilter members may pass.
                if (!Enum.IsDefined(typeof(GearingFilter), filter))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "filter", (long)filter, typeof(GearingFilter)));
                }
                
                // For axis 1 and a filter whose value is 0, the text is "GearingOn(@1, 0)".
                var command = FormattableString.Invariant($"GearingOn(@{followerAxis}, {filter:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Activates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="filter">The filter that is applied to the gearing operation [command symmetry].</param>
            public void GearingOn(string followerAxis, GearingFilter filter)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                if (!Enum.IsDefined(typeof(GearingFilter), filter))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "filter", (long)filter, typeof(GearingFilter)));
                }
                
                // The name form writes the same argument list with the bare name.
                var command = FormattableString.Invariant($"GearingOn({followerAxis}, {filter:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Activates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="filter">The filter that is applied to the gearing operation [command symmetry].</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void GearingOn(int followerAxis, GearingFilter filter, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                if (!Enum.IsDefined(typeof(GearingFilter), filter))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "filter", (long)filter, typeof(GearingFilter)));
                }
                
                var command = FormattableString.Invariant($"GearingOn(@{followerAxis}, {filter:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Activates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="filter">The filter that is applied to the gearing operation [command symmetry].</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void GearingOn(string followerAxis, GearingFilter filter, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                if (!Enum.IsDefined(typeof(GearingFilter), filter))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "filter", (long)filter, typeof(GearingFilter)));
                }
                
                var command = FormattableString.Invariant($"GearingOn({followerAxis}, {filter:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Activates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="filter">The filter that is applied to the gearing operation [command symmetry].</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void GearingOn(int followerAxis, GearingFilter filter, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                if (!Enum.IsDefined(typeof(GearingFilter), filter))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "filter", (long)filter, typeof(GearingFilter)));
                }
                
                var command = FormattableString.Invariant($"GearingOn(@{followerAxis}, {filter:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Activates differential gearing for a following axis. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="filter">The filter that is applied to the gearing operation [command symmetry].</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void GearingOn(string followerAxis, GearingFilter filter, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                if (!Enum.IsDefined(typeof(GearingFilter), filter))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "filter", (long)filter, typeof(GearingFilter)));
                }
                
                var command = FormattableString.Invariant($"GearingOn({followerAxis}, {filter:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }


            /// <summary>
            /// Specifies which axis and which primary position type will be the source of motion for the secondary (gearing) axis. 
            /// </summary>
            /// <param name="followerAxis">The follower axis number.</param>
            /// <param name="leaderAxis">The leader axis number.</param>
            /// <param name="gearingSource">The desired gearing source [command symmetry].</param>
            public void GearingSetLeaderAxis(int followerAxis, int leaderAxis, GearingSource gearingSource)
            {
                // The follower and the leader are each checked against the axis set. Nothing stops
                // them being the same axis.
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisIndex(leaderAxis);
                // gearingSource is sent as its integer value, so undefined values are stopped
                // here.
                if (!Enum.IsDefined(typeof(GearingSource), gearingSource))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "gearingSource", (long)gearingSource, typeof(GearingSource)));
                }
                
                // The argument order is follower, leader, source, the same order as the
                // parameters. Swapping the first two would gear the axes the other way round.
                var command = FormattableString.Invariant($"GearingSetLeaderAxis(@{followerAxis}, @{leaderAxis}, {gearingSource:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Specifies which axis and which primary position type will be the source of motion for the secondary (gearing) axis. 
            /// </summary>
            /// <param name="followerAxis">The follower axis name.</param>
            /// <param name="leaderAxis">The leader axis name.</param>
            /// <param name="gearingSource">The desired gearing source [command symmetry].</param>
            public void GearingSetLeaderAxis(string followerAxis, string leaderAxis, GearingSource gearingSource)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisName(leaderAxis);
                if (!Enum.IsDefined(typeof(GearingSource), gearingSource))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "gearingSource", (long)gearingSource, typeof(GearingSource)));
                }
                
                // The name form sends the same order with bare names.
                var command = FormattableString.Invariant($"GearingSetLeaderAxis({followerAxis}, {leaderAxis}, {gearingSource:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Specifies which axis and which primary position type will be the source of motion for the secondary (gearing) axis. 
            /// </summary>
            /// <param name="followerAxis">The follower axis number.</param>
            /// <param name="leaderAxis">The leader axis number.</param>
            /// <param name="gearingSource">The desired gearing source [command symmetry].</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void GearingSetLeaderAxis(int followerAxis, int leaderAxis, GearingSource gearingSource, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisIndex(leaderAxis);
                if (!Enum.IsDefined(typeof(GearingSource), gearingSource))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "gearingSource", (long)gearingSource, typeof(GearingSource)));
                }
                
                var command = FormattableString.Invariant($"GearingSetLeaderAxis(@{followerAxis}, @{leaderAxis}, {gearingSource:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Specifies which axis and which primary position type will be the source of motion for the secondary (gearing) axis. 
            /// </summary>
            /// <param name="followerAxis">The follower axis name.</param>
            /// <param name="leaderAxis">The leader axis name.</param>
            /// <param name="gearingSource">The desired gearing source [command symmetry].</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void GearingSetLeaderAxis(string followerAxis, string leaderAxis, GearingSource gearingSource, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisName(leaderAxis);
                if (!Enum.IsDefined(typeof(GearingSource), gearingSource))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "gearingSource", (long)gearingSource, typeof(GearingSource)));
                }
                
                var command = FormattableString.Invariant($"GearingSetLeaderAxis({followerAxis}, {leaderAxis}, {gearingSource:D})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Specifies which axis and which primary position type will be the source of motion for the secondary (gearing) axis. 
            /// </summary>
            /// <param name="followerAxis">The follower axis number.</param>
            /// <param name="leaderAxis">The leader axis number.</param>
            /// <param name="gearingSource">The desired gearing source [command symmetry].</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void GearingSetLeaderAxis(int followerAxis, int leaderAxis, GearingSource gearingSource, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisIndex(leaderAxis);
                if (!Enum.IsDefined(typeof(GearingSource), gearingSource))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "gearingSource", (long)gearingSource, typeof(GearingSource)));
                }
                
                var command = FormattableString.Invariant($"GearingSetLeaderAxis(@{followerAxis}, @{leaderAxis}, {gearingSource:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Specifies which axis and which primary position type will be the source of motion for the secondary (gearing) axis. 
            /// </summary>
            /// <param name="followerAxis">The follower axis name.</param>
            /// <param name="leaderAxis">The leader axis name.</param>
            /// <param name="gearingSource">The desired gearing source [command symmetry].</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void GearingSetLeaderAxis(string followerAxis, string leaderAxis, GearingSource gearingSource, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                this.refreshableAxisSet.Value.ValidateAxisName(leaderAxis);
                if (!Enum.IsDefined(typeof(GearingSource), gearingSource))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "gearingSource", (long)gearingSource, typeof(GearingSource)));
                }
                
                var command = FormattableString.Invariant($"GearingSetLeaderAxis({followerAxis}, {leaderAxis}, {gearingSource:D})");
                this.commandExecuter.Execute(command, executionTaskName);
            }


            /// <summary>
            /// Sets the ratio of the secondary to primary positioning feedback device counts for a differential gearing operation. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="gearRatio">The gear ratio: secondary axis counts / primary axis counts. Use a negative value to reverse the direction.</param>
            public void GearingSetRatio(int followerAxis, double gearRatio)
            {
                // gearRatio has no range check here. A negative value is documented as reversing
                // direction, and it is written with its sign.
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                
                // G17 under the invariant culture keeps the ratio exact and uses '.' as the
                // separator. For example, 1.0/3 is written as 0.33333333333333331, and -2 is
                // written as -2.
                var command = FormattableString.Invariant($"GearingSetRatio(@{followerAxis}, {gearRatio:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the ratio of the secondary to primary positioning feedback device counts for a differential gearing operation. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="gearRatio">The gear ratio: secondary axis counts / primary axis counts. Use a negative value to reverse the direction.</param>
            public void GearingSetRatio(string followerAxis, double gearRatio)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                
                // The ratio is formatted the same way as in the index form, so both forms send
                // identical numbers.
                var command = FormattableString.Invariant($"GearingSetRatio({followerAxis}, {gearRatio:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the ratio of the secondary to primary positioning feedback device counts for a differential gearing operation. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="gearRatio">The gear ratio: secondary axis counts / primary axis counts. Use a negative value to reverse the direction.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void GearingSetRatio(int followerAxis, double gearRatio, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                
                // This has the same formatting as the overload without a task.
                var command = FormattableString.Invariant($"GearingSetRatio(@{followerAxis}, {gearRatio:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Sets the ratio of the secondary to primary positioning feedback device counts for a differential gearing operation. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="gearRatio">The gear ratio: secondary axis counts / primary axis counts. Use a negative value to reverse the direction.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void GearingSetRatio(string followerAxis, double gearRatio, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                
                // This has the same formatting as the overload without a task.
                var command = FormattableString.Invariant($"GearingSetRatio({followerAxis}, {gearRatio:G17})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Sets the ratio of the secondary to primary positioning feedback device counts for a differential gearing operation. 
            /// </summary>
            /// <param name="followerAxis">The axis number of the secondary axis.</param>
            /// <param name="gearRatio">The gear ratio: secondary axis counts / primary axis counts. Use a negative value to reverse the direction.</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void GearingSetRatio(int followerAxis, double gearRatio, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
                
                // This has the same formatting as the overload without a task.
                var command = FormattableString.Invariant($"GearingSetRatio(@{followerAxis}, {gearRatio:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Sets the ratio of the secondary to primary positioning feedback device counts for a differential gearing operation. 
            /// </summary>
            /// <param name="followerAxis">The axis name of the secondary axis.</param>
            /// <param name="gearRatio">The gear ratio: secondary axis counts / primary axis counts. Use a negative value to reverse the direction.</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void GearingSetRatio(string followerAxis, double gearRatio, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(followerAxis);
                
                // This has the same formatting as the overload without a task.
                var command = FormattableString.Invariant($"GearingSetRatio({followerAxis}, {gearRatio:G17})");
                this.commandExecuter.Execute(command, executionTaskName);
            }


            /// <summary>
            /// Moves the axis out of the limit-switch in the inactive direction. 
            /// </summary>
            /// <param name="axis">The axis number.</param>
            public void MoveOutOfLimit(int axis)
            {
                // Only the axis is sent. The direction out of the limit is not chosen in this
                // class.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                // For axis 0, the text is "MoveOutOfLimit(@0)".
                var command = FormattableString.Invariant($"MoveOutOfLimit(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Moves the axis out of the limit-switch in the inactive direction. 
            /// </summary>
            /// <param name="axis">The axis name.</param>
            public void MoveOutOfLimit(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = FormattableString.Invariant($"MoveOutOfLimit({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Moves the axis out of the limit-switch in the inactive direction. 
            /// </summary>
            /// <param name="axis">The axis number.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void MoveOutOfLimit(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = FormattableString.Invariant($"MoveOutOfLimit(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Moves the axis out of the limit-switch in the inactive direction. 
            /// </summary>
            /// <param name="axis">The axis name.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void MoveOutOfLimit(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = FormattableString.Invariant($"MoveOutOfLimit({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Moves the axis out of the limit-switch in the inactive direction. 
            /// </summary>
            /// <param name="axis">The axis number.</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void MoveOutOfLimit(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = FormattableString.Invariant($"MoveOutOfLimit(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Moves the axis out of the limit-switch in the inactive direction. 
            /// </summary>
            /// <param name="axis">The axis name.</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void MoveOutOfLimit(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = FormattableString.Invariant($"MoveOutOfLimit({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }


            /// <summary>
            /// Moves the specified axis in the CCW (negative) direction until the axis crosses the CCW (negative) limit switch trip. 
            /// </summary>
            /// <param name="axis">The axis number to move.</param>
            public void MoveToLimitCcw(int axis)
            {
                // Only the axis is checked and sent. Speed or distance is not passed by this
                // method.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                // For axis 3, the text is "MoveToLimitCcw(@3)".
                var command = FormattableString.Invariant($"MoveToLimitCcw(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Moves the specified axis in the CCW (negative) direction until the axis crosses the CCW (negative) limit switch trip. 
            /// </summary>
            /// <param name="axis">The axis name to move.</param>
            public void MoveToLimitCcw(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = FormattableString.Invariant($"MoveToLimitCcw({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Moves the specified axis in the CCW (negative) direction until the axis crosses the CCW (negative) limit switch trip. 
            /// </summary>
            /// <param name="axis">The axis number to move.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void MoveToLimitCcw(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = FormattableString.Invariant($"MoveToLimitCcw(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Moves the specified axis in the CCW (negative) direction until the axis crosses the CCW (negative) limit switch trip. 
            /// </summary>
            /// <param name="axis">The axis name to move.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void MoveToLimitCcw(string axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = FormattableString.Invariant($"MoveToLimitCcw({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Moves the specified axis in the CCW (negative) direction until the axis crosses the CCW (negative) limit switch trip. 
            /// </summary>
            /// <param name="axis">The axis number to move.</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void MoveToLimitCcw(int axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = FormattableString.Invariant($"MoveToLimitCcw(@{axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>
            /// Moves the specified axis in the CCW (negative) direction until the axis crosses the CCW (negative) limit switch trip. 
            /// </summary>
            /// <param name="axis">The axis name to move.</param>
            /// <param name="executionTaskName">The task name to use for this command.</param>
            public void MoveToLimitCcw(string axis, string executionTaskName)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = FormattableString.Invariant($"MoveToLimitCcw({axis})");
                this.commandExecuter.Execute(command, executionTaskName);
            }


            /// <summary>
            /// Moves the specified axis in the CW (positive) direction until the axis crosses the CW (positive) limit switch trip. 
            /// </summary>
            /// <param name="axis">The axis number to move.</param>
            public void MoveToLimitCw(int axis)
            {
                // This mirrors MoveToLimitCcw in the positive direction, with the same validation
                // and the same command form.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                // For axis 3, the text is "MoveToLimitCw(@3)".
                var command = FormattableString.Invariant($"MoveToLimitCw(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Moves the specified axis in the CW (positive) direction until the axis crosses the CW (positive) limit switch trip. 
            /// </summary>
            /// <param name="axis">The axis name to move.</param>
            public void MoveToLimitCw(string axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = FormattableString.Invariant($"MoveToLimitCw({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Moves the specified axis in the CW (positive) direction until the axis crosses the CW (positive) limit switch trip. 
            /// </summary>
            /// <param name="axis">The axis number to move.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void MoveToLimitCw(int axis, int executionTaskIndex)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                
                var command = FormattableString.Invariant($"MoveToLimitCw(@{axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>
            /// Moves the specified axis in the CW (positive) direction until the axis crosses the CW (positive) limit switch trip. 
            /// </summary>
            /// <param name="axis">The axis name to move.</param>
            /// <param name="executionTaskIndex">The task index to use for this command. The explicit task index (0 - 15) is used.</param>
            public void MoveToLimitCw(string axis, int executionTaskIndex)
            {
                // The name form ends with the task-index overload. There is no task-name overload
                // for MoveToLimitCw in this class.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                
                var command = FormattableString.Invariant($"MoveToLimitCw({axis})");
                this.commandExecuter.Execute(command, executionTaskIndex);
            }
        }
    }
}
