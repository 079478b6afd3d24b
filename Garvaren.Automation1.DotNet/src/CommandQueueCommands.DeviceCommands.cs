using System;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <content>
    /// Contains the <see cref="DeviceCommands"/> class.
    /// </content>
    public sealed partial class CommandQueueCommands
    {
        /// <summary>
        /// Contains synchronous commands within the "Device" subgroup.
        /// </summary>
        public sealed partial class DeviceCommands
        {
            /// <summary>
            /// Selects the data to be captured by a data capture configuration.

            /// Configuring a data capture selects the different types of data that are captured at the data capture rate. 

            /// Configurations are separate so that different types of data can be captured on a per-axis basis.

        

            /// This command also enables and resets the data capture.        

            /// </summary>

            /// <param name="axis">    The axis.               </param>

            /// <param name="configurationNumber">
            /// The configurationNumber (0 to 0).                </param>

            /// <param name="input">              Data to be captured.    </param>

            /// <code language="as1">

            /// // Capture commanded position at the data capture rate

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand)

            /// WAIT MODE DATA

            /// Print(DriveDataCapturedPosition(X, 0, 0)) // Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms

            /// </code

            /// <code language="st">

            /// (* Capture commanded position at the data capture rate*)

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand);

            /// WAIT MODE DATA;

            /// PRINT(DriveDataCapturedPosition(X, 0, 0)); (*Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms*)

            /// </code

            public void DriveDataCaptureConfigureInput(int axis, long configurationNumber, DriveDataCaptureInput input)

            {

                // The axis index is checked against the controller's axis set first, so an unknown
                // axis throws before any other argument is looked at and before anything is sent.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // IsDefined fails for any integer cast to the enum that is not a declared member,
                // so such values never reach the command string.
                if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "input", (long)input, typeof(DriveDataCaptureInput)));
                }

                // The "@" prefix marks the axis as an index. The "D" format sends the enum as its
                // integer value, not its name. configurationNumber is not range-checked here and
                // is passed through as given.
                var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput(@{axis}, {configurationNumber:D}, {input:D})");

                // This is reached only after every check passes, so a rejected call sends nothing.
                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Selects the data to be captured by a data capture configuration.

            /// Configuring a data capture selects the different types of data that are captured at the data capture rate. 

            /// Configurations are separate so that different types of data can be captured on a per-axis basis.

        

            /// This command also enables and resets the data capture.        

            /// </summary>

            /// <param name="axis">    The axis.               </param>

            /// <param name="configurationNumber">
            /// The configurationNumber (0 to 0).                </param>

            /// <param name="input">              Data to be captured.    </param>

            /// <code language="as1">

            /// // Capture commanded position at the data capture rate

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand)

            /// WAIT MODE DATA

            /// Print(DriveDataCapturedPosition(X, 0, 0)) // Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms

            /// </code

            /// <code language="st">

            /// (* Capture commanded position at the data capture rate*)

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand);

            /// WAIT MODE DATA;

            /// PRINT(DriveDataCapturedPosition(X, 0, 0)); (*Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms*)

            /// </code

            public void DriveDataCaptureConfigureInput(string axis, long configurationNumber, DriveDataCaptureInput input)

            {

                // The name overload checks the axis by name against the same axis set. The name is
                // then inserted into the command text as given.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                if (!Enum.IsDefined(typeof(DriveDataCaptureInput), input))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "input", (long)input, typeof(DriveDataCaptureInput)));
                }

                // No "@" here: the axis goes in by name, for example
                // "DriveDataCaptureConfigureInput(X, 0, 1)" if the input's value is 1.
                var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureInput({axis}, {configurationNumber:D}, {input:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Selects the trigger event condition to indicate that the data capture has completed.

            /// This condition signals the completion of the data capture buffer, based on the configured number of captured samples. For details on how to select the number of captured samples, see <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureSamples"/>.
            /// </summary>

            /// <param name="axis">           The axis.               </param>

            /// <param name="trigger">        Condition that triggers the data capture completion.    </param>

            /// <code language="as1">

            /// // Trigger at the rising edge of the "Futek Torque" input

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.InputSignal6)

            /// DriveDataCaptureConfigureTrigger(X, 0, DriveDataCaptureTrigger.RisingEdge)

            /// DriveDataCaptureConfigureSamples(X, 0, 10000)

            /// 

            /// DriveDataCaptureOn(X, 0)

            /// WAIT MODE DATA

            ///

            /// Print(DriveDataCapturedPosition(X, 0, 0)) // Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms

            /// </code

            /// <code language="st">

            /// (* Trigger at the rising edge of the "Futek Torque" input*)

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.InputSignal6);

            /// DriveDataCaptureConfigureTrigger(X, 0, DriveDataCaptureTrigger.RisingEdge);

            /// DriveDataCaptureConfigureSamples(X, 0, 10000) ;

            /// 

            /// DriveDataCaptureOn(X, 0);

            /// WAIT MODE DATA;

            ///

            /// PRINT(DriveDataCapturedPosition(X, 0, 0)); (*Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms*)

            /// </code

            [Obsolete(@"This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureTrigger($axis as axis, $configurationNumber as integer, $trigger as DriveDataCaptureTrigger) overload. Use that overload instead to specify a data capture configuration number.")]
            public void DriveDataCaptureConfigureTrigger(int axis, DriveDataCaptureTrigger trigger)

            {

                // This obsolete form carries no configuration number. The command string below
                // likewise sends only the axis and trigger.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "trigger", (long)trigger, typeof(DriveDataCaptureTrigger)));
                }

                // The trigger is sent as its integer value because of the "D" format.
                var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger(@{axis}, {trigger:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Selects the trigger event condition to indicate that the data capture has completed.

            /// This condition signals the completion of the data capture buffer, based on the configured number of captured samples. For details on how to select the number of captured samples, see <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureSamples"/>.
            /// </summary>

            /// <param name="axis">           The axis.               </param>

            /// <param name="trigger">        Condition that triggers the data capture completion.    </param>

            /// <code language="as1">

            /// // Trigger at the rising edge of the "Futek Torque" input

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.InputSignal6)

            /// DriveDataCaptureConfigureTrigger(X, 0, DriveDataCaptureTrigger.RisingEdge)

            /// DriveDataCaptureConfigureSamples(X, 0, 10000)

            /// 

            /// DriveDataCaptureOn(X, 0)

            /// WAIT MODE DATA

            ///

            /// Print(DriveDataCapturedPosition(X, 0, 0)) // Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms

            /// </code

            /// <code language="st">

            /// (* Trigger at the rising edge of the "Futek Torque" input*)

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.InputSignal6);

            /// DriveDataCaptureConfigureTrigger(X, 0, DriveDataCaptureTrigger.RisingEdge);

            /// DriveDataCaptureConfigureSamples(X, 0, 10000) ;

            /// 

            /// DriveDataCaptureOn(X, 0);

            /// WAIT MODE DATA;

            ///

            /// PRINT(DriveDataCapturedPosition(X, 0, 0)); (*Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms*)

            /// </code

            [Obsolete(@"This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureTrigger($axis as axis, $configurationNumber as integer, $trigger as DriveDataCaptureTrigger) overload. Use that overload instead to specify a data capture configuration number.")]
            public void DriveDataCaptureConfigureTrigger(string axis, DriveDataCaptureTrigger trigger)

            {

                // This is the name-based twin of the obsolete index overload. It has the same
                // two-argument command shape.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "trigger", (long)trigger, typeof(DriveDataCaptureTrigger)));
                }

                var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger({axis}, {trigger:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Selects the trigger event condition to indicate that the data capture has completed.

            /// This condition signals the completion of the data capture buffer, based on the configured number of captured samples. For details on how to select the number of captured samples, see <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureSamples"/>.
            /// </summary>

            /// <param name="axis">           The axis.               </param>

            /// <param name="configurationNumber">
            /// The configurationNumber (0 to 0).                </param>

            /// <param name="trigger">        Condition that triggers the data capture completion.    </param>

            /// <code language="as1">

            /// // Trigger at the rising edge of the "Futek Torque" input

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.InputSignal6)

            /// DriveDataCaptureConfigureTrigger(X, 0, DriveDataCaptureTrigger.RisingEdge)

            /// DriveDataCaptureConfigureSamples(X, 0, 10000)

            /// 

            /// DriveDataCaptureOn(X, 0)

            /// WAIT MODE DATA

            ///

            /// Print(DriveDataCapturedPosition(X, 0, 0)) // Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms

            /// </code

            /// <code language="st">

            /// (* Trigger at the rising edge of the "Futek Torque" input*)

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.InputSignal6);

            /// DriveDataCaptureConfigureTrigger(X, 0, DriveDataCaptureTrigger.RisingEdge);

            /// DriveDataCaptureConfigureSamples(X, 0, 10000) ;

            /// 

            /// DriveDataCaptureOn(X, 0);

            /// WAIT MODE DATA;

            ///

            /// PRINT(DriveDataCapturedPosition(X, 0, 0)); (*Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms*)

            /// </code

            public void DriveDataCaptureConfigureTrigger(int axis, long configurationNumber, DriveDataCaptureTrigger trigger)

            {

                // The axis is validated first, then the trigger enum, and only then is the command
                // sent.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "trigger", (long)trigger, typeof(DriveDataCaptureTrigger)));
                }

                // The configuration number is sent unchecked, in invariant integer form.
                var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger(@{axis}, {configurationNumber:D}, {trigger:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Selects the trigger event condition to indicate that the data capture has completed.

            /// This condition signals the completion of the data capture buffer, based on the configured number of captured samples. For details on how to select the number of captured samples, see <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureSamples"/>.
            /// </summary>

            /// <param name="axis">           The axis.               </param>

            /// <param name="configurationNumber">
            /// The configurationNumber (0 to 0).                </param>

            /// <param name="trigger">        Condition that triggers the data capture completion.    </param>

            /// <code language="as1">

            /// // Trigger at the rising edge of the "Futek Torque" input

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.InputSignal6)

            /// DriveDataCaptureConfigureTrigger(X, 0, DriveDataCaptureTrigger.RisingEdge)

            /// DriveDataCaptureConfigureSamples(X, 0, 10000)

            /// 

            /// DriveDataCaptureOn(X, 0)

            /// WAIT MODE DATA

            ///

            /// Print(DriveDataCapturedPosition(X, 0, 0)) // Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms

            /// </code

            /// <code language="st">

            /// (* Trigger at the rising edge of the "Futek Torque" input*)

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.InputSignal6);

            /// DriveDataCaptureConfigureTrigger(X, 0, DriveDataCaptureTrigger.RisingEdge);

            /// DriveDataCaptureConfigureSamples(X, 0, 10000) ;

            /// 

            /// DriveDataCaptureOn(X, 0);

            /// WAIT MODE DATA;

            ///

            /// PRINT(DriveDataCapturedPosition(X, 0, 0)); (*Print 5 seconds worth of captured commanded position at the data capture rate, stepping by 100 ms*)

            /// </code

            public void DriveDataCaptureConfigureTrigger(string axis, long configurationNumber, DriveDataCaptureTrigger trigger)

            {

                // The axis name is checked before the trigger enum, so an unknown axis is reported
                // first.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                if (!Enum.IsDefined(typeof(DriveDataCaptureTrigger), trigger))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "trigger", (long)trigger, typeof(DriveDataCaptureTrigger)));
                }

                var commandString = FormattableString.Invariant($"DriveDataCaptureConfigureTrigger({axis}, {configurationNumber:D}, {trigger:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Turns off the data capture configuration. 

            /// 
            /// To clear the data capture buffer and reset the captured sample count, use the <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureReset"/> command.

            /// </summary>

            /// <param name="axis">      The axis.               </param>

            /// <code language="as1">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand)

            /// DriveDataCaptureOn(X, 0)

            /// DriveDataCaptureOff(X, 0)

            /// </code

            /// <code language="st">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand);

            /// DriveDataCaptureOn(X, 0);

            /// DriveDataCaptureOff(X, 0);

            /// </code

            [Obsolete(@"This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOff($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.")]
            public void DriveDataCaptureOff(int axis)

            {

                // This obsolete form has no configuration number. There are no enum arguments, so
                // axis validation is the only check.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                var commandString = FormattableString.Invariant($"DriveDataCaptureOff(@{axis})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Turns off the data capture configuration. 

            /// 
            /// To clear the data capture buffer and reset the captured sample count, use the <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureReset"/> command.

            /// </summary>

            /// <param name="axis">      The axis.               </param>

            /// <code language="as1">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand)

            /// DriveDataCaptureOn(X, 0)

            /// DriveDataCaptureOff(X, 0)

            /// </code

            /// <code language="st">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand);

            /// DriveDataCaptureOn(X, 0);

            /// DriveDataCaptureOff(X, 0);

            /// </code

            [Obsolete(@"This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOff($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.")]
            public void DriveDataCaptureOff(string axis)

            {

                // The name form of the obsolete call. The axis is the only thing checked.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                var commandString = FormattableString.Invariant($"DriveDataCaptureOff({axis})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Turns off the data capture configuration. 

            /// 
            /// To clear the data capture buffer and reset the captured sample count, use the <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureReset"/> command.

            /// </summary>

            /// <param name="axis">      The axis.               </param>

            /// <param name="configurationNumber">
            /// The configurationNumber (0 to 0).                </param>

            /// <code language="as1">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand)

            /// DriveDataCaptureOn(X, 0)

            /// DriveDataCaptureOff(X, 0)

            /// </code

            /// <code language="st">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand);

            /// DriveDataCaptureOn(X, 0);

            /// DriveDataCaptureOff(X, 0);

            /// </code

            public void DriveDataCaptureOff(int axis, long configurationNumber)

            {

                // Only the axis is validated. The configuration number is passed through as given.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                var commandString = FormattableString.Invariant($"DriveDataCaptureOff(@{axis}, {configurationNumber:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Turns off the data capture configuration. 

            /// 
            /// To clear the data capture buffer and reset the captured sample count, use the <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureReset"/> command.

            /// </summary>

            /// <param name="axis">      The axis.               </param>

            /// <param name="configurationNumber">
            /// The configurationNumber (0 to 0).                </param>

            /// <code language="as1">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand)

            /// DriveDataCaptureOn(X, 0)

            /// DriveDataCaptureOff(X, 0)

            /// </code

            /// <code language="st">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand);

            /// DriveDataCaptureOn(X, 0);

            /// DriveDataCaptureOff(X, 0);

            /// </code

            public void DriveDataCaptureOff(string axis, long configurationNumber)

            {

                // Only the axis name is validated before sending.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                var commandString = FormattableString.Invariant($"DriveDataCaptureOff({axis}, {configurationNumber:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Turns on the configured data capture.

            /// This command enables continuous data capture at the active data capture configuration. This data capture rate is set using either the <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureFrequency"/> or <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureRate"/> command.

            /// </summary>

            /// <code language="as1">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand)

            /// DriveDataCaptureConfigureFrequency(X, 0, 2000Hz)

            /// DriveDataCaptureOn(X, 0)

            /// </code

            /// <code language="st">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand);

            /// DriveDataCaptureConfigureFrequency(X, 0, 2000Hz);

            /// DriveDataCaptureOn(X, 0);

            /// </code

            /// <param name="axis">    The axis.               </param>

            [Obsolete(@"This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOn($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.")]
            public void DriveDataCaptureOn(int axis)

            {

                // This obsolete form sends only the axis index, with no configuration number.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                var commandString = FormattableString.Invariant($"DriveDataCaptureOn(@{axis})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Turns on the configured data capture.

            /// This command enables continuous data capture at the active data capture configuration. This data capture rate is set using either the <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureFrequency"/> or <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureRate"/> command.

            /// </summary>

            /// <code language="as1">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand)

            /// DriveDataCaptureConfigureFrequency(X, 0, 2000Hz)

            /// DriveDataCaptureOn(X, 0)

            /// </code

            /// <code language="st">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand);

            /// DriveDataCaptureConfigureFrequency(X, 0, 2000Hz);

            /// DriveDataCaptureOn(X, 0);

            /// </code

            /// <param name="axis">    The axis.               </param>

            [Obsolete(@"This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureOn($axis as axis, $configurationNumber as integer) overload. Use that overload instead to specify a data capture configuration number.")]
            public void DriveDataCaptureOn(string axis)

            {

                // This obsolete form sends only the axis name.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                var commandString = FormattableString.Invariant($"DriveDataCaptureOn({axis})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Turns on the configured data capture.

            /// This command enables continuous data capture at the active data capture configuration. This data capture rate is set using either the <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureFrequency"/> or <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureRate"/> command.

            /// </summary>

            /// <code language="as1">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand)

            /// DriveDataCaptureConfigureFrequency(X, 0, 2000Hz)

            /// DriveDataCaptureOn(X, 0)

            /// DriveDataCaptureReset(X, 0)

            /// </code

            /// <code language="st">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand);

            /// DriveDataCaptureConfigureFrequency(X, 0, 2000Hz);

            /// DriveDataCaptureOn(X, 0);

            /// DriveDataCaptureReset(X, 0);

            /// </code

            /// <param name="axis">    The axis.               </param>

            /// <param name="configurationNumber">
            /// The configurationNumber (0 to 0).                </param>

            public void DriveDataCaptureOn(int axis, long configurationNumber)

            {

                // Only the axis is validated. The configuration number reaches the controller
                // unchecked.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                var commandString = FormattableString.Invariant($"DriveDataCaptureOn(@{axis}, {configurationNumber:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Turns on the configured data capture.

            /// This command enables continuous data capture at the active data capture configuration. This data capture rate is set using either the <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureFrequency"/> or <see cref="Garvaren.Automation1.DotNet.Command.DriveDataCaptureConfigureRate"/> command.

            /// </summary>

            /// <code language="as1">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand)

            /// DriveDataCaptureConfigureFrequency(X, 0, 2000Hz)

            /// DriveDataCaptureOn(X, 0)

            /// DriveDataCaptureReset(X, 0)

            /// </code

            /// <code language="st">

            /// DriveDataCaptureConfigureInput(X, 0, DriveDataCapture.PositionCommand);

            /// DriveDataCaptureConfigureFrequency(X, 0, 2000Hz);

            /// DriveDataCaptureOn(X, 0);

            /// DriveDataCaptureReset(X, 0);

            /// </code

            /// <param name="axis">    The axis.               </param>

            /// <param name="configurationNumber">
            /// The configurationNumber (0 to 0).                </param>

            public void DriveDataCaptureOn(string axis, long configurationNumber)

            {

                // Only the axis name is validated before sending.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                var commandString = FormattableString.Invariant($"DriveDataCaptureOn({axis}, {configurationNumber:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Resets the data capture buffer and captured sample count.
            /// 
            /// The Internal Data Capture trigger event does not fire until the Data Capture Sample Count variable reaches the number of samples configured for the buffer, which must happen again after reset.
            /// </summary>

            /// <param name="axis">    The axis.               </param>

            /// <param name="configurationNumber">
            /// The configurationNumber (0 to 0).                </param>

            public void DriveDataCaptureReset(int axis, long configurationNumber)

            {

                // Only the axis is checked. Reset takes no enum arguments.
                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                var commandString = FormattableString.Invariant($"DriveDataCaptureReset(@{axis}, {configurationNumber:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Resets the data capture buffer and captured sample count.
            /// 
            /// The Internal Data Capture trigger event does not fire until the Data Capture Sample Count variable reaches the number of samples configured for the buffer, which must happen again after reset.
            /// </summary>

            /// <param name="axis">    The axis.               </param>

            /// <param name="configurationNumber">
            /// The configurationNumber (0 to 0).                </param>

            public void DriveDataCaptureReset(string axis, long configurationNumber)

            {

                // Only the axis name is checked before sending.
                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                var commandString = FormattableString.Invariant($"DriveDataCaptureReset({axis}, {configurationNumber:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Configures the output direction of the 1V PPU/S encoder output channel.
            /// </summary>

            /// <param name="axis">            The axis.               </param>

            /// <param name="outputChannel">    The 1V PPU/S encoder output channel to configure.    </param>

            /// <param name="reverseDirection">
            /// Determines the output direction mode.

            /// 0: Same direction as the primary encoder

            /// 1: Reverse direction from the primary encoder (used when the two encoders have reversed count direction)    </param>
            public void DriveEncoderOutputConfigureDirection(int axis, EncoderOutputChannel outputChannel, long reverseDirection)

            {

                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // The channel must be a declared EncoderOutputChannel member. reverseDirection is
                // a plain long that is not limited to 0 or 1 here.
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                // reverseDirection goes out as an integer, exactly as given.
                var commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDirection(@{axis}, {outputChannel:D}, {reverseDirection:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Configures the output direction of the 1V PPU/S encoder output channel.
            /// </summary>

            /// <param name="axis">            The axis.               </param>

            /// <param name="outputChannel">    The 1V PPU/S encoder output channel to configure.    </param>

            /// <param name="reverseDirection">
            /// Determines the output direction mode.

            /// 0: Same direction as the primary encoder

            /// 1: Reverse direction from the primary encoder (used when the two encoders have reversed count direction)    </param>
            public void DriveEncoderOutputConfigureDirection(string axis, EncoderOutputChannel outputChannel, long reverseDirection)

            {

                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                // The name form sends the same three values, with the axis by name.
                var commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDirection({axis}, {outputChannel:D}, {reverseDirection:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Configures the output rate of the of the 1V PPU/S encoder output channel.

            /// Due to varying input signals from support equipment, the 1V PPU/S might send more pulses than expected to the Automation1 system. The divider adjusts the output rate of the pulses of the 1V PPU/S.

        

            /// Setting the divider to n will only output a pulse every nth input pulse. For example, setting the divider setting to 2 will output one pulse for every two pulses received from the supporting equipment.      
            /// </summary>

            /// <param name="axis">            The axis.               </param>

            /// <param name="outputChannel">    The 1V PPU/S encoder output channel to configure.    </param>

            /// <param name="outputDivider">
            /// The divider value that adjust the output rate of the pulses of the 1V PPU/S, up to 2,147,483,648.                </param>

            /// <code language="as1">

            /// DriveEncoderOutputConfigureDivider(X, EncoderOutputChannel.Primary, 3)	// Only send one output pulse for every three encoder pulses.

            /// </code

            /// <code language="st">

            /// DriveEncoderOutputConfigureDivider(X, EncoderOutputChannel.Primary, 3)	 (* Only send one output pulse for every three encoder pulses. *)

            /// </code

            public void DriveEncoderOutputConfigureDivider(int axis, EncoderOutputChannel outputChannel, long outputDivider)

            {

                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // Only the channel is checked. outputDivider is not range-checked here, so zero or
                // negative values are passed on as given.
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                // The divider is sent as an invariant integer, for example
                // "DriveEncoderOutputConfigureDivider(@0, 0, 3)" when the channel's value is 0.
                var commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDivider(@{axis}, {outputChannel:D}, {outputDivider:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Configures the output rate of the of the 1V PPU/S encoder output channel.

            /// Due to varying input signals from support equipment, the 1V PPU/S might send more pulses than expected to the Automation1 system. The divider adjusts the output rate of the pulses of the 1V PPU/S.

        

            /// Setting the divider to n will only output a pulse every nth input pulse. For example, setting the divider setting to 2 will output one pulse for every two pulses received from the supporting equipment.      
            /// </summary>

            /// <param name="axis">            The axis.               </param>

            /// <param name="outputChannel">    The 1V PPU/S encoder output channel to configure.    </param>

            /// <param name="outputDivider">
            /// The divider value that adjust the output rate of the pulses of the 1V PPU/S, up to 2,147,483,648.                </param>

            /// <code language="as1">

            /// DriveEncoderOutputConfigureDivider(X, EncoderOutputChannel.Primary, 3)	// Only send one output pulse for every three encoder pulses.

            /// </code

            /// <code language="st">

            /// DriveEncoderOutputConfigureDivider(X, EncoderOutputChannel.Primary, 3)	 (* Only send one output pulse for every three encoder pulses. *)

            /// </code

            public void DriveEncoderOutputConfigureDivider(string axis, EncoderOutputChannel outputChannel, long outputDivider)

            {

                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                // The name form builds the same text, with the axis by name.
                var commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureDivider({axis}, {outputChannel:D}, {outputDivider:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Configures the 1V PPU/S encoder output signal to follow either the primary or auxiliary encoder.
            /// </summary>

            /// <param name="axis">           The axis.               </param>

            /// <param name="outputChannel">      The 1V PPU/S encoder channel to configure.    </param>

            /// <param name="inputChannel">       The input channel that will drive the output channel.    </param>

            /// <code language="as1">

            /// DriveEncoderOutputConfigureInput(X, EncoderOutputChannel.Auxiliary, EncoderInputChannel.Auxiliary)

            /// </code

            /// <code language="st">

            /// DriveEncoderOutputConfigureInput(X, EncoderOutputChannel.Auxiliary, EncoderInputChannel.Auxiliary);

            /// </code

            public void DriveEncoderOutputConfigureInput(int axis, EncoderOutputChannel outputChannel, EncoderInputChannel inputChannel)

            {

                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // Both channel enums are checked, output first, so a bad output channel is
                // reported ahead of a bad input channel.
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                if (!Enum.IsDefined(typeof(EncoderInputChannel), inputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "inputChannel", (long)inputChannel, typeof(EncoderInputChannel)));
                }

                // Both channels are sent as their numeric values.
                var commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureInput(@{axis}, {outputChannel:D}, {inputChannel:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Configures the 1V PPU/S encoder output signal to follow either the primary or auxiliary encoder.
            /// </summary>

            /// <param name="axis">           The axis.               </param>

            /// <param name="outputChannel">      The 1V PPU/S encoder channel to configure.    </param>

            /// <param name="inputChannel">       The input channel that will drive the output channel.    </param>

            /// <code language="as1">

            /// DriveEncoderOutputConfigureInput(X, EncoderOutputChannel.Auxiliary, EncoderInputChannel.Auxiliary)

            /// </code

            /// <code language="st">

            /// DriveEncoderOutputConfigureInput(X, EncoderOutputChannel.Auxiliary, EncoderInputChannel.Auxiliary);

            /// </code

            public void DriveEncoderOutputConfigureInput(string axis, EncoderOutputChannel outputChannel, EncoderInputChannel inputChannel)

            {

                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // The check order matches the index overload: axis, then output channel, then
                // input channel.
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                if (!Enum.IsDefined(typeof(EncoderInputChannel), inputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "inputChannel", (long)inputChannel, typeof(EncoderInputChannel)));
                }

                var commandString = FormattableString.Invariant($"DriveEncoderOutputConfigureInput({axis}, {outputChannel:D}, {inputChannel:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Disables the specified 1V PPU/S encoder output channel.
            /// </summary>

            /// <param name="axis">            The axis.               </param>

            /// <param name="outputChannel">    The 1V PPU/S encoder output channel to disable.    </param>

            /// <code language="as1">

            /// DriveEncoderOutputOff(X, EncoderOutputChannel.Primary)		// Disable the first 1V PPU/S channel

            /// </code

            /// <code language="st">

            /// DriveEncoderOutputOff(X, EncoderOutputChannel.Primary);		 (* Disable the first 1V PPU/S channel *)

            /// </code

            public void DriveEncoderOutputOff(int axis, EncoderOutputChannel outputChannel)

            {

                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // The channel must be a declared member before the off command is built.
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                var commandString = FormattableString.Invariant($"DriveEncoderOutputOff(@{axis}, {outputChannel:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Disables the specified 1V PPU/S encoder output channel.
            /// </summary>

            /// <param name="axis">            The axis.               </param>

            /// <param name="outputChannel">    The 1V PPU/S encoder output channel to disable.    </param>

            /// <code language="as1">

            /// DriveEncoderOutputOff(X, EncoderOutputChannel.Primary)		// Disable the first 1V PPU/S channel

            /// </code

            /// <code language="st">

            /// DriveEncoderOutputOff(X, EncoderOutputChannel.Primary);		 (* Disable the first 1V PPU/S channel *)

            /// </code

            public void DriveEncoderOutputOff(string axis, EncoderOutputChannel outputChannel)

            {

                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                // The axis is sent by name, with the channel as its number.
                var commandString = FormattableString.Invariant($"DriveEncoderOutputOff({axis}, {outputChannel:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Enables the specified 1V PPU/S encoder output channel.
            /// </summary>

            /// <param name="axis">            The axis.               </param>

            /// <param name="outputChannel">    The 1V PPU/S encoder output channel to enable.    </param>

            /// <code language="as1">

            /// DriveEncoderOutputOn(X, EncoderOutputChannel.Primary)		// Enable the first 1V PPU/S channel

            /// </code

            /// <code language="st">

            /// DriveEncoderOutputOn(X, EncoderOutputChannel.Primary)		 (* Enable the first 1V PPU/S channel *)

            /// </code

            public void DriveEncoderOutputOn(int axis, EncoderOutputChannel outputChannel)

            {

                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // The channel is checked the same way as in the off command.
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                var commandString = FormattableString.Invariant($"DriveEncoderOutputOn(@{axis}, {outputChannel:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Enables the specified 1V PPU/S encoder output channel.
            /// </summary>

            /// <param name="axis">            The axis.               </param>

            /// <param name="outputChannel">    The 1V PPU/S encoder output channel to enable.    </param>

            /// <code language="as1">

            /// DriveEncoderOutputOn(X, EncoderOutputChannel.Primary)		// Enable the first 1V PPU/S channel

            /// </code

            /// <code language="st">

            /// DriveEncoderOutputOn(X, EncoderOutputChannel.Primary)		 (* Enable the first 1V PPU/S channel *)

            /// </code

            public void DriveEncoderOutputOn(string axis, EncoderOutputChannel outputChannel)

            {

                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                // The name form of the two-argument on command.
                var commandString = FormattableString.Invariant($"DriveEncoderOutputOn({axis}, {outputChannel:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Controls the behavior of the 1V PPU/S encoder output channel signals when the output is disabled.
            /// </summary>

            /// <param name="axis">           The axis.               </param>

            /// <param name="outputChannel">      The output channel to enable.    </param>

            /// <param name="outputMode">         Specifies the behavior of the encoder output signals when the output channel is disabled.    </param>

            /// <code language="as1">

            /// DriveEncoderOutputOn(X, EncoderOutputChannel.Primary, EncoderOutputMode.Hold)

            /// </code

            /// <code language="st">

            /// DriveEncoderOutputOn(X, EncoderOutputChannel.Primary, EncoderOutputMode.Hold);

            /// </code

            public void DriveEncoderOutputOn(int axis, EncoderOutputChannel outputChannel, EncoderOutputMode outputMode)

            {

                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // The channel is checked before the mode, so an invalid channel is the error
                // reported when both are bad.
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                if (!Enum.IsDefined(typeof(EncoderOutputMode), outputMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputMode", (long)outputMode, typeof(EncoderOutputMode)));
                }

                // This three-argument form adds the mode as its integer value after the channel.
                var commandString = FormattableString.Invariant($"DriveEncoderOutputOn(@{axis}, {outputChannel:D}, {outputMode:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Controls the behavior of the 1V PPU/S encoder output channel signals when the output is disabled.
            /// </summary>

            /// <param name="axis">           The axis.               </param>

            /// <param name="outputChannel">      The output channel to enable.    </param>

            /// <param name="outputMode">         Specifies the behavior of the encoder output signals when the output channel is disabled.    </param>

            /// <code language="as1">

            /// DriveEncoderOutputOn(X, EncoderOutputChannel.Primary, EncoderOutputMode.Hold)

            /// </code

            /// <code language="st">

            /// DriveEncoderOutputOn(X, EncoderOutputChannel.Primary, EncoderOutputMode.Hold);

            /// </code

            public void DriveEncoderOutputOn(string axis, EncoderOutputChannel outputChannel, EncoderOutputMode outputMode)

            {

                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // The check order matches the index overload.
                if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputChannel", (long)outputChannel, typeof(EncoderOutputChannel)));
                }

                if (!Enum.IsDefined(typeof(EncoderOutputMode), outputMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "outputMode", (long)outputMode, typeof(EncoderOutputMode)));
                }

                // The axis is sent by name, followed by the numeric channel and mode.
                var commandString = FormattableString.Invariant($"DriveEncoderOutputOn({axis}, {outputChannel:D}, {outputMode:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Configures the selected axis to stream pulse events based on the input axes.
            /// 
            /// This configuration sets the output axis with auxiliary feedback to follow the input axes. To disable pulse streaming, which will change the auxiliary feedback for the output axis to Dual Loop, use the <see cref="Garvaren.Automation1.DotNet.Command.DrivePulseStreamOff"/> command.
            /// 
            /// Configure the axes that will generate pulse events on the input by using the input axes axis set variable. The commanded position of the output axis will increase by the axis scale factor times the delta in the input axes for each axis in the input axis set. 

            /// 
            /// Setting the input axes to follow a simple input axis:

            /// <code language="as1">

            /// Var AxisSetAxisArrayType inputAxes[0] as Axis = X

            /// Var real inputScaleFactor[0]	// The number of encoder pulses to send output axis per unit of input axis 

            /// // Configure output axis B to follow input axis X, with a scale factor of 1.0

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactor)

            /// </code

            /// <code language="st">

            /// ARRAY[0..0] OF Axis inputAxes[0] := X;

            /// ARRAY[0..0] OF REAL inputScaleFactor[0];	// The number of encoder pulses to send output axis per unit of input axis 

            /// (* Configure output axis B to follow input axis X, with a scale factor of 1.0 *)

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactor);

            /// </code

            /// 

            /// Setting the input axes to follow multiple input axes:

            /// <code language="as1">

            /// Var AxisSetAxisArrayType inputAxes[2] as Axis = (X, Y, Z)

            /// Var real inputScaleFactors[3] = (1.0, 0.5, -3.0)	// The number of encoder pulses to send output axis per unit of input axis 

            /// // Configure output axis B to follow input axes X, Y and Z, with axis-specific scale factors

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactors)

            /// </code

            /// <code language="st">

            /// ARRAY[0..2] OF Axis inputAxes[0] := (X, Y, Z);

            /// ARRAY[0..2] OF REAL inputScaleFactors[3] := (1.0, 0.5, -3.0);	// The number of encoder pulses to send output axis per unit of input axis 

            /// (* Configure output axis B to follow input axes X, Y and Z, with axis-specific scale factors *)

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactors);

            /// </code

            /// </summary>

            /// <param name="outputAxis">Describes the output axis.    </param>

            /// <param name="inputAxes">
            /// The input axis set for the pulse stream.  All axes in the axis set must be within the same task.                </param>

            /// <param name="inputScaleFactors">
            /// Axis scale factor for each input axis used to convert to an encoder output position compatible with the output axis.  Each input scale factor corresponds to a respective axis in the input axes.                </param>

            /// <example>

            /// <code language="as1">

            /// Var AxisSetAxisArrayType inputAxes[0] as Axis = X

            /// Var real inputScaleFactor[0] := 1.0	// The number of encoder pulses to send output axis per unit of input axis

            /// // Configure output axis B to follow input axis X, with a scale factor of 1.0

            /// DrivePulseStreamConfigure(Y, inputAxes, inputScaleFactor)

            /// </code>

            /// </example>

            /// <example>

            /// <code language="st">

            /// ARRAY[0..0] OF Axis inputAxes[0] := X;

            /// ARRAY[0..0] OF REAL inputScaleFactor[0] := 1.0;	(* The number of encoder pulses to send output axis per unit of input axis *)

            /// (* Configure output axis B to follow input axis X, with a scale factor of 1.0 *)

            /// DrivePulseStreamConfigure(Y, inputAxes, inputScaleFactor);

            /// </code>

            /// </example>

            /// <example>

            /// <code language="as1">

            /// Var AxisSetAxisArrayType inputAxes[2] as Axis = (X, Y, Z)

            /// Var real inputScaleFactors[3] = (1.0, 0.5, -3.0)	// The number of encoder pulses to send output axis per unit of input axis 

            /// // Configure output axis B to follow input axes X, Y and Z, with axis-specific scale factors

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactors)

            /// </code>

            /// </example>

            /// <example>

            /// <code language="st">

            /// ARRAY[0..2] OF Axis inputAxes[0] := (X, Y, Z);

            /// ARRAY[0..2] OF REAL inputScaleFactors[3] := (1.0, 0.5, -3.0);	(* The number of encoder pulses to send output axis per unit of input axis *)

            /// (* Configure output axis B to follow input axes X, Y and Z, with axis-specific scale factors *)

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactors);

            /// </code>

            /// </example>

            public void DrivePulseStreamConfigure(int outputAxis, int[] inputAxes, double[] inputScaleFactors)

            {

                this.refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);

                // The null check has to come before the loop, because a foreach over a null array
                // would throw NullReferenceException instead of ArgumentNullException.
                if (inputAxes == null)

                {

                    throw new ArgumentNullException("inputAxes");

                }



                // Every input axis is checked before anything is sent, so one unknown axis rejects
                // the whole command.
                foreach (var axis in inputAxes)

                {

                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                }



                // The scale factors are checked only after the axes, so an invalid axis is
                // reported ahead of a null factor array.
                if (inputScaleFactors == null)

                {

                    throw new ArgumentNullException("inputScaleFactors");

                }



                // Index overloads refer to axes by number with an "@" prefix, so inputs {0, 2}
                // become "@0, @2" inside the brackets. An empty array yields "[]".
                string inputAxesString = string.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")));

                // G17 with the invariant culture keeps every bit of each double and always uses
                // "." as the decimal point, so 1.0 becomes "1", 0.5 becomes "0.5" and 0.1 becomes
                // "0.10000000000000001".
                string inputScaleFactorsString = string.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")));



                // With outputAxis 1, inputs {0, 2} and factors {1.0, 0.5}, this sends
                // "DrivePulseStreamConfigure(@1, [@0, @2], [1, 0.5])".
                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure(@{outputAxis}, [{inputAxesString}], [{inputScaleFactorsString}])");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Configures the selected axis to stream pulse events based on the input axes.
            /// 
            /// This configuration sets the output axis with auxiliary feedback to follow the input axes. To disable pulse streaming, which will change the auxiliary feedback for the output axis to Dual Loop, use the <see cref="Garvaren.Automation1.DotNet.Command.DrivePulseStreamOff"/> command.
            /// 
            /// Configure the axes that will generate pulse events on the input by using the input axes axis set variable. The commanded position of the output axis will increase by the axis scale factor times the delta in the input axes for each axis in the input axis set. 

            /// 
            /// Setting the input axes to follow a simple input axis:

            /// <code language="as1">

            /// Var AxisSetAxisArrayType inputAxes[0] as Axis = X

            /// Var real inputScaleFactor[0]	// The number of encoder pulses to send output axis per unit of input axis 

            /// // Configure output axis B to follow input axis X, with a scale factor of 1.0

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactor)

            /// </code

            /// <code language="st">

            /// ARRAY[0..0] OF Axis inputAxes[0] := X;

            /// ARRAY[0..0] OF REAL inputScaleFactor[0];	// The number of encoder pulses to send output axis per unit of input axis 

            /// (* Configure output axis B to follow input axis X, with a scale factor of 1.0 *)

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactor);

            /// </code

            /// 

            /// Setting the input axes to follow multiple input axes:

            /// <code language="as1">

            /// Var AxisSetAxisArrayType inputAxes[2] as Axis = (X, Y, Z)

            /// Var real inputScaleFactors[3] = (1.0, 0.5, -3.0)	// The number of encoder pulses to send output axis per unit of input axis 

            /// // Configure output axis B to follow input axes X, Y and Z, with axis-specific scale factors

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactors)

            /// </code

            /// <code language="st">

            /// ARRAY[0..2] OF Axis inputAxes[0] := (X, Y, Z);

            /// ARRAY[0..2] OF REAL inputScaleFactors[3] := (1.0, 0.5, -3.0);	// The number of encoder pulses to send output axis per unit of input axis 

            /// (* Configure output axis B to follow input axes X, Y and Z, with axis-specific scale factors *)

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactors);

            /// </code

            /// </summary>

            /// <example>

            /// <code language="as1">

            /// Var AxisSetAxisArrayType inputAxes[0] as Axis = X

            /// Var real inputScaleFactor[0] := 1.0	// The number of encoder pulses to send output axis per unit of input axis

            /// // Configure output axis B to follow input axis X, with a scale factor of 1.0

            /// DrivePulseStreamConfigure(Y, inputAxes, inputScaleFactor)

            /// </code>

            /// </example>

            /// <example>

            /// <code language="st">

            /// ARRAY[0..0] OF Axis inputAxes[0] := X;

            /// ARRAY[0..0] OF REAL inputScaleFactor[0] := 1.0;	(* The number of encoder pulses to send output axis per unit of input axis *)

            /// (* Configure output axis B to follow input axis X, with a scale factor of 1.0 *)

            /// DrivePulseStreamConfigure(Y, inputAxes, inputScaleFactor);

            /// </code>

            /// </example>

            /// <example>

            /// <code language="as1">

            /// Var AxisSetAxisArrayType inputAxes[2] as Axis = (X, Y, Z)

            /// Var real inputScaleFactors[3] = (1.0, 0.5, -3.0)	// The number of encoder pulses to send output axis per unit of input axis 

            /// // Configure output axis B to follow input axes X, Y and Z, with axis-specific scale factors

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactors)

            /// </code>

            /// </example>

            /// <example>

            /// <code language="st">

            /// ARRAY[0..2] OF Axis inputAxes[0] := (X, Y, Z);

            /// ARRAY[0..2] OF REAL inputScaleFactors[3] := (1.0, 0.5, -3.0);	(* The number of encoder pulses to send output axis per unit of input axis *)

            /// (* Configure output axis B to follow input axes X, Y and Z, with axis-specific scale factors *)

            /// DrivePulseStreamConfigure(B, inputAxes, inputScaleFactors);

            /// </code>

            /// </example>

            /// <param name="outputAxis">Describes the output axis.    </param>

            /// <param name="inputAxes">
            /// The input axis set for the pulse stream.  All axes in the axis set must be within the same task.                </param>

            /// <param name="inputScaleFactors">
            /// Axis scale factor for each input axis used to convert to an encoder output position compatible with the output axis.  Each input scale factor corresponds to a respective axis in the input axes.                </param>
            public void DrivePulseStreamConfigure(string outputAxis, string[] inputAxes, double[] inputScaleFactors)

            {

                // The output axis name is checked before the input array is touched.
                this.refreshableAxisSet.Value.ValidateAxisName(outputAxis);

                if (inputAxes == null)

                {

                    throw new ArgumentNullException("inputAxes");

                }



                foreach (var axis in inputAxes)

                {

                    // Each input name must exist in the axis set. A null element reaches this
                    // validator as given.
                    this.refreshableAxisSet.Value.ValidateAxisName(axis);

                }



                if (inputScaleFactors == null)

                {

                    throw new ArgumentNullException("inputScaleFactors");

                }



                // Name overloads pass each axis name as given, with no "@" prefix, so {"X", "Y"}
                // becomes "X, Y".
                string inputAxesString = string.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")));

                string inputScaleFactorsString = string.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")));



                // With output "B", inputs {"X"} and factors {1.0}, this sends
                // "DrivePulseStreamConfigure(B, [X], [1])".
                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure({outputAxis}, [{inputAxesString}], [{inputScaleFactorsString}])");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Configures the selected axis to stream pulse events based on the input axes.
            /// This command allows the user to select the polarity of the step-and-direction digital outputs. Time critical step-and-direction command protocol with respect to the Step Input Signal Source and Direction Input Signal Source (or the digital output port this command configures) is required for correct operation. See the <see cref="Garvaren.Automation1.DotNet.Command.DrivePulseStreamConfigure"/> command for more information.
            /// </summary>

            /// <param name="outputAxis">    The axis.               </param>

            /// <param name="inputAxes">     The input axes.               </param>

            /// <param name="inputScaleFactors">
            /// The input scale factors.                </param>

            /// <param name="signalMode">    The signal mode.               </param>
            public void DrivePulseStreamConfigure(int outputAxis, int[] inputAxes, double[] inputScaleFactors, DrivePulseStreamSignalMode signalMode)

            {

                this.refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);

                if (inputAxes == null)

                {

                    throw new ArgumentNullException("inputAxes");

                }



                foreach (var axis in inputAxes)

                {

                    this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                }



                if (inputScaleFactors == null)

                {

                    throw new ArgumentNullException("inputScaleFactors");

                }



                // Enum.IsDefined rejects casts of numbers that are not declared members, so no
                // undefined mode value reaches the controller.
                if (!Enum.IsDefined(typeof(DrivePulseStreamSignalMode), signalMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "signalMode", (int)signalMode, typeof(DrivePulseStreamSignalMode)));
                }

                // Same encoding as the three-argument overload, with "@" marking axis indices.
                string inputAxesString = string.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")));

                string inputScaleFactorsString = string.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")));



                // The signal mode is sent as its numeric value because of the "D" format, not as
                // its member name.
                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure(@{outputAxis}, [{inputAxesString}], [{inputScaleFactorsString}], {signalMode:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Configures the selected axis to stream pulse events based on the input axes.
            /// This command allows the user to select the polarity of the step-and-direction digital outputs. Time critical step-and-direction command protocol with respect to the Step Input Signal Source and Direction Input Signal Source (or the digital output port this command configures) is required for correct operation. See the <see cref="Garvaren.Automation1.DotNet.Command.DrivePulseStreamConfigure"/> command for more information.
            /// </summary>

            /// <param name="outputAxis">    The axis.               </param>

            /// <param name="inputAxes">     The input axes.               </param>

            /// <param name="inputScaleFactors">
            /// The input scale factors.                </param>

            /// <param name="signalMode">    The signal mode.               </param>
            public void DrivePulseStreamConfigure(string outputAxis, string[] inputAxes, double[] inputScaleFactors, DrivePulseStreamSignalMode signalMode)

            {

                this.refreshableAxisSet.Value.ValidateAxisName(outputAxis);

                if (inputAxes == null)

                {

                    throw new ArgumentNullException("inputAxes");

                }



                foreach (var axis in inputAxes)

                {

                    this.refreshableAxisSet.Value.ValidateAxisName(axis);

                }



                if (inputScaleFactors == null)

                {

                    throw new ArgumentNullException("inputScaleFactors");

                }



                if (!Enum.IsDefined(typeof(DrivePulseStreamSignalMode), signalMode))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "signalMode", (int)signalMode, typeof(DrivePulseStreamSignalMode)));
                }

                // Names are passed unchanged, as in the three-argument name overload.
                string inputAxesString = string.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")));

                string inputScaleFactorsString = string.Join(", ", inputScaleFactors.Select(a => FormattableString.Invariant($"{a:G17}")));



                var commandString = FormattableString.Invariant($"DrivePulseStreamConfigure({outputAxis}, [{inputAxesString}], [{inputScaleFactorsString}], {signalMode:D})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Disables pulse streaming on the selected axis, which will change the auxiliary feedback for the output axis to Dual Loop.
            /// </summary>

            /// <param name="outputAxis">Describes the output axis.    </param>

            /// <example>

            /// <code language="as1">

            /// DrivePulseStreamOff(B)

            /// </code>

            /// </example>

            /// <example>

            /// <code language="st">

            /// DrivePulseStreamOff(B);

            /// </code>

            /// </example>

            /// 

            public void DrivePulseStreamOff(int outputAxis)

            {

                // Only the output axis is validated before the off command is sent.
                this.refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOff(@{outputAxis})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Disables pulse streaming on the selected axis, which will change the auxiliary feedback for the output axis to Dual Loop.
            /// </summary>

            /// <example>

            /// <code language="as1">

            /// DrivePulseStreamOff(B)

            /// </code>

            /// </example>

            /// <example>

            /// <code language="st">

            /// DrivePulseStreamOff(B);

            /// </code>

            /// </example>

            /// <param name="outputAxis">Describes the output axis.    </param>
            public void DrivePulseStreamOff(string outputAxis)

            {

                // Only the output axis name is validated.
                this.refreshableAxisSet.Value.ValidateAxisName(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOff({outputAxis})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Enables pulse streaming on the selected axis.
            /// </summary>

            /// <param name="outputAxis">Describes the output axis.    </param>
            public void DrivePulseStreamOn(int outputAxis)

            {

                // Only the output axis is validated before pulse streaming is turned on.
                this.refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOn(@{outputAxis})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Enables pulse streaming on the selected axis.
            /// </summary>

            /// <param name="outputAxis">Describes the output axis.    </param>
            public void DrivePulseStreamOn(string outputAxis)

            {

                // Only the output axis name is validated.
                this.refreshableAxisSet.Value.ValidateAxisName(outputAxis);

                var commandString = FormattableString.Invariant($"DrivePulseStreamOn({outputAxis})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// This command is deprecated and will be removed in the next major version of Automation1 software. This function has been obsoleted by DriveSetEncoderPosition(). Use that function instead to set the auxiliary feedback.
            /// This command sets the current position of the auxiliary feedback device to the specified value, and updates the position boundary limit to see if it needs to clear the position unit limits. If the travel limit exceeds the position value, it will clear the position boundary limit.
            /// </summary>

            /// <param name="axis">         The axis.               </param>

            /// <param name="auxiliaryFeedback">
            /// The position.                </param>

            /// <code language="as1">

            /// X = 0

            /// DriveSetAuxiliaryFeedback(X, 100) ' New position moved past the boundary, which clears the position unit limit.

            /// </code

            /// <code language="st">

            /// X := 0;

            /// DriveSetAuxiliaryFeedback(X, 100); (* New position moved past the boundary, which clears the position unit limit. *)

            /// </code

            [Obsolete(@"This command is deprecated and will be removed in the next major version of Automation1 software. This function has been obsoleted by DriveSetEncoderPosition(). Use that function instead to set the auxiliary feedback.")]
            public void DriveSetAuxiliaryFeedback(int axis, double auxiliaryFeedback)

            {

                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // The position uses G17 with the invariant culture, so a value such as 100.5 is
                // sent as "100.5" and is not affected by the local decimal separator.
                var commandString = FormattableString.Invariant($"DriveSetAuxiliaryFeedback(@{axis}, {auxiliaryFeedback:G17})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// This command is deprecated and will be removed in the next major version of Automation1 software. This function has been obsoleted by DriveSetEncoderPosition(). Use that function instead to set the auxiliary feedback.
            /// This command sets the current position of the auxiliary feedback device to the specified value, and updates the position boundary limit to see if it needs to clear the position unit limits. If the travel limit exceeds the position value, it will clear the position boundary limit.
            /// </summary>

            /// <param name="axis">         The axis.               </param>

            /// <param name="auxiliaryFeedback">
            /// The position.                </param>

            /// <code language="as1">

            /// X = 0

            /// DriveSetAuxiliaryFeedback(X, 100) ' New position moved past the boundary, which clears the position unit limit.

            /// </code

            /// <code language="st">

            /// X := 0;

            /// DriveSetAuxiliaryFeedback(X, 100); (* New position moved past the boundary, which clears the position unit limit. *)

            /// </code

            [Obsolete(@"This command is deprecated and will be removed in the next major version of Automation1 software. This function has been obsoleted by DriveSetEncoderPosition(). Use that function instead to set the auxiliary feedback.")]
            public void DriveSetAuxiliaryFeedback(string axis, double auxiliaryFeedback)

            {

                this.refreshableAxisSet.Value.ValidateAxisName(axis);

                // The same round-trip formatting as the index overload, with the axis by name.
                var commandString = FormattableString.Invariant($"DriveSetAuxiliaryFeedback({axis}, {auxiliaryFeedback:G17})");

                this.commandExecuter.Execute(commandString);

            }

            /// <summary>
            /// Sets the current position of the specified encoder channel to the specified value.
            /// 
            /// This function updates the position boundary limit to see if it needs to clear the position unit limits. If the travel limit exceeds the position value, it will clear the position boundary limit.
            /// </summary>

            /// <param name="axis">            The axis.               </param>

            /// <param name="encoderChannel">    The encoder channel to set.    </param>

            /// <param name="encoderValue">    The position.               </param>

            /// <code language="as1">

            /// X = 0

            /// DriveSetEncoderPosition(X, DriveEncoderChannel.Auxiliary, 100) ' New position moved past the boundary, which clears the position unit limit.

            /// </code

            /// <code language="st">

            /// X := 0;

            /// DriveSetEncoderPosition(X, DriveEncoderChannel.Auxiliary, 100); (* New position moved past the boundary, which clears the position unit limit. *)

            /// </code

            public void DriveSetEncoderPosition(int axis, DriveEncoderChannel encoderChannel, double encoderValue)

            {

                this.refreshableAxisSet.Value.ValidateAxisIndex(axis);

                // The encoder channel must be a declared DriveEncoderChannel member. The position
                // itself is not range-checked.
                if (!Enum.IsDefined(typeof(DriveEncoderChannel), encoderChannel))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "encoderChannel", (int)encoderChannel, typeof(DriveEncoderChannel)));
                }

                // With axis 0, channel value 1 and position 100, this sends
                // "DriveSetEncoderPosition(@0, 1, 100)".
                var commandString = FormattableString.Invariant($"DriveSetEncoderPosition(@{axis}, {encoderChannel:D}, {encoderValue:G17})");

                this.commandExecuter.Execute(commandString);

            }
        }
    }
}
