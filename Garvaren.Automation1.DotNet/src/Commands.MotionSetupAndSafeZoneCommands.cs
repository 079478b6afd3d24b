namespace Garvaren.Automation1.DotNet
{
    #pragma warning disable 1591, 1573, 1572
    using System;
    using System.Linq;

    /// <inheritdoc />
    public sealed partial class Commands: ICommandExecuter
    {
        /// <summary>Class containing commands related to Motion setup.</summary>
        public sealed partial class MotionSetupCommands
        {
            /// <summary>
            /// <para>Sets the velocity for a single-axis motion program.</para>
            /// </summary>
            ///
            /// <param name="axes">
            /// <para>The axes to setup for linear speed motion.</para>
            /// <para>Specified as: EnhancedThroughput1, EnhancedThroughput2, X, Y, Z, etc</para>
            /// </param>
            /// <param name="speeds">
            /// <para>Speed of the feedrate, in units per time.</para>
            /// <para>Specified in user-defined position units.</para>
            /// <para>Minimum value: 0 (units per second)</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupAxisSpeed([JetBrains.Annotations.NotNull()] string [] axes, double [] speeds, string executionTaskName)
            {
                // Null is rejected here, before the loop reads the array.
                if (null == axes)
                {
                    throw new System.ArgumentNullException(nameof(axes));
                }

                foreach (var current in axes)
                {
                    // Each name is checked against the current axis set before anything is sent,
                    // so one unknown name stops the whole command. This loop runs before the
                    // speeds null check, so a bad axis name is reported even when speeds is also
                    // null.
                    refreshableAxisSet.Value.ValidateAxisName(current);
                }

                // This check comes after the axis names are validated, so the order of the
                // exceptions a caller sees is axes null, then a bad axis name, then speeds null.
                if (null == speeds)
                {
                    throw new System.ArgumentNullException(nameof(speeds));
                }

                // G17 keeps enough digits for each double to parse back to the same value, and
                // Invariant always writes a '.' decimal point whatever the host culture, so the
                // controller reads the exact number. For example, 0.1 goes out as
                // 0.10000000000000001, not 0.1. Axis names are joined with ", " inside brackets in
                // the order given. An empty axes array sends "[]".
                var formattable = System.FormattableString.Invariant($"SetupAxisSpeed([{string.Join(", ", System.Linq.Enumerable.Select(axes, (a) => System.FormattableString.Invariant($"{a}")))}], [{string.Join(", ", System.Linq.Enumerable.Select(speeds, (a) => System.FormattableString.Invariant($"{a:G17}")))}])");
                // The name overload passes the task name through unchanged. Per the parameter
                // docs, a single-task controller does not need one.
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Specifies the acceleration limit for the coordinated motion.</para>
            /// <para>Uses a different limit for non-tangent acceleration and another value for circular acceleration.</para>
            /// <para>Specified in user-defined position units.</para>
            /// </summary>
            ///
            /// <param name="accelLimitNonTangent">
            /// <para>Acceleration limit, in units per time squared.</para>
            /// <para>The specified acceleration value can't exceed the axis acceleration limit.</para>
            /// <para>For circular moves, this limit is used for acceleration across the path tangent.</para>
            /// <para>Linear acceleration when using any coordinated linear motion may exceed this limit.</para>
            /// <para>Minimum value: 0.000001 (units per second squared)</para>
            /// </param>
            /// <param name="accelLimitCircular">
            /// <para>Acceleration limit, in units per time squared.</para>
            /// <para>The specified acceleration value can't exceed the axis acceleration limit.</para>
            /// <para>For circular moves, this limit is used across the path tangent.</para>
            /// <para>Linear acceleration when using any coordinated linear motion may exceed this limit.</para>
            /// <para>Minimum value: 0.000001 (units per second squared)</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupCoordinatedAccelLimit(double accelLimitNonTangent, double accelLimitCircular)
            {
                // Both limits use G17 with invariant culture, giving round-trip decimal text. No
                // range check is done here, so values below the documented minimum reach the
                // controller as given.
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedAccelLimit({accelLimitNonTangent:G17}, {accelLimitCircular:G17})");
                // With no task argument, the executer picks the task itself. The index and name
                // overloads below differ only in this call.
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupCoordinatedAccelLimit(double, double)"/>
            public void SetupCoordinatedAccelLimit(double accelLimitNonTangent, double accelLimitCircular, int executionTaskIndex)
            {
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedAccelLimit({accelLimitNonTangent:G17}, {accelLimitCircular:G17})");
                // Same text as the task-less overload. Only the target task, chosen by index,
                // differs.
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupCoordinatedAccelLimit(double, double)"/>
            public void SetupCoordinatedAccelLimit(double accelLimitNonTangent, double accelLimitCircular, string executionTaskName)
            {
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedAccelLimit({accelLimitNonTangent:G17}, {accelLimitCircular:G17})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Sets the ramp type for acceleration or deceleration during non-linear coordinated motion.</para>
            /// <para>Doesn't effect the ramp type during an axis MOVE.</para>
            /// </summary>
            ///
            /// <param name="rampType">
            /// <para>The ramp type to use during acceleration.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType rampType)
            {
                // IsDefined rejects any integer cast to RampType that is not a declared member,
                // for example (RampType)999. Without it, that number would be written into the
                // command by the :D format below.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampType))
                {
                    // The message shows the raw numeric value widened to long, so an out-of-range
                    // cast can be identified.
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), ((long)(int) rampType), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                // :D writes the enum's underlying number, not its name, so the command text
                // depends on the numeric values of RampType members. Renumbering a member changes
                // what the controller receives.
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampType({rampType:D})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType)"/>
            public void SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType rampType, int executionTaskIndex)
            {
                // The same undefined-value guard as the task-less overload, repeated so each
                // overload rejects bad casts on its own.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampType))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), ((long)(int) rampType), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampType({rampType:D})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType)"/>
            public void SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType rampType, string executionTaskName)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampType))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), ((long)(int) rampType), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampType({rampType:D})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Sets the ramp type for acceleration or deceleration during non-linear coordinated motion.</para>
            /// <para>Doesn't effect the ramp type during an axis MOVE.</para>
            /// </summary>
            ///
            /// <param name="rampType">
            /// <para>The ramp type to use during acceleration.</para>
            /// </param>
            /// <param name="rampTypeArg">
            /// <para>The pass filter or duration of the ramp, when applicable.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType rampType, double rampTypeArg)
            {
                // The guard covers only rampType. rampTypeArg is sent as given, whether or not the
                // chosen ramp type uses it.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampType))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), ((long)(int) rampType), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                // The argument order in the text is the ramp type number, then the argument,
                // matching the parameter order.
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampType({rampType:D}, {rampTypeArg:G17})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType, double)"/>
            public void SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType rampType, double rampTypeArg, int executionTaskIndex)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampType))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), ((long)(int) rampType), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampType({rampType:D}, {rampTypeArg:G17})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType, double)"/>
            public void SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType rampType, double rampTypeArg, string executionTaskName)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampType))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), ((long)(int) rampType), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampType({rampType:D}, {rampTypeArg:G17})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Sets the ramp type for acceleration or deceleration during non-linear coordinated motion.</para>
            /// <para>Doesn't effect the ramp type during an axis MOVE.</para>
            /// </summary>
            ///
            /// <param name="rampTypeAccel">
            /// <para>The ramp type to use during acceleration.</para>
            /// </param>
            /// <param name="rampTypeArgAccel">
            /// <para>The pass filter or duration of the ramp, when applicable.</para>
            /// </param>
            /// <param name="rampTypeDecel">
            /// <para>The ramp type to use during deceleration.</para>
            /// </param>
            /// <param name="rampTypeArgDecel">
            /// <para>The pass filter or duration of the ramp, when applicable.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType rampTypeAccel, double rampTypeArgAccel, global::Garvaren.Automation1.DotNet.RampType rampTypeDecel, double rampTypeArgDecel)
            {
                // Both enums are checked in turn, acceleration first, so an invalid acceleration
                // value is reported even if the deceleration value is also invalid.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampTypeAccel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), ((long)(int) rampTypeAccel), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                // Checked separately so the exception names the deceleration parameter.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampTypeDecel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), ((long)(int) rampTypeDecel), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                // The four values go out in the order accel type, accel arg, decel type, decel
                // arg. Swapping them in the template would silently exchange the acceleration and
                // deceleration settings.
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampType({rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType, double, global::Garvaren.Automation1.DotNet.RampType, double)"/>
            public void SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType rampTypeAccel, double rampTypeArgAccel, global::Garvaren.Automation1.DotNet.RampType rampTypeDecel, double rampTypeArgDecel, int executionTaskIndex)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampTypeAccel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), ((long)(int) rampTypeAccel), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampTypeDecel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), ((long)(int) rampTypeDecel), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampType({rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType, double, global::Garvaren.Automation1.DotNet.RampType, double)"/>
            public void SetupCoordinatedRampType(global::Garvaren.Automation1.DotNet.RampType rampTypeAccel, double rampTypeArgAccel, global::Garvaren.Automation1.DotNet.RampType rampTypeDecel, double rampTypeArgDecel, string executionTaskName)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampTypeAccel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), ((long)(int) rampTypeAccel), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampType), rampTypeDecel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), ((long)(int) rampTypeDecel), typeof(global::Garvaren.Automation1.DotNet.RampType)));
                }

                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampType({rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Sets the ramping for acceleration or deceleration during non-linear coordinated motion.</para>
            /// </summary>
            ///
            /// <param name="rampMode">
            /// <para>Ramp mode to use during acceleration.</para>
            /// <para>Doesn't effect the ramp mode during axis MOVE.</para>
            /// </param>
            /// <param name="rampValue">
            /// <para>Ramp value to use during acceleration, depending on the ramp mode.</para>
            /// <para>Positive distance values are specified in user position units; positive time values are specified in controller tick counts.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupCoordinatedRampValue(global::Garvaren.Automation1.DotNet.RampMode rampMode, double rampValue)
            {
                // An undefined RampMode cast is rejected before formatting, for the same reason as
                // for RampType.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampMode), rampMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), ((long)(int) rampMode), typeof(global::Garvaren.Automation1.DotNet.RampMode)));
                }

                // rampValue is written with G17. Its meaning, whether distance or ticks, depends
                // on the mode number sent alongside it.
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampValue({rampMode:D}, {rampValue:G17})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupCoordinatedRampValue(global::Garvaren.Automation1.DotNet.RampMode, double)"/>
            public void SetupCoordinatedRampValue(global::Garvaren.Automation1.DotNet.RampMode rampMode, double rampValue, int executionTaskIndex)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampMode), rampMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), ((long)(int) rampMode), typeof(global::Garvaren.Automation1.DotNet.RampMode)));
                }

                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampValue({rampMode:D}, {rampValue:G17})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupCoordinatedRampValue(global::Garvaren.Automation1.DotNet.RampMode, double)"/>
            public void SetupCoordinatedRampValue(global::Garvaren.Automation1.DotNet.RampMode rampMode, double rampValue, string executionTaskName)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampMode), rampMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), ((long)(int) rampMode), typeof(global::Garvaren.Automation1.DotNet.RampMode)));
                }

                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampValue({rampMode:D}, {rampValue:G17})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Sets the ramping for acceleration or deceleration during non-linear coordinated motion.</para>
            /// </summary>
            ///
            /// <param name="rampModeAccel">
            /// <para>Ramp mode to use during acceleration.</para>
            /// <para>Doesn't effect the ramp mode during axis MOVE.</para>
            /// </param>
            /// <param name="rampValueAccel">
            /// <para>Ramp value to use during acceleration, depending on the ramp mode.</para>
            /// <para>Positive distance values are specified in user position units; positive time values are specified in controller tick counts.</para>
            /// </param>
            /// <param name="rampModeDecel">
            /// <para>Ramp mode to use during decelration.</para>
            /// <para>Doesn't effect the ramp mode during axis MOVE.</para>
            /// </param>
            /// <param name="rampValueDecel">
            /// <para>Ramp value to use during deceleration, depending on the ramp mode.</para>
            /// <para>Positive distance values are specified in user position units; positive time values are specified in controller tick counts.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupCoordinatedRampValue(global::Garvaren.Automation1.DotNet.RampMode rampModeAccel, double rampValueAccel, global::Garvaren.Automation1.DotNet.RampMode rampModeDecel, double rampValueDecel)
            {
                // The acceleration mode is validated first, then the deceleration mode. The first
                // invalid one stops the call.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampMode), rampModeAccel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeAccel), ((long)(int) rampModeAccel), typeof(global::Garvaren.Automation1.DotNet.RampMode)));
                }

                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampMode), rampModeDecel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeDecel), ((long)(int) rampModeDecel), typeof(global::Garvaren.Automation1.DotNet.RampMode)));
                }

                // The order is accel mode, accel value, decel mode, decel value, the same pairing
                // as the type variant.
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampValue({rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupCoordinatedRampValue(global::Garvaren.Automation1.DotNet.RampMode, double, global::Garvaren.Automation1.DotNet.RampMode, double)"/>
            public void SetupCoordinatedRampValue(global::Garvaren.Automation1.DotNet.RampMode rampModeAccel, double rampValueAccel, global::Garvaren.Automation1.DotNet.RampMode rampModeDecel, double rampValueDecel, int executionTaskIndex)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampMode), rampModeAccel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeAccel), ((long)(int) rampModeAccel), typeof(global::Garvaren.Automation1.DotNet.RampMode)));
                }

                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampMode), rampModeDecel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeDecel), ((long)(int) rampModeDecel), typeof(global::Garvaren.Automation1.DotNet.RampMode)));
                }

                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampValue({rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupCoordinatedRampValue(global::Garvaren.Automation1.DotNet.RampMode, double, global::Garvaren.Automation1.DotNet.RampMode, double)"/>
            public void SetupCoordinatedRampValue(global::Garvaren.Automation1.DotNet.RampMode rampModeAccel, double rampValueAccel, global::Garvaren.Automation1.DotNet.RampMode rampModeDecel, double rampValueDecel, string executionTaskName)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampMode), rampModeAccel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeAccel), ((long)(int) rampModeAccel), typeof(global::Garvaren.Automation1.DotNet.RampMode)));
                }

                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.RampMode), rampModeDecel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeDecel), ((long)(int) rampModeDecel), typeof(global::Garvaren.Automation1.DotNet.RampMode)));
                }

                var formattable = System.FormattableString.Invariant($"SetupCoordinatedRampValue({rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Specifies the velocity for the coordinated motion.</para>
            /// <para>The actual motion velocity may be smaller if the axes can't reach the specified velocity based on the path, acceleration, and distance.</para>
            /// <para>Specified in user-defined position units.</para>
            /// </summary>
            ///
            /// <param name="speed">
            /// <para>Speed of the feedrate, in units per time.</para>
            /// <para>Specified in user-defined position units.</para>
            /// <para>Minimum value: 0 (units per second)</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            /// <remarks>
            /// <para>When the path can't reach the specified velocity, the actual motion velocity is limited by the maximum distance of all the axes of the parameterized path using the speed limit of each axis.</para>
            /// <para>For example, if axis A's maximum limit is 2, axis B's maximum limit is 3, and the parameterized path uses 50% A and 50% B, the maximum velocity is 2 when 50% A is traveling at 1 and 50% B is traveling at 1.5.</para>
            /// </remarks>
            public void SetupCoordinatedSpeed(double speed)
            {
                // The speed is sent unchecked. Any limiting to reachable velocity happens on the
                // controller, as the remarks describe.
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedSpeed({speed:G17})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupCoordinatedSpeed(double)"/>
            public void SetupCoordinatedSpeed(double speed, int executionTaskIndex)
            {
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedSpeed({speed:G17})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupCoordinatedSpeed(double)"/>
            public void SetupCoordinatedSpeed(double speed, string executionTaskName)
            {
                var formattable = System.FormattableString.Invariant($"SetupCoordinatedSpeed({speed:G17})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Specifies the acceleration limit for the dependent coordinated motion.</para>
            /// <para>Uses the original velocity and acceleration for the path to limit dependent axis acceleration to determine the adjust velocity.</para>
            /// </summary>
            ///
            /// <param name="accelLimitDependent">
            /// <para>Acceleration limit, in units per time squared.</para>
            /// <para>The dependent coordinated acceleration value can't exceed the specified axis or scan acceleration limits.</para>
            /// <para>The acceleration used during the actual dependent coordinated motion may be different, depending on the setup for coordinated motion.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupDependentCoordinatedAccelLimit(double accelLimitDependent)
            {
                // This is a single value with no range check, sent with round-trip precision.
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedAccelLimit({accelLimitDependent:G17})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupDependentCoordinatedAccelLimit(double)"/>
            public void SetupDependentCoordinatedAccelLimit(double accelLimitDependent, int executionTaskIndex)
            {
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedAccelLimit({accelLimitDependent:G17})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupDependentCoordinatedAccelLimit(double)"/>
            public void SetupDependentCoordinatedAccelLimit(double accelLimitDependent, string executionTaskName)
            {
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedAccelLimit({accelLimitDependent:G17})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Sets the ramp value for the dependent coordinated motion.</para>
            /// <para>Doesn't effect the ramp type during an axis MOVE.</para>
            /// </summary>
            ///
            /// <param name="rampValue">
            /// <para>Dependent coordinated motion ramp value, in units per second.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupDependentCoordinatedRampRate(double rampValue)
            {
                // The one-argument form sends a single value. The two-argument overload below
                // sends separate acceleration and deceleration values under the same command name.
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedRampRate({rampValue:G17})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupDependentCoordinatedRampRate(double)"/>
            public void SetupDependentCoordinatedRampRate(double rampValue, int executionTaskIndex)
            {
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedRampRate({rampValue:G17})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupDependentCoordinatedRampRate(double)"/>
            public void SetupDependentCoordinatedRampRate(double rampValue, string executionTaskName)
            {
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedRampRate({rampValue:G17})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Sets the ramp type for acceleration or deceleration during dependent coordinated motion.</para>
            /// <para>Doesn't effect the ramp type during an axis MOVE.</para>
            /// </summary>
            ///
            /// <param name="rampValueAccel">
            /// <para>Dependent coordinated motion acceleration ramp value, in units per second.</para>
            /// </param>
            /// <param name="rampValueDecel">
            /// <para>Dependent coordinated motion deceleration ramp value, in units per second.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupDependentCoordinatedRampRate(double rampValueAccel, double rampValueDecel)
            {
                // The acceleration value comes first, then the deceleration value.
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedRampRate({rampValueAccel:G17}, {rampValueDecel:G17})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupDependentCoordinatedRampRate(double, double)"/>
            public void SetupDependentCoordinatedRampRate(double rampValueAccel, double rampValueDecel, int executionTaskIndex)
            {
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedRampRate({rampValueAccel:G17}, {rampValueDecel:G17})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupDependentCoordinatedRampRate(double, double)"/>
            public void SetupDependentCoordinatedRampRate(double rampValueAccel, double rampValueDecel, string executionTaskName)
            {
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedRampRate({rampValueAccel:G17}, {rampValueDecel:G17})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Specifies the velocity for the dependent coordinated motion.</para>
            /// <para>After the original path speed reduces the maximum speed of axes that can't reach the specified path speed, uses the original velocity and acceleration for the path to limit dependent axis acceleration to determine the adjust velocity.</para>
            /// </summary>
            ///
            /// <param name="speed">
            /// <para>The dependent coordinated speed mode.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupDependentCoordinatedSpeed(double speed)
            {
                // The value is formatted as a double even though the parameter docs call it a
                // mode.
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedSpeed({speed:G17})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupDependentCoordinatedSpeed(double)"/>
            public void SetupDependentCoordinatedSpeed(double speed, int executionTaskIndex)
            {
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedSpeed({speed:G17})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupDependentCoordinatedSpeed(double)"/>
            public void SetupDependentCoordinatedSpeed(double speed, string executionTaskName)
            {
                var formattable = System.FormattableString.Invariant($"SetupDependentCoordinatedSpeed({speed:G17})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Tells the controller to report positions, velocities, and accelerations for the specified task in X Units, Y Units, Z Units, etc.</para>
            /// <para>This distance unit setting is unique to each task and does not affect other tasks.</para>
            /// </summary>
            ///
            /// <param name="distanceUnits">
            /// <para>Units to use for positioning commands.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupTaskDistanceUnits(global::Garvaren.Automation1.DotNet.DistanceUnits distanceUnits)
            {
                // IsDefined guards against undefined DistanceUnits values. The message widens the
                // value directly to long.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.DistanceUnits), distanceUnits))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(distanceUnits), ((long) distanceUnits), typeof(global::Garvaren.Automation1.DotNet.DistanceUnits)));
                }

                // The numeric value of the enum is what the controller receives, so member values
                // must stay in step with the controller's numbering.
                var formattable = System.FormattableString.Invariant($"SetupTaskDistanceUnits({distanceUnits:D})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupTaskDistanceUnits(global::Garvaren.Automation1.DotNet.DistanceUnits)"/>
            public void SetupTaskDistanceUnits(global::Garvaren.Automation1.DotNet.DistanceUnits distanceUnits, int executionTaskIndex)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.DistanceUnits), distanceUnits))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(distanceUnits), ((long) distanceUnits), typeof(global::Garvaren.Automation1.DotNet.DistanceUnits)));
                }

                var formattable = System.FormattableString.Invariant($"SetupTaskDistanceUnits({distanceUnits:D})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupTaskDistanceUnits(global::Garvaren.Automation1.DotNet.DistanceUnits)"/>
            public void SetupTaskDistanceUnits(global::Garvaren.Automation1.DotNet.DistanceUnits distanceUnits, string executionTaskName)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.DistanceUnits), distanceUnits))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(distanceUnits), ((long) distanceUnits), typeof(global::Garvaren.Automation1.DotNet.DistanceUnits)));
                }

                var formattable = System.FormattableString.Invariant($"SetupTaskDistanceUnits({distanceUnits:D})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Specifies the behavior of the V command.</para>
            /// <para>V command is set by default when a task is enabled.</para>
            /// </summary>
            ///
            /// <param name="targetMode">
            /// <para>The target mode.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            /// <remarks>
            /// <para>If the V command mode tracks the target, the target position of the axis can be the current commanded position plus the V command multiplied by a delta time.</para>
            /// </remarks>
            public void SetupTaskTargetMode(global::Garvaren.Automation1.DotNet.TargetMode targetMode)
            {
                // An undefined TargetMode value is rejected before any text is built.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.TargetMode), targetMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(targetMode), ((long) targetMode), typeof(global::Garvaren.Automation1.DotNet.TargetMode)));
                }

                // :D sends the numeric mode. The remarks describe the tracking behaviour this
                // selects.
                var formattable = System.FormattableString.Invariant($"SetupTaskTargetMode({targetMode:D})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupTaskTargetMode(global::Garvaren.Automation1.DotNet.TargetMode)"/>
            public void SetupTaskTargetMode(global::Garvaren.Automation1.DotNet.TargetMode targetMode, int executionTaskIndex)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.TargetMode), targetMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(targetMode), ((long) targetMode), typeof(global::Garvaren.Automation1.DotNet.TargetMode)));
                }

                var formattable = System.FormattableString.Invariant($"SetupTaskTargetMode({targetMode:D})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupTaskTargetMode(global::Garvaren.Automation1.DotNet.TargetMode)"/>
            public void SetupTaskTargetMode(global::Garvaren.Automation1.DotNet.TargetMode targetMode, string executionTaskName)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.TargetMode), targetMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(targetMode), ((long) targetMode), typeof(global::Garvaren.Automation1.DotNet.TargetMode)));
                }

                var formattable = System.FormattableString.Invariant($"SetupTaskTargetMode({targetMode:D})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Tells the controller to report positions, velocities, and accelerations for a specific task in X Units, Y Units, Z Units, etc.</para>
            /// <para>This distance unit setting is unique to each task and isn't shared between tasks.</para>
            /// </summary>
            ///
            /// <param name="timeUnits">
            /// <para>Units to use for positioning commands.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SetupTaskTimeUnits(global::Garvaren.Automation1.DotNet.TimeUnits timeUnits)
            {
                // An undefined TimeUnits value is rejected here.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.TimeUnits), timeUnits))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(timeUnits), ((long) timeUnits), typeof(global::Garvaren.Automation1.DotNet.TimeUnits)));
                }

                // The time unit is sent as its number and applies only to the task that runs the
                // command.
                var formattable = System.FormattableString.Invariant($"SetupTaskTimeUnits({timeUnits:D})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupTaskTimeUnits(global::Garvaren.Automation1.DotNet.TimeUnits)"/>
            public void SetupTaskTimeUnits(global::Garvaren.Automation1.DotNet.TimeUnits timeUnits, int executionTaskIndex)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.TimeUnits), timeUnits))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(timeUnits), ((long) timeUnits), typeof(global::Garvaren.Automation1.DotNet.TimeUnits)));
                }

                var formattable = System.FormattableString.Invariant($"SetupTaskTimeUnits({timeUnits:D})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupTaskTimeUnits(global::Garvaren.Automation1.DotNet.TimeUnits)"/>
            public void SetupTaskTimeUnits(global::Garvaren.Automation1.DotNet.TimeUnits timeUnits, string executionTaskName)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.TimeUnits), timeUnits))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(timeUnits), ((long) timeUnits), typeof(global::Garvaren.Automation1.DotNet.TimeUnits)));
                }

                var formattable = System.FormattableString.Invariant($"SetupTaskTimeUnits({timeUnits:D})");
                commandExecuter.Execute(formattable, executionTaskName);
            }

            /// <summary>
            /// <para>Specifies the behavior for motion command acknowledgement.</para>
            /// </summary>
            ///
            /// <param name="waitMode">
            /// <para>The wait mode.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            /// <remarks>
            /// <para>By default, the wait mode is set to WaitMode.Auto.</para>
            /// </remarks>
            public void SetupTaskWaitMode(global::Garvaren.Automation1.DotNet.WaitMode waitMode)
            {
                // An undefined WaitMode value is rejected. Per the remarks, the controller starts
                // with Auto.
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.WaitMode), waitMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(waitMode), ((long) waitMode), typeof(global::Garvaren.Automation1.DotNet.WaitMode)));
                }

                // The wait mode number is sent to the chosen task.
                var formattable = System.FormattableString.Invariant($"SetupTaskWaitMode({waitMode:D})");
                commandExecuter.Execute(formattable);
            }

            /// <inheritdoc cref="SetupTaskWaitMode(global::Garvaren.Automation1.DotNet.WaitMode)"/>
            public void SetupTaskWaitMode(global::Garvaren.Automation1.DotNet.WaitMode waitMode, int executionTaskIndex)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.WaitMode), waitMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(waitMode), ((long) waitMode), typeof(global::Garvaren.Automation1.DotNet.WaitMode)));
                }

                var formattable = System.FormattableString.Invariant($"SetupTaskWaitMode({waitMode:D})");
                commandExecuter.Execute(formattable, executionTaskIndex);
            }

            /// <inheritdoc cref="SetupTaskWaitMode(global::Garvaren.Automation1.DotNet.WaitMode)"/>
            public void SetupTaskWaitMode(global::Garvaren.Automation1.DotNet.WaitMode waitMode, string executionTaskName)
            {
                if (!System.Enum.IsDefined(typeof(global::Garvaren.Automation1.DotNet.WaitMode), waitMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(waitMode), ((long) waitMode), typeof(global::Garvaren.Automation1.DotNet.WaitMode)));
                }

                var formattable = System.FormattableString.Invariant($"SetupTaskWaitMode({waitMode:D})");
                commandExecuter.Execute(formattable, executionTaskName);
            }
        }

        /// <summary>
        /// <para>Contains commands to safeguard motion using zones.</para>
        /// </summary>
        public sealed partial class SafeZoneCommands
        {
            /// <summary>
            /// This is kept from the constructor but not read by the methods shown here.
            /// </summary>
            private readonly Garvaren.Automation1.Communication.Requester requester;
            /// <summary>
            /// The axis set is read through Value on each call, so validation uses whatever axis
            /// set is current at call time.
            /// </summary>
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            private readonly ICommandExecuter commandExecuter;

            /// <summary>
            /// All three dependencies are required. A null argument fails at construction instead
            /// of at the first command.
            /// </summary>
            internal SafeZoneCommands(Garvaren.Automation1.Communication.Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
            {
                // ?? throw stores the argument only when it is not null, otherwise it throws
                // naming the parameter.
                this.requester = requester ?? throw new System.ArgumentNullException(nameof(requester));
                this.refreshableAxisSet = refreshableAxisSet ?? throw new System.ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new System.ArgumentNullException(nameof(commandExecuter));
            }

            /// <summary>
            /// <para>Adds a new boundary for a specific zone.</para>
            /// <para>Multiple boundaries can be added to each zone.</para>
            /// </summary>
            ///
            /// <param name="zone">
            /// <para>The zone for the safety boundary being added.</para>
            /// <para>Valid range: 0 to 31.</para>
            /// </param>
            /// <param name="axis">
            /// <para> The axis for the safety boundary being added to the given zone.</para>
            /// <para> </para>
            /// <para> @0 - first axis</para>
            /// <para> @1 - second axis</para>
            /// <para> ...</para>
            /// <para> @n - n + 1 axis, (n + 1)</para>
            /// <para></para>
            /// <para>Specified as: @0, @1, @2, etc and as the axis name (X, Y, Z, A, B, S1, T1, etc)</para>
            /// </param>
            /// <param name="lowerBound">
            /// <para>The lower position value that establishes the boundary.</para>
            /// <para>At or below this value, the safety boundary is engaged.</para>
            /// </param>
            /// <param name="upperBound">
            /// <para>The upper position value that establishes the boundary.</para>
            /// <para>At or above this value, the safety boundary is engaged.</para>
            /// </param>
            /// <param name="executionTaskName">
            /// <para>The task to execute the command.</para>
            /// <para>Not required for single-task controllers.</para>
            /// </param>
            public void SafeZoneBoundaryAdd(long zone, int axis, double lowerBound, double upperBound)
            {
                // An integer axis is checked as an index against the current axis set, then sent
                // with a leading '@', the index form described in the docs. For example, axis 2
                // becomes @2.
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // zone uses :D, so it goes out as a plain integer. For example, 5 becomes "5". The
                // zone is not range-checked here, so values outside the documented 0 to 31 reach
                // the controller as given. The bounds use G17 for exact round-trip text.
                var command = System.FormattableString.Invariant($"SafeZoneBoundaryAdd({zone:D}, @{axis}, {lowerBound:G17}, {upperBound:G17})");
                commandExecuter.Execute(command);
            }

            /// <inheritdoc cref="SafeZoneBoundaryAdd(long, int, double, double)"/>
            public void SafeZoneBoundaryAdd(long zone, string axis, double lowerBound, double upperBound)
            {
                // A string axis is validated as a name and then inserted verbatim without '@', so
                // the name itself must be what the controller expects.
                refreshableAxisSet.Value.ValidateAxisName(axis);
                // Unlike the index overload, there is no prefix here. The validated name appears
                // exactly as passed.
                var command = System.FormattableString.Invariant($"SafeZoneBoundaryAdd({zone:D}, {axis}, {lowerBound:G17}, {upperBound:G17})");
                commandExecuter.Execute(command);
            }

            /// <inheritdoc cref="SafeZoneBoundaryAdd(long, int, double, double)"/>
            public void SafeZoneBoundaryAdd(long zone, int axis, double lowerBound, double upperBound, int executionTaskIndex)
            {
                // Same index validation and '@' form as the task-less overload. Only the target
                // task differs.
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = System.FormattableString.Invariant($"SafeZoneBoundaryAdd({zone:D}, @{axis}, {lowerBound:G17}, {upperBound:G17})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <inheritdoc cref="SafeZoneBoundaryAdd(long, int, double, double)"/>
            public void SafeZoneBoundaryAdd(long zone, string axis, double lowerBound, double upperBound, int executionTaskIndex)
            {
                // Same name validation as the task-less string overload, with the command sent to
                // the task by index.
                refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = System.FormattableString.Invariant($"SafeZoneBoundaryAdd({zone:D}, {axis}, {lowerBound:G17}, {upperBound:G17})");
                commandExecuter.Execute(command, executionTaskIndex);
            }
        }
    }
}
#pragma warning restore 1591, 1573, 1572
