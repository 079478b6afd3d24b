// WARNING: This is a generated file, and may have manual changes erased during regeneration.
// Generator: DotNetCommandSetGenerator

using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
	public sealed partial class CommandQueueCommands
	{
		public sealed partial class PsoCommands
		{
			/// <summary>
			/// Waveform Output Configure Delay
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="delayTime">
			/// Waveform delay time in milliseconds
			/// </param>
			public void PsoWaveformConfigureDelay(String axis, double delayTime)
			{
				// Validation runs before the command string is built, so a name the current axis
				// set rejects never reaches the executer.
				refreshableAxisSet.Value.ValidateAxisName(axis);

				// G17 writes enough digits for the double to round-trip exactly, and Invariant
				// forces '.' as the decimal separator whatever the thread culture is. For example,
				// 0.1 becomes "0.10000000000000001".
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigureDelay({axis}, {delayTime:G17})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Mode
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="waveformMode"> </param>
			public void PsoWaveformConfigureMode(Int32 axis, PsoWaveformMode waveformMode)
			{
				// The index form of this overload validates an index instead of a name. The
				// matching command text uses "@" followed by the number.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// The check runs after axis validation, so an invalid axis is reported before an
				// invalid enum value.
				if (!Enum.IsDefined(typeof(PsoWaveformMode), waveformMode))
				{
					// The value is cast to Int32 for the exception message. The command itself
					// sends it cast to Int64.
					throw new InvalidEnumArgumentException(nameof(waveformMode), (Int32)waveformMode, typeof(PsoWaveformMode));
				}

				// The '@' prefix marks the axis as an index, for example axis 2 gives
				// "PsoWaveformConfigureMode(@2, ...)". The enum is sent as its integer value in D
				// format.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigureMode(@{axis}, {(Int64)waveformMode:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Mode
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="waveformMode"> </param>
			public void PsoWaveformConfigureMode(String axis, PsoWaveformMode waveformMode)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(PsoWaveformMode), waveformMode))
				{
					throw new InvalidEnumArgumentException(nameof(waveformMode), (Int32)waveformMode, typeof(PsoWaveformMode));
				}

				// The axis name is inserted as given, with no prefix and no quoting. Its only
				// check is the validation above.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigureMode({axis}, {(Int64)waveformMode:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Array Counts Event Mode
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="driveArrayStartAddress">
			/// First element in waveform array buffer
			/// </param>
			/// <param name="numberOfPoints">
			/// Maximum number of elements in waveform array
			/// </param>
			/// <param name="enableRepeat">
			/// Enable array repeat mode
			/// </param>
			public void PsoWaveformConfigurePulseArrayCounts(Int32 axis, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 enableRepeat)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// The Int64 arguments are written with D, so they appear as plain decimal integers
				// with no group separators, for example "@0, 10, 5, 1". These values are not
				// range-checked on this side.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseArrayCounts(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Array Counts Event Mode
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="driveArrayStartAddress">
			/// First element in waveform array buffer
			/// </param>
			/// <param name="numberOfPoints">
			/// Maximum number of elements in waveform array
			/// </param>
			/// <param name="enableRepeat">
			/// Enable array repeat mode
			/// </param>
			public void PsoWaveformConfigurePulseArrayCounts(String axis, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 enableRepeat)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				// The name overload sends the same arguments as the index overload. Only the axis
				// token differs.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseArrayCounts({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Array On Times
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="driveArrayStartAddress">
			/// First element in waveform array buffer
			/// </param>
			/// <param name="numberOfPoints">
			/// Maximum number of elements in waveform array
			/// </param>
			/// <param name="enableRepeat">
			/// Enable array repeat mode
			/// </param>
			public void PsoWaveformConfigurePulseArrayOnTimes(Int32 axis, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 enableRepeat)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseArrayOnTimes(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Array On Times
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="driveArrayStartAddress">
			/// First element in waveform array buffer
			/// </param>
			/// <param name="numberOfPoints">
			/// Maximum number of elements in waveform array
			/// </param>
			/// <param name="enableRepeat">
			/// Enable array repeat mode
			/// </param>
			public void PsoWaveformConfigurePulseArrayOnTimes(String axis, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 enableRepeat)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseArrayOnTimes({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Array Total Times
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="driveArrayStartAddress">
			/// First element in waveform array buffer
			/// </param>
			/// <param name="numberOfPoints">
			/// Maximum number of elements in waveform array
			/// </param>
			/// <param name="enableRepeat">
			/// Enable array repeat mode
			/// </param>
			public void PsoWaveformConfigurePulseArrayTotalTimes(Int32 axis, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 enableRepeat)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseArrayTotalTimes(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Array Total Times
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="driveArrayStartAddress">
			/// First element in waveform array buffer
			/// </param>
			/// <param name="numberOfPoints">
			/// Maximum number of elements in waveform array
			/// </param>
			/// <param name="enableRepeat">
			/// Enable array repeat mode
			/// </param>
			public void PsoWaveformConfigurePulseArrayTotalTimes(String axis, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 enableRepeat)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseArrayTotalTimes({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Event Queue
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="maxQueuedEvents">
			/// Max pulse/AO events in queue
			/// </param>
			public void PsoWaveformConfigurePulseEventQueue(Int32 axis, Int64 maxQueuedEvents)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// maxQueuedEvents is sent unchecked, so zero and negative values are passed
				// through to the controller as they are.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseEventQueue(@{axis}, {maxQueuedEvents:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Event Queue
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="maxQueuedEvents">
			/// Max pulse/AO events in queue
			/// </param>
			public void PsoWaveformConfigurePulseEventQueue(String axis, Int64 maxQueuedEvents)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseEventQueue({axis}, {maxQueuedEvents:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Fixed Pulse Count A
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="pulseCount">
			/// Number of pulses to fire
			/// </param>
			public void PsoWaveformConfigurePulseFixedCount(Int32 axis, Int64 pulseCount)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseFixedCount(@{axis}, {pulseCount:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Fixed Pulse Count A
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="pulseCount">
			/// Number of pulses to fire
			/// </param>
			public void PsoWaveformConfigurePulseFixedCount(String axis, Int64 pulseCount)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseFixedCount({axis}, {pulseCount:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Fixed Pulse On Time
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="onTime">
			/// On time in milliseconds
			/// </param>
			public void PsoWaveformConfigurePulseFixedOnTime(Int32 axis, double onTime)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// The time in milliseconds is sent with G17, so the exact double value is kept.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseFixedOnTime(@{axis}, {onTime:G17})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Fixed Pulse On Time
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="onTime">
			/// On time in milliseconds
			/// </param>
			public void PsoWaveformConfigurePulseFixedOnTime(String axis, double onTime)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseFixedOnTime({axis}, {onTime:G17})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Fixed Pulse Total Time
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="totalTime">
			/// Total time in milliseconds
			/// </param>
			public void PsoWaveformConfigurePulseFixedTotalTime(Int32 axis, double totalTime)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseFixedTotalTime(@{axis}, {totalTime:G17})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Fixed Pulse Total Time
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="totalTime">
			/// Total time in milliseconds
			/// </param>
			public void PsoWaveformConfigurePulseFixedTotalTime(String axis, double totalTime)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseFixedTotalTime({axis}, {totalTime:G17})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Mask
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="pulseMask">
			/// Suppress waveform output
			/// </param>
			public void PsoWaveformConfigurePulseMask(Int32 axis, Int64 pulseMask)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// pulseMask is sent as a whole integer. Any bit meaning is left to the controller.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseMask(@{axis}, {pulseMask:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Mask
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="pulseMask">
			/// Suppress waveform output
			/// </param>
			public void PsoWaveformConfigurePulseMask(String axis, Int64 pulseMask)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseMask({axis}, {pulseMask:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Truncation
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="preventTruncation">
			/// Prevent pulse truncation when reversing direction
			/// </param>
			public void PsoWaveformConfigurePulseTruncation(Int32 axis, Int64 preventTruncation)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// preventTruncation is an Int64 flag rather than a bool, and it is sent as its
				// decimal number.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseTruncation(@{axis}, {preventTruncation:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Pulse Truncation
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="preventTruncation">
			/// Prevent pulse truncation when reversing direction
			/// </param>
			public void PsoWaveformConfigurePulseTruncation(String axis, Int64 preventTruncation)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePulseTruncation({axis}, {preventTruncation:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure PWM On Times
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="driveArrayStartAddress">
			/// First element in waveform array buffer
			/// </param>
			/// <param name="numberOfPoints">
			/// Maximum number of elements in array
			/// </param>
			/// <param name="enableRepeat">
			/// Enable array repeat mode
			/// </param>
			public void PsoWaveformConfigurePwmOnTimes(Int32 axis, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 enableRepeat)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePwmOnTimes(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure PWM On Times
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="driveArrayStartAddress">
			/// First element in waveform array buffer
			/// </param>
			/// <param name="numberOfPoints">
			/// Maximum number of elements in array
			/// </param>
			/// <param name="enableRepeat">
			/// Enable array repeat mode
			/// </param>
			public void PsoWaveformConfigurePwmOnTimes(String axis, Int64 driveArrayStartAddress, Int64 numberOfPoints, Int64 enableRepeat)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePwmOnTimes({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure PWM Total Time
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="totalTime">
			/// Total time
			/// </param>
			public void PsoWaveformConfigurePwmTotalTime(Int32 axis, double totalTime)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// totalTime is sent exactly as given. NaN or infinity would be written as the
				// invariant text "NaN" or "Infinity", because nothing here checks for them.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePwmTotalTime(@{axis}, {totalTime:G17})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure PWM Total Time
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="totalTime">
			/// Total time
			/// </param>
			public void PsoWaveformConfigurePwmTotalTime(String axis, double totalTime)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformConfigurePwmTotalTime({axis}, {totalTime:G17})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure External Sync Delay Mode
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="delayMode"> </param>
			public void PsoWaveformExternalSyncConfigureDelayMode(Int32 axis, PsoWaveformExternalSyncDelayMode delayMode)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// An undefined delay mode throws before any command is sent.
				if (!Enum.IsDefined(typeof(PsoWaveformExternalSyncDelayMode), delayMode))
				{
					throw new InvalidEnumArgumentException(nameof(delayMode), (Int32)delayMode, typeof(PsoWaveformExternalSyncDelayMode));
				}

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformExternalSyncConfigureDelayMode(@{axis}, {(Int64)delayMode:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure External Sync Delay Mode
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="delayMode"> </param>
			public void PsoWaveformExternalSyncConfigureDelayMode(String axis, PsoWaveformExternalSyncDelayMode delayMode)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(PsoWaveformExternalSyncDelayMode), delayMode))
				{
					throw new InvalidEnumArgumentException(nameof(delayMode), (Int32)delayMode, typeof(PsoWaveformExternalSyncDelayMode));
				}

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformExternalSyncConfigureDelayMode({axis}, {(Int64)delayMode:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Turn Off Waveform Using External Sync
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformExternalSyncOff(Int32 axis)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// This command carries only the axis token, so the axis check is the only
				// validation it has.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformExternalSyncOff(@{axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Turn Off Waveform Using External Sync
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformExternalSyncOff(String axis)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformExternalSyncOff({axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Turn On Waveform (External Sync Mode)
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformExternalSyncOn(Int32 axis)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformExternalSyncOn(@{axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Turn On Waveform (External Sync Mode)
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformExternalSyncOn(String axis)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformExternalSyncOn({axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Turn Off Waveform Table
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformOff(Int32 axis)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// This command turns off the waveform, using only the axis index.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformOff(@{axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Turn Off Waveform Table
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformOff(String axis)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformOff({axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Turn On Waveform (Run Mode)
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformOn(Int32 axis)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformOn(@{axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Turn On Waveform (Run Mode)
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformOn(String axis)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformOn({axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Independent Scaling
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="scalingMode"> </param>
			/// <param name="scalingInput"> </param>
			/// <param name="inputRange">
			/// [in] range to detect motion events from, [1] scale factor to apply to midpoint
			/// </param>
			/// <param name="scaleFactorRange">
			/// [0] lower boundary for scale factor [1] upper boundary for scale factor
			/// </param>
			public void PsoWaveformScalingConfigure(Int32 axis, PsoWaveformScalingMode scalingMode, PsoWaveformScalingInput scalingInput, double[] inputRange, double[] scaleFactorRange)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// Enum.IsDefined rejects values that are not named members, such as a cast
				// integer. Without this check, an out-of-range mode would be written into the
				// command as a bare number.
				if (!Enum.IsDefined(typeof(PsoWaveformScalingMode), scalingMode))
				{
					throw new InvalidEnumArgumentException(nameof(scalingMode), (Int32)scalingMode, typeof(PsoWaveformScalingMode));
				}
				if (!Enum.IsDefined(typeof(PsoWaveformScalingInput), scalingInput))
				{
					throw new InvalidEnumArgumentException(nameof(scalingInput), (Int32)scalingInput, typeof(PsoWaveformScalingInput));
				}
				// Both arrays are checked before any text is built, so a null array throws
				// ArgumentNullException and nothing reaches the executer. The array lengths are
				// not checked here.
				if (inputRange == null)
				{
					throw new ArgumentNullException(nameof(inputRange));
				}
				if (scaleFactorRange == null)
				{
					throw new ArgumentNullException(nameof(scaleFactorRange));
				}

				// The two enums are formatted with :D, which writes their underlying integer
				// value, so the command string gets the same number as the (Int64) casts produce
				// in the other methods. Each array element is formatted with G17 under invariant
				// culture and the elements are joined with ", " inside brackets. For example,
				// {0.5, 2} becomes "[0.5, 2]". An empty array is sent as "[]", because only null
				// is rejected above.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformScalingConfigure(@{axis}, {scalingMode:D}, {scalingInput:D}, [{String.Join(", ", inputRange.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", scaleFactorRange.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Configure Independent Scaling
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="scalingMode"> </param>
			/// <param name="scalingInput"> </param>
			/// <param name="inputRange">
			/// [in] range to detect motion events from, [1] scale factor to apply to midpoint
			/// </param>
			/// <param name="scaleFactorRange">
			/// [0] lower boundary for scale factor [1] upper boundary for scale factor
			/// </param>
			public void PsoWaveformScalingConfigure(String axis, PsoWaveformScalingMode scalingMode, PsoWaveformScalingInput scalingInput, double[] inputRange, double[] scaleFactorRange)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(PsoWaveformScalingMode), scalingMode))
				{
					throw new InvalidEnumArgumentException(nameof(scalingMode), (Int32)scalingMode, typeof(PsoWaveformScalingMode));
				}
				if (!Enum.IsDefined(typeof(PsoWaveformScalingInput), scalingInput))
				{
					throw new InvalidEnumArgumentException(nameof(scalingInput), (Int32)scalingInput, typeof(PsoWaveformScalingInput));
				}
				// The null checks run after the enum checks, so when several arguments are bad, an
				// undefined enum value is reported first.
				if (inputRange == null)
				{
					throw new ArgumentNullException(nameof(inputRange));
				}
				if (scaleFactorRange == null)
				{
					throw new ArgumentNullException(nameof(scaleFactorRange));
				}

				// The array text is built in the same way as in the index overload, so an empty
				// array becomes "[]". The axis name is written without the '@' prefix, and that
				// prefix is how the index overloads mark a numeric axis.
				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformScalingConfigure({axis}, {scalingMode:D}, {scalingInput:D}, [{String.Join(", ", inputRange.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{String.Join(", ", scaleFactorRange.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Scaling Turn Off
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformScalingOff(Int32 axis)
			{
				// Scaling on and off are separate commands from PsoWaveformScalingConfigure, which
				// only sends the configuration.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformScalingOff(@{axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Scaling Turn Off
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformScalingOff(String axis)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformScalingOff({axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Scaling Turn On
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformScalingOn(Int32 axis)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformScalingOn(@{axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Waveform Scaling Turn On
			/// </summary>
			/// <param name="axis"> </param>
			public void PsoWaveformScalingOn(String axis)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWaveformScalingOn({axis})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// PSO Window Configure Start or End Array, and Number of Ranges
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			/// <param name="driveArrayStartAddress">
			/// First element in event array buffer
			/// </param>
			/// <param name="numberOfRanges">
			/// Maximum number of elements in array
			/// </param>
			/// <param name="enableRepeat">
			/// Enable array repeat mode
			/// </param>
			public void PsoWindowConfigureArrayRanges(Int32 axis, Int64 windowNumber, Int64 driveArrayStartAddress, Int64 numberOfRanges, Int64 enableRepeat)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// The window number, address, count and repeat flag are all passed through
				// unchecked as decimal integers.
				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureArrayRanges(@{axis}, {windowNumber:D}, {driveArrayStartAddress:D}, {numberOfRanges:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// PSO Window Configure Start or End Array, and Number of Ranges
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			/// <param name="driveArrayStartAddress">
			/// First element in event array buffer
			/// </param>
			/// <param name="numberOfRanges">
			/// Maximum number of elements in array
			/// </param>
			/// <param name="enableRepeat">
			/// Enable array repeat mode
			/// </param>
			public void PsoWindowConfigureArrayRanges(String axis, Int64 windowNumber, Int64 driveArrayStartAddress, Int64 numberOfRanges, Int64 enableRepeat)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureArrayRanges({axis}, {windowNumber:D}, {driveArrayStartAddress:D}, {numberOfRanges:D}, {enableRepeat:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Window Configure Array Update Direction
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			/// <param name="windowUpdateDirection"> </param>
			public void PsoWindowConfigureArrayUpdateDirection(Int32 axis, Int64 windowNumber, PsoWindowUpdateDirection windowUpdateDirection)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// The direction enum is validated here, but windowNumber is not.
				if (!Enum.IsDefined(typeof(PsoWindowUpdateDirection), windowUpdateDirection))
				{
					throw new InvalidEnumArgumentException(nameof(windowUpdateDirection), (Int32)windowUpdateDirection, typeof(PsoWindowUpdateDirection));
				}

				// The cast to Int64 makes the enum print as its number rather than its member
				// name.
				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureArrayUpdateDirection(@{axis}, {windowNumber:D}, {(Int64)windowUpdateDirection:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Window Configure Array Update Direction
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			/// <param name="windowUpdateDirection"> </param>
			public void PsoWindowConfigureArrayUpdateDirection(String axis, Int64 windowNumber, PsoWindowUpdateDirection windowUpdateDirection)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(PsoWindowUpdateDirection), windowUpdateDirection))
				{
					throw new InvalidEnumArgumentException(nameof(windowUpdateDirection), (Int32)windowUpdateDirection, typeof(PsoWindowUpdateDirection));
				}

				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureArrayUpdateDirection({axis}, {windowNumber:D}, {(Int64)windowUpdateDirection:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Window Configure Counter Reset Mode
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="optionsMask">
			/// [bits 0-7] position error, 16MSB = 0, 16LSB = 1 | [bits 8-10] axis setup type, 16MSB position error, 16LSB = 2, 32 = 6, 16MSB, rollover = 9, 16MSB, rollover and position error = 10 | [bits 11-13] reference type, 16MSB position error, 16LSB = 3, 32 = 7, rollover = 11, rollover and position error = 12 | [bits 14-16] comparative type, 16MSB position error = 4, 32 = 8, rollover = 13, rollover and position error = 14 | [bit 17-21] versus type position error = 5, rollover = 15
			/// </param>
			public void PsoWindowConfigureCounterReset(Int32 axis, Int64 optionsMask)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// optionsMask is sent as a single decimal number, so the bit fields described in
				// the param comment must already be combined by the caller.
				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureCounterReset(@{axis}, {optionsMask:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Window Configure Counter Reset Mode
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="optionsMask">
			/// [bits 0-7] position error, 16MSB = 0, 16LSB = 1 | [bits 8-10] axis setup type, 16MSB position error, 16LSB = 2, 32 = 6, 16MSB, rollover = 9, 16MSB, rollover and position error = 10 | [bits 11-13] reference type, 16MSB position error, 16LSB = 3, 32 = 7, rollover = 11, rollover and position error = 12 | [bits 14-16] comparative type, 16MSB position error = 4, 32 = 8, rollover = 13, rollover and position error = 14 | [bit 17-21] versus type position error = 5, rollover = 15
			/// </param>
			public void PsoWindowConfigureCounterReset(String axis, Int64 optionsMask)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureCounterReset({axis}, {optionsMask:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// PSO Window Configure Events
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="eventMode"> </param>
			public void PsoWindowConfigureEvents(Int32 axis, PsoWindowEventMode eventMode)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				if (!Enum.IsDefined(typeof(PsoWindowEventMode), eventMode))
				{
					throw new InvalidEnumArgumentException(nameof(eventMode), (Int32)eventMode, typeof(PsoWindowEventMode));
				}

				// The event mode is sent as its integer value after the IsDefined check.
				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureEvents(@{axis}, {(Int64)eventMode:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// PSO Window Configure Events
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="eventMode"> </param>
			public void PsoWindowConfigureEvents(String axis, PsoWindowEventMode eventMode)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(PsoWindowEventMode), eventMode))
				{
					throw new InvalidEnumArgumentException(nameof(eventMode), (Int32)eventMode, typeof(PsoWindowEventMode));
				}

				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureEvents({axis}, {(Int64)eventMode:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// PSO Window Configure with Fixed Start Range, End Range Events
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			/// <param name="lowerBound"> </param>
			/// <param name="upperBound"> </param>
			public void PsoWindowConfigureFixedRange(Int32 axis, Int64 windowNumber, Int64 lowerBound, Int64 upperBound)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// lowerBound and upperBound are not compared with each other, so their order is
				// passed on exactly as given.
				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureFixedRange(@{axis}, {windowNumber:D}, {lowerBound:D}, {upperBound:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// PSO Window Configure with Fixed Start Range, End Range Events
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			/// <param name="lowerBound"> </param>
			/// <param name="upperBound"> </param>
			public void PsoWindowConfigureFixedRange(String axis, Int64 windowNumber, Int64 lowerBound, Int64 upperBound)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureFixedRange({axis}, {windowNumber:D}, {lowerBound:D}, {upperBound:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Window Configure Input
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			/// <param name="input"> </param>
			/// <param name="reverseDirection">
			/// Flag to reverse counter behavior relative to physical encoder
			/// </param>
			public void PsoWindowConfigureInput(Int32 axis, Int64 windowNumber, PsoWindowInput input, Int64 reverseDirection)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// The input enum is checked, but reverseDirection is sent as a raw integer flag.
				if (!Enum.IsDefined(typeof(PsoWindowInput), input))
				{
					throw new InvalidEnumArgumentException(nameof(input), (Int32)input, typeof(PsoWindowInput));
				}

				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureInput(@{axis}, {windowNumber:D}, {(Int64)input:D}, {reverseDirection:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Window Configure Input
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			/// <param name="input"> </param>
			/// <param name="reverseDirection">
			/// Flag to reverse counter behavior relative to physical encoder
			/// </param>
			public void PsoWindowConfigureInput(String axis, Int64 windowNumber, PsoWindowInput input, Int64 reverseDirection)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				if (!Enum.IsDefined(typeof(PsoWindowInput), input))
				{
					throw new InvalidEnumArgumentException(nameof(input), (Int32)input, typeof(PsoWindowInput));
				}

				var commandExecuterInput = FormattableString.Invariant($"PsoWindowConfigureInput({axis}, {windowNumber:D}, {(Int64)input:D}, {reverseDirection:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Window Counter Set Value
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			/// <param name="value">
			/// Absolute counter value
			/// </param>
			public void PsoWindowCounterSetValue(Int32 axis, Int64 windowNumber, Int64 value)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// The value is sent as an absolute decimal Int64 and can be negative.
				var commandExecuterInput = FormattableString.Invariant($"PsoWindowCounterSetValue(@{axis}, {windowNumber:D}, {value:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Window Counter Set Value
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			/// <param name="value">
			/// Absolute counter value
			/// </param>
			public void PsoWindowCounterSetValue(String axis, Int64 windowNumber, Int64 value)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWindowCounterSetValue({axis}, {windowNumber:D}, {value:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Window Trigger Off
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			public void PsoWindowOutputOff(Int32 axis, Int64 windowNumber)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);

				// windowNumber selects which window output to turn off, and it is not
				// range-checked here.
				var commandExecuterInput = FormattableString.Invariant($"PsoWindowOutputOff(@{axis}, {windowNumber:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

			/// <summary>
			/// Window Trigger Off
			/// </summary>
			/// <param name="axis"> </param>
			/// <param name="windowNumber"> </param>
			public void PsoWindowOutputOff(String axis, Int64 windowNumber)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);

				var commandExecuterInput = FormattableString.Invariant($"PsoWindowOutputOff({axis}, {windowNumber:D})");
				commandExecuter.Execute(commandExecuterInput);
			}

		}
	}
}
