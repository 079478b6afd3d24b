using System;
using System.Linq;
using System.ComponentModel;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A collection of methods for writing commands to be executed by the command queue.
    /// These commands do not execute until the queue has started (<see cref="ICommandQueue.Start"/>).
    /// </summary>
    public sealed partial class CommandQueueCommands
    {
        /// <summary>
        /// A collection of methods for writing Drive analog control commands to be executed by the command queue 
        /// </summary>
        public sealed partial class DriveAnalogControlCommands
        {
            /// <summary>
            /// Inserts the command: DriveAnalogVelocityFeedforwardOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void DriveAnalogVelocityFeedforwardOn(Int32 axis)
            {
                // Validation runs before the command is formatted and sent. An invalid index
                // throws and nothing is queued.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The "@" prefix marks the value as an axis index. The name overloads write the
                // bare name with no prefix, so the two forms must stay distinct.
                string command = FormattableString.Invariant($"DriveAnalogVelocityFeedforwardOn(@{axis})");
                // This only queues the text. The command runs once the queue has been started.
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: DriveAnalogVelocityFeedforwardOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void DriveAnalogVelocityFeedforwardOn(String axis)
            {
                // An unknown name throws here, before anything reaches the queue.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // The name goes into the command text exactly as given, so it is validated before
                // the string is built.
                string command = FormattableString.Invariant($"DriveAnalogVelocityFeedforwardOn({axis})");
                this.commandExecuter.Execute(command);
            }
        }
        /// <summary>
        /// A collection of methods for writing commands to manage autofocus to be executed by the command queue 
        /// </summary>
        public sealed class AutofocusCommands
        {
            /// <summary>
            /// The axis set is read through .Value on every call, so validation uses whatever set
            /// the lazy holder currently provides.
            /// </summary>
            readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            readonly ICommandQueue commandExecuter;


            internal AutofocusCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
            {
                // Both dependencies are required. A null argument fails at construction rather
                // than on the first command.
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));

            }

            /// <summary>
            /// Inserts the command: AutofocusOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void AutofocusOff(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"AutofocusOff(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: AutofocusOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void AutofocusOff(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"AutofocusOff({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: AutofocusOn(axis, focusMode).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="focusMode">
            /// Direction for adjustments.
            /// </param>
            public void AutofocusOn(Int32 axis, AutofocusFocusMode focusMode)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Enum.IsDefined accepts only named values, so a cast integer outside the enum
                // throws before anything is queued. The ":D" format then writes the numeric value,
                // not the member name.
                if (!Enum.IsDefined(typeof(AutofocusFocusMode), focusMode)) throw new InvalidEnumArgumentException(nameof(focusMode), (Int32)focusMode, typeof(AutofocusFocusMode));
                // ":D" turns the enum into its underlying integer, which is the form the command
                // text carries.
                string command = FormattableString.Invariant($"AutofocusOn(@{axis}, {focusMode:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: AutofocusOn(axis, focusMode).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="focusMode">
            /// Direction for adjustments.
            /// </param>
            public void AutofocusOn(String axis, AutofocusFocusMode focusMode)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // The focus mode is checked the same way as in the index overload, after the axis
                // name has been accepted.
                if (!Enum.IsDefined(typeof(AutofocusFocusMode), focusMode)) throw new InvalidEnumArgumentException(nameof(focusMode), (Int32)focusMode, typeof(AutofocusFocusMode));
                // The axis name goes in unprefixed, and the mode goes in as its number.
                string command = FormattableString.Invariant($"AutofocusOn({axis}, {focusMode:D})");
                this.commandExecuter.Execute(command);
            }


        }
        /// <summary>
        /// A collection of methods for writing position synchronized output (PSO) commands to be executed by the command queue 
        /// PSO Commands for Position Synchronized Events
        /// </summary>
        public sealed partial class PsoCommands
        {
            readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            readonly ICommandQueue commandExecuter;


            internal PsoCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
            {
                // As with the other command groups, null dependencies are rejected when the object
                // is built.
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));

            }

            /// <summary>
            /// Inserts the command: PsoBitmapConfigureArray(axis, driveArrayStartAddress, numberOfPoints, enableRepeat).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="driveArrayStartAddress">
            /// Start Address for the drive array, which is a variable index into the data pool. Values: 0 to ControllerStatus.MassStorageSizeInPoints-1.
            /// </param>
            /// <param name="numberOfPoints">
            /// Number of array elements to use starting at DriveArrayStartAddress. Values: 0 to ControllerStatus.MassStorageSizeInPoints-1.
            /// </param>
            /// <param name="enableRepeat">
            /// Enable PSO array repeat. Values: (Any).
            /// Non-zero values turn on event repeat; DriveArrayStartAddress and NumberOfPoints are truncated to integers.
            /// </param>
            public void PsoBitmapConfigureArray(Int32 axis, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 enableRepeat)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // All three Int64 values are written with ":D" as plain integers under the
                // invariant culture, for example 0, 100, 1 gives "0, 100, 1". Only the axis is
                // checked before queuing.
                string command = FormattableString.Invariant($"PsoBitmapConfigureArray(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoBitmapConfigureArray(axis, driveArrayStartAddress, numberOfPoints, enableRepeat).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="driveArrayStartAddress">
            /// Start Address for the drive array, which is a variable index into the data pool. Values: 0 to ControllerStatus.MassStorageSizeInPoints-1.
            /// </param>
            /// <param name="numberOfPoints">
            /// Number of array elements to use starting at DriveArrayStartAddress. Values: 0 to ControllerStatus.MassStorageSizeInPoints-1.
            /// </param>
            /// <param name="enableRepeat">
            /// Enable PSO array repeat. Values: (Any).
            /// Non-zero values turn on event repeat; DriveArrayStartAddress and NumberOfPoints are truncated to integers.
            /// </param>
            public void PsoBitmapConfigureArray(String axis, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 enableRepeat)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // Same parameter text as the index overload, with the axis name in place of
                // "@index".
                string command = FormattableString.Invariant($"PsoBitmapConfigureArray({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureAllowedEventDirection(axis, eventDirection).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="eventDirection">
            /// Emit events when the position counter is increasing, decreasing, or both. Values:
            /// Both for events in both directions, Increasing for events in the increasing direction,
            /// Decreasing for events in the decreasing direction.
            /// </param>
            public void PsoDistanceConfigureAllowedEventDirection(Int32 axis, PsoDistanceAllowedEventDirection eventDirection)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Only a defined direction value is accepted. An undefined value throws before the
                // command is built.
                if (!Enum.IsDefined(typeof(PsoDistanceAllowedEventDirection), eventDirection)) throw new InvalidEnumArgumentException(nameof(eventDirection), (Int32)eventDirection, typeof(PsoDistanceAllowedEventDirection));
                // The direction is sent as its numeric value.
                string command = FormattableString.Invariant($"PsoDistanceConfigureAllowedEventDirection(@{axis}, {eventDirection:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureAllowedEventDirection(axis, eventDirection).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="eventDirection">
            /// Emit events when the position counter is increasing, decreasing, or both. Values:
            /// Both for events in both directions, Increasing for events in the increasing direction,
            /// Decreasing for events in the decreasing direction.
            /// </param>
            public void PsoDistanceConfigureAllowedEventDirection(String axis, PsoDistanceAllowedEventDirection eventDirection)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoDistanceAllowedEventDirection), eventDirection)) throw new InvalidEnumArgumentException(nameof(eventDirection), (Int32)eventDirection, typeof(PsoDistanceAllowedEventDirection));
                string command = FormattableString.Invariant($"PsoDistanceConfigureAllowedEventDirection({axis}, {eventDirection:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureArrayDistances(axis, driveArrayStartAddress, numberOfDistances, enableRepeat).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="driveArrayStartAddress">
            /// Start address for the distance array, which is a variable index into the data pool. Values: 0 to ControllerStatus.MassStorageSizeInPoints-1.
            /// </param>
            /// <param name="numberOfDistances">
            /// Number of array elements used starting at DriveArrayStartAddress. Values: 0 to ControllerStatus.MassStorageSizeInPoints-1.
            /// </param>
            /// <param name="enableRepeat">
            /// Value to enable arrays to repeat. Values: (Any).
            /// </param>
            public void PsoDistanceConfigureArrayDistances(Int32 axis, Int64 driveArrayStartAddress, Int64 numberOfDistances, Int64 enableRepeat)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The start address, count and repeat flag are passed through as integers in that
                // order. The order must match the command's parameter list.
                string command = FormattableString.Invariant($"PsoDistanceConfigureArrayDistances(@{axis}, {driveArrayStartAddress:D}, {numberOfDistances:D}, {enableRepeat:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureArrayDistances(axis, driveArrayStartAddress, numberOfDistances, enableRepeat).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="driveArrayStartAddress">
            /// Start address for the distance array, which is a variable index into the data pool. Values: 0 to ControllerStatus.MassStorageSizeInPoints-1.
            /// </param>
            /// <param name="numberOfDistances">
            /// Number of array elements used starting at DriveArrayStartAddress. Values: 0 to ControllerStatus.MassStorageSizeInPoints-1.
            /// </param>
            /// <param name="enableRepeat">
            /// Value to enable arrays to repeat. Values: (Any).
            /// </param>
            public void PsoDistanceConfigureArrayDistances(String axis, Int64 driveArrayStartAddress, Int64 numberOfDistances, Int64 enableRepeat)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceConfigureArrayDistances({axis}, {driveArrayStartAddress:D}, {numberOfDistances:D}, {enableRepeat:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureCounterReset(axis, optionsMask).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="optionsMask">
            /// Input events to reset the position counter.
            /// </param>
            public void PsoDistanceConfigureCounterReset(Int32 axis, Int64 optionsMask)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The mask is written as a single decimal integer, for example a mask of 6 gives
                // "6".
                string command = FormattableString.Invariant($"PsoDistanceConfigureCounterReset(@{axis}, {optionsMask:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureCounterReset(axis, optionsMask).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="optionsMask">
            /// Input events to reset the position counter.
            /// </param>
            public void PsoDistanceConfigureCounterReset(String axis, Int64 optionsMask)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceConfigureCounterReset({axis}, {optionsMask:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureFixedDistance(axis, distance).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="distance">
            /// Fixed distance between events, in position feedback counts. Values:
            /// 0 or positive for this distance to be used, Negative for the internal arrays and Laser Synchronous outputs to be used.
            /// </param>
            public void PsoDistanceConfigureFixedDistance(Int32 axis, Int64 distance)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // A negative distance is written with its sign, for example -1 gives "-1", so the
                // controller still receives it.
                string command = FormattableString.Invariant($"PsoDistanceConfigureFixedDistance(@{axis}, {distance:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureFixedDistance(axis, distance).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="distance">
            /// Fixed distance between events, in position feedback counts. Values:
            /// 0 or positive for this distance to be used, Negative for the internal arrays and Laser Synchronous outputs to be used.
            /// </param>
            public void PsoDistanceConfigureFixedDistance(String axis, Int64 distance)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceConfigureFixedDistance({axis}, {distance:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureInputs(axis, inputs).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="inputs">
            /// The PSO distance inputs.
            /// </param>
            public void PsoDistanceConfigureInputs(Int32 axis, PsoDistanceInput[] inputs)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // This null check comes after the axis check, so an invalid axis is reported
                // before a null array is.
                if (inputs == null) throw new ArgumentNullException(nameof(inputs));
                // A null array has already been rejected above, so this loop only runs over a real
                // array. It runs zero times for an empty one.
                foreach (PsoDistanceInput value in inputs)
                {
                    // Every element is checked before any text is built, so a single undefined
                    // value means nothing at all is queued. The exception names "value", not
                    // "inputs".
                    if (!Enum.IsDefined(typeof(PsoDistanceInput), value)) throw new InvalidEnumArgumentException(nameof(value), (Int32)value, typeof(PsoDistanceInput));
                }
                // Each element is written as its underlying number inside square brackets,
                // separated by ", ". Two elements with values 3 and 5 give "[3, 5]", and an empty
                // array gives "[]".
                string command = FormattableString.Invariant($"PsoDistanceConfigureInputs(@{axis}, [{String.Join(", ", inputs.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureInputs(axis, inputs).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="inputs">
            /// The PSO distance inputs.
            /// </param>
            public void PsoDistanceConfigureInputs(String axis, PsoDistanceInput[] inputs)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (inputs == null) throw new ArgumentNullException(nameof(inputs));
                // Every element must be a defined PsoDistanceInput before the command is built.
                foreach (PsoDistanceInput value in inputs)
                {
                    if (!Enum.IsDefined(typeof(PsoDistanceInput), value)) throw new InvalidEnumArgumentException(nameof(value), (Int32)value, typeof(PsoDistanceInput));
                }
                // Same element formatting as the index overload. Only the axis part of the command
                // differs.
                string command = FormattableString.Invariant($"PsoDistanceConfigureInputs({axis}, [{String.Join(", ", inputs.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureScaling(axis, scaleFactors).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="scaleFactors">
            /// Distance scaling factors. These are relative multipliers for the distance between events. Values:
            /// Unitless numbers greater than or equal to 0. If a single value is used, the event distance stays the same; however, passing an array
            /// results in the first spacing using the first value in the array, the second spacing using the second value, etc.
            /// </param>
            public void PsoDistanceConfigureScaling(Int32 axis, Int64[] scaleFactors)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // A null array is rejected here. Without this check, the Select on the next line
                // would throw instead.
                if (scaleFactors == null) throw new ArgumentNullException(nameof(scaleFactors));
                // The scale factors are written exactly as given, for example {1, 2} gives "[1,
                // 2]". An empty array is not rejected and gives "[]".
                string command = FormattableString.Invariant($"PsoDistanceConfigureScaling(@{axis}, [{String.Join(", ", scaleFactors.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceConfigureScaling(axis, scaleFactors).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="scaleFactors">
            /// Distance scaling factors. These are relative multipliers for the distance between events. Values:
            /// Unitless numbers greater than or equal to 0. If a single value is used, the event distance stays the same; however, passing an array
            /// results in the first spacing using the first value in the array, the second spacing using the second value, etc.
            /// </param>
            public void PsoDistanceConfigureScaling(String axis, Int64[] scaleFactors)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (scaleFactors == null) throw new ArgumentNullException(nameof(scaleFactors));
                // Same text layout as the index overload, but the axis name stands in place of
                // "@index".
                string command = FormattableString.Invariant($"PsoDistanceConfigureScaling({axis}, [{String.Join(", ", scaleFactors.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceCounterOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoDistanceCounterOff(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOff(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceCounterOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoDistanceCounterOff(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOff({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceCounterOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoDistanceCounterOn(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOn(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceCounterOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoDistanceCounterOn(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceCounterOn({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceEventsOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoDistanceEventsOff(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOff(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceEventsOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoDistanceEventsOff(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOff({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceEventsOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoDistanceEventsOn(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOn(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoDistanceEventsOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoDistanceEventsOn(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoDistanceEventsOn({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoEventConfigureMask(axis, eventMask).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="eventMask">
            /// Mask value to apply to the PSO outputs. Default: 0
            /// Values: 0 to 15. (x ≤ 15)
            /// </param>
            public void PsoEventConfigureMask(Int32 axis, Int64 eventMask)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The mask is passed through unchanged as a decimal integer.
                string command = FormattableString.Invariant($"PsoEventConfigureMask(@{axis}, {eventMask:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoEventConfigureMask(axis, eventMask).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="eventMask">
            /// Mask value to apply to the PSO outputs. Default: 0
            /// Values: 0 to 15. (x ≤ 15)
            /// </param>
            public void PsoEventConfigureMask(String axis, Int64 eventMask)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventConfigureMask({axis}, {eventMask:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoEventContinuousOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoEventContinuousOff(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOff(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoEventContinuousOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoEventContinuousOff(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOff({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoEventContinuousOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoEventContinuousOn(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOn(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoEventContinuousOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoEventContinuousOn(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventContinuousOn({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoEventGenerateSingle(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoEventGenerateSingle(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoEventGenerateSingle(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoEventGenerateSingle(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoEventGenerateSingle(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoEventGenerateSingle({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoLaserEventsOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoLaserEventsOff(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOff(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoLaserEventsOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoLaserEventsOff(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOff({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoLaserEventsOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoLaserEventsOn(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOn(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoLaserEventsOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoLaserEventsOn(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoLaserEventsOn({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoOutputConfigureOutput(axis, output).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="output">
            /// PSO output signal.
            /// </param>
            public void PsoOutputConfigureOutput(Int32 axis, PsoOutputPin output)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The output pin must be a defined PsoOutputPin. It is written as its number.
                if (!Enum.IsDefined(typeof(PsoOutputPin), output)) throw new InvalidEnumArgumentException(nameof(output), (Int32)output, typeof(PsoOutputPin));
                string command = FormattableString.Invariant($"PsoOutputConfigureOutput(@{axis}, {output:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoOutputConfigureOutput(axis, output).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="output">
            /// PSO output signal.
            /// </param>
            public void PsoOutputConfigureOutput(String axis, PsoOutputPin output)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoOutputPin), output)) throw new InvalidEnumArgumentException(nameof(output), (Int32)output, typeof(PsoOutputPin));
                string command = FormattableString.Invariant($"PsoOutputConfigureOutput({axis}, {output:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoOutputConfigureSource(axis, outputSource).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="outputSource">
            /// Position setpoint or feedback.
            /// </param>
            public void PsoOutputConfigureSource(Int32 axis, PsoOutputSource outputSource)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The source must be a defined PsoOutputSource. It is written as its number.
                if (!Enum.IsDefined(typeof(PsoOutputSource), outputSource)) throw new InvalidEnumArgumentException(nameof(outputSource), (Int32)outputSource, typeof(PsoOutputSource));
                string command = FormattableString.Invariant($"PsoOutputConfigureSource(@{axis}, {outputSource:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoOutputConfigureSource(axis, outputSource).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="outputSource">
            /// Position setpoint or feedback.
            /// </param>
            public void PsoOutputConfigureSource(String axis, PsoOutputSource outputSource)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(PsoOutputSource), outputSource)) throw new InvalidEnumArgumentException(nameof(outputSource), (Int32)outputSource, typeof(PsoOutputSource));
                string command = FormattableString.Invariant($"PsoOutputConfigureSource({axis}, {outputSource:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoOutputOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoOutputOff(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoOutputOff(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoOutputOff(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoOutputOff(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoOutputOff({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoOutputOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoOutputOn(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoOutputOn(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoOutputOn(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoOutputOn(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoOutputOn({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoReset(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoReset(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string command = FormattableString.Invariant($"PsoReset(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoReset(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoReset(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoReset({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoTransformationConfigure(axis, transformationChannel, inputA, inputB, transformationFunction).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="transformationChannel">
            /// Transformation channel to configure. Values: 1,2,3,4. (x ≤ 4)
            /// </param>
            /// <param name="inputA">
            /// Position setpoint or feedback input to process.
            /// </param>
            /// <param name="inputB">
            /// Position setpoint or feedback input to process.
            /// </param>
            /// <param name="transformationFunction">
            /// Transformation function to apply on the input.
            /// </param>
            public void PsoTransformationConfigure(Int32 axis, Int64 transformationChannel, PsoTransformationInput inputA, PsoTransformationInput inputB, PsoTransformationFunction transformationFunction)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // All three enum arguments are checked in order: inputA, then inputB, then the
                // function. The first undefined one determines which parameter the exception
                // names.
                if (!Enum.IsDefined(typeof(PsoTransformationInput), inputA)) throw new InvalidEnumArgumentException(nameof(inputA), (Int32)inputA, typeof(PsoTransformationInput));
                if (!Enum.IsDefined(typeof(PsoTransformationInput), inputB)) throw new InvalidEnumArgumentException(nameof(inputB), (Int32)inputB, typeof(PsoTransformationInput));
                if (!Enum.IsDefined(typeof(PsoTransformationFunction), transformationFunction)) throw new InvalidEnumArgumentException(nameof(transformationFunction), (Int32)transformationFunction, typeof(PsoTransformationFunction));
                // The argument order in the text follows the method signature: channel, inputA,
                // inputB, function. The three enums are written as numbers.
                string command = FormattableString.Invariant($"PsoTransformationConfigure(@{axis}, {transformationChannel:D}, {inputA:D}, {inputB:D}, {transformationFunction:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoTransformationConfigure(axis, transformationChannel, inputA, inputB, transformationFunction).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="transformationChannel">
            /// Transformation channel to configure. Values: 1,2,3,4. (x ≤ 4)
            /// </param>
            /// <param name="inputA">
            /// Position setpoint or feedback input to process.
            /// </param>
            /// <param name="inputB">
            /// Position setpoint or feedback input to process.
            /// </param>
            /// <param name="transformationFunction">
            /// Transformation function to apply on the input.
            /// </param>
            public void PsoTransformationConfigure(String axis, Int64 transformationChannel, PsoTransformationInput inputA, PsoTransformationInput inputB, PsoTransformationFunction transformationFunction)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // Same checks, in the same order, as the index overload.
                if (!Enum.IsDefined(typeof(PsoTransformationInput), inputA)) throw new InvalidEnumArgumentException(nameof(inputA), (Int32)inputA, typeof(PsoTransformationInput));
                if (!Enum.IsDefined(typeof(PsoTransformationInput), inputB)) throw new InvalidEnumArgumentException(nameof(inputB), (Int32)inputB, typeof(PsoTransformationInput));
                if (!Enum.IsDefined(typeof(PsoTransformationFunction), transformationFunction)) throw new InvalidEnumArgumentException(nameof(transformationFunction), (Int32)transformationFunction, typeof(PsoTransformationFunction));
                string command = FormattableString.Invariant($"PsoTransformationConfigure({axis}, {transformationChannel:D}, {inputA:D}, {inputB:D}, {transformationFunction:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoTransformationOff(axis, transformationChannel).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="transformationChannel">
            /// Transformation channel to configure. Values: 1,2,3,4. (x ≤ 4)
            /// </param>
            public void PsoTransformationOff(Int32 axis, Int64 transformationChannel)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The channel number is passed through as a decimal integer.
                string command = FormattableString.Invariant($"PsoTransformationOff(@{axis}, {transformationChannel:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoTransformationOff(axis, transformationChannel).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="transformationChannel">
            /// Transformation channel to configure. Values: 1,2,3,4. (x ≤ 4)
            /// </param>
            public void PsoTransformationOff(String axis, Int64 transformationChannel)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoTransformationOff({axis}, {transformationChannel:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoTransformationOn(axis, transformationChannel).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="transformationChannel">
            /// Transformation channel to configure. Values: 1,2,3,4. (x ≤ 4)
            /// </param>
            public void PsoTransformationOn(Int32 axis, Int64 transformationChannel)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The channel number is passed through as a decimal integer.
                string command = FormattableString.Invariant($"PsoTransformationOn(@{axis}, {transformationChannel:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoTransformationOn(axis, transformationChannel).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            /// <param name="transformationChannel">
            /// Transformation channel to configure. Values: 1,2,3,4. (x ≤ 4)
            /// </param>
            public void PsoTransformationOn(String axis, Int64 transformationChannel)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoTransformationOn({axis}, {transformationChannel:D})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoWaveformApplyPulseConfiguration(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoWaveformApplyPulseConfiguration(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // This takes no arguments beyond the axis, so only the axis is validated.
                string command = FormattableString.Invariant($"PsoWaveformApplyPulseConfiguration(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoWaveformApplyPulseConfiguration(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoWaveformApplyPulseConfiguration(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoWaveformApplyPulseConfiguration({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoWaveformApplyPwmConfiguration(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            public void PsoWaveformApplyPwmConfiguration(Int32 axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // This takes no arguments beyond the axis, so only the axis is validated.
                string command = FormattableString.Invariant($"PsoWaveformApplyPwmConfiguration(@{axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoWaveformApplyPwmConfiguration(axis).
            /// </summary>
            /// <param name="axis">
            /// Axis name. Accepted values: (Available axis names). Drive axes and mapped motion axes are available.
            /// </param>
            public void PsoWaveformApplyPwmConfiguration(String axis)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                string command = FormattableString.Invariant($"PsoWaveformApplyPwmConfiguration({axis})");
                this.commandExecuter.Execute(command);
            }

            /// <summary>
            /// Inserts the command: PsoWaveformConfigureDelay(axis, delayTime).
            /// </summary>
            /// <param name="axis">
            /// Axis. Values: 0 to 8.
            /// This is a zero based index into the <see cref="ControllerStatus.Axes"/> array, <see cref="AXIS_STATUS"/> system parameters,
            /// and the command return values (items with "Axis" in the parameter name).
            /// </param>
            /// <param name="delayTime">
            /// Delay time between event and output generation, in seconds. Values: Numbers greater than or equal to 0.
            /// </param>
            public void PsoWaveformConfigureDelay(Int32 axis, Double delayTime)
            {
                // Only the axis is validated. The delay value is formatted as it is.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // G17 writes enough significant digits for the queued text to parse back to the
                // same double, so 0.1 becomes "0.10000000000000001" rather than "0.1". The
                // invariant culture keeps a '.' as the decimal separator whatever the host culture
                // is.
                string command = FormattableString.Invariant($"PsoWaveformConfigureDelay(@{axis}, {delayTime:G17})");
                this.commandExecuter.Execute(command);
            }
        }
    }
}
