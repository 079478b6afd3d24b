using System;
using System.ComponentModel;
namespace Garvaren.Automation1.DotNet
{
	public sealed partial class Commands : ICommandExecuter
	{
		public sealed partial class DeviceCommands
		{
			/// <summary>
			/// Configure Peak Encoder Simulation Input
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="inputChannel">Input Channel - channel to configure as input </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			public void DriveEncoderOutputConfigureInput(Int32 axis, EncoderOutputChannel outputChannel, EncoderInputChannel inputChannel, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				if (!Enum.IsDefined(typeof(EncoderInputChannel), inputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(inputChannel)}' ({(Int64)inputChannel}) is invalid for Enum type '{typeof(EncoderInputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputConfigureInput(@{axis}, {outputChannel:D}, {inputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Configure Peak Encoder Simulation Input
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="inputChannel">Input Channel - channel to configure as input </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			public void DriveEncoderOutputConfigureInput(String axis, EncoderOutputChannel outputChannel, EncoderInputChannel inputChannel, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				if (!Enum.IsDefined(typeof(EncoderInputChannel), inputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(inputChannel)}' ({(Int64)inputChannel}) is invalid for Enum type '{typeof(EncoderInputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputConfigureInput({axis}, {outputChannel:D}, {inputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Configure Peak Encoder Simulation Input
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="inputChannel">Input Channel - channel to configure as input </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			public void DriveEncoderOutputConfigureInput(Int32 axis, EncoderOutputChannel outputChannel, EncoderInputChannel inputChannel, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				if (!Enum.IsDefined(typeof(EncoderInputChannel), inputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(inputChannel)}' ({(Int64)inputChannel}) is invalid for Enum type '{typeof(EncoderInputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputConfigureInput(@{axis}, {outputChannel:D}, {inputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Configure Peak Encoder Simulation Input
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="inputChannel">Input Channel - channel to configure as input </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			public void DriveEncoderOutputConfigureInput(String axis, EncoderOutputChannel outputChannel, EncoderInputChannel inputChannel, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				if (!Enum.IsDefined(typeof(EncoderInputChannel), inputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(inputChannel)}' ({(Int64)inputChannel}) is invalid for Enum type '{typeof(EncoderInputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputConfigureInput({axis}, {outputChannel:D}, {inputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Turns off peak encoder simulated output. This is the same thing as turning off the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			public void DriveEncoderOutputOff(Int32 axis, EncoderOutputChannel outputChannel)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOff(@{axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand);
			}
			
			/// <summary>
			/// Turns off peak encoder simulated output. This is the same thing as turning off the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			public void DriveEncoderOutputOff(String axis, EncoderOutputChannel outputChannel)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOff({axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand);
			}
			
			/// <summary>
			/// Turns off peak encoder simulated output. This is the same thing as turning off the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			public void DriveEncoderOutputOff(Int32 axis, EncoderOutputChannel outputChannel, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOff(@{axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Turns off peak encoder simulated output. This is the same thing as turning off the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			public void DriveEncoderOutputOff(String axis, EncoderOutputChannel outputChannel, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOff({axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Turns off peak encoder simulated output. This is the same thing as turning off the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			public void DriveEncoderOutputOff(Int32 axis, EncoderOutputChannel outputChannel, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOff(@{axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Turns off peak encoder simulated output. This is the same thing as turning off the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			public void DriveEncoderOutputOff(String axis, EncoderOutputChannel outputChannel, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOff({axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			public void DriveEncoderOutputOn(Int32 axis, EncoderOutputChannel outputChannel)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn(@{axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			public void DriveEncoderOutputOn(String axis, EncoderOutputChannel outputChannel)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn({axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			public void DriveEncoderOutputOn(Int32 axis, EncoderOutputChannel outputChannel, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn(@{axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			public void DriveEncoderOutputOn(String axis, EncoderOutputChannel outputChannel, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn({axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			public void DriveEncoderOutputOn(Int32 axis, EncoderOutputChannel outputChannel, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn(@{axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			public void DriveEncoderOutputOn(String axis, EncoderOutputChannel outputChannel, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn({axis}, {outputChannel:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="outputMode">Output Mode A - Preset will move the simulated encoder to the current position, B - output peak pulse setup </param>
			public void DriveEncoderOutputOn(Int32 axis, EncoderOutputChannel outputChannel, EncoderOutputMode outputMode)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				if (!Enum.IsDefined(typeof(EncoderOutputMode), outputMode))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputMode)}' ({(Int64)outputMode}) is invalid for Enum type '{typeof(EncoderOutputMode)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn(@{axis}, {outputChannel:D}, {outputMode:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="outputMode">Output Mode A - Preset will move the simulated encoder to the current position, B - output peak pulse setup </param>
			public void DriveEncoderOutputOn(String axis, EncoderOutputChannel outputChannel, EncoderOutputMode outputMode)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				if (!Enum.IsDefined(typeof(EncoderOutputMode), outputMode))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputMode)}' ({(Int64)outputMode}) is invalid for Enum type '{typeof(EncoderOutputMode)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn({axis}, {outputChannel:D}, {outputMode:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="outputMode">Output Mode A - Preset will move the simulated encoder to the current position, B - output peak pulse setup </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			public void DriveEncoderOutputOn(Int32 axis, EncoderOutputChannel outputChannel, EncoderOutputMode outputMode, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				if (!Enum.IsDefined(typeof(EncoderOutputMode), outputMode))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputMode)}' ({(Int64)outputMode}) is invalid for Enum type '{typeof(EncoderOutputMode)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn(@{axis}, {outputChannel:D}, {outputMode:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="outputMode">Output Mode A - Preset will move the simulated encoder to the current position, B - output peak pulse setup </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			public void DriveEncoderOutputOn(String axis, EncoderOutputChannel outputChannel, EncoderOutputMode outputMode, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				if (!Enum.IsDefined(typeof(EncoderOutputMode), outputMode))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputMode)}' ({(Int64)outputMode}) is invalid for Enum type '{typeof(EncoderOutputMode)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn({axis}, {outputChannel:D}, {outputMode:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="outputMode">Output Mode A - Preset will move the simulated encoder to the current position, B - output peak pulse setup </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			public void DriveEncoderOutputOn(Int32 axis, EncoderOutputChannel outputChannel, EncoderOutputMode outputMode, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				if (!Enum.IsDefined(typeof(EncoderOutputMode), outputMode))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputMode)}' ({(Int64)outputMode}) is invalid for Enum type '{typeof(EncoderOutputMode)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn(@{axis}, {outputChannel:D}, {outputMode:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Turns on peak encoder simulated output.  This is the same thing as turning on the drive output.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="outputChannel">Output Channel </param>
			/// <param name="outputMode">Output Mode A - Preset will move the simulated encoder to the current position, B - output peak pulse setup </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			public void DriveEncoderOutputOn(String axis, EncoderOutputChannel outputChannel, EncoderOutputMode outputMode, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(EncoderOutputChannel), outputChannel))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputChannel)}' ({(Int64)outputChannel}) is invalid for Enum type '{typeof(EncoderOutputChannel)}'.");
				}
				if (!Enum.IsDefined(typeof(EncoderOutputMode), outputMode))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(outputMode)}' ({(Int64)outputMode}) is invalid for Enum type '{typeof(EncoderOutputMode)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"DriveEncoderOutputOn({axis}, {outputChannel:D}, {outputMode:D})");
				this.commandExecuter.Execute(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(Int32 axis, DriveItem driveItem)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem(@{axis}, {driveItem:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(String axis, DriveItem driveItem)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem({axis}, {driveItem:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(Int32 axis, DriveItem driveItem, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem(@{axis}, {driveItem:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(String axis, DriveItem driveItem, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem({axis}, {driveItem:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(Int32 axis, DriveItem driveItem, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem(@{axis}, {driveItem:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(String axis, DriveItem driveItem, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem({axis}, {driveItem:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <param name="additionalData">Channel number or other information. The default value is 0. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(Int32 axis, DriveItem driveItem, Int64 additionalData)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem(@{axis}, {driveItem:D}, {additionalData:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <param name="additionalData">Channel number or other information. The default value is 0. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(String axis, DriveItem driveItem, Int64 additionalData)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem({axis}, {driveItem:D}, {additionalData:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <param name="additionalData">Channel number or other information. The default value is 0. </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(Int32 axis, DriveItem driveItem, Int64 additionalData, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem(@{axis}, {driveItem:D}, {additionalData:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <param name="additionalData">Channel number or other information. The default value is 0. </param>
			/// <param name="executionTaskIndex">The Automation1 controller's execution task index to target. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(String axis, DriveItem driveItem, Int64 additionalData, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem({axis}, {driveItem:D}, {additionalData:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand, executionTaskIndex);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <param name="additionalData">Channel number or other information. The default value is 0. </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(Int32 axis, DriveItem driveItem, Int64 additionalData, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem(@{axis}, {driveItem:D}, {additionalData:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand, executionTaskName);
			}
			
			/// <summary>
			/// Get  information about the drive.
			/// </summary>
			/// <param name="axis">The axis to target. </param>
			/// <param name="driveItem">Item to return. </param>
			/// <param name="additionalData">Channel number or other information. The default value is 0. </param>
			/// <param name="executionTaskName">The Automation1 controller's execution task name or alias to target. </param>
			/// <returns>Requested information. </returns>
			public Double DriveGetItem(String axis, DriveItem driveItem, Int64 additionalData, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(DriveItem), driveItem))
				{
					throw new InvalidEnumArgumentException($"The value of argument '{nameof(driveItem)}' ({(Int64)driveItem}) is invalid for Enum type '{typeof(DriveItem)}'.");
				}
				String generatedGarvarenCommand = FormattableString.Invariant($"$rreturn[0] = DriveGetItem({axis}, {driveItem:D}, {additionalData:D})");
				return this.commandExecuter.ExecuteAndReturnAeroScriptReal(generatedGarvarenCommand, executionTaskName);
			}
		}
	}
}
