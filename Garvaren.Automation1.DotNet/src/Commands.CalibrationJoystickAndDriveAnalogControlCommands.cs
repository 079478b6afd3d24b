using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Garvaren.Automation1.Communication;
namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// The Commands class contains methods that correspond with Automation1's Engine commands. Use the methods in this class to get or set parameters and attributes, or to queue commands for later execution.
    /// </summary>
    public sealed partial class Commands : ICommandExecuter
    {
        /// <summary>
        /// Contains methods that import and unload calibration information from a calibration file.
        /// </summary>
        public sealed partial class CalibrationCommands
        {
            /// <summary>
            /// Imports calibration information from a calibration file.
            /// </summary>
            public void CalibrationLoad(CalibrationType calibrationType, string controllerFileName, int executionTaskIndex)
            {
                // Enum.IsDefined rejects any value cast into the enum that has no named member,
                // such as (CalibrationType)999. This check runs before any text is built, so such
                // a value is never sent to the controller. The error message prints the value as a
                // long so the raw number appears in it.
                if (!Enum.IsDefined(typeof(CalibrationType), calibrationType))
                {
                    throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(calibrationType), (long)calibrationType, typeof(CalibrationType)));
                }
                if (controllerFileName == null)
                {
                    throw new ArgumentNullException(nameof(controllerFileName));
                }
                // The file name is wrapped in double quotes, but quote characters inside it are
                // not escaped. A null name is rejected above, while an empty name passes and is
                // sent as "". The ":D" format sends the calibration type as its underlying number
                // instead of its member name.
                string commandMessage = FormattableString.Invariant($"CalibrationLoad({calibrationType:D}, \"{controllerFileName}\")");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Imports calibration information from a calibration file.
            /// </summary>
            public void CalibrationLoad(CalibrationType calibrationType, string controllerFileName, string executionTaskName)
            {
                if (!Enum.IsDefined(typeof(CalibrationType), calibrationType))
                {
                    throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(calibrationType), (long)calibrationType, typeof(CalibrationType)));
                }
                if (controllerFileName == null)
                {
                    throw new ArgumentNullException(nameof(controllerFileName));
                }
                string commandMessage = FormattableString.Invariant($"CalibrationLoad({calibrationType:D}, \"{controllerFileName}\")");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Unloads calibration information from controller memory.
            /// </summary>
            public void CalibrationUnload(CalibrationType calibrationType)
            {
                if (!Enum.IsDefined(typeof(CalibrationType), calibrationType))
                {
                    throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(calibrationType), (long)calibrationType, typeof(CalibrationType)));
                }
                string commandMessage = FormattableString.Invariant($"CalibrationUnload({calibrationType:D})");
                // This overload passes no task, so the command runs on whatever default task the
                // executer uses. The other two overloads choose the task by index or by name.
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Unloads calibration information from controller memory.
            /// </summary>
            public void CalibrationUnload(CalibrationType calibrationType, int executionTaskIndex)
            {
                if (!Enum.IsDefined(typeof(CalibrationType), calibrationType))
                {
                    throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(calibrationType), (long)calibrationType, typeof(CalibrationType)));
                }
                string commandMessage = FormattableString.Invariant($"CalibrationUnload({calibrationType:D})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Unloads calibration information from controller memory.
            /// </summary>
            public void CalibrationUnload(CalibrationType calibrationType, string executionTaskName)
            {
                if (!Enum.IsDefined(typeof(CalibrationType), calibrationType))
                {
                    throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(calibrationType), (long)calibrationType, typeof(CalibrationType)));
                }
                string commandMessage = FormattableString.Invariant($"CalibrationUnload({calibrationType:D})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
        }
        /// <summary>
        /// Contains methods associated with joystick configuration and control.
        /// </summary>
        public sealed class JoystickCommands
        {
            /// <summary>
            /// The requester field is stored but is not read by any method of this class. Only
            /// refreshableAxisSet and commandExecuter are used when building and sending commands.
            /// </summary>
            private readonly Requester requester;
            /// <summary>
            /// Reading .Value gives the current axis set used to check axis indexes and names. If
            /// it is refreshed, later checks follow the updated axis configuration.
            /// </summary>
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            private readonly ICommandExecuter commandExecuter;
            /// <summary>
            /// All three dependencies are required, and a null one throws at construction time.
            /// This means the methods never need to check them for null.
            /// </summary>
            internal JoystickCommands(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
            {
                this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
            }
            /// <summary>
            /// Adds an axis group to the joystick axis group set.
            /// An axis group consists of up to two axes. Each axis of the group is controlled by two joystick inputs.
            /// </summary>
            public void JoystickAxisGroupAdd(int[] motionAxes, JoystickInput[] joystickInputs)
            {
                if (motionAxes == null)
                {
                    throw new ArgumentNullException(nameof(motionAxes));
                }
                // Every axis is checked against the cached axis set before anything is sent, and
                // the first invalid one throws. An empty array passes all checks, and the command
                // then goes out as JoystickAxisGroupAdd([], [...]). The count of axes and inputs
                // is not limited to two here.
                foreach (int motionAxesItem in motionAxes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(motionAxesItem);
                }
                // The joystickInputs null check comes after the axis checks. So a call with a bad
                // axis and a null input array reports the axis error first.
                if (joystickInputs == null)
                {
                    throw new ArgumentNullException(nameof(joystickInputs));
                }
                foreach (JoystickInput joystickInputsItem in joystickInputs)
                {
                    if (!Enum.IsDefined(typeof(JoystickInput), joystickInputsItem))
                    {
                        // The literal "value" is used here, not nameof(joystickInputs). As a
                        // result, the reported argument name differs from the one used in the null
                        // check above.
                        throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)joystickInputsItem, typeof(JoystickInput)));
                    }
                }
                // Integer axes are sent as "@" plus the index, so an index of 3 becomes "@3" and
                // the command reads JoystickAxisGroupAdd([@3, @5], [0, 1]) for axes 3 and 5. The
                // "@" marks the token as an axis index rather than an axis name. Dropping it would
                // change how the controller reads the command.
                string commandMessage = FormattableString.Invariant($"JoystickAxisGroupAdd([{String.Join(", ", motionAxes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", joystickInputs.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Adds an axis group to the joystick axis group set.
            /// An axis group consists of up to two axes. Each axis of the group is controlled by two joystick inputs.
            /// </summary>
            public void JoystickAxisGroupAdd(string[] motionAxes, JoystickInput[] joystickInputs)
            {
                if (motionAxes == null)
                {
                    throw new ArgumentNullException(nameof(motionAxes));
                }
                foreach (string motionAxesItem in motionAxes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(motionAxesItem);
                }
                if (joystickInputs == null)
                {
                    throw new ArgumentNullException(nameof(joystickInputs));
                }
                foreach (JoystickInput joystickInputsItem in joystickInputs)
                {
                    if (!Enum.IsDefined(typeof(JoystickInput), joystickInputsItem))
                    {
                        throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)joystickInputsItem, typeof(JoystickInput)));
                    }
                }
                // Axis names are placed into the command as they are, with no "@" and no quotes.
                // For axes named X and Y this gives JoystickAxisGroupAdd([X, Y], [0, 1]). The name
                // check above is the only filter applied before the text is built.
                string commandMessage = FormattableString.Invariant($"JoystickAxisGroupAdd([{String.Join(", ", motionAxes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", joystickInputs.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Adds an axis group to the joystick axis group set.
            /// An axis group consists of up to two axes. Each axis of the group is controlled by two joystick inputs.
            /// </summary>
            public void JoystickAxisGroupAdd(int[] motionAxes, JoystickInput[] joystickInputs, int executionTaskIndex)
            {
                if (motionAxes == null)
                {
                    throw new ArgumentNullException(nameof(motionAxes));
                }
                foreach (int motionAxesItem in motionAxes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(motionAxesItem);
                }
                if (joystickInputs == null)
                {
                    throw new ArgumentNullException(nameof(joystickInputs));
                }
                foreach (JoystickInput joystickInputsItem in joystickInputs)
                {
                    if (!Enum.IsDefined(typeof(JoystickInput), joystickInputsItem))
                    {
                        throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)joystickInputsItem, typeof(JoystickInput)));
                    }
                }
                string commandMessage = FormattableString.Invariant($"JoystickAxisGroupAdd([{String.Join(", ", motionAxes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", joystickInputs.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Adds an axis group to the joystick axis group set.
            /// An axis group consists of up to two axes. Each axis of the group is controlled by two joystick inputs.
            /// </summary>
            public void JoystickAxisGroupAdd(string[] motionAxes, JoystickInput[] joystickInputs, int executionTaskIndex)
            {
                if (motionAxes == null)
                {
                    throw new ArgumentNullException(nameof(motionAxes));
                }
                foreach (string motionAxesItem in motionAxes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(motionAxesItem);
                }
                if (joystickInputs == null)
                {
                    throw new ArgumentNullException(nameof(joystickInputs));
                }
                foreach (JoystickInput joystickInputsItem in joystickInputs)
                {
                    if (!Enum.IsDefined(typeof(JoystickInput), joystickInputsItem))
                    {
                        throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)joystickInputsItem, typeof(JoystickInput)));
                    }
                }
                string commandMessage = FormattableString.Invariant($"JoystickAxisGroupAdd([{String.Join(", ", motionAxes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", joystickInputs.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Adds an axis group to the joystick axis group set.
            /// An axis group consists of up to two axes. Each axis of the group is controlled by two joystick inputs.
            /// </summary>
            public void JoystickAxisGroupAdd(int[] motionAxes, JoystickInput[] joystickInputs, string executionTaskName)
            {
                if (motionAxes == null)
                {
                    throw new ArgumentNullException(nameof(motionAxes));
                }
                foreach (int motionAxesItem in motionAxes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex(motionAxesItem);
                }
                if (joystickInputs == null)
                {
                    throw new ArgumentNullException(nameof(joystickInputs));
                }
                foreach (JoystickInput joystickInputsItem in joystickInputs)
                {
                    if (!Enum.IsDefined(typeof(JoystickInput), joystickInputsItem))
                    {
                        throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)joystickInputsItem, typeof(JoystickInput)));
                    }
                }
                string commandMessage = FormattableString.Invariant($"JoystickAxisGroupAdd([{String.Join(", ", motionAxes.Select(a => FormattableString.Invariant($"@{a}")))}], [{String.Join(", ", joystickInputs.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Adds an axis group to the joystick axis group set.
            /// An axis group consists of up to two axes. Each axis of the group is controlled by two joystick inputs.
            /// </summary>
            public void JoystickAxisGroupAdd(string[] motionAxes, JoystickInput[] joystickInputs, string executionTaskName)
            {
                if (motionAxes == null)
                {
                    throw new ArgumentNullException(nameof(motionAxes));
                }
                foreach (string motionAxesItem in motionAxes)
                {
                    refreshableAxisSet.Value.ValidateAxisName(motionAxesItem);
                }
                if (joystickInputs == null)
                {
                    throw new ArgumentNullException(nameof(joystickInputs));
                }
                foreach (JoystickInput joystickInputsItem in joystickInputs)
                {
                    if (!Enum.IsDefined(typeof(JoystickInput), joystickInputsItem))
                    {
                        throw new InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (long)joystickInputsItem, typeof(JoystickInput)));
                    }
                }
                string commandMessage = FormattableString.Invariant($"JoystickAxisGroupAdd([{String.Join(", ", motionAxes.Select(a => FormattableString.Invariant($"{a}")))}], [{String.Join(", ", joystickInputs.Select(a => FormattableString.Invariant($"{a:D}")))}])");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Removes all axis groups from the joystick axis group set.
            /// An axis group consists of up to two axes. Each axis of the group is controlled by two joystick inputs.
            /// </summary>
            public void JoystickAxisGroupRemoveAll()
            {
                // This command takes no arguments, so the text is the same on every call. The
                // three overloads differ only in how the target task is chosen. With no task
                // given, the executer picks the task itself.
                string commandMessage = FormattableString.Invariant($"JoystickAxisGroupRemoveAll()");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Removes all axis groups from the joystick axis group set.
            /// An axis group consists of up to two axes. Each axis of the group is controlled by two joystick inputs.
            /// </summary>
            public void JoystickAxisGroupRemoveAll(int executionTaskIndex)
            {
                string commandMessage = FormattableString.Invariant($"JoystickAxisGroupRemoveAll()");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Removes all axis groups from the joystick axis group set.
            /// An axis group consists of up to two axes. Each axis of the group is controlled by two joystick inputs.
            /// </summary>
            public void JoystickAxisGroupRemoveAll(string executionTaskName)
            {
                string commandMessage = FormattableString.Invariant($"JoystickAxisGroupRemoveAll()");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Enables joystick operation. During joystick operation,
            ///   * Motion created using any Move or Home command stops and can't be resumed
            ///   * Motion commands are disabled and return an error. If this error is checked, a calling program stops.
            ///   * The motion queue is cleared and any Lookahead-generated motion stops
            /// The parameter setting Axis[].EnableState determines whether axes enable (2) or disable (0) when joystick operation
            /// is initiated. Axes enable states should be changed (i.e., via PositionerDisable or PositionerFault) before joystick operation
            /// is initiated using JoystickRun. Any axes which were disabled while joystick operation was enabled but not in operation will
            /// remain disabled until the axes are enabled (i.e., via PositionerEnable).
            /// </summary>
            public void JoystickRun()
            {
                // No state is checked on this side before the command is sent. Any refusal or
                // error comes back through the executer.
                string commandMessage = FormattableString.Invariant($"JoystickRun()");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Enables joystick operation. During joystick operation,
            ///   * Motion created using any Move or Home command stops and can't be resumed
            ///   * Motion commands are disabled and return an error. If this error is checked, a calling program stops.
            ///   * The motion queue is cleared and any Lookahead-generated motion stops
            /// The parameter setting Axis[].EnableState determines whether axes enable (2) or disable (0) when joystick operation
            /// is initiated. Axes enable states should be changed (i.e., via PositionerDisable or PositionerFault) before joystick operation
            /// is initiated using JoystickRun. Any axes which were disabled while joystick operation was enabled but not in operation will
            /// remain disabled until the axes are enabled (i.e., via PositionerEnable).
            /// </summary>
            public void JoystickRun(int executionTaskIndex)
            {
                string commandMessage = FormattableString.Invariant($"JoystickRun()");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Enables joystick operation. During joystick operation,
            ///   * Motion created using any Move or Home command stops and can't be resumed
            ///   * Motion commands are disabled and return an error. If this error is checked, a calling program stops.
            ///   * The motion queue is cleared and any Lookahead-generated motion stops
            /// The parameter setting Axis[].EnableState determines whether axes enable (2) or disable (0) when joystick operation
            /// is initiated. Axes enable states should be changed (i.e., via PositionerDisable or PositionerFault) before joystick operation
            /// is initiated using JoystickRun. Any axes which were disabled while joystick operation was enabled but not in operation will
            /// remain disabled until the axes are enabled (i.e., via PositionerEnable).
            /// </summary>
            public void JoystickRun(string executionTaskName)
            {
                string commandMessage = FormattableString.Invariant($"JoystickRun()");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
        }
        /// <summary>
        /// Contains methods that call analog drive control commands.
        /// </summary>
        public sealed partial class DriveAnalogControlCommands
        {
            private readonly Requester requester;
            private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
            private readonly ICommandExecuter commandExecuter;
            /// <summary>
            /// The same construction rule applies here as for JoystickCommands: all three
            /// dependencies must be non-null. Only the axis set and the executer are used by the
            /// methods shown.
            /// </summary>
            internal DriveAnalogControlCommands(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
            {
                this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
                this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
                this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
            }
            /// <summary>
            /// Configures the analog accel feedforward input.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardConfigureInput(int axis, long analogInputNum, double inputScale, double inputOffset)
            {
                // The axis is checked first, so an unknown axis throws before any command is built
                // or sent. The index overloads send the axis as "@" plus the index, for example
                // "@0". The name overloads send the name as it is, for example "X".
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // G17 writes each double with enough digits to round-trip exactly, so 0.1 is sent
                // as 0.10000000000000001 and not as 0.1. FormattableString.Invariant keeps the
                // decimal point a "." under any culture. Without Invariant, a culture that uses a
                // comma would break the argument list apart.
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardConfigureInput(@{axis}, {analogInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Configures the analog accel feedforward input.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardConfigureInput(string axis, long analogInputNum, double inputScale, double inputOffset)
            {
                // A name that passes the check is placed directly into the command text without
                // quotes.
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardConfigureInput({axis}, {analogInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Configures the analog accel feedforward input.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardConfigureInput(int axis, long analogInputNum, double inputScale, double inputOffset, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardConfigureInput(@{axis}, {analogInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Configures the analog accel feedforward input.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardConfigureInput(string axis, long analogInputNum, double inputScale, double inputOffset, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardConfigureInput({axis}, {analogInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Configures the analog accel feedforward input.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardConfigureInput(int axis, long analogInputNum, double inputScale, double inputOffset, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardConfigureInput(@{axis}, {analogInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Configures the analog accel feedforward input.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardConfigureInput(string axis, long analogInputNum, double inputScale, double inputOffset, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardConfigureInput({axis}, {analogInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Disables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOff(int axis)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // This command carries only the axis, formatted the same way as in the configure
                // command.
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOff(@{axis})");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Disables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOff(string axis)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOff({axis})");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Disables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOff(int axis, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOff(@{axis})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Disables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOff(string axis, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOff({axis})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Disables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOff(int axis, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOff(@{axis})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Disables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOff(string axis, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOff({axis})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Enables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOn(int axis)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOn(@{axis})");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Enables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOn(string axis)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOn({axis})");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Enables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOn(int axis, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOn(@{axis})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Enables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOn(string axis, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOn({axis})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Enables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOn(int axis, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOn(@{axis})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Enables analog accel feedforward.
            /// </summary>
            public void DriveAnalogAccelerationFeedforwardOn(string axis, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogAccelerationFeedforwardOn({axis})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Configures the analog current control input.
            /// </summary>
            public void DriveAnalogCurrentControlConfigureInput(int axis, long analogInputNum, long digitalInputNum, double inputScale, double inputOffset)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // The doubles use G17 and the invariant culture, the same as the accel feedforward
                // configure command. The two input numbers use ":D", so they are sent as plain
                // integers with no group separators. They are passed through without any range
                // check on this side.
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlConfigureInput(@{axis}, {analogInputNum:D}, {digitalInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Configures the analog current control input.
            /// </summary>
            public void DriveAnalogCurrentControlConfigureInput(string axis, long analogInputNum, long digitalInputNum, double inputScale, double inputOffset)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlConfigureInput({axis}, {analogInputNum:D}, {digitalInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Configures the analog current control input.
            /// </summary>
            public void DriveAnalogCurrentControlConfigureInput(int axis, long analogInputNum, long digitalInputNum, double inputScale, double inputOffset, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlConfigureInput(@{axis}, {analogInputNum:D}, {digitalInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Configures the analog current control input.
            /// </summary>
            public void DriveAnalogCurrentControlConfigureInput(string axis, long analogInputNum, long digitalInputNum, double inputScale, double inputOffset, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlConfigureInput({axis}, {analogInputNum:D}, {digitalInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Configures the analog current control input.
            /// </summary>
            public void DriveAnalogCurrentControlConfigureInput(int axis, long analogInputNum, long digitalInputNum, double inputScale, double inputOffset, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlConfigureInput(@{axis}, {analogInputNum:D}, {digitalInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Configures the analog current control input.
            /// </summary>
            public void DriveAnalogCurrentControlConfigureInput(string axis, long analogInputNum, long digitalInputNum, double inputScale, double inputOffset, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlConfigureInput({axis}, {analogInputNum:D}, {digitalInputNum:D}, {inputScale:G17}, {inputOffset:G17})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Disables analog current control.
            /// </summary>
            public void DriveAnalogCurrentControlOff(int axis)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                // This command carries only the axis. The index overloads put "@" before the
                // index, and the name overloads send the bare name.
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlOff(@{axis})");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Disables analog current control.
            /// </summary>
            public void DriveAnalogCurrentControlOff(string axis)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlOff({axis})");
                commandExecuter.Execute(commandMessage);
            }
            /// <summary>
            /// Disables analog current control.
            /// </summary>
            public void DriveAnalogCurrentControlOff(int axis, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlOff(@{axis})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Disables analog current control.
            /// </summary>
            public void DriveAnalogCurrentControlOff(string axis, int executionTaskIndex)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlOff({axis})");
                commandExecuter.Execute(commandMessage, executionTaskIndex);
            }
            /// <summary>
            /// Disables analog current control.
            /// </summary>
            public void DriveAnalogCurrentControlOff(int axis, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlOff(@{axis})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Disables analog current control.
            /// </summary>
            public void DriveAnalogCurrentControlOff(string axis, string executionTaskName)
            {
                refreshableAxisSet.Value.ValidateAxisName(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlOff({axis})");
                commandExecuter.Execute(commandMessage, executionTaskName);
            }
            /// <summary>
            /// Enables analog current control.
            /// </summary>
            public void DriveAnalogCurrentControlOn(int axis)
            {
                // Only the basic overload, with no task argument, is shown for this command. It
                // sends the command to the executer's default task.
                refreshableAxisSet.Value.ValidateAxisIndex(axis);
                string commandMessage = FormattableString.Invariant($"DriveAnalogCurrentControlOn(@{axis})");
                commandExecuter.Execute(commandMessage);
            }
        }
    }
}
