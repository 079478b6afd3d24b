using System;
using System.ComponentModel;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
	public sealed partial class Commands : ICommandExecuter
	{
		/// <summary>
		/// Provides access to IO commands.
		/// </summary>
		public sealed partial class IOCommands
		{
    
			/// <summary>
			/// Configure the analog output to a pulse training vector.
			/// </summary>
			/// <param name="outputAxis">Axis that will have the output updated.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="inputAxes">Input axes used for updating the pulse training vector output.</param>
			/// <param name="trackingItem">Axis field that will be updated by the output.</param>
			/// <param name="scaleFactor">scale factor multiplied against the input axis field.</param>
			/// <param name="offset">Analog value for the center (0 output) position of the pulse train output.</param>
			/// <param name="minVoltage">Minimum DAC voltage used to update the position. Note that this cannot be less than the device's minimum voltage.</param>
			/// <param name="maxVoltage">Maximum DAC voltage used to update the position. Note that this cannot be greater than the device's maximum voltage.</param>
			/// <param name="executionTaskIndex">Execution task the command will use for execution.</param>
			public void AnalogOutputConfigureVectorTrackingMode(int outputAxis, long outputNum, int[] inputAxes, AnalogOutputVectorTrackingItem trackingItem, double scaleFactor, double offset, double minVoltage, double maxVoltage, int executionTaskIndex)
			{
				// All validation runs before the command string is built, so a bad output axis,
				// input axis or tracking item throws here and nothing is sent to the controller.
				refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
				// The null check comes before the loop and the Select below, which would otherwise
				// fail on a null array. An empty array passes and is sent as an empty list, "[]".
				if (inputAxes == null)
				{
					throw new ArgumentNullException(nameof(inputAxes));
				}
				// Each input axis is checked separately, so one bad index anywhere in the array
				// rejects the whole call. Duplicate indices are not rejected here and go into the
				// list as given.
				foreach (var a in inputAxes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(a);
				}
				// Enum.IsDefined accepts only 0, 1 or 2. A cast integer such as
				// (AnalogOutputVectorTrackingItem)7 would otherwise be sent as the number 7.
				if (!Enum.IsDefined(typeof(AnalogOutputVectorTrackingItem), trackingItem))
				{
					// The message is built by hand rather than with the (name, value, type)
					// constructor, so it holds the numeric value and the enum type name.
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trackingItem), (int)trackingItem, typeof(AnalogOutputVectorTrackingItem)));
				}
        
				// An axis index is written with an "@" prefix so the script reads it as an index,
				// not a name; for example, index 3 becomes "@3". Invariant formatting keeps "." as
				// the decimal separator whatever the client culture is. G17 gives enough digits
				// for a double to round-trip exactly, and ":D" writes the enum as its integer, so
				// CommandPosition becomes "2". Inputs [0, 2] become "[@0, @2]".
				var aeroScriptCommand = FormattableString.Invariant($"AnalogOutputConfigureVectorTrackingMode(@{outputAxis}, {outputNum:D}, [{string.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")))}], {trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
				// This overload runs the command on the execution task chosen by index.
				commandExecuter.Execute(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Configure the analog output to a pulse training vector.
			/// </summary>
			/// <param name="outputAxis">Name of the axis that will have the output updated.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="inputAxes">Input axes used for updating the pulse training vector output.</param>
			/// <param name="trackingItem">Axis field that will be updated by the output.</param>
			/// <param name="scaleFactor">scale factor multiplied against the input axis field.</param>
			/// <param name="offset">Analog value for the center (0 output) position of the pulse train output.</param>
			/// <param name="minVoltage">Minimum DAC voltage used to update the position. Note that this cannot be less than the device's minimum voltage.</param>
			/// <param name="maxVoltage">Maximum DAC voltage used to update the position. Note that this cannot be greater than the device's maximum voltage.</param>
			/// <param name="executionTaskIndex">Execution task the command will use for execution.</param>
			public void AnalogOutputConfigureVectorTrackingMode(string outputAxis, long outputNum, string[] inputAxes, AnalogOutputVectorTrackingItem trackingItem, double scaleFactor, double offset, double minVoltage, double maxVoltage, int executionTaskIndex)
			{
				// Names are checked against the current axis set. Unlike the index overloads, the
				// names are written into the script as given, with no "@" prefix.
				refreshableAxisSet.Value.ValidateAxisName(outputAxis);
				// Same rule as the index overload: a null array throws, and an empty array becomes
				// "[]".
				if (inputAxes == null)
				{
					throw new ArgumentNullException(nameof(inputAxes));
				}
				// Every input axis name must validate. If any one fails, no command is sent.
				foreach (var a in inputAxes)
				{
					refreshableAxisSet.Value.ValidateAxisName(a);
				}
				// Rejects any value outside 0 to 2, the same as the index overloads.
				if (!Enum.IsDefined(typeof(AnalogOutputVectorTrackingItem), trackingItem))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trackingItem), (int)trackingItem, typeof(AnalogOutputVectorTrackingItem)));
				}
        
				// Names are written bare. For example, outputAxis "X" with inputs ["X", "Y"] gives
				// "AnalogOutputConfigureVectorTrackingMode(X, 1, [X, Y], 0, ...)". The doubles use
				// G17 with invariant culture so they round-trip exactly and keep "." as the
				// decimal point.
				var aeroScriptCommand = FormattableString.Invariant($"AnalogOutputConfigureVectorTrackingMode({outputAxis}, {outputNum:D}, [{string.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")))}], {trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Configure the analog output to a pulse training vector.
			/// </summary>
			/// <param name="outputAxis">Axis that will have the output updated.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="inputAxes">Input axes used for updating the pulse training vector output.</param>
			/// <param name="trackingItem">Axis field that will be updated by the output.</param>
			/// <param name="scaleFactor">scale factor multiplied against the input axis field.</param>
			/// <param name="offset">Analog value for the center (0 output) position of the pulse train output.</param>
			/// <param name="minVoltage">Minimum DAC voltage used to update the position. Note that this cannot be less than the device's minimum voltage.</param>
			/// <param name="maxVoltage">Maximum DAC voltage used to update the position. Note that this cannot be greater than the device's maximum voltage.</param>
			/// <param name="executionTaskName">Execution task the command will use for execution.</param>
			public void AnalogOutputConfigureVectorTrackingMode(int outputAxis, long outputNum, int[] inputAxes, AnalogOutputVectorTrackingItem trackingItem, double scaleFactor, double offset, double minVoltage, double maxVoltage, string executionTaskName)
			{
				// Same steps as the executionTaskIndex overload. Only the way the task is chosen
				// differs.
				refreshableAxisSet.Value.ValidateAxisIndex(outputAxis);
				if (inputAxes == null)
				{
					throw new ArgumentNullException(nameof(inputAxes));
				}
				foreach (var a in inputAxes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(a);
				}
				if (!Enum.IsDefined(typeof(AnalogOutputVectorTrackingItem), trackingItem))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trackingItem), (int)trackingItem, typeof(AnalogOutputVectorTrackingItem)));
				}
        
				// Must stay in the same format as the other index overloads: "@" before every
				// axis, G17 for the doubles, D for the integers.
				var aeroScriptCommand = FormattableString.Invariant($"AnalogOutputConfigureVectorTrackingMode(@{outputAxis}, {outputNum:D}, [{string.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"@{a}")))}], {trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
				// This overload runs the command on the execution task chosen by name.
				commandExecuter.Execute(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Configure the analog output to a pulse training vector.
			/// </summary>
			/// <param name="outputAxis">Name of the axis that will have the output updated.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="inputAxes">Input axes used for updating the pulse training vector output.</param>
			/// <param name="trackingItem">Axis field that will be updated by the output.</param>
			/// <param name="scaleFactor">scale factor multiplied against the input axis field.</param>
			/// <param name="offset">Analog value for the center (0 output) position of the pulse train output.</param>
			/// <param name="minVoltage">Minimum DAC voltage used to update the position. Note that this cannot be less than the device's minimum voltage.</param>
			/// <param name="maxVoltage">Maximum DAC voltage used to update the position. Note that this cannot be greater than the device's maximum voltage.</param>
			/// <param name="executionTaskName">Execution task the command will use for execution.</param>
			public void AnalogOutputConfigureVectorTrackingMode(string outputAxis, long outputNum, string[] inputAxes, AnalogOutputVectorTrackingItem trackingItem, double scaleFactor, double offset, double minVoltage, double maxVoltage, string executionTaskName)
			{
				// Same steps as the name overload that takes a task index. Only the way the task
				// is chosen differs.
				refreshableAxisSet.Value.ValidateAxisName(outputAxis);
				if (inputAxes == null)
				{
					throw new ArgumentNullException(nameof(inputAxes));
				}
				foreach (var a in inputAxes)
				{
					refreshableAxisSet.Value.ValidateAxisName(a);
				}
				if (!Enum.IsDefined(typeof(AnalogOutputVectorTrackingItem), trackingItem))
				{
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(trackingItem), (int)trackingItem, typeof(AnalogOutputVectorTrackingItem)));
				}
        
				// Must stay in the same format as the other name overloads: bare names, G17 for
				// the doubles.
				var aeroScriptCommand = FormattableString.Invariant($"AnalogOutputConfigureVectorTrackingMode({outputAxis}, {outputNum:D}, [{string.Join(", ", inputAxes.Select(a => FormattableString.Invariant($"{a}")))}], {trackingItem:D}, {scaleFactor:G17}, {offset:G17}, {minVoltage:G17}, {maxVoltage:G17})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Analog output get.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <returns>Analog output feedback values in volts.</returns>
			public double AnalogOutputGet(int axis, long outputNum)
			{
				// The axis is validated before anything is sent, so an invalid index throws and no
				// command reaches the controller.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				// The script stores the result in slot 0 of the real return array, and
				// ExecuteAndReturnAeroScriptReal reads the value back from there. The slot name
				// and the Real variant must match each other, because the "$rreturn" array holds
				// the real values.
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = AnalogOutputGet(@{axis}, {outputNum:D})");
				// No task is given, so the executer's own default task is used.
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand);
			}

			/// <summary>
			/// Analog output get.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <returns>Analog output feedback values in volts.</returns>
			public double AnalogOutputGet(string axis, long outputNum)
			{
				// Same as the index overload, but the axis name is written without "@".
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				// For example, axis "Y" with output 1 gives "$rreturn[0] = AnalogOutputGet(Y, 1)".
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = AnalogOutputGet({axis}, {outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand);
			}

			/// <summary>
			/// Analog output get.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			/// <returns>Analog output feedback values in volts.</returns>
			public double AnalogOutputGet(int axis, long outputNum, int executionTaskIndex)
			{
				// The same query as the two-argument overload, run on the task with this index.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = AnalogOutputGet(@{axis}, {outputNum:D})");
				// The task index goes to the executer, not into the script text.
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Analog output get.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			/// <returns>Analog output feedback values in volts.</returns>
			public double AnalogOutputGet(string axis, long outputNum, int executionTaskIndex)
			{
				// The same query by axis name, run on the task with this index.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = AnalogOutputGet({axis}, {outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Analog output get.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			/// <returns>Analog output feedback values in volts.</returns>
			public double AnalogOutputGet(int axis, long outputNum, string executionTaskName)
			{
				// The same query, run on the task with this name.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = AnalogOutputGet(@{axis}, {outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Analog output get.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			/// <returns>Analog output feedback values in volts.</returns>
			public double AnalogOutputGet(string axis, long outputNum, string executionTaskName)
			{
				// The same query by axis name, run on the task with this name.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = AnalogOutputGet({axis}, {outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Sets the output of an analog output to the specified value.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="value">The value (voltage).</param>
			public void AnalogOutputSet(int axis, long outputNum, double value)
			{
				// The axis is validated first, so an invalid index never reaches the controller.
				// The voltage itself is not range-checked here.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				// For example, axis 0, output 1 and 2.5 V give "AnalogOutputSet(@0, 1, 2.5)". G17
				// prints the shortest text that round-trips to the same double, and it can use
				// exponent form for very small or very large values.
				var aeroScriptCommand = FormattableString.Invariant($"AnalogOutputSet(@{axis}, {outputNum:D}, {value:G17})");
				// No task is given, so the executer's default task is used.
				commandExecuter.Execute(aeroScriptCommand);
			}

			/// <summary>
			/// Sets the output of an analog output to the specified value.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="value">The value (voltage).</param>
			public void AnalogOutputSet(string axis, long outputNum, double value)
			{
				// The name overload writes the axis without "@". Otherwise it formats the same as
				// the index overload.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"AnalogOutputSet({axis}, {outputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand);
			}

			/// <summary>
			/// Sets the output of an analog output to the specified value.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="value">The value (voltage).</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			public void AnalogOutputSet(int axis, long outputNum, double value, int executionTaskIndex)
			{
				// Same as the three-argument overload, run on the task with this index.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"AnalogOutputSet(@{axis}, {outputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Sets the output of an analog output to the specified value.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="value">The value (voltage).</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			public void AnalogOutputSet(string axis, long outputNum, double value, int executionTaskIndex)
			{
				// By axis name, run on the task with this index.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"AnalogOutputSet({axis}, {outputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Sets the output of an analog output to the specified value.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="value">The value (voltage).</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			public void AnalogOutputSet(int axis, long outputNum, double value, string executionTaskName)
			{
				// Same as the three-argument overload, run on the task with this name.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"AnalogOutputSet(@{axis}, {outputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Sets the output of an analog output to the specified value.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Analog output number.</param>
			/// <param name="value">The value (voltage).</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			public void AnalogOutputSet(string axis, long outputNum, double value, string executionTaskName)
			{
				// By axis name, run on the task with this name.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"AnalogOutputSet({axis}, {outputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Digital input get.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="inputNum">Digital input number.</param>
			/// <returns>Current value of the digital input.</returns>
			public long DigitalInputGet(int axis, long inputNum)
			{
				// The axis is validated before the query is built, so an invalid index throws and
				// nothing is sent.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				// Integer results use the "$ireturn" array and ExecuteAndReturnAeroScriptInteger.
				// Pairing the integer slot with the Real reader, or the reverse, would read the
				// wrong array.
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalInputGet(@{axis}, {inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand);
			}

			/// <summary>
			/// Digital input get.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="inputNum">Digital input number.</param>
			/// <returns>Current value of the digital input.</returns>
			public long DigitalInputGet(string axis, long inputNum)
			{
				// The name overload writes the axis name bare.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalInputGet({axis}, {inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand);
			}

			/// <summary>
			/// Digital input get.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="inputNum">Digital input number.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			/// <returns>Current value of the digital input.</returns>
			public long DigitalInputGet(int axis, long inputNum, int executionTaskIndex)
			{
				// The same query, run on the task with this index.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalInputGet(@{axis}, {inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Digital input get.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="inputNum">Digital input number.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			/// <returns>Current value of the digital input.</returns>
			public long DigitalInputGet(string axis, long inputNum, int executionTaskIndex)
			{
				// The same query by axis name, run on the task with this index.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalInputGet({axis}, {inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Digital input get.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="inputNum">Digital input number.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			/// <returns>Current value of the digital input.</returns>
			public long DigitalInputGet(int axis, long inputNum, string executionTaskName)
			{
				// The same query, run on the task with this name.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalInputGet(@{axis}, {inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Digital input get.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="inputNum">Digital input number.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			/// <returns>Current value of the digital input.</returns>
			public long DigitalInputGet(string axis, long inputNum, string executionTaskName)
			{
				// The same query by axis name, run on the task with this name.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalInputGet({axis}, {inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Digital output get.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <returns>Current value of the digital output.</returns>
			public long DigitalOutputGet(int axis, long outputNum)
			{
				// The axis is validated first. Reading an output uses the same integer return slot
				// as reading an input.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				// For example, axis 2 with output 0 gives "$ireturn[0] = DigitalOutputGet(@2, 0)".
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalOutputGet(@{axis}, {outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand);
			}

			/// <summary>
			/// Digital output get.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <returns>Current value of the digital output.</returns>
			public long DigitalOutputGet(string axis, long outputNum)
			{
				// The name overload writes the axis name bare.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalOutputGet({axis}, {outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand);
			}

			/// <summary>
			/// Digital output get.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			/// <returns>Current value of the digital output.</returns>
			public long DigitalOutputGet(int axis, long outputNum, int executionTaskIndex)
			{
				// The same query, run on the task with this index.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalOutputGet(@{axis}, {outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Digital output get.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			/// <returns>Current value of the digital output.</returns>
			public long DigitalOutputGet(string axis, long outputNum, int executionTaskIndex)
			{
				// The same query by axis name, run on the task with this index.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalOutputGet({axis}, {outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Digital output get.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			/// <returns>Current value of the digital output.</returns>
			public long DigitalOutputGet(int axis, long outputNum, string executionTaskName)
			{
				// The same query, run on the task with this name.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalOutputGet(@{axis}, {outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Digital output get.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			/// <returns>Current value of the digital output.</returns>
			public long DigitalOutputGet(string axis, long outputNum, string executionTaskName)
			{
				// The same query by axis name, run on the task with this name.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = DigitalOutputGet({axis}, {outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Sets the output of a digital output to the specified value.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <param name="value">New value of output.</param>
			public void DigitalOutputSet(int axis, long outputNum, long value)
			{
				// Only the axis is validated. The output number and the value are sent unchecked
				// as whole numbers.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
        
				// ":D" writes a long as plain digits, with a leading "-" for negative values. For
				// example, axis 1, output 3, value 1 gives "DigitalOutputSet(@1, 3, 1)".
				var aeroScriptCommand = FormattableString.Invariant($"DigitalOutputSet(@{axis}, {outputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand);
			}

			/// <summary>
			/// Sets the output of a digital output to the specified value.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <param name="value">New value of output.</param>
			public void DigitalOutputSet(string axis, long outputNum, long value)
			{
				// The name overload writes the axis name bare.
				refreshableAxisSet.Value.ValidateAxisName(axis);
        
				var aeroScriptCommand = FormattableString.Invariant($"DigitalOutputSet({axis}, {outputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand);
			}

			/// <summary>
			/// Sets the output of a digital output to the specified value.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <param name="value">New value of output.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			public void DigitalOutputSet(int axis, long outputNum, long value, int executionTaskIndex)
			{
				// The same command, run on the task with this index.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var aeroScriptCommand = FormattableString.Invariant($"DigitalOutputSet(@{axis}, {outputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Sets the output of a digital output to the specified value.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <param name="value">New value of output.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			public void DigitalOutputSet(string axis, long outputNum, long value, int executionTaskIndex)
			{
				// By axis name, run on the task with this index.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var aeroScriptCommand = FormattableString.Invariant($"DigitalOutputSet({axis}, {outputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Sets the output of a digital output to the specified value.
			/// </summary>
			/// <param name="axis">Axis index.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <param name="value">New value of output.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			public void DigitalOutputSet(int axis, long outputNum, long value, string executionTaskName)
			{
				// The same command, run on the task with this name.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var aeroScriptCommand = FormattableString.Invariant($"DigitalOutputSet(@{axis}, {outputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Sets the output of a digital output to the specified value.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="outputNum">Digital output number.</param>
			/// <param name="value">New value of output.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			public void DigitalOutputSet(string axis, long outputNum, long value, string executionTaskName)
			{
				// By axis name, run on the task with this name.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var aeroScriptCommand = FormattableString.Invariant($"DigitalOutputSet({axis}, {outputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Get virtual binary input.
			/// </summary>
			/// <param name="inputNum">Virtual binary input number.</param>
			/// <returns>The value of the virtual binary input.</returns>
			public long VirtualBinaryInputGet(long inputNum)
			{
        
				// Virtual IO takes no axis, so there is nothing to validate on the client. The
				// input number goes into the script unchecked. For example, 5 gives "$ireturn[0] =
				// VirtualBinaryInputGet(5)".
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = VirtualBinaryInputGet({inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand);
			}

			/// <summary>
			/// Get virtual binary input.
			/// </summary>
			/// <param name="inputNum">Virtual binary input number.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			/// <returns>The value of the virtual binary input.</returns>
			public long VirtualBinaryInputGet(long inputNum, int executionTaskIndex)
			{
        
				// The same query, run on the task with this index.
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = VirtualBinaryInputGet({inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Get virtual binary input.
			/// </summary>
			/// <param name="inputNum">Virtual binary input number.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			/// <returns>The value of the virtual binary input.</returns>
			public long VirtualBinaryInputGet(long inputNum, string executionTaskName)
			{
        
				// The same query, run on the task with this name.
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = VirtualBinaryInputGet({inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Set virtual binary input.
			/// </summary>
			/// <param name="inputNum">Virtual binary input number.</param>
			/// <param name="value">Virtual input value.</param>
			public void VirtualBinaryInputSet(long inputNum, long value)
			{
        
				// Neither the number nor the value is checked here. Both are written as plain
				// integers.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualBinaryInputSet({inputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand);
			}

			/// <summary>
			/// Set virtual binary input.
			/// </summary>
			/// <param name="inputNum">Virtual binary input number.</param>
			/// <param name="value">Virtual input value.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			public void VirtualBinaryInputSet(long inputNum, long value, int executionTaskIndex)
			{
        
				// The same command, run on the task with this index.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualBinaryInputSet({inputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Set virtual binary input.
			/// </summary>
			/// <param name="inputNum">Virtual binary input number.</param>
			/// <param name="value">Virtual input value.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			public void VirtualBinaryInputSet(long inputNum, long value, string executionTaskName)
			{
        
				// The same command, run on the task with this name.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualBinaryInputSet({inputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Get virtual binary output.
			/// </summary>
			/// <param name="outputNum">Virtual binary output number.</param>
			/// <returns>The value of the virtual binary output.</returns>
			public long VirtualBinaryOutputGet(long outputNum)
			{
        
				// No client-side validation is done. The integer result comes back through
				// "$ireturn[0]".
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = VirtualBinaryOutputGet({outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand);
			}

			/// <summary>
			/// Get virtual binary output.
			/// </summary>
			/// <param name="outputNum">Virtual binary output number.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			/// <returns>The value of the virtual binary output.</returns>
			public long VirtualBinaryOutputGet(long outputNum, int executionTaskIndex)
			{
        
				// The same query, run on the task with this index.
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = VirtualBinaryOutputGet({outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Get virtual binary output.
			/// </summary>
			/// <param name="outputNum">Virtual binary output number.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			/// <returns>The value of the virtual binary output.</returns>
			public long VirtualBinaryOutputGet(long outputNum, string executionTaskName)
			{
        
				// The same query, run on the task with this name.
				var aeroScriptCommand = FormattableString.Invariant($"$ireturn[0] = VirtualBinaryOutputGet({outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptInteger(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Sets the value of a virtual binary output.
			/// </summary>
			/// <param name="outputNum">Virtual binary output number.</param>
			/// <param name="value">Virtual output value.</param>
			public void VirtualBinaryOutputSet(long outputNum, long value)
			{
        
				// Both arguments are written as plain integers, with no client-side range check.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualBinaryOutputSet({outputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand);
			}

			/// <summary>
			/// Sets the value of a virtual binary output.
			/// </summary>
			/// <param name="outputNum">Virtual binary output number.</param>
			/// <param name="value">Virtual output value.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			public void VirtualBinaryOutputSet(long outputNum, long value, int executionTaskIndex)
			{
        
				// The same command, run on the task with this index.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualBinaryOutputSet({outputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Sets the value of a virtual binary output.
			/// </summary>
			/// <param name="outputNum">Virtual binary output number.</param>
			/// <param name="value">Virtual output value.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			public void VirtualBinaryOutputSet(long outputNum, long value, string executionTaskName)
			{
        
				// The same command, run on the task with this name.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualBinaryOutputSet({outputNum:D}, {value:D})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// This returns the value of the virtual register input.
			/// </summary>
			/// <param name="inputNum">Virtual register input.</param>
			/// <returns> The value of the virtual register input.</returns>
			public double VirtualRegisterInputGet(long inputNum)
			{
        
				// Register values are real numbers, so this uses the "$rreturn" slot and the Real
				// reader instead of the integer pair used for binary IO.
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = VirtualRegisterInputGet({inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand);
			}

			/// <summary>
			/// This returns the value of the virtual register input.
			/// </summary>
			/// <param name="inputNum">Virtual register input.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			/// <returns> The value of the virtual register input.</returns>
			public double VirtualRegisterInputGet(long inputNum, int executionTaskIndex)
			{
        
				// The same query, run on the task with this index.
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = VirtualRegisterInputGet({inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// This returns the value of the virtual register input.
			/// </summary>
			/// <param name="inputNum">Virtual register input.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			/// <returns> The value of the virtual register input.</returns>
			public double VirtualRegisterInputGet(long inputNum, string executionTaskName)
			{
        
				// The same query, run on the task with this name.
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = VirtualRegisterInputGet({inputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Set virtual register input.
			/// </summary>
			/// <param name="inputNum">Virtual register input.</param>
			/// <param name="value">Value of the virtual input.</param>
			public void VirtualRegisterInputSet(long inputNum, double value)
			{
        
				// The value is written as G17 with invariant culture so it arrives as exactly the
				// same double. For example, 0.1 becomes "0.1".
				var aeroScriptCommand = FormattableString.Invariant($"VirtualRegisterInputSet({inputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand);
			}

			/// <summary>
			/// Set virtual register input.
			/// </summary>
			/// <param name="inputNum">Virtual register input.</param>
			/// <param name="value">Value of the virtual input.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			public void VirtualRegisterInputSet(long inputNum, double value, int executionTaskIndex)
			{
        
				// The same command, run on the task with this index.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualRegisterInputSet({inputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Set virtual register input.
			/// </summary>
			/// <param name="inputNum">Virtual register input.</param>
			/// <param name="value">Value of the virtual input.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			public void VirtualRegisterInputSet(long inputNum, double value, string executionTaskName)
			{
        
				// The same command, run on the task with this name.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualRegisterInputSet({inputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Get virtual register output.
			/// </summary>
			/// <param name="outputNum">Virtual register output number.</param>
			/// <returns>Output value.</returns>
			public double VirtualRegisterOutputGet(long outputNum)
			{
        
				// Real result, so the "$rreturn" slot is paired with the Real reader.
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = VirtualRegisterOutputGet({outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand);
			}

			/// <summary>
			/// Get virtual register output.
			/// </summary>
			/// <param name="outputNum">Virtual register output number.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			/// <returns>Output value.</returns>
			public double VirtualRegisterOutputGet(long outputNum, int executionTaskIndex)
			{
        
				// The same query, run on the task with this index.
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = VirtualRegisterOutputGet({outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Get virtual register output.
			/// </summary>
			/// <param name="outputNum">Virtual register output number.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			/// <returns>Output value.</returns>
			public double VirtualRegisterOutputGet(long outputNum, string executionTaskName)
			{
        
				// The same query, run on the task with this name.
				var aeroScriptCommand = FormattableString.Invariant($"$rreturn[0] = VirtualRegisterOutputGet({outputNum:D})");
				return commandExecuter.ExecuteAndReturnAeroScriptReal(aeroScriptCommand, executionTaskName);
			}

			/// <summary>
			/// Set virtual register output.
			/// </summary>
			/// <param name="outputNum">Virtual register output number.</param>
			/// <param name="value">Output value.</param>
			public void VirtualRegisterOutputSet(long outputNum, double value)
			{
        
				// No client-side validation is done. The value keeps full double precision through
				// G17.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualRegisterOutputSet({outputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand);
			}

			/// <summary>
			/// Set virtual register output.
			/// </summary>
			/// <param name="outputNum">Virtual register output number.</param>
			/// <param name="value">Output value.</param>
			/// <param name="executionTaskIndex">Execution task the IO will use for execution.</param>
			public void VirtualRegisterOutputSet(long outputNum, double value, int executionTaskIndex)
			{
        
				// The same command, run on the task with this index.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualRegisterOutputSet({outputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskIndex);
			}

			/// <summary>
			/// Set virtual register output.
			/// </summary>
			/// <param name="outputNum">Virtual register output number.</param>
			/// <param name="value">Output value.</param>
			/// <param name="executionTaskName">Execution task the IO will use for execution.</param>
			public void VirtualRegisterOutputSet(long outputNum, double value, string executionTaskName)
			{
        
				// The same command, run on the task with this name.
				var aeroScriptCommand = FormattableString.Invariant($"VirtualRegisterOutputSet({outputNum:D}, {value:G17})");
				commandExecuter.Execute(aeroScriptCommand, executionTaskName);
			}
		}
	}
}
