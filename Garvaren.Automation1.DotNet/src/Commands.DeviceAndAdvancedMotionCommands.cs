using Garvaren.Automation1.Communication;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Garvaren.Automation1.DotNet
{
	public sealed partial class Commands : ICommandExecuter
	{
		public sealed partial class DeviceCommands
		{
			///<summary><para>
			///Defines the global position of axis <paramref name="axis" /> for the specified encoder input
			///<paramref name="encoderChannel" /> type and value <paramref name="encoderValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Applicable channels and <see cref="xref:Automation1.Garvaren.Ensemble.Commands.DeviceCommands.DriveSetEncoderPosition" />
			///results depend on the drive (see your drive hardware guide for details).
			///- <see cref="F:Automation1.DriveEncoderChannel.Internal" />: set encoder 0 position. Automatically sets additional channels to the same value. This will reset the Actual Position to zero, and therefore all axes should be at their positive limits before sending the command.
			///- <see cref="F:Automation1.DriveEncoderChannel.External1" />: set encoder 1 position. Additionally sets Position Command to the same value as encoder 1, Actual Position to the product of encoder 1 and the secondary scale factor value, and clears encoder 0.
			///- <see cref="F:Automation1.DriveEncoderChannel.DetailedInternal" />: set encoder -3 position. Additionally sets encoder 0 and Position Command to the commanded value, and Actual Position to the product of the commanded value and the primary scale factor.
			///- <see cref="F:Automation1.DriveEncoderChannel.VEncoder" />: set the virtual encoder position.
			///- <see cref="F:Automation1.DriveEncoderChannel.External2" />: set encoder 2 position. Additionally sets the Position Command to the same value as encoder 2, the Actual Position to the product of encoder 2 and the dual-feedback scale factor value, and clears encoder 0.
			///- <see cref="F:Automation1.DriveEncoderChannel.External3" />: set encoder 3 position. Additionally sets the Position Command to the same value as encoder 3, the Actual Position to the product of encoder 3 and the tri-loop scale factor value, and clears encoder 0.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="encoderChannel">specifies the encoder channel</param>
			///<param name="encoderValue">specifies the new axis position</param>
			///<returns>
			///</returns>
			public void DriveSetEncoderPosition(string axis, DriveEncoderChannel encoderChannel, double encoderValue, int executionTaskIndex)
			{
				// The axis name is validated against the current axis set before any text is
				// built. Nothing reaches the controller for an unknown name, because the exception
				// is thrown before Execute is called.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// Enum.IsDefined accepts only values that match a declared member exactly.
				// Combinations of members are rejected even when each part is defined, and the
				// message shows the rejected value as a long so that negative values stay
				// readable.
				if (!Enum.IsDefined(typeof(DriveEncoderChannel), encoderChannel)) throw new System.ComponentModel.InvalidEnumArgumentException($"The value of argument '{nameof(encoderChannel)}' ({(long)encoderChannel}) is invalid for Enum type '{typeof(DriveEncoderChannel)}'.");
				// FormattableString.Invariant formats every number with the invariant culture, so
				// the controller always sees '.' as the decimal separator. Under a culture such as
				// de-DE, 1.5 would otherwise become "1,5", and the comma would split one argument
				// into two inside the command text.
				var command = FormattableString.Invariant($"DriveSetEncoderPosition({axis}, {encoderChannel:D}, {encoderValue:G17})");
				// This overload passes a task index. The overloads that take a string pass a task
				// name, and those with neither use the executer's default routing.
				commandExecuter.Execute(command, executionTaskIndex);
			}

			///<summary><para>
			///Defines the global position of axis <paramref name="axis" /> for the specified encoder input
			///<paramref name="encoderChannel" /> type and value <paramref name="encoderValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Applicable channels and <see cref="xref:Automation1.Garvaren.Ensemble.Commands.DeviceCommands.DriveSetEncoderPosition" />
			///results depend on the drive (see your drive hardware guide for details).
			///- <see cref="F:Automation1.DriveEncoderChannel.Internal" />: set encoder 0 position. Automatically sets additional channels to the same value. This will reset the Actual Position to zero, and therefore all axes should be at their positive limits before sending the command.
			///- <see cref="F:Automation1.DriveEncoderChannel.External1" />: set encoder 1 position. Additionally sets Position Command to the same value as encoder 1, Actual Position to the product of encoder 1 and the secondary scale factor value, and clears encoder 0.
			///- <see cref="F:Automation1.DriveEncoderChannel.DetailedInternal" />: set encoder -3 position. Additionally sets encoder 0 and Position Command to the commanded value, and Actual Position to the product of the commanded value and the primary scale factor.
			///- <see cref="F:Automation1.DriveEncoderChannel.VEncoder" />: set the virtual encoder position.
			///- <see cref="F:Automation1.DriveEncoderChannel.External2" />: set encoder 2 position. Additionally sets the Position Command to the same value as encoder 2, the Actual Position to the product of encoder 2 and the dual-feedback scale factor value, and clears encoder 0.
			///- <see cref="F:Automation1.DriveEncoderChannel.External3" />: set encoder 3 position. Additionally sets the Position Command to the same value as encoder 3, the Actual Position to the product of encoder 3 and the tri-loop scale factor value, and clears encoder 0.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="encoderChannel">specifies the encoder channel</param>
			///<param name="encoderValue">specifies the new axis position</param>
			///<returns>
			///</returns>
			public void DriveSetEncoderPosition(int axis, DriveEncoderChannel encoderChannel, double encoderValue, string executionTaskName)
			{
				// Indexes are checked against the axis set the same way names are, so an
				// out-of-range index throws here and no command is sent.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(DriveEncoderChannel), encoderChannel)) throw new System.ComponentModel.InvalidEnumArgumentException($"The value of argument '{nameof(encoderChannel)}' ({(long)encoderChannel}) is invalid for Enum type '{typeof(DriveEncoderChannel)}'.");
				// An axis given by index is written with a leading '@', for example axis 3 becomes
				// "@3". This lets the controller tell an index from an axis name, and the name
				// overloads insert the name with no prefix.
				var command = FormattableString.Invariant($"DriveSetEncoderPosition(@{axis}, {encoderChannel:D}, {encoderValue:G17})");
				commandExecuter.Execute(command, executionTaskName);
			}

			///<summary><para>
			///Defines the global position of axis <paramref name="axis" /> for the specified encoder input
			///<paramref name="encoderChannel" /> type and value <paramref name="encoderValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Applicable channels and <see cref="xref:Automation1.Garvaren.Ensemble.Commands.DeviceCommands.DriveSetEncoderPosition" />
			///results depend on the drive (see your drive hardware guide for details).
			///- <see cref="F:Automation1.DriveEncoderChannel.Internal" />: set encoder 0 position. Automatically sets additional channels to the same value. This will reset the Actual Position to zero, and therefore all axes should be at their positive limits before sending the command.
			///- <see cref="F:Automation1.DriveEncoderChannel.External1" />: set encoder 1 position. Additionally sets Position Command to the same value as encoder 1, Actual Position to the product of encoder 1 and the secondary scale factor value, and clears encoder 0.
			///- <see cref="F:Automation1.DriveEncoderChannel.DetailedInternal" />: set encoder -3 position. Additionally sets encoder 0 and Position Command to the commanded value, and Actual Position to the product of the commanded value and the primary scale factor.
			///- <see cref="F:Automation1.DriveEncoderChannel.VEncoder" />: set the virtual encoder position.
			///- <see cref="F:Automation1.DriveEncoderChannel.External2" />: set encoder 2 position. Additionally sets the Position Command to the same value as encoder 2, the Actual Position to the product of encoder 2 and the dual-feedback scale factor value, and clears encoder 0.
			///- <see cref="F:Automation1.DriveEncoderChannel.External3" />: set encoder 3 position. Additionally sets the Position Command to the same value as encoder 3, the Actual Position to the product of encoder 3 and the tri-loop scale factor value, and clears encoder 0.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="encoderChannel">specifies the encoder channel</param>
			///<param name="encoderValue">specifies the new axis position</param>
			///<returns>
			///</returns>
			public void DriveSetEncoderPosition(string axis, DriveEncoderChannel encoderChannel, double encoderValue, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(DriveEncoderChannel), encoderChannel)) throw new System.ComponentModel.InvalidEnumArgumentException($"The value of argument '{nameof(encoderChannel)}' ({(long)encoderChannel}) is invalid for Enum type '{typeof(DriveEncoderChannel)}'.");
				// The name is placed into the command text exactly as given. Whatever
				// ValidateAxisName accepts is what the controller receives.
				var command = FormattableString.Invariant($"DriveSetEncoderPosition({axis}, {encoderChannel:D}, {encoderValue:G17})");
				commandExecuter.Execute(command, executionTaskName);
			}

			///<summary><para>
			///Sets the position command value of axis <paramref name="axis" /> to value
			///<paramref name="positionCommandValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Sets the global position value of the axis without changing the axis actual position. Internally, this command sets the
			///global position offset, which is the difference between the current actual position and the new
			///position command. Auxiliary position command values may not be equal to the position command.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionCommandValue">specifies the global position command value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(int axis, double positionCommandValue)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The value is sent with G17 so the new position command matches the caller's
				// double bit for bit.
				var command = FormattableString.Invariant($"DriveSetPositionCommand(@{axis}, {positionCommandValue:G17})");
				commandExecuter.Execute(command);
			}

			///<summary><para>
			///Sets the position command value of axis <paramref name="axis" /> to value
			///<paramref name="positionCommandValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Sets the global position value of the axis without changing the axis actual position. Internally, this command sets the
			///global position offset, which is the difference between the current actual position and the new
			///position command. Auxiliary position command values may not be equal to the position command.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionCommandValue">specifies the global position command value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(string axis, double positionCommandValue)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// This overload differs from the index overload only in writing the axis name
				// without the '@' prefix.
				var command = FormattableString.Invariant($"DriveSetPositionCommand({axis}, {positionCommandValue:G17})");
				commandExecuter.Execute(command);
			}

			///<summary><para>
			///Sets the position command value of axis <paramref name="axis" /> to value
			///<paramref name="positionCommandValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionCommandValue">specifies the global position command value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(int axis, double positionCommandValue, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = FormattableString.Invariant($"DriveSetPositionCommand(@{axis}, {positionCommandValue:G17})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			///<summary><para>
			///Sets the position command value of axis <paramref name="axis" /> to value
			///<paramref name="positionCommandValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionCommandValue">specifies the global position command value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(string axis, double positionCommandValue, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"DriveSetPositionCommand({axis}, {positionCommandValue:G17})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			///<summary><para>
			///Sets the position command value of axis <paramref name="axis" /> to value
			///<paramref name="positionCommandValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionCommandValue">specifies the global position command value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(int axis, double positionCommandValue, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = FormattableString.Invariant($"DriveSetPositionCommand(@{axis}, {positionCommandValue:G17})");
				commandExecuter.Execute(command, executionTaskName);
			}

			///<summary><para>
			///Sets the position command value of axis <paramref name="axis" /> to value
			///<paramref name="positionCommandValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionCommandValue">specifies the global position command value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(string axis, double positionCommandValue, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"DriveSetPositionCommand({axis}, {positionCommandValue:G17})");
				commandExecuter.Execute(command, executionTaskName);
			}

			///<summary><para>
			///Sets the position command value of axes <paramref name="axes" /> to value
			///<paramref name="positionCommandValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Sets the global position value of the axis without changing the axis actual position. Internally, this command sets the
			///global position offset, which is the difference between the current actual position and the new
			///position command. Auxiliary position command values may not be equal to the position command.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionCommandValues">array of global position command values</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(int[] axes, double[] positionCommandValues)
			{
				// The null check must come before the loop, because foreach over a null array
				// would throw a NullReferenceException instead of naming the argument.
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				// Every axis is validated before the values array is even checked for null. A bad
				// axis therefore reports an axis error first, even when the values array is also
				// null.
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axisValue);
				}

				// The values are checked only for null. Their count is not compared with the axes
				// count here, and both arrays are sent as they are.
				if (positionCommandValues is null) throw new System.ArgumentNullException(nameof(positionCommandValues));

				// Each axis index becomes "@n" and each value is written in G17 form. Both lists
				// are enclosed in brackets and joined with ", ", for example axes {0, 2} and
				// values {1.5, -2} produce "DriveSetPositionCommand([@0, @2], [1.5, -2])".
				var command = FormattableString.Invariant($"DriveSetPositionCommand([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positionCommandValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command);
			}

			///<summary><para>
			///Sets the position command value of axes <paramref name="axes" /> to value
			///<paramref name="positionCommandValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Sets the global position value of the axis without changing the axis actual position. Internally, this command sets the
			///global position offset, which is the difference between the current actual position and the new
			///position command. Auxiliary position command values may not be equal to the position command.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionCommandValues">array of global position command values</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(string[] axes, double[] positionCommandValues)
			{
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				// Axes are validated one at a time in array order, so the first invalid name stops
				// the call. Duplicate names are not rejected here.
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axisValue);
				}

				if (positionCommandValues is null) throw new System.ArgumentNullException(nameof(positionCommandValues));

				// Names are joined without the '@' prefix. Each one still passes through
				// FormattableString.Invariant, even though a string has no culture-dependent
				// formatting.
				var command = FormattableString.Invariant($"DriveSetPositionCommand([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positionCommandValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command);
			}

			///<summary><para>
			///Sets the position command value of axes <paramref name="axes" /> to value
			///<paramref name="positionCommandValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Sets the global position value of the axis without changing the axis actual position. Internally, this command sets the
			///global position offset, which is the difference between the current actual position and the new
			///position command. Auxiliary position command values may not be equal to the position command.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionCommandValues">array of global position command values</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(int[] axes, double[] positionCommandValues, int executionTaskIndex)
			{
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axisValue);
				}

				if (positionCommandValues is null) throw new System.ArgumentNullException(nameof(positionCommandValues));

				var command = FormattableString.Invariant($"DriveSetPositionCommand([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positionCommandValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			///<summary><para>
			///Sets the position command value of axes <paramref name="axes" /> to value
			///<paramref name="positionCommandValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Sets the global position value of the axis without changing the axis actual position. Internally, this command sets the
			///global position offset, which is the difference between the current actual position and the new
			///position command. Auxiliary position command values may not be equal to the position command.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionCommandValues">array of global position command values</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(string[] axes, double[] positionCommandValues, int executionTaskIndex)
			{
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axisValue);
				}

				if (positionCommandValues is null) throw new System.ArgumentNullException(nameof(positionCommandValues));

				var command = FormattableString.Invariant($"DriveSetPositionCommand([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positionCommandValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			///<summary><para>
			///Sets the position command value of axes <paramref name="axes" /> to value
			///<paramref name="positionCommandValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Sets the global position value of the axis without changing the axis actual position. Internally, this command sets the
			///global position offset, which is the difference between the current actual position and the new
			///position command. Auxiliary position command values may not be equal to the position command.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionCommandValues">array of global position command values</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(int[] axes, double[] positionCommandValues, string executionTaskName)
			{
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axisValue);
				}

				if (positionCommandValues is null) throw new System.ArgumentNullException(nameof(positionCommandValues));

				var command = FormattableString.Invariant($"DriveSetPositionCommand([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positionCommandValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command, executionTaskName);
			}

			///<summary><para>
			///Sets the position command value of axes <paramref name="axes" /> to value
			///<paramref name="positionCommandValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///Sets the global position value of the axis without changing the axis actual position. Internally, this command sets the
			///global position offset, which is the difference between the current actual position and the new
			///position command. Auxiliary position command values may not be equal to the position command.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionCommandValues">array of global position command values</param>
			///<returns>
			///</returns>
			public void DriveSetPositionCommand(string[] axes, double[] positionCommandValues, string executionTaskName)
			{
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axisValue);
				}

				if (positionCommandValues is null) throw new System.ArgumentNullException(nameof(positionCommandValues));

				var command = FormattableString.Invariant($"DriveSetPositionCommand([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positionCommandValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command, executionTaskName);
			}

			///<summary><para>
			///Sets the position feedback value of axis <paramref name="axis" /> to value
			///<paramref name="positionFeedbackValue" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValue">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(int axis, double positionFeedbackValue)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The feedback value is sent in G17 invariant form, and the axis index is sent
				// with the '@' prefix.
				var command = FormattableString.Invariant($"DriveSetPositionFeedback(@{axis}, {positionFeedbackValue:G17})");
				commandExecuter.Execute(command);
			}

			///<summary><para>
			///Sets the position feedback value of axis <paramref name="axis" /> to value
			///<paramref name="positionFeedbackValue" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValue">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(string axis, double positionFeedbackValue)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"DriveSetPositionFeedback({axis}, {positionFeedbackValue:G17})");
				commandExecuter.Execute(command);
			}

			///<summary><para>
			///Sets the position feedback value of axis <paramref name="axis" /> to value
			///<paramref name="positionFeedbackValue" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValue">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(int axis, double positionFeedbackValue, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = FormattableString.Invariant($"DriveSetPositionFeedback(@{axis}, {positionFeedbackValue:G17})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			///<summary><para>
			///Sets the position feedback value of axis <paramref name="axis" /> to value
			///<paramref name="positionFeedbackValue" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValue">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(string axis, double positionFeedbackValue, int executionTaskIndex)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"DriveSetPositionFeedback({axis}, {positionFeedbackValue:G17})");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			///<summary><para>
			///Sets the position feedback value of axis <paramref name="axis" /> to value
			///<paramref name="positionFeedbackValue" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValue">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(int axis, double positionFeedbackValue, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = FormattableString.Invariant($"DriveSetPositionFeedback(@{axis}, {positionFeedbackValue:G17})");
				commandExecuter.Execute(command, executionTaskName);
			}

			///<summary><para>
			///Sets the position feedback value of axis <paramref name="axis" /> to value
			///<paramref name="positionFeedbackValue" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValue" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axis">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValue">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(string axis, double positionFeedbackValue, string executionTaskName)
			{
				refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"DriveSetPositionFeedback({axis}, {positionFeedbackValue:G17})");
				commandExecuter.Execute(command, executionTaskName);
			}

			///<summary><para>
			///Sets the position feedback value of axes <paramref name="axes" /> to value
			///<paramref name="positionFeedbackValues" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValues">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(int[] axes, double[] positionFeedbackValues)
			{
				// The order is the same as in the command overloads: the axes are null-checked,
				// then each axis is validated, then the values are null-checked. All of this
				// happens before any text is built.
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axisValue);
				}

				if (positionFeedbackValues is null) throw new System.ArgumentNullException(nameof(positionFeedbackValues));

				// This uses the same list layout as DriveSetPositionCommand, with "@n" indexes and
				// G17 values in matching positions, so axes {1} and values {0} give
				// "DriveSetPositionFeedback([@1], [0])".
				var command = FormattableString.Invariant($"DriveSetPositionFeedback([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positionFeedbackValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command);
			}

			///<summary><para>
			///Sets the position feedback value of axes <paramref name="axes" /> to value
			///<paramref name="positionFeedbackValues" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValues">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(string[] axes, double[] positionFeedbackValues)
			{
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axisValue);
				}

				if (positionFeedbackValues is null) throw new System.ArgumentNullException(nameof(positionFeedbackValues));

				// The name form writes each axis name verbatim inside the brackets.
				var command = FormattableString.Invariant($"DriveSetPositionFeedback([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positionFeedbackValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command);
			}

			///<summary><para>
			///Sets the position feedback value of axes <paramref name="axes" /> to value
			///<paramref name="positionFeedbackValues" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValues">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(int[] axes, double[] positionFeedbackValues, int executionTaskIndex)
			{
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axisValue);
				}

				if (positionFeedbackValues is null) throw new System.ArgumentNullException(nameof(positionFeedbackValues));

				var command = FormattableString.Invariant($"DriveSetPositionFeedback([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positionFeedbackValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			///<summary><para>
			///Sets the position feedback value of axes <paramref name="axes" /> to value
			///<paramref name="positionFeedbackValues" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValues">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(string[] axes, double[] positionFeedbackValues, int executionTaskIndex)
			{
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axisValue);
				}

				if (positionFeedbackValues is null) throw new System.ArgumentNullException(nameof(positionFeedbackValues));

				var command = FormattableString.Invariant($"DriveSetPositionFeedback([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positionFeedbackValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command, executionTaskIndex);
			}

			///<summary><para>
			///Sets the position feedback value of axes <paramref name="axes" /> to value
			///<paramref name="positionFeedbackValues" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValues">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(int[] axes, double[] positionFeedbackValues, string executionTaskName)
			{
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(axisValue);
				}

				if (positionFeedbackValues is null) throw new System.ArgumentNullException(nameof(positionFeedbackValues));

				var command = FormattableString.Invariant($"DriveSetPositionFeedback([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positionFeedbackValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command, executionTaskName);
			}

			///<summary><para>
			///Sets the position feedback value of axes <paramref name="axes" /> to value
			///<paramref name="positionFeedbackValues" />. Auxiliary position command values will also be
			///offset so that the auxiliary position feedback values are equal to <paramref name="positionFeedbackValues" />.
			///</para>
			///<para>
			///</para>
			///<para>
			///This method does not cause any axis movement.
			///</para>
			///<para>
			///</para>
			///This method physically commands the drive to change the actual feedback value, without changing the
			///commanded position of the axis.
			///</summary>
			///<param name="axes">specifies the index of the axis being queried</param>
			///<param name="positionFeedbackValues">specifies the new position feedback value</param>
			///<returns>
			///</returns>
			public void DriveSetPositionFeedback(string[] axes, double[] positionFeedbackValues, string executionTaskName)
			{
				if (axes is null) throw new System.ArgumentNullException(nameof(axes));
				foreach (var axisValue in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(axisValue);
				}

				if (positionFeedbackValues is null) throw new System.ArgumentNullException(nameof(positionFeedbackValues));

				var command = FormattableString.Invariant($"DriveSetPositionFeedback([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positionFeedbackValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command, executionTaskName);
			}
		}

		public sealed partial class AdvancedMotionCommands
		{
			/// <summary>
			/// The requester is stored and null-checked, but no command shown here uses it.
			/// </summary>
			private readonly Requester requester;
			/// <summary>
			/// The axis set is held lazily and read through .Value whenever a call is made, so
			/// validation uses whatever set the lazy holder returns at that moment.
			/// </summary>
			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
			private readonly ICommandExecuter commandExecuter;

			internal AdvancedMotionCommands(Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
			{
				// All three dependencies are required. A null argument fails at construction
				// instead of on the first command.
				this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
				this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}

			///<summary><para>
			///Frees the table in internal memory referenced by table number <paramref name="tableNum" />.
			///</para>
			///<para>
			///The task using this command must be a realtime task. Use <see cref="xref:Automation1.Command.ExecutionTaskName" />
			///to specify the task's name.
			///</para>
			///
			///It is recommended that unused tables be freed in order to avoid memory leaks.
			///</summary>
			///<param name="tableNum">The number of the table to free. Valid table numbers should be determined from the applicable controller or filter hardware manual.</param>
			///<returns>
			///</returns>
			public void CammingFreeTable(long tableNum)
			{
				// The table number is written with D as plain digits in the invariant culture, so
				// a long such as -5 becomes "-5" with no group separators. No range check is done
				// on the client side.
				var command = FormattableString.Invariant($"CammingFreeTable({tableNum:D})");
				commandExecuter.Execute(command);
			}

			///<summary><para>
			///Frees the table in internal memory referenced by table number <paramref name="tableNum" />.
			///</para>
			///<para>
			///The task using this command must be a realtime task. Use <see cref="xref:Automation1.Command.ExecutionTaskName" />
			///to specify the task's name.
			///</para>
			///
			///It is recommended that unused tables be freed in order to avoid memory leaks.
			///</summary>
			///<param name="tableNum">The number of the table to free. Valid table numbers should be determined from the applicable controller or filter hardware manual.</param>
			///<returns>
			///</returns>
			public void CammingFreeTable(long tableNum, int executionTaskIndex)
			{
				var command = FormattableString.Invariant($"CammingFreeTable({tableNum:D})");
				// This is the same text as the overload without a task argument. Only the routing
				// to the given task index differs.
				commandExecuter.Execute(command, executionTaskIndex);
			}

			///<summary><para>
			///Frees the table in internal memory referenced by table number <paramref name="tableNum" />.
			///</para>
			///<para>
			///The task using this command must be a realtime task. Use <see cref="xref:Automation1.Command.ExecutionTaskName" />
			///to specify the task's name.
			///</para>
			///
			///It is recommended that unused tables be freed in order to avoid memory leaks.
			///</summary>
			///<param name="tableNum">The number of the table to free. Valid table numbers should be determined from the applicable controller or filter hardware manual.</param>
			///<returns>
			///</returns>
			public void CammingFreeTable(long tableNum, string executionTaskName)
			{
				var command = FormattableString.Invariant($"CammingFreeTable({tableNum:D})");
				commandExecuter.Execute(command, executionTaskName);
			}

			///<summary><para>
			///Loads a camming lookup table internally from the arrays <paramref name="leaderValues" /> and
			///<paramref name="followerValues" />, in table number <paramref name="tableNum" />.
			///</para>
			///<para>
			///The task using this command must be a realtime task. Use <see cref="xref:Automation1.Command.ExecutionTaskName" />
			///to specify the task's name.
			///</para>
			///</summary>
			///<param name="tableNum">The number of the table to free. Valid table numbers should be determined from the applicable controller or filter hardware manual.</param>
			///<param name="leaderValues">The array of leader values for the lookup table. Note, arrays in EPL begin with index 0. Data type: double</param>
			///<param name="followerValues">The array of follower values for the lookup table. Note, arrays in EPL begin with index 0. Data type: double</param>
			///<param name="numValues">The number of values in the table, which should also be the size of both input arrays. Data type: int</param>
			///<param name="unitsMode">The leader & follower values' unit scaling mode. Refer to <see cref="xref:Automation1.CammingUnits" /> for details about each option. Data type: CammingUnits</param>
			///<param name="interpolationMode">The type of interpolation between leader-follower data points. Refer to <see cref="xref:Automation1.CammingInterpolation" /> for details about each option. Data type: CammingInterpolation</param>
			///<param name="wrapMode">The wrap mode for the table. Refer to <see cref="xref:Automation1.CammingWrapping" /> for details about each option. Data type: CammingWrapping</param>
			///<param name="tableOffset">The offset added to all follower values in the lookup table. Data type: double</param>
			///<returns>
			///</returns>
			public void CammingLoadTableFromArray(long tableNum, double[] leaderValues, double[] followerValues, long numValues, CammingUnits unitsMode, CammingInterpolation interpolationMode, CammingWrapping wrapMode, double tableOffset)
			{
				// Both arrays are null-checked before any enum check. A call with a null array and
				// a bad mode therefore reports the null array.
				if (leaderValues is null) throw new System.ArgumentNullException(nameof(leaderValues));
				if (followerValues is null) throw new System.ArgumentNullException(nameof(followerValues));
				// Every check runs before the command string is built, so invalid input never
				// leads to a partly formed command being executed.
				if (!Enum.IsDefined(typeof(CammingUnits), unitsMode)) throw new System.ComponentModel.InvalidEnumArgumentException($"The value of argument '{nameof(unitsMode)}' ({(long)unitsMode}) is invalid for Enum type '{typeof(CammingUnits)}'.");
				if (!Enum.IsDefined(typeof(CammingInterpolation), interpolationMode)) throw new System.ComponentModel.InvalidEnumArgumentException($"The value of argument '{nameof(interpolationMode)}' ({(long)interpolationMode}) is invalid for Enum type '{typeof(CammingInterpolation)}'.");
				if (!Enum.IsDefined(typeof(CammingWrapping), wrapMode)) throw new System.ComponentModel.InvalidEnumArgumentException($"The value of argument '{nameof(wrapMode)}' ({(long)wrapMode}) is invalid for Enum type '{typeof(CammingWrapping)}'.");

				// numValues is sent separately and is not derived from the array lengths. The
				// controller receives the count exactly as the caller gave it, next to both
				// arrays.
				var command = FormattableString.Invariant($"CammingLoadTableFromArray({tableNum:D}, [{string.Join(", ", leaderValues.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", followerValues.Select(a => FormattableString.Invariant($"{a:G17}")))}], {numValues:D}, {unitsMode:D}, {interpolationMode:D}, {wrapMode:D}, {tableOffset:G17})");
				commandExecuter.Execute(command);
			}

			///<summary><para>
			///Loads a camming lookup table internally from the arrays <paramref name="leaderValues" /> and
			///<paramref name="followerValues" />, in table number <paramref name="tableNum" />.
			///</para>
			///<para>
			///The task using this command must be a realtime task. Use <see cref="xref:Automation1.Command.ExecutionTaskName" />
			///to specify the task's name.
			///</para>
			///</summary>
			///<param name="tableNum">The number of the table to free. Valid table numbers should be determined from the applicable controller or filter hardware manual.</param>
			///<param name="leaderValues">The array of leader values for the lookup table. Note, arrays in EPL begin with index 0. Data type: double</param>
			///<param name="followerValues">The array of follower values for the lookup table. Note, arrays in EPL begin with index 0. Data type: double</param>
			///<param name="numValues">The number of values in the table, which should also be the size of both input arrays. Data type: int</param>
			///<param name="unitsMode">The leader & follower values' unit scaling mode. Refer to <see cref="xref:Automation1.CammingUnits" /> for details about each option. Data type: CammingUnits</param>
			///<param name="interpolationMode">The type of interpolation between leader-follower data points. Refer to <see cref="xref:Automation1.CammingInterpolation" /> for details about each option. Data type: CammingInterpolation</param>
			///<param name="wrapMode">The wrap mode for the table. Refer to <see cref="xref:Automation1.CammingWrapping" /> for details about each option. Data type: CammingWrapping</param>
			///<param name="tableOffset">The offset added to all follower values in the lookup table. Data type: double</param>
			///<returns>
			///</returns>
			public void CammingLoadTableFromArray(long tableNum, double[] leaderValues, double[] followerValues, long numValues, CammingUnits unitsMode, CammingInterpolation interpolationMode, CammingWrapping wrapMode, double tableOffset, int executionTaskIndex)
			{
				// The checks here repeat those of the overload without a task, so both overloads
				// reject the same input.
				if (leaderValues is null) throw new System.ArgumentNullException(nameof(leaderValues));
				if (followerValues is null) throw new System.ArgumentNullException(nameof(followerValues));
				if (!Enum.IsDefined(typeof(CammingUnits), unitsMode)) throw new System.ComponentModel.InvalidEnumArgumentException($"The value of argument '{nameof(unitsMode)}' ({(long)unitsMode}) is invalid for Enum type '{typeof(CammingUnits)}'.");
				if (!Enum.IsDefined(typeof(CammingInterpolation), interpolationMode)) throw new System.ComponentModel.InvalidEnumArgumentException($"The value of argument '{nameof(interpolationMode)}' ({(long)interpolationMode}) is invalid for Enum type '{typeof(CammingInterpolation)}'.");
				if (!Enum.IsDefined(typeof(CammingWrapping), wrapMode)) throw new System.ComponentModel.InvalidEnumArgumentException($"The value of argument '{nameof(wrapMode)}' ({(long)wrapMode}) is invalid for Enum type '{typeof(CammingWrapping)}'.");

				var command = FormattableString.Invariant($"CammingLoadTableFromArray({tableNum:D}, [{string.Join(", ", leaderValues.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", followerValues.Select(a => FormattableString.Invariant($"{a:G17}")))}], {numValues:D}, {unitsMode:D}, {interpolationMode:D}, {wrapMode:D}, {tableOffset:G17})");
				// Only the task index routing differs from the overload without a task. The
				// command text is identical.
				commandExecuter.Execute(command, executionTaskIndex);
			}
		}
	}
}
