using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands : ICommandExecuter
    {
        public sealed partial class PsoCommands
        {
			/// <summary>
			/// Configure optional PWM state control functions.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="driveArrayStartAddress">Starting index of drive array. Valid range is from 0 to 999999999</param>
			/// <param name="numberOfPoints">The number of drive array points to use during the execution of the PSO waveform. Valid range is from 0 to 2147483647</param>
			/// <param name="enableRepeat">Flag controlling repeat/terminate. 0 = Terminate PWM state control on completion of waveform 1 = Repeat waveform execution indefinitely</param>
			public void PsoWaveformConfigurePwmOnTimes(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat)
			{
				// The axis is checked before the command text is built, so an unknown axis throws
				// here and nothing is sent. The numeric arguments get no range check on this side.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// The string axis is written as given and the int overload writes "@" before the
				// index, so the text the command receives tells a name from an index. For example,
				// axis 2 gives "PsoWaveformConfigurePwmOnTimes(@2, 0, 10, 1)".
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmOnTimes({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				// Execute is called only after the axis check and formatting have both succeeded.
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Configure optional PWM state control functions.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="driveArrayStartAddress">Starting index of drive array. Valid range is from 0 to 999999999</param>
			/// <param name="numberOfPoints">The number of drive array points to use during the execution of the PSO waveform. Valid range is from 0 to 2147483647</param>
			/// <param name="enableRepeat">Flag controlling repeat/terminate. 0 = Terminate PWM state control on completion of waveform 1 = Repeat waveform execution indefinitely</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformConfigurePwmOnTimes(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// This overload builds the same text as the one without a task argument. It
				// differs only in which task Execute is given.
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmOnTimes({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Configure optional PWM state control functions.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="driveArrayStartAddress">Starting index of drive array. Valid range is from 0 to 999999999</param>
			/// <param name="numberOfPoints">The number of drive array points to use during the execution of the PSO waveform. Valid range is from 0 to 2147483647</param>
			/// <param name="enableRepeat">Flag controlling repeat/terminate. 0 = Terminate PWM state control on completion of waveform 1 = Repeat waveform execution indefinitely</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformConfigurePwmOnTimes(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, int executionTaskIndex)
			{
				// The index is checked against the current axis set, so the "@" form is sent only
				// for an index that set accepts.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmOnTimes(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Configure optional PWM state control functions.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="driveArrayStartAddress">Starting index of drive array. Valid range is from 0 to 999999999</param>
			/// <param name="numberOfPoints">The number of drive array points to use during the execution of the PSO waveform. Valid range is from 0 to 2147483647</param>
			/// <param name="enableRepeat">Flag controlling repeat/terminate. 0 = Terminate PWM state control on completion of waveform 1 = Repeat waveform execution indefinitely</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformConfigurePwmOnTimes(string axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmOnTimes({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Configure optional PWM state control functions.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="driveArrayStartAddress">Starting index of drive array. Valid range is from 0 to 999999999</param>
			/// <param name="numberOfPoints">The number of drive array points to use during the execution of the PSO waveform. Valid range is from 0 to 2147483647</param>
			/// <param name="enableRepeat">Flag controlling repeat/terminate. 0 = Terminate PWM state control on completion of waveform 1 = Repeat waveform execution indefinitely</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformConfigurePwmOnTimes(int axis, long driveArrayStartAddress, long numberOfPoints, long enableRepeat, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmOnTimes(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Set the total duration of the PWM state control wavefrom.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="totalTime">The dwell time of a waveform state, in units of seconds. Valid range is from 0 to 1000000000</param>
			public void PsoWaveformConfigurePwmTotalTime(int axis, double totalTime)
			{
				// Only the axis is checked here. A negative totalTime, or one above the documented
				// range, is still sent.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// G17 writes enough digits to round-trip the double exactly, so the controller
				// receives the same value. For example, 0.1 is written as "0.10000000000000001".
				// Invariant culture keeps the decimal separator a period on every machine.
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmTotalTime(@{axis}, {totalTime:G17})");
				// The overload without a task argument leaves the choice of task to the executer.
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Set the total duration of the PWM state control wavefrom.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="totalTime">The dwell time of a waveform state, in units of seconds. Valid range is from 0 to 1000000000</param>
			public void PsoWaveformConfigurePwmTotalTime(string axis, double totalTime)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmTotalTime({axis}, {totalTime:G17})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Set the total duration of the PWM state control wavefrom.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="totalTime">The dwell time of a waveform state, in units of seconds. Valid range is from 0 to 1000000000</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformConfigurePwmTotalTime(int axis, double totalTime, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmTotalTime(@{axis}, {totalTime:G17})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Set the total duration of the PWM state control wavefrom.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="totalTime">The dwell time of a waveform state, in units of seconds. Valid range is from 0 to 1000000000</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformConfigurePwmTotalTime(string axis, double totalTime, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmTotalTime({axis}, {totalTime:G17})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Set the total duration of the PWM state control wavefrom.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="totalTime">The dwell time of a waveform state, in units of seconds. Valid range is from 0 to 1000000000</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformConfigurePwmTotalTime(int axis, double totalTime, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmTotalTime(@{axis}, {totalTime:G17})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Set the total duration of the PWM state control wavefrom.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="totalTime">The dwell time of a waveform state, in units of seconds. Valid range is from 0 to 1000000000</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformConfigurePwmTotalTime(string axis, double totalTime, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformConfigurePwmTotalTime({axis}, {totalTime:G17})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Configure the delay mode for the PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="delayMode">Delay mode for the PWM state control waveform. 0 = None. No delay applied on PwmTransitenRisingEdge signal. 1 = Anachronous. PWM state control output refreshed using current PwmTransitenRisingEdge input. 2 = Synchronous. PWM state control output refreshed using buffered PwmTransitenRisingEdge input.</param>
			public void PsoWaveformExternalSyncConfigureDelayMode(int axis, PsoWaveformExternalSyncDelayMode delayMode)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Enum.IsDefined rejects any integer cast to the enum that has no named member, so
				// the command never carries an undefined mode number. The check runs after the
				// axis check, so a bad axis is reported first.
				if (!Enum.IsDefined(typeof(PsoWaveformExternalSyncDelayMode), delayMode))
				{
					// The value is cast to long so the message shows the raw number. Formatting
					// the enum itself would print just the number anyway when it has no name.
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(delayMode), (long)delayMode, typeof(PsoWaveformExternalSyncDelayMode)));
				}

				// The "D" format writes the enum as its underlying integer, not its name, because
				// the command takes the numeric mode.
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncConfigureDelayMode(@{axis}, {delayMode:D})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Configure the delay mode for the PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="delayMode">Delay mode for the PWM state control waveform. 0 = None. No delay applied on PwmTransitenRisingEdge signal. 1 = Anachronous. PWM state control output refreshed using current PwmTransitenRisingEdge input. 2 = Synchronous. PWM state control output refreshed using buffered PwmTransitenRisingEdge input.</param>
			public void PsoWaveformExternalSyncConfigureDelayMode(string axis, PsoWaveformExternalSyncDelayMode delayMode)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(PsoWaveformExternalSyncDelayMode), delayMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(delayMode), (long)delayMode, typeof(PsoWaveformExternalSyncDelayMode)));
				}

				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncConfigureDelayMode({axis}, {delayMode:D})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Configure the delay mode for the PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="delayMode">Delay mode for the PWM state control waveform. 0 = None. No delay applied on PwmTransitenRisingEdge signal. 1 = Anachronous. PWM state control output refreshed using current PwmTransitenRisingEdge input. 2 = Synchronous. PWM state control output refreshed using buffered PwmTransitenRisingEdge input.</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncConfigureDelayMode(int axis, PsoWaveformExternalSyncDelayMode delayMode, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(PsoWaveformExternalSyncDelayMode), delayMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(delayMode), (long)delayMode, typeof(PsoWaveformExternalSyncDelayMode)));
				}

				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncConfigureDelayMode(@{axis}, {delayMode:D})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Configure the delay mode for the PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="delayMode">Delay mode for the PWM state control waveform. 0 = None. No delay applied on PwmTransitenRisingEdge signal. 1 = Anachronous. PWM state control output refreshed using current PwmTransitenRisingEdge input. 2 = Synchronous. PWM state control output refreshed using buffered PwmTransitenRisingEdge input.</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncConfigureDelayMode(string axis, PsoWaveformExternalSyncDelayMode delayMode, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(PsoWaveformExternalSyncDelayMode), delayMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(delayMode), (long)delayMode, typeof(PsoWaveformExternalSyncDelayMode)));
				}

				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncConfigureDelayMode({axis}, {delayMode:D})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Configure the delay mode for the PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="delayMode">Delay mode for the PWM state control waveform. 0 = None. No delay applied on PwmTransitenRisingEdge signal. 1 = Anachronous. PWM state control output refreshed using current PwmTransitenRisingEdge input. 2 = Synchronous. PWM state control output refreshed using buffered PwmTransitenRisingEdge input.</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncConfigureDelayMode(int axis, PsoWaveformExternalSyncDelayMode delayMode, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(PsoWaveformExternalSyncDelayMode), delayMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(delayMode), (long)delayMode, typeof(PsoWaveformExternalSyncDelayMode)));
				}

				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncConfigureDelayMode(@{axis}, {delayMode:D})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Configure the delay mode for the PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="delayMode">Delay mode for the PWM state control waveform. 0 = None. No delay applied on PwmTransitenRisingEdge signal. 1 = Anachronous. PWM state control output refreshed using current PwmTransitenRisingEdge input. 2 = Synchronous. PWM state control output refreshed using buffered PwmTransitenRisingEdge input.</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncConfigureDelayMode(string axis, PsoWaveformExternalSyncDelayMode delayMode, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(PsoWaveformExternalSyncDelayMode), delayMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(delayMode), (long)delayMode, typeof(PsoWaveformExternalSyncDelayMode)));
				}

				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncConfigureDelayMode({axis}, {delayMode:D})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Turn PSO waveform external signal outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			public void PsoWaveformExternalSyncOff(int axis)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// This command carries no arguments other than the axis.
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOff(@{axis})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Turn PSO waveform external signal outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			public void PsoWaveformExternalSyncOff(string axis)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOff({axis})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Turn PSO waveform external signal outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncOff(int axis, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOff(@{axis})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Turn PSO waveform external signal outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncOff(string axis, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOff({axis})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Turn PSO waveform external signal outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncOff(int axis, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOff(@{axis})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Turn PSO waveform external signal outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncOff(string axis, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOff({axis})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Turn on PSO waveform external signal outputs.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			public void PsoWaveformExternalSyncOn(int axis)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOn(@{axis})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Turn on PSO waveform external signal outputs.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			public void PsoWaveformExternalSyncOn(string axis)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOn({axis})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Turn on PSO waveform external signal outputs.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncOn(int axis, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOn(@{axis})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Turn on PSO waveform external signal outputs.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncOn(string axis, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOn({axis})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Turn on PSO waveform external signal outputs.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncOn(int axis, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOn(@{axis})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Turn on PSO waveform external signal outputs.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformExternalSyncOn(string axis, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformExternalSyncOn({axis})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Turn PSO waveform outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			public void PsoWaveformOff(int axis)
			{
				// The Off and On commands build the same shape of text. Only the command name
				// changes.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOff(@{axis})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Turn PSO waveform outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			public void PsoWaveformOff(string axis)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOff({axis})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Turn PSO waveform outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformOff(int axis, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOff(@{axis})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Turn PSO waveform outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformOff(string axis, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOff({axis})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Turn PSO waveform outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformOff(int axis, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOff(@{axis})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Turn PSO waveform outputs off.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformOff(string axis, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOff({axis})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Turn PSO waveform outputs on.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			public void PsoWaveformOn(int axis)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOn(@{axis})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Turn PSO waveform outputs on.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			public void PsoWaveformOn(string axis)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOn({axis})");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Turn PSO waveform outputs on.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformOn(int axis, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOn(@{axis})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Turn PSO waveform outputs on.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformOn(string axis, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOn({axis})");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Turn PSO waveform outputs on.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformOn(int axis, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOn(@{axis})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Turn PSO waveform outputs on.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformOn(string axis, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string commandResult = FormattableString.Invariant($"PsoWaveformOn({axis})");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
			/// <summary>
			/// Configure axis scaling of a PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="scalingMode">Scaling mode to apply to the waveform. 0 = None 1 = Linear</param>
			/// <param name="scalingInput">Input source to use when sclaing the waveform. 0 = Constant</param>
			/// <param name="inputRange">Input range for scaling range {Minimum, Maximum}</param>
			/// <param name="scaleFactorRange">Scale factor range input range {Minimum, Maximum}</param>
			public void PsoWaveformScalingConfigure(int axis, PsoWaveformScalingMode scalingMode, PsoWaveformScalingInput scalingInput, double[] inputRange, double[] scaleFactorRange)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Both enums are checked before the arrays. An undefined enum value is reported
				// ahead of a null array.
				if (!Enum.IsDefined(typeof(PsoWaveformScalingMode), scalingMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingMode), (long)scalingMode, typeof(PsoWaveformScalingMode)));
				}
				if (!Enum.IsDefined(typeof(PsoWaveformScalingInput), scalingInput))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingInput), (long)scalingInput, typeof(PsoWaveformScalingInput)));
				}
				// The arrays are dereferenced only when the command text is built, so a null array
				// has to be caught first. Otherwise the failure would come from Select and not
				// from a named ArgumentNullException.
				if (inputRange is null)
				{
					throw new ArgumentNullException(nameof(inputRange));
				}
				if (scaleFactorRange is null)
				{
					throw new ArgumentNullException(nameof(scaleFactorRange));
				}

				// Each array element is formatted invariantly on its own, so a decimal comma never
				// appears inside the list. The arrays are joined with ", " inside square brackets.
				// For example, inputRange {0, 10.5} gives "[0, 10.5]". An empty array gives "[]",
				// and this method does not check the length or the order of the elements.
				string commandResult = FormattableString.Invariant($"PsoWaveformScalingConfigure(@{axis}, {scalingMode:D}, {scalingInput:D}, [{string.Join(", ", inputRange.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", scaleFactorRange.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Configure axis scaling of a PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="scalingMode">Scaling mode to apply to the waveform. 0 = None 1 = Linear</param>
			/// <param name="scalingInput">Input source to use when sclaing the waveform. 0 = Constant</param>
			/// <param name="inputRange">Input range for scaling range {Minimum, Maximum}</param>
			/// <param name="scaleFactorRange">Scale factor range input range {Minimum, Maximum}</param>
			public void PsoWaveformScalingConfigure(string axis, PsoWaveformScalingMode scalingMode, PsoWaveformScalingInput scalingInput, double[] inputRange, double[] scaleFactorRange)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(PsoWaveformScalingMode), scalingMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingMode), (long)scalingMode, typeof(PsoWaveformScalingMode)));
				}
				if (!Enum.IsDefined(typeof(PsoWaveformScalingInput), scalingInput))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingInput), (long)scalingInput, typeof(PsoWaveformScalingInput)));
				}
				if (inputRange is null)
				{
					throw new ArgumentNullException(nameof(inputRange));
				}
				if (scaleFactorRange is null)
				{
					throw new ArgumentNullException(nameof(scaleFactorRange));
				}

				// The text is built the same way as in the index overload. The axis name goes in
				// without the "@" prefix.
				string commandResult = FormattableString.Invariant($"PsoWaveformScalingConfigure({axis}, {scalingMode:D}, {scalingInput:D}, [{string.Join(", ", inputRange.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", scaleFactorRange.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandResult);
			}
			/// <summary>
			/// Configure axis scaling of a PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="scalingMode">Scaling mode to apply to the waveform. 0 = None 1 = Linear</param>
			/// <param name="scalingInput">Input source to use when sclaing the waveform. 0 = Constant</param>
			/// <param name="inputRange">Input range for scaling range {Minimum, Maximum}</param>
			/// <param name="scaleFactorRange">Scale factor range input range {Minimum, Maximum}</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformScalingConfigure(int axis, PsoWaveformScalingMode scalingMode, PsoWaveformScalingInput scalingInput, double[] inputRange, double[] scaleFactorRange, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(PsoWaveformScalingMode), scalingMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingMode), (long)scalingMode, typeof(PsoWaveformScalingMode)));
				}
				if (!Enum.IsDefined(typeof(PsoWaveformScalingInput), scalingInput))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingInput), (long)scalingInput, typeof(PsoWaveformScalingInput)));
				}
				if (inputRange is null)
				{
					throw new ArgumentNullException(nameof(inputRange));
				}
				if (scaleFactorRange is null)
				{
					throw new ArgumentNullException(nameof(scaleFactorRange));
				}

				string commandResult = FormattableString.Invariant($"PsoWaveformScalingConfigure(@{axis}, {scalingMode:D}, {scalingInput:D}, [{string.Join(", ", inputRange.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", scaleFactorRange.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Configure axis scaling of a PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="scalingMode">Scaling mode to apply to the waveform. 0 = None 1 = Linear</param>
			/// <param name="scalingInput">Input source to use when sclaing the waveform. 0 = Constant</param>
			/// <param name="inputRange">Input range for scaling range {Minimum, Maximum}</param>
			/// <param name="scaleFactorRange">Scale factor range input range {Minimum, Maximum}</param>
			/// <param name="executionTaskIndex">The execution task to execute the command on.</param>
			public void PsoWaveformScalingConfigure(string axis, PsoWaveformScalingMode scalingMode, PsoWaveformScalingInput scalingInput, double[] inputRange, double[] scaleFactorRange, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(PsoWaveformScalingMode), scalingMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingMode), (long)scalingMode, typeof(PsoWaveformScalingMode)));
				}
				if (!Enum.IsDefined(typeof(PsoWaveformScalingInput), scalingInput))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingInput), (long)scalingInput, typeof(PsoWaveformScalingInput)));
				}
				if (inputRange is null)
				{
					throw new ArgumentNullException(nameof(inputRange));
				}
				if (scaleFactorRange is null)
				{
					throw new ArgumentNullException(nameof(scaleFactorRange));
				}

				string commandResult = FormattableString.Invariant($"PsoWaveformScalingConfigure({axis}, {scalingMode:D}, {scalingInput:D}, [{string.Join(", ", inputRange.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", scaleFactorRange.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandResult, executionTaskIndex);
			}
			/// <summary>
			/// Configure axis scaling of a PWM state control waveform.
			/// </summary>
			/// <param name="axis">Axis to execute the waveform on</param>
			/// <param name="scalingMode">Scaling mode to apply to the waveform. 0 = None 1 = Linear</param>
			/// <param name="scalingInput">Input source to use when sclaing the waveform. 0 = Constant</param>
			/// <param name="inputRange">Input range for scaling range {Minimum, Maximum}</param>
			/// <param name="scaleFactorRange">Scale factor range input range {Minimum, Maximum}</param>
			/// <param name="executionTaskName">The name of the execution task to execute the command on.</param>
			public void PsoWaveformScalingConfigure(int axis, PsoWaveformScalingMode scalingMode, PsoWaveformScalingInput scalingInput, double[] inputRange, double[] scaleFactorRange, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(PsoWaveformScalingMode), scalingMode))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingMode), (long)scalingMode, typeof(PsoWaveformScalingMode)));
				}
				if (!Enum.IsDefined(typeof(PsoWaveformScalingInput), scalingInput))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(scalingInput), (long)scalingInput, typeof(PsoWaveformScalingInput)));
				}
				if (inputRange is null)
				{
					throw new ArgumentNullException(nameof(inputRange));
				}
				if (scaleFactorRange is null)
				{
					throw new ArgumentNullException(nameof(scaleFactorRange));
				}

				string commandResult = FormattableString.Invariant($"PsoWaveformScalingConfigure(@{axis}, {scalingMode:D}, {scalingInput:D}, [{string.Join(", ", inputRange.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", scaleFactorRange.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandResult, executionTaskName);
			}
		}
    }
}
