namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Linq;
    using System.ComponentModel;


    /// <summary>
    /// Handles command queue commands.
    /// </summary>
    public sealed partial class CommandQueueCommands
    {
        /// <summary>
        /// Handles position synchronized output commands.
        /// </summary>
        public sealed partial class PsoCommands
        {
            /// <summary>
            /// Sets the output line to the programmed level when position feedback falls inside a window, and resets the output line to its initial level when position feedback falls outside the window.
            /// </summary>
            /// <param name="axis">Axis number.</param> 
            /// <param name="windowNumber">Window to turn output on (0 or 1).</param> 
            public void PsoWindowOutputOn(
                int axis, 
                long windowNumber)
            {
                // Validation runs before the command text is built, so an unknown axis index
                // throws here and nothing is queued. The index is written with an "@" prefix,
                // which marks it as an axis number rather than an axis name in the command text.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // FormattableString.Invariant keeps the text independent of the current culture,
                // and "D" writes the long as plain decimal digits. For example, axis 2 with window
                // 1 gives "PsoWindowOutputOn(@2, 1)". The window number is not range-checked here,
                // so any long value is passed through to the controller.
                string command = FormattableString.Invariant($"PsoWindowOutputOn(@{axis:D}, {windowNumber:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the output line to the programmed level when position feedback falls inside a window, and resets the output line to its initial level when position feedback falls outside the window.
            /// </summary>
            /// <param name="axis">Axis name.</param> 
            /// <param name="windowNumber">Window to turn output on (0 or 1).</param> 
            public void PsoWindowOutputOn(
                string axis, 
                long windowNumber)
            {
                // Names are checked against the same refreshable axis set as indices. Only the
                // outcome of that check decides whether the command is sent.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // The name is inserted as it stands, with no "@" prefix and no quoting. For axis
                // "X" and window 0 this gives "PsoWindowOutputOn(X, 0)".
                string command = FormattableString.Invariant($"PsoWindowOutputOn({axis}, {windowNumber:D})");
                this.commandExecuter.Execute(command);
            }
        }

        /// <summary>
        /// Handles I/O commands.
        /// </summary>
        public sealed class IOCommands
        {
            /// <summary>
            /// The axis set is read through .Value on every call rather than being cached in this
            /// class, so each validation uses whatever set the lazy currently holds.
            /// </summary>
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            private readonly ICommandQueue commandExecuter;

            /// <summary>
            /// Both dependencies are required, and a null for either throws at construction. Every
            /// method can therefore use them without a null check.
            /// </summary>
            internal IOCommands(
                RefreshableLazy<AxisSet> refreshableAxisSet,
                ICommandQueue commandExecuter)
            {
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
            }

            /// <summary>
            /// Sets an analog output line (internal controller variable, not a physical line) to a channel of the drive array.
            /// </summary>
            /// <param name="axis">Axis number.</param> 
            /// <param name="outputNum">Output number.</param> 
            /// <param name="updateEvent">Update event.</param> 
            /// <param name="driveArrayStartAddress">Start address of the drive array.</param> 
            /// <param name="numberOfPoints">Number of points..</param> 
            /// <param name="divisor">Calibration divisor.</param> 
            /// <param name="enableRepeat">Defines whether to repeat the drive array after the last point or not.</param> 
            public void AnalogOutputConfigureArrayMode(
                int axis, 
                long outputNum, 
                AnalogOutputUpdateEvent updateEvent, 
                long driveArrayStartAddress, 
                long numberOfPoints, 
                long divisor, 
                long enableRepeat)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // An undefined enum value, for example one cast from an arbitrary integer, throws
                // before anything is queued. It is never sent as a raw number.
                if (!Enum.IsDefined(typeof(AnalogOutputUpdateEvent), updateEvent))
                {
                    throw new InvalidEnumArgumentException(nameof(updateEvent), (int)updateEvent, typeof(AnalogOutputUpdateEvent));
                }
                // "{updateEvent:D}" writes the enum's underlying integer value rather than its
                // member name, so the controller receives a number. The remaining long arguments
                // are passed through without any range check. For example, enableRepeat is sent as
                // whatever long the caller gives, not only 0 or 1.
                string command = FormattableString.Invariant($"AnalogOutputConfigureArrayMode(@{axis:D}, {outputNum:D}, {updateEvent:D}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {divisor:D}, {enableRepeat:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets an analog output line (internal controller variable, not a physical line) to a channel of the drive array.
            /// </summary>
            /// <param name="axis">Axis name.</param> 
            /// <param name="outputNum">Output number.</param> 
            /// <param name="updateEvent">Update event.</param> 
            /// <param name="driveArrayStartAddress">Start address of the drive array.</param> 
            /// <param name="numberOfPoints">Number of points..</param> 
            /// <param name="divisor">Calibration divisor.</param> 
            /// <param name="enableRepeat">Defines whether to repeat the drive array after the last point or not.</param> 
            public void AnalogOutputConfigureArrayMode(
                string axis, 
                long outputNum, 
                AnalogOutputUpdateEvent updateEvent, 
                long driveArrayStartAddress, 
                long numberOfPoints, 
                long divisor, 
                long enableRepeat)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // The enum is checked after the axis name, so an invalid name is reported first
                // when both arguments are bad.
                if (!Enum.IsDefined(typeof(AnalogOutputUpdateEvent), updateEvent))
                {
                    throw new InvalidEnumArgumentException(nameof(updateEvent), (int)updateEvent, typeof(AnalogOutputUpdateEvent));
                }
                string command = FormattableString.Invariant($"AnalogOutputConfigureArrayMode({axis}, {outputNum:D}, {updateEvent:D}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {divisor:D}, {enableRepeat:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets an analog output to an axis variable.
            /// </summary>
            /// <param name="outputAxis">Axis number selecting the output line (defines hardware connection).</param> 
            /// <param name="outputNum">Output number.</param> 
            /// <param name="trackingItem">The variable to track.</param> 
            /// <param name="scaleFactor">Scaling term. Controller-volts per tracking-item-unit.</param> 
            /// <param name="offset">Offset term (in tracking item units).</param> 
            /// <param name="minVoltage">Minimum voltage that the destination can be driven to (cannot exceed the hardware limits).</param> 
            /// <param name="maxVoltage">Maximum voltage that the destination can be driven to (cannot exceed the hardware limits).</param>
            public void AnalogOutputConfigureAxisTrackingMode(
                int outputAxis, 
                long outputNum, 
                AnalogOutputAxisTrackingItem trackingItem, 
                double scaleFactor, 
                double offset, 
                double minVoltage, 
                double maxVoltage)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                // Tracking items are checked against the defined members of
                // AnalogOutputAxisTrackingItem. Only a defined member is formatted into the
                // command.
                if (!Enum.IsDefined(typeof(AnalogOutputAxisTrackingItem), trackingItem))
                {
                    throw new InvalidEnumArgumentException(nameof(trackingItem), (int)trackingItem, typeof(AnalogOutputAxisTrackingItem));
                }
                // "G17" writes doubles with enough digits to round-trip exactly, and the invariant
                // culture always uses "." as the decimal separator. For example, 0.1 becomes
                // "0.10000000000000001". No check is made that minVoltage is less than or equal to
                // maxVoltage.
                string command = FormattableString.Invariant($"AnalogOutputConfigureAxisTrackingMode(@{outputAxis:D}, {outputNum:D}, {trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets an analog output to an axis variable.
            /// </summary>
            /// <param name="outputAxis">Axis name selecting the output line (defines hardware connection).</param> 
            /// <param name="outputNum">Output number.</param> 
            /// <param name="trackingItem">The variable to track.</param> 
            /// <param name="scaleFactor">Scaling term. Controller-volts per tracking-item-unit.</param> 
            /// <param name="offset">Offset term (in tracking item units).</param> 
            /// <param name="minVoltage">Minimum voltage that the destination can be driven to (cannot exceed the hardware limits).</param> 
            /// <param name="maxVoltage">Maximum voltage that the destination can be driven to (cannot exceed the hardware limits).</param>
            public void AnalogOutputConfigureAxisTrackingMode(
                string outputAxis, 
                long outputNum, 
                AnalogOutputAxisTrackingItem trackingItem, 
                double scaleFactor, 
                double offset, 
                double minVoltage, 
                double maxVoltage)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                if (!Enum.IsDefined(typeof(AnalogOutputAxisTrackingItem), trackingItem))
                {
                    throw new InvalidEnumArgumentException(nameof(trackingItem), (int)trackingItem, typeof(AnalogOutputAxisTrackingItem));
                }
                string command = FormattableString.Invariant($"AnalogOutputConfigureAxisTrackingMode({outputAxis}, {outputNum:D}, {trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Puts an analog output line into its default software mode (cancels arrays and tracking).
            /// </summary>
            /// <param name="axis">Axis number.</param> 
            /// <param name="outputNum">Output number.</param> 
            public void AnalogOutputConfigureDefaultMode(
                int axis, 
                long outputNum)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"AnalogOutputConfigureDefaultMode(@{axis:D}, {outputNum:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Puts an analog output line into its default software mode (cancels arrays and tracking).
            /// </summary>
            /// <param name="axis">Axis name.</param> 
            /// <param name="outputNum">Output number.</param> 
            public void AnalogOutputConfigureDefaultMode(
                string axis, 
                long outputNum)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"AnalogOutputConfigureDefaultMode({axis}, {outputNum:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets an analog output to the vector magnitude of position, velocity, or actual force for a given set of axes.
            /// </summary>
            /// <param name="outputAxis">Axis number selecting the output line (defines hardware connection).</param> 
            /// <param name="outputNum">Output number.</param> 
            /// <param name="inputAxes">Axes contributing to the tracking.</param> 
            /// <param name="trackingItem">The variable to track.</param> 
            /// <param name="scaleFactor">Scaling term. Controller-volts per tracking-item-unit.</param> 
            /// <param name="offset">Offset term (in tracking item units).</param> 
            /// <param name="minVoltage">Minimum voltage that the destination can be driven to (cannot exceed the hardware limits).</param> 
            /// <param name="maxVoltage">Maximum voltage that the destination can be driven to (cannot exceed the hardware limits).</param>
            public void AnalogOutputConfigureVectorTrackingMode(
                int outputAxis, 
                long outputNum, 
                int[] inputAxes, 
                AnalogOutputVectorTrackingItem trackingItem, 
                double scaleFactor, 
                double offset, 
                double minVoltage, 
                double maxVoltage)
            {
                // The output axis is validated before the input list, so an invalid output axis
                // throws even when inputAxes is null.
                this.refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                // A null array is rejected explicitly, because the foreach below and the later
                // Select would otherwise fail on it.
                if (inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                // Each input index is checked one at a time, and the first invalid one throws. An
                // empty array passes this loop and yields "[]" in the command. Duplicate indices
                // are neither rejected nor removed.
                foreach (var index in inputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisIndex(index);
                }
                if (!Enum.IsDefined(typeof(AnalogOutputVectorTrackingItem), trackingItem))
                {
                    throw new InvalidEnumArgumentException(nameof(trackingItem), (int)trackingItem, typeof(AnalogOutputVectorTrackingItem));
                }
                // Input axes become a bracketed, comma-separated list with each index prefixed by
                // "@". For example, {0, 3} becomes "[@0, @3]".
                string command = FormattableString.Invariant($"AnalogOutputConfigureVectorTrackingMode(@{outputAxis:D}, {outputNum:D}, [{string.Join(", ", inputAxes.Select((a) => FormattableString.Invariant($"@{a}")))}], {trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets an analog output to the vector magnitude of position, velocity, or actual force for a given set of axes.
            /// </summary>
            /// <param name="outputAxis">Axis name selecting the output line (defines hardware connection).</param> 
            /// <param name="outputNum">Output number.</param> 
            /// <param name="inputAxes">Axes contributing to the tracking.</param> 
            /// <param name="trackingItem">The variable to track.</param> 
            /// <param name="scaleFactor">Scaling term. Controller-volts per tracking-item-unit.</param> 
            /// <param name="offset">Offset term (in tracking item units).</param> 
            /// <param name="minVoltage">Minimum voltage that the destination can be driven to (cannot exceed the hardware limits).</param> 
            /// <param name="maxVoltage">Maximum voltage that the destination can be driven to (cannot exceed the hardware limits).</param>
            public void AnalogOutputConfigureVectorTrackingMode(
                string outputAxis, 
                long outputNum, 
                string[] inputAxes, 
                AnalogOutputVectorTrackingItem trackingItem, 
                double scaleFactor, 
                double offset, 
                double minVoltage, 
                double maxVoltage)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                if (inputAxes == null)
                {
                    throw new ArgumentNullException(nameof(inputAxes));
                }
                // Each name is validated in order. A null element inside the array reaches
                // ValidateAxisName, which then decides how it is handled.
                foreach (var name in inputAxes)
                {
                    this.refreshableAxisSet.Value.ValidateAxisName(name);
                }
                if (!Enum.IsDefined(typeof(AnalogOutputVectorTrackingItem), trackingItem))
                {
                    throw new InvalidEnumArgumentException(nameof(trackingItem), (int)trackingItem, typeof(AnalogOutputVectorTrackingItem));
                }
                // Names are joined without a prefix, so {"X", "Y"} becomes "[X, Y]".
                string command = FormattableString.Invariant($"AnalogOutputConfigureVectorTrackingMode({outputAxis}, {outputNum:D}, [{string.Join(", ", inputAxes.Select((a) => FormattableString.Invariant($"{a}")))}], {trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets a single analog output line.
            /// </summary>
            /// <param name="axis">Axis number.</param> 
            /// <param name="outputNum">Output number.</param> 
            /// <param name="value">Output value to set.</param>
            public void AnalogOutputSet(
                int axis, 
                long outputNum, 
                double value)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Only the axis index is validated here. The output number and the value are sent
                // without any range check.
                string command = FormattableString.Invariant($"AnalogOutputSet(@{axis:D}, {outputNum:D}, {value:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets a single analog output line.
            /// </summary>
            /// <param name="axis">Axis name.</param> 
            /// <param name="outputNum">Output number.</param> 
            /// <param name="value">Output value to set.</param>
            public void AnalogOutputSet(
                string axis, 
                long outputNum, 
                double value)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"AnalogOutputSet({axis}, {outputNum:D}, {value:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Setss a single digital physical output line.
            /// </summary>
            /// <param name="axis">Axis number.</param> 
            /// <param name="outputNum">Output number.</param> 
            /// <param name="value">Value to be written to the line (one of the AutomationIOStates constants or 0, meaning the state is “off”, or non-zero, meaning the state is “on”).</param>
            public void DigitalOutputSet(
                int axis, 
                long outputNum, 
                long value)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The value is sent as a raw long, so any non-zero number is passed through
                // unchanged rather than being normalized to 1.
                string command = FormattableString.Invariant($"DigitalOutputSet(@{axis:D}, {outputNum:D}, {value:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Setss a single digital physical output line.
            /// </summary>
            /// <param name="axis">Axis name.</param> 
            /// <param name="outputNum">Output number.</param> 
            /// <param name="value">Value to be written to the line (one of the AutomationIOStates constants or 0, meaning the state is “off”, or non-zero, meaning the state is “on”).</param>
            public void DigitalOutputSet(
                string axis, 
                long outputNum, 
                long value)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"DigitalOutputSet({axis}, {outputNum:D}, {value:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the state of the software (internal, not a physical hardware line) binary input controller variable.
            /// </summary>
            /// <param name="inputNum">Input number.</param> 
            /// <param name="value">Value to be written to the controller variable (0=off, non-zero=on).</param>
            public void VirtualBinaryInputSet(
                long inputNum, 
                long value)
            {
                // These virtual I/O commands take no axis, so nothing is validated before the
                // command is queued.
                string command = FormattableString.Invariant($"VirtualBinaryInputSet({inputNum:D}, {value:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the state of the software (internal, not a physical hardware line) binary output controller variable.
            /// </summary>
            /// <param name="outputNum">Output number.</param> 
            /// <param name="value">Value to be written to the controller variable (0=off, non-zero=on).</param>
            public void VirtualBinaryOutputSet(
                long outputNum, 
                long value)
            {
                string command = FormattableString.Invariant($"VirtualBinaryOutputSet({outputNum:D}, {value:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the state of the software (internal, not a physical hardware line) register input controller variable.
            /// </summary>
            /// <param name="inputNum">Input number.</param> 
            /// <param name="value">Value to be written to the controller variable.</param>
            public void VirtualRegisterInputSet(
                long inputNum, 
                double value)
            {
                // The register value uses "G17" like the other doubles, so the exact double value
                // is carried into the text.
                string command = FormattableString.Invariant($"VirtualRegisterInputSet({inputNum:D}, {value:G17})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Sets the state of the software (internal, not a physical hardware line) register output controller variable.
            /// </summary>
            /// <param name="outputNum">Output number.</param> 
            /// <param name="value">Value to be written to the controller variable.</param>
            public void VirtualRegisterOutputSet(
                long outputNum, 
                double value)
            {
                string command = FormattableString.Invariant($"VirtualRegisterOutputSet({outputNum:D}, {value:G17})");
                this.commandExecuter.Execute(command);
            }
        }
    }
}
