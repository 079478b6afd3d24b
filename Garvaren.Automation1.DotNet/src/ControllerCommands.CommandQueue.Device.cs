using System;


namespace Garvaren.Automation1.DotNet
{
	public sealed partial class CommandQueueCommands
	{
		/// <summary>Contains queueable commands that affect the physical device of an axis.</summary>
		public sealed partial class DeviceCommands
		{
			/// <summary>
			/// This is shared with the creator and read through .Value on every call, so a refresh
			/// of the axis set applies to later checks.
			/// </summary>
			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
			private readonly ICommandQueue commandExecuter;

			/// <summary>
			/// Both dependencies are required. A null here throws at construction time, so the
			/// command methods never need to check them.
			/// </summary>
			internal DeviceCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
			{
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
				this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}

			/// <summary>Activate device's mechanical brake so that the axis can be free moved.</summary>
			/// <param name="axis">Logical axis device identifier (DEVICE).</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void DriveBrakeOff(int axis)
			{
				// The doc comment lists ArgumentNullException, but for an index overload only the
				// validation call can throw.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string command = FormattableString.Invariant($"DriveBrakeOff(@{axis})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Activate device's mechanical brake so that the axis can be free moved.</summary>
			/// <param name="axis">Axis.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void DriveBrakeOff(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"DriveBrakeOff({axis})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Engage the device's mechanical brake so that an axis can be held in place when the drive is turned off.</summary>
			/// <param name="axis">Logical axis device identifier (DEVICE).</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void DriveBrakeOn(int axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				string command = FormattableString.Invariant($"DriveBrakeOn(@{axis})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Engage the device's mechanical brake so that an axis can be held in place when the drive is turned off.</summary>
			/// <param name="axis">Axis.</param>
			/// <exception cref="ArgumentNullException"></exception>
			public void DriveBrakeOn(string axis)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"DriveBrakeOn({axis})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Configures specified number of captured data points.</summary>
			/// <param name="axis">Logical axis device identifier (DEVICE).</param>
			/// <param name="driveArrayStartAddress">Address of array.</param>
			/// <param name="numberOfPoints">Number of points to collect.</param>
			/// <remarks>This function is deprecated and will be removed in the next major version of
			/// Automation1 software. This function overload has been obsoleted by the
			/// DriveDataCaptureConfigureArray($axis as axis, $configurationNumber as integer,
			/// $driveArrayStartAddress as integer, $numberOfPoints as integer) overload. Use that overload
			/// instead to specify a data capture configuration number.</remarks>
			[Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureArray($axis as axis, $configurationNumber as integer, $driveArrayStartAddress as integer, $numberOfPoints as integer) overload. Use that overload instead to specify a data capture configuration number.")]
			public void DriveDataCaptureConfigureArray(int axis, long driveArrayStartAddress, long numberOfPoints)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Address and point count are passed as long and written with D, so large values
				// keep all their digits. Neither is range-checked before queuing.
				string command = FormattableString.Invariant($"DriveDataCaptureConfigureArray(@{axis}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Configures specified number of captured data points.</summary>
			/// <param name="axis">Axis.</param>
			/// <param name="driveArrayStartAddress">Address of array.</param>
			/// <param name="numberOfPoints">Number of points to collect.</param>
			/// <remarks>This function is deprecated and will be removed in the next major version of
			/// Automation1 software. This function overload has been obsoleted by the
			/// DriveDataCaptureConfigureArray($axis as axis, $configurationNumber as integer,
			/// $driveArrayStartAddress as integer, $numberOfPoints as integer) overload. Use that overload
			/// instead to specify a data capture configuration number.</remarks>
			[Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureArray($axis as axis, $configurationNumber as integer, $driveArrayStartAddress as integer, $numberOfPoints as integer) overload. Use that overload instead to specify a data capture configuration number.")]
			public void DriveDataCaptureConfigureArray(string axis, long driveArrayStartAddress, long numberOfPoints)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"DriveDataCaptureConfigureArray({axis}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Configures specified number of captured data points.</summary>
			/// <param name="axis">Logical axis device identifier (DEVICE).</param>
			/// <param name="configurationNumber">The drive data capture configuration ID.</param>
			/// <param name="driveArrayStartAddress">Address of array.</param>
			/// <param name="numberOfPoints">Number of points to collect.</param>
			/// <remarks>The first number of points collected are before the event. The remaining are
			/// collected after the event. The event is defined by DriveDataCaptureConfigureInput and must
			/// happen after DriveDataCaptureStart is issued.</remarks>
			public void DriveDataCaptureConfigureArray(int axis, long configurationNumber, long driveArrayStartAddress, long numberOfPoints)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The configuration number comes before the address, so this overload differs from
				// the obsolete one only by the extra second argument. Mixing up the argument order
				// still produces a well-formed command.
				string command = FormattableString.Invariant($"DriveDataCaptureConfigureArray(@{axis}, {configurationNumber:D}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Configures specified number of captured data points.</summary>
			/// <param name="axis">Axis.</param>
			/// <param name="configurationNumber">The drive data capture configuration ID.</param>
			/// <param name="driveArrayStartAddress">Address of array.</param>
			/// <param name="numberOfPoints">Number of points to collect.</param>
			/// <remarks>The first number of points collected are before the event. The remaining are
			/// collected after the event. The event is defined by DriveDataCaptureConfigureInput and must
			/// happen after DriveDataCaptureStart is issued.</remarks>
			public void DriveDataCaptureConfigureArray(string axis, long configurationNumber, long driveArrayStartAddress, long numberOfPoints)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"DriveDataCaptureConfigureArray({axis}, {configurationNumber:D}, {driveArrayStartAddress:D}, {numberOfPoints:D})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Configures specified number of captured data points.</summary>
			/// <param name="axis">Logical axis device identifier (DEVICE).</param>
			/// <param name="input">Drive input to capture.</param>
			/// <remarks>This function is deprecated and will be removed in the next major version of
			/// Automation1 software. This function overload has been obsoleted by the
			/// DriveDataCaptureConfigureInput($axis as axis, $configurationNumber as integer, $input as
			/// DriveDataCaptureInput) overload. Use that overload instead to specify a data capture
			/// configuration number.</remarks>
			/// <exception cref="ArgumentNullException"></exception>
			/// <exception cref="ArgumentException"></exception>
			[Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureInput($axis as axis, $configurationNumber as integer, $input as DriveDataCaptureInput) overload. Use that overload instead to specify a data capture configuration number.")]
			public void DriveDataCaptureConfigureInput(int axis, DriveDataCaptureInput input)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Enum.IsDefined refuses values cast from integers that match no named member, so
				// an undefined input throws before anything is queued. Flag combinations that are
				// not named members are refused too.
				if(false == Enum.IsDefined(typeof(DriveDataCaptureInput), input))
				{
					// The numeric value goes into the message as long, so an out-of-range value
					// can be seen even though it has no name.
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
				}

				// D writes the enum as its number and not its member name, so the text the
				// controller gets depends on the enum's numeric values. Renumbering members
				// changes what is sent.
				string command = FormattableString.Invariant($"DriveDataCaptureConfigureInput(@{axis}, {input:D})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>Configures specified number of captured data points.</summary>
			/// <param name="axis">Axis.</param>
			/// <param name="input">Drive input to capture.</param>
			/// <remarks>This function is deprecated and will be removed in the next major version of
			/// Automation1 software. This function overload has been obsoleted by the
			/// DriveDataCaptureConfigureInput($axis as axis, $configurationNumber as integer, $input as
			/// DriveDataCaptureInput) overload. Use that overload instead to specify a data capture
			/// configuration number.</remarks>
			/// <exception cref="ArgumentNullException"></exception>
			/// <exception cref="ArgumentException"></exception>
			[Obsolete("This command is deprecated and will be removed in the next major version of Automation1 software. This function overload has been obsoleted by the DriveDataCaptureConfigureInput($axis as axis, $configurationNumber as integer, $input as DriveDataCaptureInput) overload. Use that overload instead to specify a data capture configuration number.")]
			public void DriveDataCaptureConfigureInput(string axis, DriveDataCaptureInput input)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if(false == Enum.IsDefined(typeof(DriveDataCaptureInput), input))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(input), (long)input, typeof(DriveDataCaptureInput)));
				}

				// The string overload validates the name first and the enum second, the same order
				// as the index overload.
				string command = FormattableString.Invariant($"DriveDataCaptureConfigureInput({axis}, {input:D})");
				this.commandExecuter.Execute(command);
			}
		}
	}
}
