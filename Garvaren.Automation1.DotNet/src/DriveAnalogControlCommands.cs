using System;
using System.Runtime.CompilerServices;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    public sealed partial class Commands
    {
        public sealed partial class DriveAnalogControlCommands
        {
			/// <summary>
			/// Turns on current control for the specified analog drive.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			public void DriveAnalogCurrentControlOn(String axis)
			{
				// The axis name is checked against the current axis set before any command text is
				// built. If this check throws, nothing is formatted and nothing reaches the
				// controller, so keep it as the first step.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The name is placed into the command text exactly as given, with no quotes and no
				// "@" added. A caller passing "X" sends DriveAnalogCurrentControlOn(X), and a
				// caller passing "@1" sends DriveAnalogCurrentControlOn(@1).
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogCurrentControlOn({0})", axis));
				// With no task index or task name, the command goes to the executer's default
				// task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogCurrentControlOn(Int32)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogCurrentControlOn(Int32 axis, Int32 executionTaskIndex)
			{
				// Integer overloads validate by index rather than by name, because the number
				// becomes an "@" axis reference in the command text.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The "@" prefix marks the number as an axis index, so axis 3 becomes
				// DriveAnalogCurrentControlOn(@3). Without it the controller would receive a bare
				// number in place of an axis.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogCurrentControlOn(@{0})", axis));
				// The task index is passed through unchanged. Only the axis is checked here; the
				// task index is not.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogCurrentControlOn(String)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogCurrentControlOn(String axis, Int32 executionTaskIndex)
			{
				// The name is checked before the task is chosen, so an unknown axis is rejected
				// regardless of which task was requested.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogCurrentControlOn({0})", axis));
				// This runs on the task with the given index. It builds the same command text as
				// the default-task overload.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogCurrentControlOn(Int32)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogCurrentControlOn(Int32 axis, String executionTaskName)
			{
				// Index validation comes first, so a bad axis index never reaches the named task.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogCurrentControlOn(@{0})", axis));
				// The task is picked by its string identifier. The command text is the same as in
				// the index-task overloads.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogCurrentControlOn(String)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogCurrentControlOn(String axis, String executionTaskName)
			{
				// This uses the same name check as the other string overloads, so every route for
				// this command accepts the same set of axis names.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogCurrentControlOn({0})", axis));
				// The task name and the axis name are passed separately. Only the axis name is
				// embedded in the command text.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
        	/// <summary>
			/// Configures the input when running in position control mode.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			/// <param name="inputNum">
			/// Index of the input to configure. This relates to the _AnalogIn`inputNum` parameters in the controller.
			/// [Range: 0 ≤ x ≤ 7]
			/// </param>
			/// <param name="inputScale">
			/// Input scaling constant.
			/// </param>
			/// <param name="inputOffset">
			/// Input offset constant.
			/// </param>
			public void DriveAnalogPositionControlConfigureInput(Int32 axis, Int64 inputNum, Double inputScale, Double inputOffset)
			{
				// The axis is validated before formatting. The input number, scale and offset are
				// not checked here and are sent as written.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// Invariant formatting keeps the decimal point a "." under every thread culture.
				// Under a culture that writes 1.5 as "1,5", the comma would be read as an extra
				// argument separator. G17 writes enough digits to round-trip a double exactly, so
				// 0.1 is sent as 0.10000000000000001. D writes the Int64 input number as plain
				// digits, so 2 becomes "2" and -1 becomes "-1".
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureInput(@{0}, {1:D}, {2:G17}, {3:G17})", axis, inputNum, inputScale, inputOffset));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Configures the input when running in position control mode.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			/// <param name="inputNum">
			/// Index of the input to configure. This relates to the _AnalogIn`inputNum` parameters in the controller.
			/// [Range: 0 ≤ x ≤ 7]
			/// </param>
			/// <param name="inputScale">
			/// Input scaling constant.
			/// </param>
			/// <param name="inputOffset">
			/// Input offset constant.
			/// </param>
			public void DriveAnalogPositionControlConfigureInput(String axis, Int64 inputNum, Double inputScale, Double inputOffset)
			{
				// The string axis is validated by name. The numeric arguments get no range check
				// in this method.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The axis text is inserted verbatim, while the numbers use the same invariant D
				// and G17 formats as the index overload. For example, axis "X", input 2, scale 0.5
				// and offset 0 give DriveAnalogPositionControlConfigureInput(X, 2, 0.5, 0).
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureInput({0}, {1:D}, {2:G17}, {3:G17})", axis, inputNum, inputScale, inputOffset));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlConfigureInput(Int32, Int64, Double, Double)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogPositionControlConfigureInput(Int32 axis, Int64 inputNum, Double inputScale, Double inputOffset, Int32 executionTaskIndex)
			{
				// Validation precedes both formatting and the choice of task.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The text is identical to the default-task index overload, with the "@" prefix on
				// the axis and G17 on the scale and offset.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureInput(@{0}, {1:D}, {2:G17}, {3:G17})", axis, inputNum, inputScale, inputOffset));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlConfigureInput(String, Int64, Double, Double)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogPositionControlConfigureInput(String axis, Int64 inputNum, Double inputScale, Double inputOffset, Int32 executionTaskIndex)
			{
				// The axis name is checked before the numeric arguments are formatted.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The axis string is inserted as given, so a caller may pass either a name or an
				// "@"-prefixed index here.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureInput({0}, {1:D}, {2:G17}, {3:G17})", axis, inputNum, inputScale, inputOffset));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlConfigureInput(Int32, Int64, Double, Double)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogPositionControlConfigureInput(Int32 axis, Int64 inputNum, Double inputScale, Double inputOffset, String executionTaskName)
			{
				// The index is checked before the task name is used.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// Invariant culture and G17 keep the scale and offset exact and free of
				// culture-specific separators.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureInput(@{0}, {1:D}, {2:G17}, {3:G17})", axis, inputNum, inputScale, inputOffset));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlConfigureInput(String, Int64, Double, Double)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogPositionControlConfigureInput(String axis, Int64 inputNum, Double inputScale, Double inputOffset, String executionTaskName)
			{
				// Only the axis is validated. The input index is not compared against its 0 to 7
				// range here.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The argument order in the text must match the controller command: axis, input
				// number, scale, offset.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureInput({0}, {1:D}, {2:G17}, {3:G17})", axis, inputNum, inputScale, inputOffset));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
        	/// <summary>
			/// Configures the speed clamp when running in position control mode.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			/// <param name="maxSpeed">
			/// Maximum speed limit for the axis when running in position control mode.
			/// [Range: 0 ≤ x]
			/// [Units: Current Position Units]
			/// </param>
			public void DriveAnalogPositionControlConfigureSpeedClamp(Int32 axis, Double maxSpeed)
			{
				// The axis index is validated. maxSpeed is not checked against its documented
				// lower bound of 0 and is sent as given.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// G17 under invariant culture keeps the speed exact and writes it with a "."
				// decimal point. For example, 12.5 is sent as
				// DriveAnalogPositionControlConfigureSpeedClamp(@0, 12.5) for axis 0.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureSpeedClamp(@{0}, {1:G17})", axis, maxSpeed));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Configures the speed clamp when running in position control mode.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			/// <param name="maxSpeed">
			/// Maximum speed limit for the axis when running in position control mode.
			/// [Range: 0 ≤ x]
			/// [Units: Current Position Units]
			/// </param>
			public void DriveAnalogPositionControlConfigureSpeedClamp(String axis, Double maxSpeed)
			{
				// The name is validated before the speed is formatted.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The axis text is inserted without quoting. The speed uses the same G17 invariant
				// form as the index overload.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureSpeedClamp({0}, {1:G17})", axis, maxSpeed));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlConfigureSpeedClamp(Int32, Double)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogPositionControlConfigureSpeedClamp(Int32 axis, Double maxSpeed, Int32 executionTaskIndex)
			{
				// The axis is validated before the task index is used.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The "@" prefix marks the index as an axis reference in the command text.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureSpeedClamp(@{0}, {1:G17})", axis, maxSpeed));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlConfigureSpeedClamp(String, Double)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogPositionControlConfigureSpeedClamp(String axis, Double maxSpeed, Int32 executionTaskIndex)
			{
				// The axis name is validated against the current axis set.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// This produces the same text as the default-task string overload; only the target
				// task differs.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureSpeedClamp({0}, {1:G17})", axis, maxSpeed));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlConfigureSpeedClamp(Int32, Double)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogPositionControlConfigureSpeedClamp(Int32 axis, Double maxSpeed, String executionTaskName)
			{
				// The index is checked first, so a bad axis never reaches the named task.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// G17 keeps the full precision of the speed limit.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureSpeedClamp(@{0}, {1:G17})", axis, maxSpeed));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlConfigureSpeedClamp(String, Double)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogPositionControlConfigureSpeedClamp(String axis, Double maxSpeed, String executionTaskName)
			{
				// The axis name is validated before anything is sent.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The axis string passes through verbatim, and the speed is formatted with the
				// invariant culture.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlConfigureSpeedClamp({0}, {1:G17})", axis, maxSpeed));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
        	/// <summary>
			/// Turns off position control for the specified analog drive.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			public void DriveAnalogPositionControlOff(Int32 axis)
			{
				// The axis index is checked before the off command is built.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The axis is the only argument, written as "@" plus the index. Axis 0 becomes
				// DriveAnalogPositionControlOff(@0).
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOff(@{0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Turns off position control for the specified analog drive.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			public void DriveAnalogPositionControlOff(String axis)
			{
				// The axis name is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The name is inserted as given, with no quotes added.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOff({0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlOff(Int32)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogPositionControlOff(Int32 axis, Int32 executionTaskIndex)
			{
				// Index validation comes before the task index is used.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The text is the same as in the default-task index overload.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOff(@{0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlOff(String)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogPositionControlOff(String axis, Int32 executionTaskIndex)
			{
				// The axis name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The name is inserted verbatim.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOff({0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlOff(Int32)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogPositionControlOff(Int32 axis, String executionTaskName)
			{
				// The index is validated before the named task is used.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The "@" prefix marks the index as an axis reference.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOff(@{0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlOff(String)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogPositionControlOff(String axis, String executionTaskName)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The name is inserted verbatim.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOff({0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
        	/// <summary>
			/// Turns on position control for the specified analog axis.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			public void DriveAnalogPositionControlOn(Int32 axis)
			{
				// The axis index is validated before the on command is built.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The "@" prefix makes the controller read the number as an axis index.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOn(@{0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Turns on position control for the specified analog axis.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			public void DriveAnalogPositionControlOn(String axis)
			{
				// The axis name is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The string axis is inserted unquoted.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOn({0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlOn(Int32)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogPositionControlOn(Int32 axis, Int32 executionTaskIndex)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOn(@{0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlOn(String)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogPositionControlOn(String axis, Int32 executionTaskIndex)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOn({0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlOn(Int32)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogPositionControlOn(Int32 axis, String executionTaskName)
			{
				// The index is validated before the named task is used.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOn(@{0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogPositionControlOn(String)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogPositionControlOn(String axis, String executionTaskName)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogPositionControlOn({0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
        	/// <summary>
			/// Configures the inputs when running in velocity control mode.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			/// <param name="analogInputNum">
			/// Index of the analog input to configure. This relates to the _AnalogIn`inputNum` parameters in the controller.
			/// [Range: 0 ≤ x ≤ 7]
			/// </param>
			/// <param name="digitalInputNum">
			/// Index of the digital input to configure (for controlling velocity enable state). This relates to the _InputBInput`inputNum`Map parameter in the controller.
			/// [Range: 0 ≤ x ≤ 7]
			/// </param>
			/// <param name="inputScale">
			/// Input scaling constant.
			/// </param>
			/// <param name="inputOffset">
			/// Input offset constant.
			/// </param>
			public void DriveAnalogVelocityControlConfigureInput(Int32 axis, Int64 analogInputNum, Int64 digitalInputNum, Double inputScale, Double inputOffset)
			{
				// Only the axis is validated. Neither input index is checked against its 0 to 7
				// range here.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The analog input comes before the digital input in the text, so swapping the two
				// arguments would configure the wrong inputs. For example, axis 1, analog 2,
				// digital 3, scale 1 and offset 0 give
				// DriveAnalogVelocityControlConfigureInput(@1, 2, 3, 1, 0).
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlConfigureInput(@{0}, {1:D}, {2:D}, {3:G17}, {4:G17})", axis, analogInputNum, digitalInputNum, inputScale, inputOffset));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Configures the inputs when running in velocity control mode.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			/// <param name="analogInputNum">
			/// Index of the analog input to configure. This relates to the _AnalogIn`inputNum` parameters in the controller.
			/// [Range: 0 ≤ x ≤ 7]
			/// </param>
			/// <param name="digitalInputNum">
			/// Index of the digital input to configure (for controlling velocity enable state). This relates to the _InputBInput`inputNum`Map parameter in the controller.
			/// [Range: 0 ≤ x ≤ 7]
			/// </param>
			/// <param name="inputScale">
			/// Input scaling constant.
			/// </param>
			/// <param name="inputOffset">
			/// Input offset constant.
			/// </param>
			public void DriveAnalogVelocityControlConfigureInput(String axis, Int64 analogInputNum, Int64 digitalInputNum, Double inputScale, Double inputOffset)
			{
				// The axis name is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The order is the same as in the index overload; only the axis token lacks the
				// "@".
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlConfigureInput({0}, {1:D}, {2:D}, {3:G17}, {4:G17})", axis, analogInputNum, digitalInputNum, inputScale, inputOffset));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlConfigureInput(Int32, Int64, Int64, Double, Double)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlConfigureInput(Int32 axis, Int64 analogInputNum, Int64 digitalInputNum, Double inputScale, Double inputOffset, Int32 executionTaskIndex)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// Invariant culture with G17 keeps the scale and offset exact and culture-neutral.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlConfigureInput(@{0}, {1:D}, {2:D}, {3:G17}, {4:G17})", axis, analogInputNum, digitalInputNum, inputScale, inputOffset));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlConfigureInput(String, Int64, Int64, Double, Double)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlConfigureInput(String axis, Int64 analogInputNum, Int64 digitalInputNum, Double inputScale, Double inputOffset, Int32 executionTaskIndex)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlConfigureInput({0}, {1:D}, {2:D}, {3:G17}, {4:G17})", axis, analogInputNum, digitalInputNum, inputScale, inputOffset));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlConfigureInput(Int32, Int64, Int64, Double, Double)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlConfigureInput(Int32 axis, Int64 analogInputNum, Int64 digitalInputNum, Double inputScale, Double inputOffset, String executionTaskName)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlConfigureInput(@{0}, {1:D}, {2:D}, {3:G17}, {4:G17})", axis, analogInputNum, digitalInputNum, inputScale, inputOffset));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlConfigureInput(String, Int64, Int64, Double, Double)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlConfigureInput(String axis, Int64 analogInputNum, Int64 digitalInputNum, Double inputScale, Double inputOffset, String executionTaskName)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlConfigureInput({0}, {1:D}, {2:D}, {3:G17}, {4:G17})", axis, analogInputNum, digitalInputNum, inputScale, inputOffset));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
        	/// <summary>
			/// Turns off velocity control for the specified axis.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			public void DriveAnalogVelocityControlOff(Int32 axis)
			{
				// The axis index is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The "@" prefix marks the index as an axis reference.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOff(@{0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Turns off velocity control for the specified axis.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			public void DriveAnalogVelocityControlOff(String axis)
			{
				// The axis name is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The name is inserted verbatim.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOff({0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlOff(Int32)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlOff(Int32 axis, Int32 executionTaskIndex)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOff(@{0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlOff(String)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlOff(String axis, Int32 executionTaskIndex)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOff({0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlOff(Int32)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlOff(Int32 axis, String executionTaskName)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOff(@{0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlOff(String)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlOff(String axis, String executionTaskName)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOff({0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
        	/// <summary>
			/// Turns on velocity control for the specified analog axis.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			public void DriveAnalogVelocityControlOn(Int32 axis)
			{
				// The axis index is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The "@" prefix marks the index as an axis reference.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOn(@{0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Turns on velocity control for the specified analog axis.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			public void DriveAnalogVelocityControlOn(String axis)
			{
				// The axis name is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOn({0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlOn(Int32)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlOn(Int32 axis, Int32 executionTaskIndex)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOn(@{0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlOn(String)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlOn(String axis, Int32 executionTaskIndex)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOn({0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlOn(Int32)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlOn(Int32 axis, String executionTaskName)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOn(@{0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityControlOn(String)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityControlOn(String axis, String executionTaskName)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityControlOn({0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
        	/// <summary>
			/// Configures the velocity enable input to feedforward.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			/// <param name="analogInputNum">
			/// Index of the analog input to configure. This relates to the _AnalogIn`inputNum` parameter in the controller.
			/// [Range: 0 ≤ x ≤ 7]
			/// </param>
			/// <param name="inputScale">
			/// Input scaling constant.
			/// </param>
			/// <param name="inputOffset">
			/// Input offset constant.
			/// </param>
			public void DriveAnalogVelocityFeedforwardConfigureInput(Int32 axis, Int64 analogInputNum, Double inputScale, Double inputOffset)
			{
				// The axis is validated. The analog input index, scale and offset are sent without
				// checks.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// Unlike velocity control, this takes no digital input, so there are four
				// arguments. For example, axis 0, input 4, scale 2.5 and offset -0.1 give
				// DriveAnalogVelocityFeedforwardConfigureInput(@0, 4, 2.5, -0.10000000000000001).
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardConfigureInput(@{0}, {1:D}, {2:G17}, {3:G17})", axis, analogInputNum, inputScale, inputOffset));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Configures the velocity enable input to feedforward.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			/// <param name="analogInputNum">
			/// Index of the analog input to configure. This relates to the _AnalogIn`inputNum` parameter in the controller.
			/// [Range: 0 ≤ x ≤ 7]
			/// </param>
			/// <param name="inputScale">
			/// Input scaling constant.
			/// </param>
			/// <param name="inputOffset">
			/// Input offset constant.
			/// </param>
			public void DriveAnalogVelocityFeedforwardConfigureInput(String axis, Int64 analogInputNum, Double inputScale, Double inputOffset)
			{
				// The axis name is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				// The axis text is inserted verbatim; the numbers use the invariant D and G17
				// formats.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardConfigureInput({0}, {1:D}, {2:G17}, {3:G17})", axis, analogInputNum, inputScale, inputOffset));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardConfigureInput(Int32, Int64, Double, Double)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardConfigureInput(Int32 axis, Int64 analogInputNum, Double inputScale, Double inputOffset, Int32 executionTaskIndex)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardConfigureInput(@{0}, {1:D}, {2:G17}, {3:G17})", axis, analogInputNum, inputScale, inputOffset));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardConfigureInput(String, Int64, Double, Double)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardConfigureInput(String axis, Int64 analogInputNum, Double inputScale, Double inputOffset, Int32 executionTaskIndex)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardConfigureInput({0}, {1:D}, {2:G17}, {3:G17})", axis, analogInputNum, inputScale, inputOffset));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardConfigureInput(Int32, Int64, Double, Double)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardConfigureInput(Int32 axis, Int64 analogInputNum, Double inputScale, Double inputOffset, String executionTaskName)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardConfigureInput(@{0}, {1:D}, {2:G17}, {3:G17})", axis, analogInputNum, inputScale, inputOffset));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardConfigureInput(String, Int64, Double, Double)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardConfigureInput(String axis, Int64 analogInputNum, Double inputScale, Double inputOffset, String executionTaskName)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardConfigureInput({0}, {1:D}, {2:G17}, {3:G17})", axis, analogInputNum, inputScale, inputOffset));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
        	/// <summary>
			/// Turns off feedforward for the specified analog drive.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			public void DriveAnalogVelocityFeedforwardOff(Int32 axis)
			{
				// The axis index is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The "@" prefix marks the index as an axis reference.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOff(@{0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Turns off feedforward for the specified analog drive.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			public void DriveAnalogVelocityFeedforwardOff(String axis)
			{
				// The axis name is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOff({0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardOff(Int32)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardOff(Int32 axis, Int32 executionTaskIndex)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOff(@{0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardOff(String)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardOff(String axis, Int32 executionTaskIndex)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOff({0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardOff(Int32)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardOff(Int32 axis, String executionTaskName)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOff(@{0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardOff(String)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardOff(String axis, String executionTaskName)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOff({0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
        	/// <summary>
			/// Turns on feedforward for the specified analog axis.
			/// </summary>
			/// <param name="axis">
			/// Axis0 index to execute on.
			/// [Range: 0 ≤ x]
			/// </param>
			public void DriveAnalogVelocityFeedforwardOn(Int32 axis)
			{
				// The axis index is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				// The "@" prefix marks the index as an axis reference.
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOn(@{0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <summary>
			/// Turns on feedforward for the specified analog axis.
			/// </summary>
			/// <param name="axis">
			/// Axis name to execute on. Use the @ symbol to execute on the axis index or a string to execute on the axis name.
			/// [Range: x ∈ *]
			/// </param>
			public void DriveAnalogVelocityFeedforwardOn(String axis)
			{
				// The axis name is validated before the command is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOn({0})", axis));
				// This runs on the default task.
				commandExecuter.Execute(formattedCommand);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardOn(Int32)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardOn(Int32 axis, Int32 executionTaskIndex)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOn(@{0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardOn(String)"/>
			/// <param name="executionTaskIndex">The index of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardOn(String axis, Int32 executionTaskIndex)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOn({0})", axis));
				// The command runs on the task with the given index.
				commandExecuter.Execute(formattedCommand, executionTaskIndex);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardOn(Int32)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardOn(Int32 axis, String executionTaskName)
			{
				// The index is validated first.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOn(@{0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
			
			/// <inheritdoc cref="DriveAnalogVelocityFeedforwardOn(String)"/>
			/// <param name="executionTaskName">The string identifier of the task to execute the command on.</param>
			public void DriveAnalogVelocityFeedforwardOn(String axis, String executionTaskName)
			{
				// The name is validated first.
				refreshableAxisSet.Value.ValidateAxisName(axis);
			
				String formattedCommand = FormattableString.Invariant(FormattableStringFactory.Create("DriveAnalogVelocityFeedforwardOn({0})", axis));
				// The command runs on the named task.
				commandExecuter.Execute(formattedCommand, executionTaskName);
			}
		}
    }
}
