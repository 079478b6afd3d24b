using System;
using System.Linq;
using System.ComponentModel;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.DotNet;



// WARNING: This file is auto-generated, do not modify


namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands : ICommandExecuter
    {
        public sealed partial class IOCommands
        {
            private readonly Requester requester; // This is a pass-through
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet; // This is a pass-through
            private readonly ICommandExecuter commandExecuter; // This is a pass-through

            internal IOCommands(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
            {
                // All three dependencies are required. A null one fails at construction, so later
                // calls never hit a null field partway through.
                this.requester = requester ?? throw new ArgumentNullException("requester");
                // RefreshableLazy is read through .Value on every call. Each validation therefore
                // uses whatever axis set that wrapper currently holds.
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException("refreshableAxisSet");
                // Every public method sends its script text through this executer, so it must not
                // be null.
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException("commandExecuter");
            }

            /// <summary>Returns the analog input voltage. </summary>
            /// <param name="axis"></param>
            /// <param name="inputNum">Analog input number (0 to (num analog inputs - 1)).</param>
            /// <remarks>
            /// Returns the analog input voltage at input <i>inputNum</i> on the controller associated with <i>axis</i>.  The voltage value is returned in units of volts.  This command reads the cached value from the appropriate servo update.
            /// </remarks>
            public double AnalogInputGet(Int32 axis, Int64 inputNum)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Validation runs before the command text is built, so an unknown axis index
                // throws here and nothing is sent to the controller.
                var command = FormattableString.Invariant($"$rreturn[0] = AnalogInputGet(@{axis}, {inputNum:D})");
                // The script stores its result in $rreturn[0], and this call reads that slot back
                // as a double. Changing the slot or the variable in the command text breaks the
                // value that is returned.
                return commandExecuter.ExecuteAndReturnAeroScriptReal(command);
            }

            /// <summary>Returns the analog input voltage. </summary>
            /// <param name="axis"></param>
            /// <param name="inputNum">Analog input number (0 to (num analog inputs - 1)).</param>
            /// <remarks>
            /// Returns the analog input voltage at input <i>inputNum</i> on the controller associated with <i>axis</i>.  The voltage value is returned in units of volts.  This command reads the cached value from the appropriate servo update.
            /// </remarks>
            public double AnalogInputGet(String axis, Int64 inputNum)
            {
                // The axis name is placed into the command text exactly as given, so it must pass
                // ValidateAxisName before it is formatted.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // A name axis has no "@" prefix, so axis "X" with input 3 becomes "$rreturn[0] =
                // AnalogInputGet(X, 3)". The "@" marks an index, so adding it to a name would
                // change what the controller reads.
                var command = FormattableString.Invariant($"$rreturn[0] = AnalogInputGet({axis}, {inputNum:D})");
                return commandExecuter.ExecuteAndReturnAeroScriptReal(command);
            }

            /// <summary>Returns the analog input voltage. </summary>
            /// <param name="axis"></param>
            /// <param name="inputNum">Analog input number (0 to (num analog inputs - 1)).</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            /// <remarks>
            /// Returns the analog input voltage at input <i>inputNum</i> on the controller associated with <i>axis</i>.  The voltage value is returned in units of volts.  This command reads the cached value from the appropriate servo update.
            /// </remarks>
            public double AnalogInputGet(Int32 axis, Int64 inputNum, Int32 executionTaskIndex)
            {
                // This overload sends the same command as the two-argument form. Only the target
                // task changes, and it is chosen by index.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"$rreturn[0] = AnalogInputGet(@{axis}, {inputNum:D})");
                // The task index is passed straight to the executer without any check in this
                // method.
                return commandExecuter.ExecuteAndReturnAeroScriptReal(command, executionTaskIndex);
            }

            /// <summary>Returns the analog input voltage. </summary>
            /// <param name="axis"></param>
            /// <param name="inputNum">Analog input number (0 to (num analog inputs - 1)).</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            /// <remarks>
            /// Returns the analog input voltage at input <i>inputNum</i> on the controller associated with <i>axis</i>.  The voltage value is returned in units of volts.  This command reads the cached value from the appropriate servo update.
            /// </remarks>
            public double AnalogInputGet(String axis, Int64 inputNum, Int32 executionTaskIndex)
            {
                // The name overloads differ from the index overloads in two ways only: the
                // validator used and the missing "@" prefix.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"$rreturn[0] = AnalogInputGet({axis}, {inputNum:D})");
                return commandExecuter.ExecuteAndReturnAeroScriptReal(command, executionTaskIndex);
            }

            /// <summary>Returns the analog input voltage. </summary>
            /// <param name="axis"></param>
            /// <param name="inputNum">Analog input number (0 to (num analog inputs - 1)).</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            /// <remarks>
            /// Returns the analog input voltage at input <i>inputNum</i> on the controller associated with <i>axis</i>.  The voltage value is returned in units of volts.  This command reads the cached value from the appropriate servo update.
            /// </remarks>
            public double AnalogInputGet(Int32 axis, Int64 inputNum, String executionTaskName)
            {
                // The task here is chosen by name, and the command text is the same as in the
                // other index-axis overloads.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"$rreturn[0] = AnalogInputGet(@{axis}, {inputNum:D})");
                return commandExecuter.ExecuteAndReturnAeroScriptReal(command, executionTaskName);
            }

            /// <summary>Returns the analog input voltage. </summary>
            /// <param name="axis"></param>
            /// <param name="inputNum">Analog input number (0 to (num analog inputs - 1)).</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            /// <remarks>
            /// Returns the analog input voltage at input <i>inputNum</i> on the controller associated with <i>axis</i>.  The voltage value is returned in units of volts.  This command reads the cached value from the appropriate servo update.
            /// </remarks>
            public double AnalogInputGet(String axis, Int64 inputNum, String executionTaskName)
            {
                // This overload combines a name axis with a named task. The checks are the same as
                // in the other name overloads.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"$rreturn[0] = AnalogInputGet({axis}, {inputNum:D})");
                return commandExecuter.ExecuteAndReturnAeroScriptReal(command, executionTaskName);
            }

            /// <summary>This command configures the specified analog output for array mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">
            /// <para>Analog output number (0 to (num analog outputs - 1)).</para>
            /// 
            /// </param>
            /// <param name="updateEvent">
            /// <para>Event that will trigger this drive to be updated.</para>
            /// </param>
            /// <param name="driveArrayStartAddress">Start address in drive array data space (0 to driveArrayMaxPoints - 1).</param>
            /// <param name="numberOfPoints">Number of points in this array (driveArrayStartAddress + numberOfPoints must be <= max array size).</param>
            /// <param name="divisor">Tells how many analog output events to wait before updating the drive with a new value.  If a divisor of 1 is selected, the drive will update its output on every event.  If a divisor of 2 is selected, the drive will update its output on every other event.  Numbers larger than 2 will update even more slowly.</param>
            /// <param name="enableRepeat">Set this value to 1 to enable repeating the array indefinitely, starting from the beginning every time.</param>
            /// <remarks>
            /// <para>This command configures the specified analog output for array mode.  In this mode, analog outputs will be updated with array data values contained in the drive's internal array data space, the size of which is returned by the DriveArrayMaxPoints axis parameter.</para>
            /// <para><b> Setup of Oscillator F Parameters 700-705 Required Before </b>
            /// <b>Activation of Analog Output (Array Type)</b>
            /// </para>
            /// <para>Array data must first be configured (arrayStart, arrayEnd, etc., defined in AeroScript), so that the drive knows how to use its controller's cyclic update to update this output.</para>
            /// </remarks>
            public void AnalogOutputConfigureArrayMode(Int32 axis, Int64 outputNum, AnalogOutputUpdateEvent updateEvent, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 divisor, Int64 enableRepeat)
            {
                // The axis is checked before the enum, so an invalid axis is reported even when
                // updateEvent is also invalid.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // An enum parameter can hold any int through a cast. Enum.IsDefined rejects values
                // that have no named member before they reach the controller, and
                // InvalidEnumArgumentException reports the raw int.
                if (!Enum.IsDefined(typeof(AnalogOutputUpdateEvent), updateEvent))  throw new InvalidEnumArgumentException("updateEvent", ((int)updateEvent), typeof(AnalogOutputUpdateEvent));
                // The enum is sent as its underlying int, so renumbering AnalogOutputUpdateEvent
                // members changes what the controller receives. The Int64 arguments are formatted
                // with "D", which gives plain digits and a leading "-" for negatives. Range rules
                // from the docs, such as driveArrayStartAddress + numberOfPoints, are not checked
                // in this method.
                var command = FormattableString.Invariant($"AnalogOutputConfigureArrayMode(@{axis}, {outputNum:D}, {(int)updateEvent:D}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {divisor:D}, {enableRepeat:D})");
                // This overload has no task argument, so the executer's default task receives the
                // command.
                commandExecuter.Execute(command);
            }

            /// <summary>This command configures the specified analog output for array mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">
            /// <para>Analog output number (0 to (num analog outputs - 1)).</para>
            /// 
            /// </param>
            /// <param name="updateEvent">
            /// <para>Event that will trigger this drive to be updated.</para>
            /// </param>
            /// <param name="driveArrayStartAddress">Start address in drive array data space (0 to driveArrayMaxPoints - 1).</param>
            /// <param name="numberOfPoints">Number of points in this array (driveArrayStartAddress + numberOfPoints must be <= max array size).</param>
            /// <param name="divisor">Tells how many analog output events to wait before updating the drive with a new value.  If a divisor of 1 is selected, the drive will update its output on every event.  If a divisor of 2 is selected, the drive will update its output on every other event.  Numbers larger than 2 will update even more slowly.</param>
            /// <param name="enableRepeat">Set this value to 1 to enable repeating the array indefinitely, starting from the beginning every time.</param>
            /// <remarks>
            /// <para>This command configures the specified analog output for array mode.  In this mode, analog outputs will be updated with array data values contained in the drive's internal array data space, the size of which is returned by the DriveArrayMaxPoints axis parameter.</para>
            /// <para><b> Setup of Oscillator F Parameters 700-705 Required Before </b>
            /// <b>Activation of Analog Output (Array Type)</b>
            /// </para>
            /// <para>Array data must first be configured (arrayStart, arrayEnd, etc., defined in AeroScript), so that the drive knows how to use its controller's cyclic update to update this output.</para>
            /// </remarks>
            public void AnalogOutputConfigureArrayMode(String axis, Int64 outputNum, AnalogOutputUpdateEvent updateEvent, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 divisor, Int64 enableRepeat)
            {
                // The name is validated first because it is copied verbatim into the argument
                // list.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // This is the same enum guard as in the index overload. Undefined values throw
                // before any text is built.
                if (!Enum.IsDefined(typeof(AnalogOutputUpdateEvent), updateEvent))  throw new InvalidEnumArgumentException("updateEvent", ((int)updateEvent), typeof(AnalogOutputUpdateEvent));
                // Apart from the missing "@", the argument order matches the index overload:
                // output, event, start, points, divisor, repeat.
                var command = FormattableString.Invariant($"AnalogOutputConfigureArrayMode({axis}, {outputNum:D}, {(int)updateEvent:D}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {divisor:D}, {enableRepeat:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>This command configures the specified analog output for array mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">
            /// <para>Analog output number (0 to (num analog outputs - 1)).</para>
            /// 
            /// </param>
            /// <param name="updateEvent">
            /// <para>Event that will trigger this drive to be updated.</para>
            /// </param>
            /// <param name="driveArrayStartAddress">Start address in drive array data space (0 to driveArrayMaxPoints - 1).</param>
            /// <param name="numberOfPoints">Number of points in this array (driveArrayStartAddress + numberOfPoints must be <= max array size).</param>
            /// <param name="divisor">Tells how many analog output events to wait before updating the drive with a new value.  If a divisor of 1 is selected, the drive will update its output on every event.  If a divisor of 2 is selected, the drive will update its output on every other event.  Numbers larger than 2 will update even more slowly.</param>
            /// <param name="enableRepeat">Set this value to 1 to enable repeating the array indefinitely, starting from the beginning every time.</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            /// <remarks>
            /// <para>This command configures the specified analog output for array mode.  In this mode, analog outputs will be updated with array data values contained in the drive's internal array data space, the size of which is returned by the DriveArrayMaxPoints axis parameter.</para>
            /// <para><b> Setup of Oscillator F Parameters 700-705 Required Before </b>
            /// <b>Activation of Analog Output (Array Type)</b>
            /// </para>
            /// <para>Array data must first be configured (arrayStart, arrayEnd, etc., defined in AeroScript), so that the drive knows how to use its controller's cyclic update to update this output.</para>
            /// </remarks>
            public void AnalogOutputConfigureArrayMode(Int32 axis, Int64 outputNum, AnalogOutputUpdateEvent updateEvent, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 divisor, Int64 enableRepeat, Int32 executionTaskIndex)
            {
                // The checks run in the same order as in the overloads without a task, and the
                // task index is only used when sending.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                if (!Enum.IsDefined(typeof(AnalogOutputUpdateEvent), updateEvent))  throw new InvalidEnumArgumentException("updateEvent", ((int)updateEvent), typeof(AnalogOutputUpdateEvent));
                // enableRepeat is sent as a number, not a bool. Any Int64 passes through
                // unchanged.
                var command = FormattableString.Invariant($"AnalogOutputConfigureArrayMode(@{axis}, {outputNum:D}, {(int)updateEvent:D}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {divisor:D}, {enableRepeat:D})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command configures the specified analog output for array mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">
            /// <para>Analog output number (0 to (num analog outputs - 1)).</para>
            /// 
            /// </param>
            /// <param name="updateEvent">
            /// <para>Event that will trigger this drive to be updated.</para>
            /// </param>
            /// <param name="driveArrayStartAddress">Start address in drive array data space (0 to driveArrayMaxPoints - 1).</param>
            /// <param name="numberOfPoints">Number of points in this array (driveArrayStartAddress + numberOfPoints must be <= max array size).</param>
            /// <param name="divisor">Tells how many analog output events to wait before updating the drive with a new value.  If a divisor of 1 is selected, the drive will update its output on every event.  If a divisor of 2 is selected, the drive will update its output on every other event.  Numbers larger than 2 will update even more slowly.</param>
            /// <param name="enableRepeat">Set this value to 1 to enable repeating the array indefinitely, starting from the beginning every time.</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            /// <remarks>
            /// <para>This command configures the specified analog output for array mode.  In this mode, analog outputs will be updated with array data values contained in the drive's internal array data space, the size of which is returned by the DriveArrayMaxPoints axis parameter.</para>
            /// <para><b> Setup of Oscillator F Parameters 700-705 Required Before </b>
            /// <b>Activation of Analog Output (Array Type)</b>
            /// </para>
            /// <para>Array data must first be configured (arrayStart, arrayEnd, etc., defined in AeroScript), so that the drive knows how to use its controller's cyclic update to update this output.</para>
            /// </remarks>
            public void AnalogOutputConfigureArrayMode(String axis, Int64 outputNum, AnalogOutputUpdateEvent updateEvent, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 divisor, Int64 enableRepeat, Int32 executionTaskIndex)
            {
                // A name axis combined with a task index. Validation is the same as in the other
                // name overloads.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(AnalogOutputUpdateEvent), updateEvent))  throw new InvalidEnumArgumentException("updateEvent", ((int)updateEvent), typeof(AnalogOutputUpdateEvent));
                var command = FormattableString.Invariant($"AnalogOutputConfigureArrayMode({axis}, {outputNum:D}, {(int)updateEvent:D}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {divisor:D}, {enableRepeat:D})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command configures the specified analog output for array mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">
            /// <para>Analog output number (0 to (num analog outputs - 1)).</para>
            /// 
            /// </param>
            /// <param name="updateEvent">
            /// <para>Event that will trigger this drive to be updated.</para>
            /// </param>
            /// <param name="driveArrayStartAddress">Start address in drive array data space (0 to driveArrayMaxPoints - 1).</param>
            /// <param name="numberOfPoints">Number of points in this array (driveArrayStartAddress + numberOfPoints must be <= max array size).</param>
            /// <param name="divisor">Tells how many analog output events to wait before updating the drive with a new value.  If a divisor of 1 is selected, the drive will update its output on every event.  If a divisor of 2 is selected, the drive will update its output on every other event.  Numbers larger than 2 will update even more slowly.</param>
            /// <param name="enableRepeat">Set this value to 1 to enable repeating the array indefinitely, starting from the beginning every time.</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            /// <remarks>
            /// <para>This command configures the specified analog output for array mode.  In this mode, analog outputs will be updated with array data values contained in the drive's internal array data space, the size of which is returned by the DriveArrayMaxPoints axis parameter.</para>
            /// <para><b> Setup of Oscillator F Parameters 700-705 Required Before </b>
            /// <b>Activation of Analog Output (Array Type)</b>
            /// </para>
            /// <para>Array data must first be configured (arrayStart, arrayEnd, etc., defined in AeroScript), so that the drive knows how to use its controller's cyclic update to update this output.</para>
            /// </remarks>
            public void AnalogOutputConfigureArrayMode(Int32 axis, Int64 outputNum, AnalogOutputUpdateEvent updateEvent, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 divisor, Int64 enableRepeat, String executionTaskName)
            {
                // A task name is forwarded as is. Only the axis and the enum are checked here.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // An undefined updateEvent throws InvalidEnumArgumentException, so no command
                // reaches the named task.
                if (!Enum.IsDefined(typeof(AnalogOutputUpdateEvent), updateEvent))  throw new InvalidEnumArgumentException("updateEvent", ((int)updateEvent), typeof(AnalogOutputUpdateEvent));
                var command = FormattableString.Invariant($"AnalogOutputConfigureArrayMode(@{axis}, {outputNum:D}, {(int)updateEvent:D}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {divisor:D}, {enableRepeat:D})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command configures the specified analog output for array mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">
            /// <para>Analog output number (0 to (num analog outputs - 1)).</para>
            /// 
            /// </param>
            /// <param name="updateEvent">
            /// <para>Event that will trigger this drive to be updated.</para>
            /// </param>
            /// <param name="driveArrayStartAddress">Start address in drive array data space (0 to driveArrayMaxPoints - 1).</param>
            /// <param name="numberOfPoints">Number of points in this array (driveArrayStartAddress + numberOfPoints must be <= max array size).</param>
            /// <param name="divisor">Tells how many analog output events to wait before updating the drive with a new value.  If a divisor of 1 is selected, the drive will update its output on every event.  If a divisor of 2 is selected, the drive will update its output on every other event.  Numbers larger than 2 will update even more slowly.</param>
            /// <param name="enableRepeat">Set this value to 1 to enable repeating the array indefinitely, starting from the beginning every time.</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            /// <remarks>
            /// <para>This command configures the specified analog output for array mode.  In this mode, analog outputs will be updated with array data values contained in the drive's internal array data space, the size of which is returned by the DriveArrayMaxPoints axis parameter.</para>
            /// <para><b> Setup of Oscillator F Parameters 700-705 Required Before </b>
            /// <b>Activation of Analog Output (Array Type)</b>
            /// </para>
            /// <para>Array data must first be configured (arrayStart, arrayEnd, etc., defined in AeroScript), so that the drive knows how to use its controller's cyclic update to update this output.</para>
            /// </remarks>
            public void AnalogOutputConfigureArrayMode(String axis, Int64 outputNum, AnalogOutputUpdateEvent updateEvent, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 divisor, Int64 enableRepeat, String executionTaskName)
            {
                // This overload combines a name axis with a named task and uses the same guards as
                // the rest.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                if (!Enum.IsDefined(typeof(AnalogOutputUpdateEvent), updateEvent))  throw new InvalidEnumArgumentException("updateEvent", ((int)updateEvent), typeof(AnalogOutputUpdateEvent));
                var command = FormattableString.Invariant($"AnalogOutputConfigureArrayMode({axis}, {outputNum:D}, {(int)updateEvent:D}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {divisor:D}, {enableRepeat:D})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command configures the specified analog output for axis tracking mode. </summary>
            /// <param name="outputAxis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="trackingItem">
            /// <para>One of the AnalogOutputAxisTrackingItem enumeration items.</para>
            /// 
            /// </param>
            /// <param name="scaleFactor">
            /// <para>Scale Factor will be applied to the "Analog Output Target" in order to calculate the output voltage as shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.  If the driver supports arrays, the "number of points" can be set by using AnalogOutputConfigureArrayMode and the "array divisor" can be set with ArraySet.</para>
            /// </param>
            /// <param name="offset">
            /// <para>This offset will be applied to the "Analog Output Target" before multiplying by the scale factor. The output voltage calculation is shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.</para>
            /// </param>
            /// <param name="minVoltage">
            /// <para>The minimum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go lower than this value.</para>
            /// </param>
            /// <param name="maxVoltage">
            /// <para>The maximum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go higher than this value.</para>
            /// </param>
            /// <remarks>
            /// <para>The output voltage will be calculated by multiplying the selected tracking item by the scale factor, and then adding the offset. The arguments <i>minVoltage</i> and <i>maxVoltage</i> are used to clamp the calculated output value.</para>
            /// <para>The tracking item enumeration items are the following:</para>
            /// <para>	AnalogOutputAxisPositionTarget	= 0	// Track position target</para>
            /// <para>	AnalogOutputAxisPositionActual	= 1	// Track position actual</para>
            /// <para>	AnalogOutputAxisFollowingError	= 2	// Track following error</para>
            /// <para>	AnalogOutputAxisPositionFeedback	= 3	// Track Position Feedback</para>
            /// <para>	AnalogOutputAxisVelocityCommand	= 4	// Track Velocity Command</para>
            /// 
            /// </remarks>
            public void AnalogOutputConfigureAxisTrackingMode(Int32 outputAxis, Int64 outputNum, AnalogOutputAxisTrackingItem trackingItem, Double scaleFactor, Double offset, Double minVoltage, Double maxVoltage)
            {
                // outputAxis is the axis that owns the output. Its index is validated before the
                // tracking item is checked.
                this.refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                // The tracking item must be a defined AnalogOutputAxisTrackingItem member. A cast
                // integer outside the enum throws here.
                if (!Enum.IsDefined(typeof(AnalogOutputAxisTrackingItem), trackingItem))  throw new InvalidEnumArgumentException("trackingItem", ((int)trackingItem), typeof(AnalogOutputAxisTrackingItem));
                // Doubles use "G17", which gives enough digits to round-trip a double exactly. For
                // example, 0.1 is written as 0.10000000000000001. The invariant culture keeps "."
                // as the decimal separator; with a comma culture, 1.5 would otherwise become "1,5"
                // and shift every later argument.
                var command = FormattableString.Invariant($"AnalogOutputConfigureAxisTrackingMode(@{outputAxis}, {outputNum:D}, {(int)trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                // Without a task argument, the executer picks its default task.
                commandExecuter.Execute(command);
            }

            /// <summary>This command configures the specified analog output for axis tracking mode. </summary>
            /// <param name="outputAxis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="trackingItem">
            /// <para>One of the AnalogOutputAxisTrackingItem enumeration items.</para>
            /// 
            /// </param>
            /// <param name="scaleFactor">
            /// <para>Scale Factor will be applied to the "Analog Output Target" in order to calculate the output voltage as shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.  If the driver supports arrays, the "number of points" can be set by using AnalogOutputConfigureArrayMode and the "array divisor" can be set with ArraySet.</para>
            /// </param>
            /// <param name="offset">
            /// <para>This offset will be applied to the "Analog Output Target" before multiplying by the scale factor. The output voltage calculation is shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.</para>
            /// </param>
            /// <param name="minVoltage">
            /// <para>The minimum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go lower than this value.</para>
            /// </param>
            /// <param name="maxVoltage">
            /// <para>The maximum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go higher than this value.</para>
            /// </param>
            /// <remarks>
            /// <para>The output voltage will be calculated by multiplying the selected tracking item by the scale factor, and then adding the offset. The arguments <i>minVoltage</i> and <i>maxVoltage</i> are used to clamp the calculated output value.</para>
            /// <para>The tracking item enumeration items are the following:</para>
            /// <para>	AnalogOutputAxisPositionTarget	= 0	// Track position target</para>
            /// <para>	AnalogOutputAxisPositionActual	= 1	// Track position actual</para>
            /// <para>	AnalogOutputAxisFollowingError	= 2	// Track following error</para>
            /// <para>	AnalogOutputAxisPositionFeedback	= 3	// Track Position Feedback</para>
            /// <para>	AnalogOutputAxisVelocityCommand	= 4	// Track Velocity Command</para>
            /// 
            /// </remarks>
            public void AnalogOutputConfigureAxisTrackingMode(String outputAxis, Int64 outputNum, AnalogOutputAxisTrackingItem trackingItem, Double scaleFactor, Double offset, Double minVoltage, Double maxVoltage)
            {
                // The outputAxis name goes into the text verbatim, so it is validated first.
                this.refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                // This is the same enum guard as in the index form. It rejects undefined tracking
                // items.
                if (!Enum.IsDefined(typeof(AnalogOutputAxisTrackingItem), trackingItem))  throw new InvalidEnumArgumentException("trackingItem", ((int)trackingItem), typeof(AnalogOutputAxisTrackingItem));
                // minVoltage and maxVoltage are passed in that order, and this method does not
                // compare them.
                var command = FormattableString.Invariant($"AnalogOutputConfigureAxisTrackingMode({outputAxis}, {outputNum:D}, {(int)trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                commandExecuter.Execute(command);
            }

            /// <summary>This command configures the specified analog output for axis tracking mode. </summary>
            /// <param name="outputAxis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="trackingItem">
            /// <para>One of the AnalogOutputAxisTrackingItem enumeration items.</para>
            /// 
            /// </param>
            /// <param name="scaleFactor">
            /// <para>Scale Factor will be applied to the "Analog Output Target" in order to calculate the output voltage as shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.  If the driver supports arrays, the "number of points" can be set by using AnalogOutputConfigureArrayMode and the "array divisor" can be set with ArraySet.</para>
            /// </param>
            /// <param name="offset">
            /// <para>This offset will be applied to the "Analog Output Target" before multiplying by the scale factor. The output voltage calculation is shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.</para>
            /// </param>
            /// <param name="minVoltage">
            /// <para>The minimum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go lower than this value.</para>
            /// </param>
            /// <param name="maxVoltage">
            /// <para>The maximum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go higher than this value.</para>
            /// </param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            /// <remarks>
            /// <para>The output voltage will be calculated by multiplying the selected tracking item by the scale factor, and then adding the offset. The arguments <i>minVoltage</i> and <i>maxVoltage</i> are used to clamp the calculated output value.</para>
            /// <para>The tracking item enumeration items are the following:</para>
            /// <para>	AnalogOutputAxisPositionTarget	= 0	// Track position target</para>
            /// <para>	AnalogOutputAxisPositionActual	= 1	// Track position actual</para>
            /// <para>	AnalogOutputAxisFollowingError	= 2	// Track following error</para>
            /// <para>	AnalogOutputAxisPositionFeedback	= 3	// Track Position Feedback</para>
            /// <para>	AnalogOutputAxisVelocityCommand	= 4	// Track Velocity Command</para>
            /// 
            /// </remarks>
            public void AnalogOutputConfigureAxisTrackingMode(Int32 outputAxis, Int64 outputNum, AnalogOutputAxisTrackingItem trackingItem, Double scaleFactor, Double offset, Double minVoltage, Double maxVoltage, Int32 executionTaskIndex)
            {
                // This overload adds a task index. The argument checks are identical to the form
                // without a task.
                this.refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                if (!Enum.IsDefined(typeof(AnalogOutputAxisTrackingItem), trackingItem))  throw new InvalidEnumArgumentException("trackingItem", ((int)trackingItem), typeof(AnalogOutputAxisTrackingItem));
                // The command text is identical to the index form without a task. Only the
                // destination differs.
                var command = FormattableString.Invariant($"AnalogOutputConfigureAxisTrackingMode(@{outputAxis}, {outputNum:D}, {(int)trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command configures the specified analog output for axis tracking mode. </summary>
            /// <param name="outputAxis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="trackingItem">
            /// <para>One of the AnalogOutputAxisTrackingItem enumeration items.</para>
            /// 
            /// </param>
            /// <param name="scaleFactor">
            /// <para>Scale Factor will be applied to the "Analog Output Target" in order to calculate the output voltage as shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.  If the driver supports arrays, the "number of points" can be set by using AnalogOutputConfigureArrayMode and the "array divisor" can be set with ArraySet.</para>
            /// </param>
            /// <param name="offset">
            /// <para>This offset will be applied to the "Analog Output Target" before multiplying by the scale factor. The output voltage calculation is shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.</para>
            /// </param>
            /// <param name="minVoltage">
            /// <para>The minimum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go lower than this value.</para>
            /// </param>
            /// <param name="maxVoltage">
            /// <para>The maximum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go higher than this value.</para>
            /// </param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            /// <remarks>
            /// <para>The output voltage will be calculated by multiplying the selected tracking item by the scale factor, and then adding the offset. The arguments <i>minVoltage</i> and <i>maxVoltage</i> are used to clamp the calculated output value.</para>
            /// <para>The tracking item enumeration items are the following:</para>
            /// <para>	AnalogOutputAxisPositionTarget	= 0	// Track position target</para>
            /// <para>	AnalogOutputAxisPositionActual	= 1	// Track position actual</para>
            /// <para>	AnalogOutputAxisFollowingError	= 2	// Track following error</para>
            /// <para>	AnalogOutputAxisPositionFeedback	= 3	// Track Position Feedback</para>
            /// <para>	AnalogOutputAxisVelocityCommand	= 4	// Track Velocity Command</para>
            /// 
            /// </remarks>
            public void AnalogOutputConfigureAxisTrackingMode(String outputAxis, Int64 outputNum, AnalogOutputAxisTrackingItem trackingItem, Double scaleFactor, Double offset, Double minVoltage, Double maxVoltage, Int32 executionTaskIndex)
            {
                // A name axis sent to a task chosen by index.
                this.refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                if (!Enum.IsDefined(typeof(AnalogOutputAxisTrackingItem), trackingItem))  throw new InvalidEnumArgumentException("trackingItem", ((int)trackingItem), typeof(AnalogOutputAxisTrackingItem));
                // scaleFactor, offset, minVoltage and maxVoltage all use G17 and invariant
                // formatting, so a value such as -2.5 is written as "-2.5".
                var command = FormattableString.Invariant($"AnalogOutputConfigureAxisTrackingMode({outputAxis}, {outputNum:D}, {(int)trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command configures the specified analog output for axis tracking mode. </summary>
            /// <param name="outputAxis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="trackingItem">
            /// <para>One of the AnalogOutputAxisTrackingItem enumeration items.</para>
            /// 
            /// </param>
            /// <param name="scaleFactor">
            /// <para>Scale Factor will be applied to the "Analog Output Target" in order to calculate the output voltage as shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.  If the driver supports arrays, the "number of points" can be set by using AnalogOutputConfigureArrayMode and the "array divisor" can be set with ArraySet.</para>
            /// </param>
            /// <param name="offset">
            /// <para>This offset will be applied to the "Analog Output Target" before multiplying by the scale factor. The output voltage calculation is shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.</para>
            /// </param>
            /// <param name="minVoltage">
            /// <para>The minimum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go lower than this value.</para>
            /// </param>
            /// <param name="maxVoltage">
            /// <para>The maximum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go higher than this value.</para>
            /// </param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            /// <remarks>
            /// <para>The output voltage will be calculated by multiplying the selected tracking item by the scale factor, and then adding the offset. The arguments <i>minVoltage</i> and <i>maxVoltage</i> are used to clamp the calculated output value.</para>
            /// <para>The tracking item enumeration items are the following:</para>
            /// <para>	AnalogOutputAxisPositionTarget	= 0	// Track position target</para>
            /// <para>	AnalogOutputAxisPositionActual	= 1	// Track position actual</para>
            /// <para>	AnalogOutputAxisFollowingError	= 2	// Track following error</para>
            /// <para>	AnalogOutputAxisPositionFeedback	= 3	// Track Position Feedback</para>
            /// <para>	AnalogOutputAxisVelocityCommand	= 4	// Track Velocity Command</para>
            /// 
            /// </remarks>
            public void AnalogOutputConfigureAxisTrackingMode(Int32 outputAxis, Int64 outputNum, AnalogOutputAxisTrackingItem trackingItem, Double scaleFactor, Double offset, Double minVoltage, Double maxVoltage, String executionTaskName)
            {
                // An index axis sent to a task chosen by name.
                this.refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                if (!Enum.IsDefined(typeof(AnalogOutputAxisTrackingItem), trackingItem))  throw new InvalidEnumArgumentException("trackingItem", ((int)trackingItem), typeof(AnalogOutputAxisTrackingItem));
                var command = FormattableString.Invariant($"AnalogOutputConfigureAxisTrackingMode(@{outputAxis}, {outputNum:D}, {(int)trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command configures the specified analog output for axis tracking mode. </summary>
            /// <param name="outputAxis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="trackingItem">
            /// <para>One of the AnalogOutputAxisTrackingItem enumeration items.</para>
            /// 
            /// </param>
            /// <param name="scaleFactor">
            /// <para>Scale Factor will be applied to the "Analog Output Target" in order to calculate the output voltage as shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.  If the driver supports arrays, the "number of points" can be set by using AnalogOutputConfigureArrayMode and the "array divisor" can be set with ArraySet.</para>
            /// </param>
            /// <param name="offset">
            /// <para>This offset will be applied to the "Analog Output Target" before multiplying by the scale factor. The output voltage calculation is shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.</para>
            /// </param>
            /// <param name="minVoltage">
            /// <para>The minimum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go lower than this value.</para>
            /// </param>
            /// <param name="maxVoltage">
            /// <para>The maximum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go higher than this value.</para>
            /// </param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            /// <remarks>
            /// <para>The output voltage will be calculated by multiplying the selected tracking item by the scale factor, and then adding the offset. The arguments <i>minVoltage</i> and <i>maxVoltage</i> are used to clamp the calculated output value.</para>
            /// <para>The tracking item enumeration items are the following:</para>
            /// <para>	AnalogOutputAxisPositionTarget	= 0	// Track position target</para>
            /// <para>	AnalogOutputAxisPositionActual	= 1	// Track position actual</para>
            /// <para>	AnalogOutputAxisFollowingError	= 2	// Track following error</para>
            /// <para>	AnalogOutputAxisPositionFeedback	= 3	// Track Position Feedback</para>
            /// <para>	AnalogOutputAxisVelocityCommand	= 4	// Track Velocity Command</para>
            /// 
            /// </remarks>
            public void AnalogOutputConfigureAxisTrackingMode(String outputAxis, Int64 outputNum, AnalogOutputAxisTrackingItem trackingItem, Double scaleFactor, Double offset, Double minVoltage, Double maxVoltage, String executionTaskName)
            {
                // A name axis sent to a task chosen by name. The checks are the same as in the
                // other tracking-mode overloads.
                this.refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                if (!Enum.IsDefined(typeof(AnalogOutputAxisTrackingItem), trackingItem))  throw new InvalidEnumArgumentException("trackingItem", ((int)trackingItem), typeof(AnalogOutputAxisTrackingItem));
                var command = FormattableString.Invariant($"AnalogOutputConfigureAxisTrackingMode({outputAxis}, {outputNum:D}, {(int)trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command configures the specified analog output for default mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <remarks>
            /// This command configures the specified analog output for default mode.  In this mode, analog outputs will be updated by the value of ao<i>outputNum</i> parameter.
            /// </remarks>
            public void AnalogOutputConfigureDefaultMode(Int32 axis, Int64 outputNum)
            {
                // Default mode takes no enum, so validating the axis is the only check before
                // sending.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // outputNum is written with "D", so output 0 on axis 1 becomes
                // "AnalogOutputConfigureDefaultMode(@1, 0)".
                var command = FormattableString.Invariant($"AnalogOutputConfigureDefaultMode(@{axis}, {outputNum:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>This command configures the specified analog output for default mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <remarks>
            /// This command configures the specified analog output for default mode.  In this mode, analog outputs will be updated by the value of ao<i>outputNum</i> parameter.
            /// </remarks>
            public void AnalogOutputConfigureDefaultMode(String axis, Int64 outputNum)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // A name axis gives, for example, "AnalogOutputConfigureDefaultMode(Y, 2)".
                var command = FormattableString.Invariant($"AnalogOutputConfigureDefaultMode({axis}, {outputNum:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>This command configures the specified analog output for default mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            /// <remarks>
            /// This command configures the specified analog output for default mode.  In this mode, analog outputs will be updated by the value of ao<i>outputNum</i> parameter.
            /// </remarks>
            public void AnalogOutputConfigureDefaultMode(Int32 axis, Int64 outputNum, Int32 executionTaskIndex)
            {
                // The task is chosen by index, and the command text is the same as in the form
                // without a task.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"AnalogOutputConfigureDefaultMode(@{axis}, {outputNum:D})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command configures the specified analog output for default mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            /// <remarks>
            /// This command configures the specified analog output for default mode.  In this mode, analog outputs will be updated by the value of ao<i>outputNum</i> parameter.
            /// </remarks>
            public void AnalogOutputConfigureDefaultMode(String axis, Int64 outputNum, Int32 executionTaskIndex)
            {
                // A name axis with a task index. The name is validated before formatting.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"AnalogOutputConfigureDefaultMode({axis}, {outputNum:D})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command configures the specified analog output for default mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            /// <remarks>
            /// This command configures the specified analog output for default mode.  In this mode, analog outputs will be updated by the value of ao<i>outputNum</i> parameter.
            /// </remarks>
            public void AnalogOutputConfigureDefaultMode(Int32 axis, Int64 outputNum, String executionTaskName)
            {
                // An index axis with a named task.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"AnalogOutputConfigureDefaultMode(@{axis}, {outputNum:D})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command configures the specified analog output for default mode. </summary>
            /// <param name="axis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            /// <remarks>
            /// This command configures the specified analog output for default mode.  In this mode, analog outputs will be updated by the value of ao<i>outputNum</i> parameter.
            /// </remarks>
            public void AnalogOutputConfigureDefaultMode(String axis, Int64 outputNum, String executionTaskName)
            {
                // A name axis with a named task.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"AnalogOutputConfigureDefaultMode({axis}, {outputNum:D})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command configures the specified analog output for vector tracking mode. </summary>
            /// <param name="outputAxis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="inputAxes">
            /// <para>Three item integer array.</para>
            /// 
            /// </param>
            /// <param name="trackingItem">
            /// <para>One of the AnalogOutputVectorTrackingItem enumeration items.</para>
            /// 
            /// </param>
            /// <param name="scaleFactor">
            /// <para>Scale Factor will be applied to the "Analog Output Target" in order to calculate the output voltage as shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.  If the driver supports arrays, the "number of points" can be set by using AnalogOutputConfigureArrayMode and the "array divisor" can be set with ArraySet.</para>
            /// </param>
            /// <param name="offset">
            /// <para>This offset will be applied to the "Analog Output Target" before multiplying by the scale factor. The output voltage calculation is shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.</para>
            /// </param>
            /// <param name="minVoltage">
            /// <para>The minimum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go lower than this value.</para>
            /// </param>
            /// <param name="maxVoltage">
            /// <para>The maximum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go higher than this value.</para>
            /// </param>
            /// <remarks>
            /// <para>The output voltage will be calculated by multiplying the selected tracking item by the scale factor, and then adding the offset. The arguments <i>minVoltage</i> and <i>maxVoltage</i> are used to clamp the calculated output value.</para>
            /// <para>The tracking item enumeration items are the following:</para>
            /// <para>	AnalogOutputVectorPositionActual = 0			// Track vector position actual</para>
            /// <para>	AnalogOutputVectorFollowingError = 1		// Track vector following error</para>
            /// 
            /// </remarks>
            public void AnalogOutputConfigureVectorTrackingMode(Int32 outputAxis, Int64 outputNum, Int32[] inputAxes, AnalogOutputVectorTrackingItem trackingItem, Double scaleFactor, Double offset, Double minVoltage, Double maxVoltage)
            {
                // The output axis is validated before the input axes, so an error about it is
                // reported first.
                this.refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
                // The null check must come before the loop. Otherwise foreach would throw
                // NullReferenceException instead of naming the argument.
                if (inputAxes == null) throw new ArgumentNullException("inputAxes");
                // Every element is validated before anything is sent, so one bad axis anywhere in
                // the array stops the whole command. An empty array passes this loop and is sent
                // as "[]". The array length is not checked here, even though the docs describe
                // three items.
                foreach (Int32 a in inputAxes)
                {
                    // Each element is checked against the axis set's current .Value.
                    this.refreshableAxisSet.Value.ValidateAxisIndex(a);
                }
                // The enum check comes after the array checks, so an invalid array is reported
                // ahead of an invalid tracking item.
                if (!Enum.IsDefined(typeof(AnalogOutputVectorTrackingItem), trackingItem))  throw new InvalidEnumArgumentException("trackingItem", ((int)trackingItem), typeof(AnalogOutputVectorTrackingItem));
                // Each input axis becomes "@" plus its index, joined with ", " inside brackets.
                // For example, {0, 1, 2} becomes "[@0, @1, @2]". The inner Invariant call keeps
                // each element culture-independent, like the outer text.
                var command = FormattableString.Invariant($"AnalogOutputConfigureVectorTrackingMode(@{outputAxis}, {outputNum:D}, [{string.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")))}], {(int)trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                // The command is sent only after all input axes and the enum have passed.
                commandExecuter.Execute(command);
            }

            /// <summary>This command configures the specified analog output for vector tracking mode. </summary>
            /// <param name="outputAxis"></param>
            /// <param name="outputNum">Analog output number (0 to (num analog outputs - 1)).</param>
            /// <param name="inputAxes">
            /// <para>Three item integer array.</para>
            /// 
            /// </param>
            /// <param name="trackingItem">
            /// <para>One of the AnalogOutputVectorTrackingItem enumeration items.</para>
            /// 
            /// </param>
            /// <param name="scaleFactor">
            /// <para>Scale Factor will be applied to the "Analog Output Target" in order to calculate the output voltage as shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.  If the driver supports arrays, the "number of points" can be set by using AnalogOutputConfigureArrayMode and the "array divisor" can be set with ArraySet.</para>
            /// </param>
            /// <param name="offset">
            /// <para>This offset will be applied to the "Analog Output Target" before multiplying by the scale factor. The output voltage calculation is shown by the following equation: Aout_Voltage = (Analog_Output_Target &#42; scaleFactor) + offset.</para>
            /// </param>
            /// <param name="minVoltage">
            /// <para>The minimum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go lower than this value.</para>
            /// </param>
            /// <param name="maxVoltage">
            /// <para>The maximum functional output voltage for this channel, in Volts.  The drive will not allow the specified analog output to go higher than this value.</para>
            /// </param>
            /// <remarks>
            /// <para>The output voltage will be calculated by multiplying the selected tracking item by the scale factor, and then adding the offset. The arguments <i>minVoltage</i> and <i>maxVoltage</i> are used to clamp the calculated output value.</para>
            /// <para>The tracking item enumeration items are the following:</para>
            /// <para>	AnalogOutputVectorPositionActual = 0			// Track vector position actual</para>
            /// <para>	AnalogOutputVectorFollowingError = 1		// Track vector following error</para>
            /// 
            /// </remarks>
            public void AnalogOutputConfigureVectorTrackingMode(String outputAxis, Int64 outputNum, String[] inputAxes, AnalogOutputVectorTrackingItem trackingItem, Double scaleFactor, Double offset, Double minVoltage, Double maxVoltage)
            {
                // The output axis name is checked first, then the array.
                this.refreshableAxisSet.Value.ValidateAxisName(outputAxis);
                // A null array throws ArgumentNullException before the loop would dereference it.
                if (inputAxes == null) throw new ArgumentNullException("inputAxes");
                // Every name is validated because each one is copied verbatim into the bracketed
                // list.
                foreach (String a in inputAxes)
                {
                    // The first invalid name throws, so nothing is sent.
                    this.refreshableAxisSet.Value.ValidateAxisName(a);
                }
                // Only defined AnalogOutputVectorTrackingItem members are accepted.
                if (!Enum.IsDefined(typeof(AnalogOutputVectorTrackingItem), trackingItem))  throw new InvalidEnumArgumentException("trackingItem", ((int)trackingItem), typeof(AnalogOutputVectorTrackingItem));
                // Names are joined without a prefix, so {"X", "Y", "Z"} becomes "[X, Y, Z]". An
                // empty array becomes "[]".
                var command = FormattableString.Invariant($"AnalogOutputConfigureVectorTrackingMode({outputAxis}, {outputNum:D}, [{string.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")))}], {(int)trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
                // No task argument, so the executer's default task is used.
                commandExecuter.Execute(command);
            }
        }

        public sealed partial class PsoCommands
        {
            /// <summary>This command sets the value of the window counter (see <b>PsoWindow<i>n</i>Counter</b> parameter). For simple PSO window (EnableRepeat = 0) this counter is primarily a debugging tool as it shows the number of times the PSO window has been triggered before it turned off. For repeating PSO windows (EnableRepeat = 1), the PsoWindow<i>n</i>Counter parameter does not turn off after it reaches TriggerCount but can be reset with this command. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="value">Value to which the window counter will be set.</param>
            public void PsoWindowCounterSetValue(String axis, Int64 windowNumber, Int64 value)
            {
                // PsoCommands uses the same pattern as IOCommands. Only the axis is validated, and
                // windowNumber and value pass through unchecked.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                // value is an Int64 written with "D". For example, axis "X", window 1 and value 0
                // give "PsoWindowCounterSetValue(X, 1, 0)".
                var command = FormattableString.Invariant($"PsoWindowCounterSetValue({axis}, {windowNumber:D}, {value:D})");
                // The counter is set on the executer's default task.
                commandExecuter.Execute(command);
            }

            /// <summary>This command sets the value of the window counter (see <b>PsoWindow<i>n</i>Counter</b> parameter). For simple PSO window (EnableRepeat = 0) this counter is primarily a debugging tool as it shows the number of times the PSO window has been triggered before it turned off. For repeating PSO windows (EnableRepeat = 1), the PsoWindow<i>n</i>Counter parameter does not turn off after it reaches TriggerCount but can be reset with this command. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="value">Value to which the window counter will be set.</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            public void PsoWindowCounterSetValue(Int32 axis, Int64 windowNumber, Int64 value, Int32 executionTaskIndex)
            {
                // The index form prefixes "@", so axis 0 gives "PsoWindowCounterSetValue(@0,
                // ...)".
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"PsoWindowCounterSetValue(@{axis}, {windowNumber:D}, {value:D})");
                // The task index is forwarded without a check here.
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command sets the value of the window counter (see <b>PsoWindow<i>n</i>Counter</b> parameter). For simple PSO window (EnableRepeat = 0) this counter is primarily a debugging tool as it shows the number of times the PSO window has been triggered before it turned off. For repeating PSO windows (EnableRepeat = 1), the PsoWindow<i>n</i>Counter parameter does not turn off after it reaches TriggerCount but can be reset with this command. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="value">Value to which the window counter will be set.</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            public void PsoWindowCounterSetValue(String axis, Int64 windowNumber, Int64 value, Int32 executionTaskIndex)
            {
                // A name axis with a task index. The name is validated before it is put into the
                // text.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"PsoWindowCounterSetValue({axis}, {windowNumber:D}, {value:D})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command sets the value of the window counter (see <b>PsoWindow<i>n</i>Counter</b> parameter). For simple PSO window (EnableRepeat = 0) this counter is primarily a debugging tool as it shows the number of times the PSO window has been triggered before it turned off. For repeating PSO windows (EnableRepeat = 1), the PsoWindow<i>n</i>Counter parameter does not turn off after it reaches TriggerCount but can be reset with this command. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="value">Value to which the window counter will be set.</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            public void PsoWindowCounterSetValue(Int32 axis, Int64 windowNumber, Int64 value, String executionTaskName)
            {
                // An index axis with a named task.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"PsoWindowCounterSetValue(@{axis}, {windowNumber:D}, {value:D})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command sets the value of the window counter (see <b>PsoWindow<i>n</i>Counter</b> parameter). For simple PSO window (EnableRepeat = 0) this counter is primarily a debugging tool as it shows the number of times the PSO window has been triggered before it turned off. For repeating PSO windows (EnableRepeat = 1), the PsoWindow<i>n</i>Counter parameter does not turn off after it reaches TriggerCount but can be reset with this command. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="value">Value to which the window counter will be set.</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            public void PsoWindowCounterSetValue(String axis, Int64 windowNumber, Int64 value, String executionTaskName)
            {
                // A name axis with a named task.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"PsoWindowCounterSetValue({axis}, {windowNumber:D}, {value:D})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command sets a PSO output to False overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            public void PsoWindowOutputOff(Int32 axis, Int64 windowNumber)
            {
                // Only the axis is validated. windowNumber is not compared with NumPsoWindows
                // here.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // This forces the window output False regardless of the occurrence configuration,
                // so its order relative to other PSO commands on the same task matters.
                var command = FormattableString.Invariant($"PsoWindowOutputOff(@{axis}, {windowNumber:D})");
                // Sent on the executer's default task.
                commandExecuter.Execute(command);
            }

            /// <summary>This command sets a PSO output to False overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            public void PsoWindowOutputOff(String axis, Int64 windowNumber)
            {
                // The axis name is validated because it is copied verbatim into the command.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"PsoWindowOutputOff({axis}, {windowNumber:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>This command sets a PSO output to False overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            public void PsoWindowOutputOff(Int32 axis, Int64 windowNumber, Int32 executionTaskIndex)
            {
                // The task is chosen by index, and the command text matches the form without a
                // task.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"PsoWindowOutputOff(@{axis}, {windowNumber:D})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command sets a PSO output to False overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            public void PsoWindowOutputOff(String axis, Int64 windowNumber, Int32 executionTaskIndex)
            {
                // A name axis with a task index.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"PsoWindowOutputOff({axis}, {windowNumber:D})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command sets a PSO output to False overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            public void PsoWindowOutputOff(Int32 axis, Int64 windowNumber, String executionTaskName)
            {
                // An index axis with a named task.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"PsoWindowOutputOff(@{axis}, {windowNumber:D})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command sets a PSO output to False overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            public void PsoWindowOutputOff(String axis, Int64 windowNumber, String executionTaskName)
            {
                // A name axis with a named task.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"PsoWindowOutputOff({axis}, {windowNumber:D})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command sets a PSO output to True overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            public void PsoWindowOutputOn(Int32 axis, Int64 windowNumber)
            {
                // This forces the window output True regardless of the occurrence configuration.
                // The output stays True until another command changes it; nothing in this method
                // turns it back off.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // Axis 0 with window 0 gives "PsoWindowOutputOn(@0, 0)".
                var command = FormattableString.Invariant($"PsoWindowOutputOn(@{axis}, {windowNumber:D})");
                // Sent on the executer's default task.
                commandExecuter.Execute(command);
            }

            /// <summary>This command sets a PSO output to True overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            public void PsoWindowOutputOn(String axis, Int64 windowNumber)
            {
                // The axis name is validated before it is copied into the text.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"PsoWindowOutputOn({axis}, {windowNumber:D})");
                commandExecuter.Execute(command);
            }

            /// <summary>This command sets a PSO output to True overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            public void PsoWindowOutputOn(Int32 axis, Int64 windowNumber, Int32 executionTaskIndex)
            {
                // The task is chosen by index, and the command text matches the form without a
                // task.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"PsoWindowOutputOn(@{axis}, {windowNumber:D})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command sets a PSO output to True overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="executionTaskIndex">The index of the execution task where the command will be issued.</param>
            public void PsoWindowOutputOn(String axis, Int64 windowNumber, Int32 executionTaskIndex)
            {
                // A name axis with a task index.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"PsoWindowOutputOn({axis}, {windowNumber:D})");
                commandExecuter.Execute(command, executionTaskIndex);
            }

            /// <summary>This command sets a PSO output to True overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            public void PsoWindowOutputOn(Int32 axis, Int64 windowNumber, String executionTaskName)
            {
                // An index axis with a named task.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
                var command = FormattableString.Invariant($"PsoWindowOutputOn(@{axis}, {windowNumber:D})");
                commandExecuter.Execute(command, executionTaskName);
            }

            /// <summary>This command sets a PSO output to True overriding the PSO occurrence configuration. </summary>
            /// <param name="axis"></param>
            /// <param name="windowNumber">PSO window number (0 to (NumPsoWindows - 1)).</param>
            /// <param name="executionTaskName">The name of the execution task where the command will be issued.</param>
            public void PsoWindowOutputOn(String axis, Int64 windowNumber, String executionTaskName)
            {
                // A name axis with a named task. The guards are the same as in the other On and
                // Off overloads.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);
                var command = FormattableString.Invariant($"PsoWindowOutputOn({axis}, {windowNumber:D})");
                commandExecuter.Execute(command, executionTaskName);
            }
        }
    }
}
