using System;
using System.ComponentModel;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Class for handling commands.
	/// </summary>
	public sealed partial class CommandQueueCommands
	{
		/// <summary>
		/// Class for device specific queued commands.
		/// </summary>
		public sealed partial class DeviceCommands
		{
			/// <summary>
			/// Sets the encoder position of the specified A3200 drive encoder channel to the specified value. The Drive can be enabled or disabled during the DriveSetEncoderPosition(). Use <see cref="Axis"/>.Faults to read the amplifier faults.
			/// </summary>
			/// <param name="axis">Axis to use or Axis Group to use for command execution.</param>
			/// <param name="encoderChannel"><see cref="DriveEncoderChannel"/></param>
			/// <param name="encoderValue">Drive Encoder channel value position</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <exception cref="InvalidEnumArgumentException">The <paramref name="encoderChannel"/> parameter is not <see cref="DriveEncoderChannel"/>.</exception>
			public void DriveSetEncoderPosition(string axis, DriveEncoderChannel encoderChannel, double encoderValue)
			{
				// The name is checked before any text is built. If the check throws, nothing is
				// queued.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// Enum.IsDefined rejects any integer cast to the enum that matches no declared
				// member. This stops an undeclared number from being written into the command by
				// the ':D' format below.
				if (!Enum.IsDefined(typeof(DriveEncoderChannel), encoderChannel))
				{
					throw new InvalidEnumArgumentException(nameof(encoderChannel), (int)encoderChannel, typeof(DriveEncoderChannel));
				}
				// Formatting with the invariant culture keeps the decimal point a '.' whatever
				// culture the host runs under. G17 writes the double with enough digits to read
				// back the same value. For example, 0.1 is written as 0.10000000000000001, not
				// 0.1.
				string command = FormattableString.Invariant($"DriveSetEncoderPosition({axis}, {encoderChannel:D}, {encoderValue:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the position command value of the specified axis. The Drive can be enabled or disabled during the DriveSetPositionCommand(). Use <see cref="Axis"/>.Faults to read the amplifier faults.
			/// </summary>
			/// <param name="axis">Axis index to use.</param>
			/// <param name="positionCommandValue">Position command value.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// For Linear Analog or Quadrature Stepper amplifiers, this commands the amplifier's position to the specified position.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/DriveSetPositionCommand.htm">DriveSetPositionCommand Command Reference</seealso>
			public void DriveSetPositionCommand(int axis, double positionCommandValue)
			{
				// The index is validated before the command text is built, so an index outside the
				// set never reaches the queue.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The '@' prefix marks the argument as an axis index. The string overloads write
				// the name without it, so the prefix is the only thing that tells the two forms
				// apart in the command text. For example, axis 2 becomes "@2".
				string command = FormattableString.Invariant($"DriveSetPositionCommand(@{axis}, {positionCommandValue:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the position command value of the specified axes. The Drive can be enabled or disabled during the DriveSetPositionCommand(). Use <see cref="Axis"/>.Faults to read the amplifier faults.
			/// </summary>
			/// <param name="axis">Axis name to use.</param>
			/// <param name="positionCommandValue">Position command value.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// For Linear Analog or Quadrature Stepper amplifiers, this commands the amplifier's position to the specified position.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/DriveSetPositionCommand.htm">DriveSetPositionCommand Command Reference</seealso>
			public void DriveSetPositionCommand(string axis, double positionCommandValue)
			{
				// A name rejected here throws ArgumentException, and nothing is queued.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// The axis name is written into the command exactly as given, with no quoting. Its
				// text reaches the command only after ValidateAxisName has accepted it.
				string command = FormattableString.Invariant($"DriveSetPositionCommand({axis}, {positionCommandValue:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the position command value of the specified axes. The Drive can be enabled or disabled during the DriveSetPositionCommand(). Use <see cref="Axis"/>.Faults to read the amplifier faults.
			/// </summary>
			/// <param name="axes">The axes to use for command execution.</param>
			/// <param name="positionCommandValues">Position command value.</param>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="axes"/> or <paramref name="positionCommandValues"/> parameter is null.</exception>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// For Linear Analog or Quadrature Stepper amplifiers, this commands the amplifier's position to the specified position.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/DriveSetPositionCommand.htm">DriveSetPositionCommand Command Reference</seealso>
			public void DriveSetPositionCommand(int[] axes, double[] positionCommandValues)
			{
				// Order of checks: the axes array is null-checked first, then every axis is
				// validated, and only then is the values array null-checked. So a call with both a
				// bad axis and a null values array throws ArgumentException, not
				// ArgumentNullException.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				// Every index is validated before any text is built. The first invalid entry
				// throws, and none of the axes are queued.
				foreach (var a in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(a);
				}
				// This null check runs after the axis loop. Moving it earlier would change which
				// exception a caller sees when several arguments are bad at once.
				if (positionCommandValues == null)
				{
					throw new ArgumentNullException(nameof(positionCommandValues));
				}
				// Each index is given its '@' prefix and the list is joined with ", " inside
				// square brackets. For example, axes {0, 3} with values {1.5, -2} become
				// "DriveSetPositionCommand([@0, @3], [1.5, -2])".
				string command = FormattableString.Invariant($"DriveSetPositionCommand([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positionCommandValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the position command value of the specified axes. The Drive can be enabled or disabled during the DriveSetPositionCommand(). Use <see cref="Axis"/>.Faults to read the amplifier faults.
			/// </summary>
			/// <param name="axes">The axes to use for command execution.</param>
			/// <param name="positionCommandValues">Position command value.</param>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="axes"/> or <paramref name="positionCommandValues"/> parameter is null.</exception>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// For Linear Analog or Quadrature Stepper amplifiers, this commands the amplifier's position to the specified position.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/DriveSetPositionCommand.htm">DriveSetPositionCommand Command Reference</seealso>
			public void DriveSetPositionCommand(string[] axes, double[] positionCommandValues)
			{
				// Same order as the index overload: a null axes array is rejected, then each name
				// is validated, then the values array is null-checked.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				// ValidateAxisName runs for every element, so one unknown name rejects the whole
				// call before anything is queued.
				foreach (var a in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(a);
				}
				if (positionCommandValues == null)
				{
					throw new ArgumentNullException(nameof(positionCommandValues));
				}
				// Names are written without the '@' prefix. For example, {"X", "Y"} with {10, 20}
				// gives "DriveSetPositionCommand([X, Y], [10, 20])".
				string command = FormattableString.Invariant($"DriveSetPositionCommand([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positionCommandValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the position feedback value of the specified axis. The Drive can be enabled or disabled during the DriveSetPositionFeedback(). Use <see cref="Axis"/>.Faults to read the amplifier faults.
			/// </summary>
			/// <param name="axis">Axis index to use.</param>
			/// <param name="positionFeedbackValue">Position Feedback value.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// For Linear Analog or Quadrature Stepper amplifiers, this commands the amplifier's position to the specified position.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/DriveSetPositionFeedback.htm">DriveSetPositionFeedback Command Reference</seealso>
			public void DriveSetPositionFeedback(int axis, double positionFeedbackValue)
			{
				// The index is checked before the text is built, so a rejected index queues
				// nothing.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Same shape as DriveSetPositionCommand, with only the command name changed. For
				// example, axis 1 with value 0.25 gives "DriveSetPositionFeedback(@1, 0.25)".
				string command = FormattableString.Invariant($"DriveSetPositionFeedback(@{axis}, {positionFeedbackValue:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the position feedback value of the specified axis. The Drive can be enabled or disabled during the DriveSetPositionFeedback(). Use <see cref="Axis"/>.Faults to read the amplifier faults.
			/// </summary>
			/// <param name="axis">Axis name to use.</param>
			/// <param name="positionFeedbackValue">Position Feedback value.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// For Linear Analog or Quadrature Stepper amplifiers, this commands the amplifier's position to the specified position.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/DriveSetPositionFeedback.htm">DriveSetPositionFeedback Command Reference</seealso>
			public void DriveSetPositionFeedback(string axis, double positionFeedbackValue)
			{
				// A name that is not in the set throws here, before anything reaches the queue.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				// The name is inserted verbatim, after validation, with no '@' prefix.
				string command = FormattableString.Invariant($"DriveSetPositionFeedback({axis}, {positionFeedbackValue:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the position feedback value of the specified axes. The Drive can be enabled or disabled during the DriveSetPositionFeedback(). Use <see cref="Axis"/>.Faults to read the amplifier faults.
			/// </summary>
			/// <param name="axes">The axes to use for command execution.</param>
			/// <param name="positionFeedbackValues">Position Feedback value.</param>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="axes"/> or <paramref name="positionFeedbackValues"/> parameter is null.</exception>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// For Linear Analog or Quadrature Stepper amplifiers, this commands the amplifier's position to the specified position.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/DriveSetPositionFeedback.htm">DriveSetPositionFeedback Command Reference</seealso>
			public void DriveSetPositionFeedback(int[] axes, double[] positionFeedbackValues)
			{
				// Null axes are rejected first. Then each index is validated, and the values array
				// is checked after that.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				// The first invalid index throws, so none of the axes in the call are queued.
				foreach (var a in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(a);
				}
				if (positionFeedbackValues == null)
				{
					throw new ArgumentNullException(nameof(positionFeedbackValues));
				}
				// For example, {2, 5} with {0, 100.5} gives "DriveSetPositionFeedback([@2, @5],
				// [0, 100.5])". An empty axes array yields "[]".
				string command = FormattableString.Invariant($"DriveSetPositionFeedback([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positionFeedbackValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the position feedback value of the specified axes. The Drive can be enabled or disabled during the DriveSetPositionFeedback(). Use <see cref="Axis"/>.Faults to read the amplifier faults.
			/// </summary>
			/// <param name="axes">The axes to use for command execution.</param>
			/// <param name="positionFeedbackValues">Position Feedback value.</param>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="axes"/> or <paramref name="positionFeedbackValues"/> parameter is null.</exception>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// For Linear Analog or Quadrature Stepper amplifiers, this commands the amplifier's position to the specified position.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/DriveSetPositionFeedback.htm">DriveSetPositionFeedback Command Reference</seealso>
			public void DriveSetPositionFeedback(string[] axes, double[] positionFeedbackValues)
			{
				// Same order of checks as the index overload, applied to names.
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				// Every name is validated before any command text exists.
				foreach (var a in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(a);
				}
				if (positionFeedbackValues == null)
				{
					throw new ArgumentNullException(nameof(positionFeedbackValues));
				}
				// Names go in without a prefix and values go in as invariant G17. For example,
				// {"A"} with {3} gives "DriveSetPositionFeedback([A], [3])".
				string command = FormattableString.Invariant($"DriveSetPositionFeedback([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positionFeedbackValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command);
			}
		}

		/// <summary>
		/// Class for advanced motion specific queued commands.
		/// </summary>
		public sealed class AdvancedMotionCommands
		{
			/// <summary>
			/// Assigned once in the constructor, which throws on null, so this field is never null
			/// afterwards.
			/// </summary>
			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
			/// <summary>
			/// Every method in this class builds a single command string and passes it to this
			/// queue in one Execute call.
			/// </summary>
			private readonly ICommandQueue commandExecuter;
			internal AdvancedMotionCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
			{
				// Both dependencies are checked here, so the methods never have to guard against a
				// missing axis set or queue.
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
				this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}

			/// <summary>
			/// Free the memory of a Camming table.
			/// </summary>
			/// <param name="tableNum">Camming table ID number.</param>
			/// <remarks>
			/// Free the memory of a Camming table associated with <paramref name="tableNum"/>.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CammingFreeTable.htm">CammingFreeTable Command Reference</seealso>
			public void CammingFreeTable( long tableNum)
			{
				// The table number is written as a plain integer. A negative value keeps its minus
				// sign, for example -1 becomes "-1". No range check is made here.
				string command = FormattableString.Invariant($"CammingFreeTable({tableNum:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Load a Camming table from an array.
			/// </summary>
			/// <param name="tableNum">Camming table ID number.</param>
			/// <param name="leaderValues">Array containing Camming values of the Leader axis.</param>
			/// <param name="followerValues">Array containing Camming values of the Follower axis.</param>
			/// <param name="numValues">Number of defined Camming values.</param>
			/// <param name="unitsMode">Input mode for Camming values. Defined by the <see cref="CammingUnits"/>.</param>
			/// <param name="interpolationMode">Interpolation type used by the Camming table. Defined by the <see cref="CammingInterpolation"/>.</param>
			/// <param name="wrapMode">Wrapping on the maximum Leader value. Defined by <see cref="CammingWrapping"/>.</param>
			/// <param name="tableOffset">Camming Follower table offset value. Added to the follower computed from the table.</param>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="leaderValues"/> or <paramref name="followerValues"/> parameter is null.</exception>
			/// <exception cref="InvalidEnumArgumentException">Thrown when the <paramref name="unitsMode"/> parameter is not <see cref="CammingUnits"/>, or when the <paramref name="interpolationMode"/> parameter is not <see cref="CammingInterpolation"/>, or when the <paramref name="wrapMode"/> parameter is not <see cref="CammingWrapping"/>.</exception>
			/// <remarks>
			/// Load a preallocated Camming table associated with <paramref name="tableNum"/> using the defined positions in the <paramref name="leaderValues"/> and <paramref name="followerValues"/> arrays.
			/// 
			/// Value <paramref name="tableOffset"/> is used as a positional offset on follower axis. For example: setting to 50 will move <paramref name="followerValues"/> array values + 50 mm.
			/// 
			/// The number of elements defined in bodh <paramref name="leaderValues"/> and <paramref name="followerValues"/> arrays must be equal and defined by the <paramref name="numValues"/> value.
			/// 
			/// If <paramref name="interpolationMode"/> is defined as <see cref="CammingInterpolation.Cubic"/> then additional derivative terms are added to ensure smooth speed and acceleration during event transitions. <paramref name="leaderValues"/> defines <code>Leader.Position</code> and <paramref name="followerValues"/> defines <code>Follower.Position</code>.
			/// 
			/// If <paramref name="interpolationMode"/> is defined as <see cref="CammingInterpolation.Linear"/> then speed and acceleration are not controlled at the event, only position is controlled. <paramref name="leaderValues"/> defines <code>Leader.Position</code> and <paramref name="followerValues"/> defines <code>Follower.Position</code>.
			/// 
			/// If unitsMode is defined as <see cref="CammingUnits.RealTime"/> then all camming events in <paramref name="leaderValues"/> are based on a Real time and <paramref name="followerValues"/> is the Position of execution in milliseconds. <see cref="CammingSource.Leader"/> will use the leader axis as the velocity of camming and <see cref="CammingSource.RealTime"/> will use the controller's internal deltaT time per execution as the velocity input for the camming.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CammingLoadTableFromArray.htm">CammingLoadTableFromArray Command Reference</seealso>
			public void CammingLoadTableFromArray( long tableNum,  double[] leaderValues,  double[] followerValues,  long numValues,  CammingUnits unitsMode,  CammingInterpolation interpolationMode,  CammingWrapping wrapMode,  double tableOffset)
			{
				// Both arrays are null-checked before the enum checks. A null array therefore
				// throws ArgumentNullException even when an enum argument is also out of range.
				if (leaderValues == null)
				{
					throw new ArgumentNullException(nameof(leaderValues));
				}
				if (followerValues == null)
				{
					throw new ArgumentNullException(nameof(followerValues));
				}
				// All three enums are checked before the text is built, so an undeclared mode
				// value never reaches the command.
				if (!Enum.IsDefined(typeof(CammingUnits), unitsMode))
				{
					throw new InvalidEnumArgumentException(nameof(unitsMode), (int)unitsMode, typeof(CammingUnits));
				}
				if (!Enum.IsDefined(typeof(CammingInterpolation), interpolationMode))
				{
					throw new InvalidEnumArgumentException(nameof(interpolationMode), (int)interpolationMode, typeof(CammingInterpolation));
				}
				if (!Enum.IsDefined(typeof(CammingWrapping), wrapMode))
				{
					throw new InvalidEnumArgumentException(nameof(wrapMode), (int)wrapMode, typeof(CammingWrapping));
				}
				// The arguments are written in this order: table number, leader list, follower
				// list, numValues, the three modes as numbers, then the offset. For example, table
				// 1 with leader {0, 10}, follower {0, 5}, numValues 2 and offset 50 gives
				// "CammingLoadTableFromArray(1, [0, 10], [0, 5], 2, …, 50)", with the enum numbers
				// in place of the ellipsis.
				string command = FormattableString.Invariant($"CammingLoadTableFromArray({tableNum:D}, [{string.Join(", ", leaderValues.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", followerValues.Select(a => FormattableString.Invariant($"{a:G17}")))}], {numValues:D}, {unitsMode:D}, {interpolationMode:D}, {wrapMode:D}, {tableOffset:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Ends the camming process.
			/// </summary>
			/// <param name="followerAxis">Axis index that is the follower.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// The camming process will stop on the designated following axis.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CammingOff.htm">CammingOff Command Reference</seealso>
			public void CammingOff(int followerAxis)
			{
				// The follower index is validated before the text is built. An invalid index
				// queues nothing.
				refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
				// For example, follower 4 gives "CammingOff(@4)".
				string command = FormattableString.Invariant($"CammingOff(@{followerAxis})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Ends the camming process.
			/// </summary>
			/// <param name="followerAxis">Axis name that is the follower.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// The camming process will stop on the designated following axis.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CammingOff.htm">CammingOff Command Reference</seealso>
			public void CammingOff(string followerAxis)
			{
				refreshableAxisSet.Value.ValidateAxisName(followerAxis);
				// The name is written verbatim, after validation.
				string command = FormattableString.Invariant($"CammingOff({followerAxis})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Starts the camming process.
			/// </summary>
			/// <param name="followerAxis">Axis index that is the follower.</param>
			/// <param name="leaderAxis">Axis index that is the leader.</param>
			/// <param name="tableNum">Camming table ID number.</param>
			/// <param name="source">Input trigger type. Valid values defined by <see cref="CammingSource"/>.</param>
			/// <param name="output">Follower axis synchronization type. Valid values defined by <see cref="CammingOutput"/>.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <exception cref="InvalidEnumArgumentException">Thrown when the <paramref name="source"/> parameter is not <see cref="CammingSource"/>, or when the <paramref name="output"/> parameter is not <see cref="CammingOutput"/>.</exception>
			/// <remarks>
			/// This command puts an axis in follower mode. The purpose of follower mode is have the follower axis track the position or time of another entity.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CammingOn.htm">CammingOn Command Reference</seealso>
			public void CammingOn(int followerAxis,  int leaderAxis,  long tableNum,  CammingSource source,  CammingOutput output)
			{
				// Follower and leader are validated in that order. If both are invalid, the error
				// reports the follower.
				refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
				refreshableAxisSet.Value.ValidateAxisIndex(leaderAxis);
				// The enum checks come after the axis checks, so an invalid axis is reported ahead
				// of an invalid source or output.
				if (!Enum.IsDefined(typeof(CammingSource), source))
				{
					throw new InvalidEnumArgumentException(nameof(source), (int)source, typeof(CammingSource));
				}
				if (!Enum.IsDefined(typeof(CammingOutput), output))
				{
					throw new InvalidEnumArgumentException(nameof(output), (int)output, typeof(CammingOutput));
				}
				// For example, follower 1, leader 0 and table 2 give "CammingOn(@1, @0, 2, s, o)",
				// where s and o are the numeric values of the source and output enums.
				string command = FormattableString.Invariant($"CammingOn(@{followerAxis}, @{leaderAxis}, {tableNum:D}, {source:D}, {output:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Starts the camming process.
			/// </summary>
			/// <param name="followerAxis">Axis name that is the follower.</param>
			/// <param name="leaderAxis">Axis name that is the leader.</param>
			/// <param name="tableNum">Camming table ID number.</param>
			/// <param name="source">Input trigger type. Valid values defined by <see cref="CammingSource"/>.</param>
			/// <param name="output">Follower axis synchronization type. Valid values defined by <see cref="CammingOutput"/>.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <exception cref="InvalidEnumArgumentException">Thrown when the <paramref name="source"/> parameter is not <see cref="CammingSource"/>, or when the <paramref name="output"/> parameter is not <see cref="CammingOutput"/>.</exception>
			/// <remarks>
			/// This command puts an axis in follower mode. The purpose of follower mode is have the follower axis track the position or time of another entity.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CammingOn.htm">CammingOn Command Reference</seealso>
			public void CammingOn(string followerAxis,  string leaderAxis,  long tableNum,  CammingSource source,  CammingOutput output)
			{
				// Follower is checked before leader, matching the index overload.
				refreshableAxisSet.Value.ValidateAxisName(followerAxis);
				refreshableAxisSet.Value.ValidateAxisName(leaderAxis);
				if (!Enum.IsDefined(typeof(CammingSource), source))
				{
					throw new InvalidEnumArgumentException(nameof(source), (int)source, typeof(CammingSource));
				}
				if (!Enum.IsDefined(typeof(CammingOutput), output))
				{
					throw new InvalidEnumArgumentException(nameof(output), (int)output, typeof(CammingOutput));
				}
				// Names are written without '@' and the enums as numbers, in the same argument
				// order as the index overload.
				string command = FormattableString.Invariant($"CammingOn({followerAxis}, {leaderAxis}, {tableNum:D}, {source:D}, {output:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Stops the corner rounding process.
			/// </summary>
			/// <remarks>
			/// This command is used to stop the corner rounding process and disable corner rounding mode.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CornerRoundingOff.htm">CornerRoundingOff Command Reference</seealso>
			public void CornerRoundingOff()
			{
				// There are no arguments to check, so this always queues the fixed text
				// "CornerRoundingOff()".
				string command = FormattableString.Invariant($"CornerRoundingOff()");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Starts the corner rounding process.
			/// </summary>
			/// <remarks>
			/// This command enables corner rounding mode physically and in Automation1. Corner rounding is designed to rapidly pass between points.
			/// 
			/// For more information and a full description about this feature see the Diagnostic section in the Integrators Guide under "Trajectory Control, Feedback and Advanced Motion Chapter".
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CornerRoundingOn.htm">CornerRoundingOn Command Reference</seealso>
			public void CornerRoundingOn()
			{
				// This always queues the fixed text "CornerRoundingOn()".
				string command = FormattableString.Invariant($"CornerRoundingOn()");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the axes to move synchronously, when there are multiple blends active.
			/// </summary>
			/// <param name="axes">Axis indices to be associated with the corner rounding mechanism.</param>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="axes"/> parameter is null.</exception>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// Specifies the axes in a group, which are to move synchronously when corner rounding mode is enabled and two or 
			/// three axes are programmed to move into a blend zone. This allows for the axes to move in sync with each other
			/// and asynchronously during linear segments for more efficient motion. To move all of the axes synchronously across 
			/// all segments, use a high tolerance value. Refer to 
			/// <see cref="CommandQueueCommands.AdvancedMotionCommands.CornerRoundingSetTolerance(double)">CornerRoundingSetTolerance()</see>.
			/// Only the axes specified by the <paramref name="axes"/> parameter will be synchronized. For example, if a blend involves 
			/// axes x, y, z, and u but only x, y, and z are specified with the CornerRoundingSetAxes command, then u will not be synchronized 
			/// to x, y, and z. This same concept applies for cutter compensation.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CornerRoundingSetAxes.htm">CornerRoundingSetAxes Command Reference</seealso>
			public void CornerRoundingSetAxes(int[] axes)
			{
				// A null array throws. An empty array passes and sends
				// "CornerRoundingSetAxes([])".
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				// Every index is validated before any text is built, so a single bad entry rejects
				// the whole list.
				foreach (var a in axes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(a);
				}
				// Duplicate indices are not removed and are written as given. For example, {0, 0}
				// gives "[@0, @0]".
				string command = FormattableString.Invariant($"CornerRoundingSetAxes([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the axes to move synchronously, when there are multiple blends active.
			/// </summary>
			/// <param name="axes">Axis names to be associated with the corner rounding mechanism.</param>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="axes"/> parameter is null.</exception>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// Specifies the axes in a group, which are to move synchronously when corner rounding mode is enabled and two or 
			/// three axes are programmed to move into a blend zone. This allows for the axes to move in sync with each other
			/// and asynchronously during linear segments for more efficient motion. To move all of the axes synchronously across 
			/// all segments, use a high tolerance value. Refer to 
			/// <see cref="CommandQueueCommands.AdvancedMotionCommands.CornerRoundingSetTolerance(double)">CornerRoundingSetTolerance()</see>.
			/// Only the axes specified by the <paramref name="axes"/> parameter will be synchronized. For example, if a blend involves 
			/// axes x, y, z, and u but only x, y, and z are specified with the CornerRoundingSetAxes command, then u will not be synchronized 
			/// to x, y, and z. This same concept applies for cutter compensation.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CornerRoundingSetAxes.htm">CornerRoundingSetAxes Command Reference</seealso>
			public void CornerRoundingSetAxes(string[] axes)
			{
				// A null array throws. An empty one passes and produces "[]".
				if (axes == null)
				{
					throw new ArgumentNullException(nameof(axes));
				}
				// The first unknown name throws, and nothing is queued.
				foreach (var a in axes)
				{
					refreshableAxisSet.Value.ValidateAxisName(a);
				}
				// Names are joined with ", " and no prefix. For example, {"X", "Y", "Z"} gives
				// "CornerRoundingSetAxes([X, Y, Z])".
				string command = FormattableString.Invariant($"CornerRoundingSetAxes([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the maximum time the controller can operate in a separate segment mode.
			/// </summary>
			/// <param name="tolerance">Blend tolerance value.</param>
			/// <remarks>
			/// Used to define the maximum time in milliseconds the controller will allow the trajectory to operate in a separate segment mode, from a notification the arc is about to start, until the trajectory is ready to start the arc, when executing corner rounding when two or more axes are programmed. This allows for the axes to remain in sync with one another during arc transitions.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CornerRoundingSetTolerance.htm">CornerRoundingSetTolerance Command Reference</seealso>
			public void CornerRoundingSetTolerance( double tolerance)
			{
				// The tolerance is sent as given, including zero or a negative value, since no
				// range check is made here. The invariant G17 form keeps '.' as the separator.
				string command = FormattableString.Invariant($"CornerRoundingSetTolerance({tolerance:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Defines the cutter compensation axes for an axis group, which are then controlled by cutter compensation features. This command must be executed before the cutter compensation commands can move the axes that are specified.
			/// </summary>
			/// <param name="cutterAxes">Axis indices to be associated with the cutter compensation mechanism.</param>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="cutterAxes"/> parameter is null.</exception>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// Defines the cutter compensation axes for an axis group, which are then controlled by cutter compensation features. This command must be executed before the cutter compensation commands can move the axes that are specified.
			/// 
			/// Cutter compensation works in XY, YZ, or ZX planes. The CutterCompensationSetAxes command refers to two or three axes as actual, virtual, and normal compensation axes. The actual and virtual axes are in a plane needed to work with circular arcs. The compensation normal axis is perpendicular to the other axes.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CutterCompensationSetAxes.htm">CutterCompensationSetAxes Command Reference</seealso>
			public void CutterCompensationSetAxes(int[] cutterAxes)
			{
				// A null array throws. An empty array is accepted and sent as "[]".
				if (cutterAxes == null)
				{
					throw new ArgumentNullException(nameof(cutterAxes));
				}
				// Each index must be in the set. One failure rejects the whole call before it is
				// queued.
				foreach (var a in cutterAxes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(a);
				}
				// For example, {0, 1} gives "CutterCompensationSetAxes([@0, @1])".
				string command = FormattableString.Invariant($"CutterCompensationSetAxes([{string.Join(", ", cutterAxes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Defines the cutter compensation axes for an axis group, which are then controlled by cutter compensation features. This command must be executed before the cutter compensation commands can move the axes that are specified.
			/// </summary>
			/// <param name="cutterAxes">Names of the axes to be associated with the cutter compensation mechanism.</param>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="cutterAxes"/> parameter is null.</exception>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// Defines the cutter compensation axes for an axis group, which are then controlled by cutter compensation features. This command must be executed before the cutter compensation commands can move the axes that are specified.
			/// 
			/// Cutter compensation works in XY, YZ, or ZX planes. The CutterCompensationSetAxes command refers to two or three axes as actual, virtual, and normal compensation axes. The actual and virtual axes are in a plane needed to work with circular arcs. The compensation normal axis is perpendicular to the other axes.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CutterCompensationSetAxes.htm">CutterCompensationSetAxes Command Reference</seealso>
			public void CutterCompensationSetAxes(string[] cutterAxes)
			{
				// A null array throws. An empty array passes through as "[]".
				if (cutterAxes == null)
				{
					throw new ArgumentNullException(nameof(cutterAxes));
				}
				// Every name is validated before the command is built.
				foreach (var a in cutterAxes)
				{
					refreshableAxisSet.Value.ValidateAxisName(a);
				}
				// Names are written verbatim, comma-separated, inside brackets.
				string command = FormattableString.Invariant($"CutterCompensationSetAxes([{string.Join(", ", cutterAxes.Select(a => FormattableString.Invariant($"{a}")))}])");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Specifies the number of cutter compensation axes for an axis group and sets the current offsets.
			/// </summary>
			/// <param name="cutterOffsets">Cutter compensation offset distances along cutter compensation axis.</param>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="cutterOffsets"/> parameter is null.</exception>
			/// <remarks>
			/// Use CutterCompensationSetOffsets to specify each axis offset along the cutter compensation axes. The CutterCompensationSetOffsets needs to be called whenever the cutter compensation axes change or when the current axis offsets change.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CutterCompensationSetOffsets.htm">CutterCompensationSetOffsets Command Reference</seealso>
			public void CutterCompensationSetOffsets(double[] cutterOffsets)
			{
				// Only null is rejected. The number of offsets is not compared with any axis list
				// here.
				if (cutterOffsets == null)
				{
					throw new ArgumentNullException(nameof(cutterOffsets));
				}
				// For example, {0.5, -0.5} gives "CutterCompensationSetOffsets([0.5, -0.5])". An
				// empty array gives "[]".
				string command = FormattableString.Invariant($"CutterCompensationSetOffsets([{string.Join(", ", cutterOffsets.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Enables a compensator to remain in sync with the second axis, even if there is velocity on the commanded axis.
			/// </summary>
			/// <param name="cutterRadius">Cutter radius in current units. If set to a negative value, the cutter goes outside rather than inside the motion path.</param>
			/// <remarks>
			/// Use CutterCompensationSetRadius to specify the cutter compensation radius.
			/// 
			/// This command works with circular arcs, lines, or a combination of circular arcs and lines. The starting and ending points of the move must be different. The axis group must have defined cutter compensation axes based on the constants <see cref="EnumCutterCompensationAxes"/>.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/CutterCompensationSetRadius.htm">CutterCompensationSetRadius Command Reference</seealso>
			public void CutterCompensationSetRadius( double cutterRadius)
			{
				// The sign of the radius is kept in the text. For example, -2.5 gives
				// "CutterCompensationSetRadius(-2.5)".
				string command = FormattableString.Invariant($"CutterCompensationSetRadius({cutterRadius:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Stop the currently active gearing process.
			/// </summary>
			/// <param name="followerAxis">Axis index that is the follower.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// The gearing process will stop on the designated following axis.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/GearingOff.htm">GearingOff Command Reference</seealso>
			public void GearingOff(int followerAxis)
			{
				// The index is validated first, so an unknown follower never reaches the queue.
				refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
				// For example, follower 3 gives "GearingOff(@3)".
				string command = FormattableString.Invariant($"GearingOff(@{followerAxis})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Stop the currently active gearing process.
			/// </summary>
			/// <param name="followerAxis">Axis name that is the follower.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// The gearing process will stop on the designated following axis.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/GearingOff.htm">GearingOff Command Reference</seealso>
			public void GearingOff(string followerAxis)
			{
				// The name is validated and then written without a prefix.
				refreshableAxisSet.Value.ValidateAxisName(followerAxis);
				string command = FormattableString.Invariant($"GearingOff({followerAxis})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Starts the gearing process.
			/// </summary>
			/// <param name="followerAxis">Axis index that is the follower.</param>
			/// <param name="filter">Sets the filter type. Valid values defined by <see cref="GearingFilter"/>.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <exception cref="InvalidEnumArgumentException">Thrown when the <paramref name="filter"/> parameter is not <see cref="GearingFilter"/>.</exception>
			/// <remarks>
			/// This command puts an axis in follower mode. The purpose of follower mode is have the follower axis track the position or time of another entity.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/GearingOn.htm">GearingOn Command Reference</seealso>
			public void GearingOn(int followerAxis,  GearingFilter filter)
			{
				// The axis is checked before the filter, so an invalid axis is reported ahead of
				// an invalid filter.
				refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
				if (!Enum.IsDefined(typeof(GearingFilter), filter))
				{
					throw new InvalidEnumArgumentException(nameof(filter), (int)filter, typeof(GearingFilter));
				}
				// The filter is sent as its numeric value. Renumbering GearingFilter changes the
				// command text.
				string command = FormattableString.Invariant($"GearingOn(@{followerAxis}, {filter:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Starts the gearing process.
			/// </summary>
			/// <param name="followerAxis">Axis name that is the follower.</param>
			/// <param name="filter">Sets the filter type. Valid values defined by <see cref="GearingFilter"/>.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <exception cref="InvalidEnumArgumentException">Thrown when the <paramref name="filter"/> parameter is not <see cref="GearingFilter"/>.</exception>
			/// <remarks>
			/// This command puts an axis in follower mode. The purpose of follower mode is have the follower axis track the position or time of another entity.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/GearingOn.htm">GearingOn Command Reference</seealso>
			public void GearingOn(string followerAxis,  GearingFilter filter)
			{
				// The name check comes before the filter check, matching the index overload.
				refreshableAxisSet.Value.ValidateAxisName(followerAxis);
				if (!Enum.IsDefined(typeof(GearingFilter), filter))
				{
					throw new InvalidEnumArgumentException(nameof(filter), (int)filter, typeof(GearingFilter));
				}
				// For example, name "X" gives "GearingOn(X, f)", where f is the filter's numeric
				// value.
				string command = FormattableString.Invariant($"GearingOn({followerAxis}, {filter:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the leader axis and the command source of the leader axis.
			/// </summary>
			/// <param name="followerAxis">Axis index that is the follower.</param>
			/// <param name="leaderAxis">Axis index that is the leader.</param>
			/// <param name="gearingSource">Sets the type of input generator. Valid values defined by <see cref="GearingSource"/>.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <exception cref="InvalidEnumArgumentException">Thrown when the <paramref name="gearingSource"/> parameter is not <see cref="GearingSource"/>.</exception>
			/// <remarks>
			/// Sets the Gearing Leader axis from an <paramref name="leaderAxis"/> Set.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/GearingSetLeaderAxis.htm">GearingSetLeaderAxis Command Reference</seealso>
			public void GearingSetLeaderAxis(int followerAxis,  int leaderAxis,  GearingSource gearingSource)
			{
				// Follower is validated before leader. Only membership in the set is checked, not
				// whether the two axes differ.
				refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
				refreshableAxisSet.Value.ValidateAxisIndex(leaderAxis);
				// The source enum is checked last, after both axes have passed.
				if (!Enum.IsDefined(typeof(GearingSource), gearingSource))
				{
					throw new InvalidEnumArgumentException(nameof(gearingSource), (int)gearingSource, typeof(GearingSource));
				}
				// For example, follower 1, leader 0 gives "GearingSetLeaderAxis(@1, @0, s)", where
				// s is the source number.
				string command = FormattableString.Invariant($"GearingSetLeaderAxis(@{followerAxis}, @{leaderAxis}, {gearingSource:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the leader axis and the command source of the leader axis.
			/// </summary>
			/// <param name="followerAxis">Axis name that is the follower.</param>
			/// <param name="leaderAxis">Axis name that is the leader.</param>
			/// <param name="gearingSource">Sets the type of input generator. Valid values defined by <see cref="GearingSource"/>.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <exception cref="InvalidEnumArgumentException">Thrown when the <paramref name="gearingSource"/> parameter is not <see cref="GearingSource"/>.</exception>
			/// <remarks>
			/// Sets the Gearing Leader axis from an <paramref name="leaderAxis"/> Set.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/GearingSetLeaderAxis.htm">GearingSetLeaderAxis Command Reference</seealso>
			public void GearingSetLeaderAxis(string followerAxis,  string leaderAxis,  GearingSource gearingSource)
			{
				// Follower is validated before leader, then the source.
				refreshableAxisSet.Value.ValidateAxisName(followerAxis);
				refreshableAxisSet.Value.ValidateAxisName(leaderAxis);
				if (!Enum.IsDefined(typeof(GearingSource), gearingSource))
				{
					throw new InvalidEnumArgumentException(nameof(gearingSource), (int)gearingSource, typeof(GearingSource));
				}
				// Both names are written verbatim and the source as a number.
				string command = FormattableString.Invariant($"GearingSetLeaderAxis({followerAxis}, {leaderAxis}, {gearingSource:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Changes the value of the programmed ratio on a follower axis.
			/// </summary>
			/// <param name="followerAxis">Axis index that is the follower.</param>
			/// <param name="gearRatio">Value of the programmed ratio. Must be a non-zero value.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// When this command is executed, the follower axis will enter a deceleration mode to ease the velocity to zero and then resync. The deceleration mode is critically damped to prevent overshoot. The goal of this command is to allow the Gearing ratio to be changed while maintaining a smooth transition between the speeds of the master and follower.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/GearingSetRatio.htm">GearingSetRatio Command Reference</seealso>
			public void GearingSetRatio(int followerAxis,  double gearRatio)
			{
				// Only the axis is validated. The ratio is written as given, since no check on its
				// value is made here.
				refreshableAxisSet.Value.ValidateAxisIndex(followerAxis);
				// For example, follower 2 with ratio 0.5 gives "GearingSetRatio(@2, 0.5)".
				string command = FormattableString.Invariant($"GearingSetRatio(@{followerAxis}, {gearRatio:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Changes the value of the programmed ratio on a follower axis.
			/// </summary>
			/// <param name="followerAxis">Axis name that is the follower.</param>
			/// <param name="gearRatio">Value of the programmed ratio. Must be a non-zero value.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// When this command is executed, the follower axis will enter a deceleration mode to ease the velocity to zero and then resync. The deceleration mode is critically damped to prevent overshoot. The goal of this command is to allow the Gearing ratio to be changed while maintaining a smooth transition between the speeds of the master and follower.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/GearingSetRatio.htm">GearingSetRatio Command Reference</seealso>
			public void GearingSetRatio(string followerAxis,  double gearRatio)
			{
				// The name is checked, and the ratio goes into the text as invariant G17.
				refreshableAxisSet.Value.ValidateAxisName(followerAxis);
				string command = FormattableString.Invariant($"GearingSetRatio({followerAxis}, {gearRatio:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Allows an axis to exit a limit condition slowly.
			/// </summary>
			/// <param name="axis">Axis index to move out of limit.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// This command is used when an axis is stuck in a CW or CW limit and the user would like to move the axis out of the condition using the low-level drive speed increment. This command increments the commanded drive output until the axis is no longer in a limit condition. It is recommended that the Safety Fault output be disabled while using this command because the command bypasses the Limit Position fault check. The drive's ACCDIAGFAULT can also be adjusted to prevent a Position Error fault with this command. See the Hardware manual for the appropriate drive for set appropriate Break Frequency and Bandwidth settings and for more information about ACCDIAGFAULT. Refer to Diagnostic Mode under the Integrator's Guide for more details for this commands process and procedure.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/MoveOutOfLimit.htm">MoveOutOfLimit Command Reference</seealso>
			public void MoveOutOfLimit( int axis)
			{
				// The index is validated before the command is queued. A rejected index sends
				// nothing.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// For example, axis 0 gives "MoveOutOfLimit(@0)".
				string command = FormattableString.Invariant($"MoveOutOfLimit(@{axis})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Allows an axis to exit a limit condition slowly.
			/// </summary>
			/// <param name="axis">Axis name to move out of limit.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// This command is used when an axis is stuck in a CW or CW limit and the user would like to move the axis out of the condition using the low-level drive speed increment. This command increments the commanded drive output until the axis is no longer in a limit condition. It is recommended that the Safety Fault output be disabled while using this command because the command bypasses the Limit Position fault check. The drive's ACCDIAGFAULT can also be adjusted to prevent a Position Error fault with this command. See the Hardware manual for the appropriate drive for set appropriate Break Frequency and Bandwidth settings and for more information about ACCDIAGFAULT. Refer to Diagnostic Mode under the Integrator's Guide for more details for this commands process and procedure.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/MoveOutOfLimit.htm">MoveOutOfLimit Command Reference</seealso>
			public void MoveOutOfLimit( string axis)
			{
				// The name is validated, then written with no prefix.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"MoveOutOfLimit({axis})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Moves the specified axis in the counterclockwise direction at the low-level drive output speed increment until the axis has reached a limit condition.
			/// </summary>
			/// <param name="axis">Axis index to move.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// This command is used when the axis has been homed and a more extensive range of travel is required. The axis will be moved in the counterclockwise direction at the low-level drive output speed increment until the axis has reached a limit condition. It is recommended that the Safety Fault output be disabled while using this command because the command bypasses the Limit Position fault check. The drive's ACCDIAGFAULT can also be adjusted to prevent a Position Error fault with this command. See the Hardware manual for the appropriate drive for set appropriate Break Frequency and Bandwidth settings and for more information about ACCDIAGFAULT. Refer to Diagnostic Mode under the Integrator's Guide for more details for this commands process and procedure.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/MoveToLimitCcw.htm">MoveToLimitCcw Command Reference</seealso>
			public void MoveToLimitCcw( int axis)
			{
				// The index is validated first. Nothing is queued if it is not in the set.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// For example, axis 1 gives "MoveToLimitCcw(@1)".
				string command = FormattableString.Invariant($"MoveToLimitCcw(@{axis})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Moves the specified axis in the counterclockwise direction at the low-level drive output speed increment until the axis has reached a limit condition.
			/// </summary>
			/// <param name="axis">Axis name to move.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// This command is used when the axis has been homed and a more extensive range of travel is required. The axis will be moved in the counterclockwise direction at the low-level drive output speed increment until the axis has reached a limit condition. It is recommended that the Safety Fault output be disabled while using this command because the command bypasses the Limit Position fault check. The drive's ACCDIAGFAULT can also be adjusted to prevent a Position Error fault with this command. See the Hardware manual for the appropriate drive for set appropriate Break Frequency and Bandwidth settings and for more information about ACCDIAGFAULT. Refer to Diagnostic Mode under the Integrator's Guide for more details for this commands process and procedure.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/MoveToLimitCcw.htm">MoveToLimitCcw Command Reference</seealso>
			public void MoveToLimitCcw( string axis)
			{
				// The name must be in the set before the command is built.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"MoveToLimitCcw({axis})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Moves the specified axis in the clockwise direction at the low-level drive output speed increment until the axis has reached a limit condition.
			/// </summary>
			/// <param name="axis">Axis index to move.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <remarks>
			/// This command is used when the axis has been homed and a more extensive range of travel is required. The axis will be moved in the clockwise direction at the low-level drive output speed increment until the axis has reached a limit condition. It is recommended that the Safety Fault output be disabled while using this command because the command bypasses the Limit Position fault check. The drive's ACCDIAGFAULT can also be adjusted to prevent a Position Error fault with this command. See the Hardware manual for the appropriate drive for set appropriate Break Frequency and Bandwidth settings and for more information about ACCDIAGFAULT. Refer to Diagnostic Mode under the Integrator's Guide for more details for this commands process and procedure.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/MoveToLimitCw.htm">MoveToLimitCw Command Reference</seealso>
			public void MoveToLimitCw( int axis)
			{
				// This is the same check as the Ccw form. Only the command name differs.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// For example, axis 1 gives "MoveToLimitCw(@1)".
				string command = FormattableString.Invariant($"MoveToLimitCw(@{axis})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Moves the specified axis in the clockwise direction at the low-level drive output speed increment until the axis has reached a limit condition.
			/// </summary>
			/// <param name="axis">Axis name to move.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <remarks>
			/// This command is used when the axis has been homed and a more extensive range of travel is required. The axis will be moved in the clockwise direction at the low-level drive output speed increment until the axis has reached a limit condition. It is recommended that the Safety Fault output be disabled while using this command because the command bypasses the Limit Position fault check. The drive's ACCDIAGFAULT can also be adjusted to prevent a Position Error fault with this command. See the Hardware manual for the appropriate drive for set appropriate Break Frequency and Bandwidth settings and for more information about ACCDIAGFAULT. Refer to Diagnostic Mode under the Integrator's Guide for more details for this commands process and procedure.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/MoveToLimitCw.htm">MoveToLimitCw Command Reference</seealso>
			public void MoveToLimitCw( string axis)
			{
				// The name must pass validation before it is written into the command.
				refreshableAxisSet.Value.ValidateAxisName(axis);
				string command = FormattableString.Invariant($"MoveToLimitCw({axis})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Stops the normalcy process.
			/// </summary>
			/// <remarks>
			/// This command is used to stop the normalcy control associated with the specified axis group and disable the normalcy feature.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/NormalcyOff.htm">NormalcyOff Command Reference</seealso>
			public void NormalcyOff()
			{
				// This always queues the fixed text "NormalcyOff()".
				string command = FormattableString.Invariant($"NormalcyOff()");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Enables the normalcy process.
			/// </summary>
			/// <param name="normalcyAlignment">Alignment types to counter normalcy misalignment. Valid values defined by <see cref="NormalcyAlignment"/>.</param>
			/// <exception cref="InvalidEnumArgumentException">Thrown when the <paramref name="normalcyAlignment"/> parameter is not <see cref="NormalcyAlignment"/>.</exception>
			/// <remarks>
			/// This command compensates when specific axes are mechanically misaligned. Normalcy keeps the normalcy axis oriented perpendicular to the direction of travel.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/NormalcyOn.htm">NormalcyOn Command Reference</seealso>
			public void NormalcyOn( NormalcyAlignment normalcyAlignment)
			{
				// An alignment value that matches no declared member is rejected before any text
				// exists.
				if (!Enum.IsDefined(typeof(NormalcyAlignment), normalcyAlignment))
				{
					throw new InvalidEnumArgumentException(nameof(normalcyAlignment), (int)normalcyAlignment, typeof(NormalcyAlignment));
				}
				// The alignment is sent as its numeric value.
				string command = FormattableString.Invariant($"NormalcyOn({normalcyAlignment:D})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the normalcy axes.
			/// </summary>
			/// <param name="normalcyAxis">Axis index to use as the normalcy axis.</param>
			/// <param name="planeAxes">Axis indices to use as plane axes.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="planeAxes"/> parameter is null.</exception>
			/// <remarks>
			/// Used to define the normalcy axes for an axis group, which are then controlled by the normalcy feature. When normalcy is enabled, the normalcy axis will try to remain normal to the motion described with the plane axes.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/NormalcySetAxes.htm">NormalcySetAxes Command Reference</seealso>
			public void NormalcySetAxes( int normalcyAxis,  int[] planeAxes)
			{
				// The normalcy axis is validated before the plane axes are null-checked. A bad
				// normalcy axis therefore throws ArgumentException even when planeAxes is null.
				refreshableAxisSet.Value.ValidateAxisIndex(normalcyAxis);
				if (planeAxes == null)
				{
					throw new ArgumentNullException(nameof(planeAxes));
				}
				// Every plane axis must be in the set. The normalcy axis may also appear among
				// them, since no overlap check is made.
				foreach (var a in planeAxes)
				{
					refreshableAxisSet.Value.ValidateAxisIndex(a);
				}
				// For example, normalcy axis 2 with plane {0, 1} gives "NormalcySetAxes(@2, [@0,
				// @1])". An empty plane list gives "[]".
				string command = FormattableString.Invariant($"NormalcySetAxes(@{normalcyAxis}, [{string.Join(", ", planeAxes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the normalcy axes.
			/// </summary>
			/// <param name="normalcyAxis">Axis name to use as the normalcy axis.</param>
			/// <param name="planeAxes">Axis names to use as plane axes.</param>
			/// <exception cref="ArgumentException">Thrown when the axis name is not in the set or when the Command Queue was defined from a resource file without the name specified.</exception>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="planeAxes"/> parameter is null.</exception>
			/// <remarks>
			/// Used to define the normalcy axes for an axis group, which are then controlled by the normalcy feature. When normalcy is enabled, the normalcy axis will try to remain normal to the motion described with the plane axes.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/NormalcySetAxes.htm">NormalcySetAxes Command Reference</seealso>
			public void NormalcySetAxes( string normalcyAxis,  string[] planeAxes)
			{
				// As with the index overload, the single axis is checked before the array's null
				// check.
				refreshableAxisSet.Value.ValidateAxisName(normalcyAxis);
				if (planeAxes == null)
				{
					throw new ArgumentNullException(nameof(planeAxes));
				}
				// The first unknown plane-axis name throws and stops the call.
				foreach (var a in planeAxes)
				{
					refreshableAxisSet.Value.ValidateAxisName(a);
				}
				// For example, "C" with {"X", "Y"} gives "NormalcySetAxes(C, [X, Y])".
				string command = FormattableString.Invariant($"NormalcySetAxes({normalcyAxis}, [{string.Join(", ", planeAxes.Select(a => FormattableString.Invariant($"{a}")))}])");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// Tolerance for making decisions in normalcy mechanisms.
			/// </summary>
			/// <param name="tolerance">Tolerance value of time till new arc is reached.</param>
			/// <remarks>
			/// Used to specify the tolerance for decisions in the normalcy mechanism. When a normalcy axis is used, arcs are often broken into several smaller arcs to compensate for the normalcy axis being normal. In certain cases there may be overshoot when trying to decelerate for a new arc because of the normalcy axis being normal. The tolerance value, in milliseconds, allows the acceleration to proceed for the specified time. If the planner were to decelerate at the time at which it determined a deceleration is needed for a new arc, there may be some overshoot on the new arc because of the normalcy axis being normal. By allowing this threshold, this overshoot can be prevented. Ideally at the end of the time designated in the tolerance, the current end position will be a new normal location. If the tolerance time is insufficient, there will be a small amount of overshoot. If the tolerance time is too much, the move will be brief, but there will not be any overshoot. If one is uncertain of what value to set for the tolerance, set it to a reasonably high value (1000) which means that a move will not decelerate early for up to 1000 milliseconds, and it will not be noticeably different given proper deceleration profiles.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/NormalcySetTolerance.htm">NormalcySetTolerance Command Reference</seealso>
			public void NormalcySetTolerance( double tolerance)
			{
				// The tolerance is sent as given. For example, 1000 gives
				// "NormalcySetTolerance(1000)".
				string command = FormattableString.Invariant($"NormalcySetTolerance({tolerance:G17})");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// This command is used to stop the velocity blending control associated with the specified axis group and disable the velocity blending feature.
			/// </summary>
			/// <seealso href="../A3200CommandReferenceHTML/VelocityBlendingOff.htm">VelocityBlendingOff Command Reference</seealso>
			public void VelocityBlendingOff()
			{
				// This always queues the fixed text "VelocityBlendingOff()".
				string command = FormattableString.Invariant($"VelocityBlendingOff()");
				commandExecuter.Execute(command);
			}

			/// <summary>
			/// This command blends multiple move points together and maintains the programmed velocity as long as possible.
			/// </summary>
			/// <remarks>
			/// This command is used to enable the velocity blending mechanism associated with the specified axis group. Each time a move is executed when velocity blending is enabled, information about the move is stored in the motion queue. As long as the executed trajectories each deviate from a straight line by less than the combined distance of the axes, then velocity will be maintained.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/VelocityBlendingOn.htm">VelocityBlendingOn Command Reference</seealso>
			public void VelocityBlendingOn()
			{
				// This always queues the fixed text "VelocityBlendingOn()".
				string command = FormattableString.Invariant($"VelocityBlendingOn()");
				commandExecuter.Execute(command);
			}
		}

		/// <summary>
		/// Class for servo loop tuning specific queued commands.
		/// </summary>
		public sealed partial class ServoLoopTuningCommands
		{
			/// <summary>
			/// Set once in the constructor, which throws on null, so this field is never null.
			/// </summary>
			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
			private readonly ICommandQueue commandExecuter;
			/// <summary>
			/// Both arguments are required. A null for either throws before the object exists.
			/// </summary>
			internal ServoLoopTuningCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
			{
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
				this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}

			/// <summary>
			/// Sets the velocity and acceleration feed-forward gains. These feed-forward gains are frequently known as Ka and Kv feed-forward gains. 
			/// </summary>
			/// <param name="axis">Axis index to use.</param>
			/// <param name="feedforwardGains">Array of feed-forward gains to modify on <paramref name="axis"/>.</param>
			/// <param name="feedforwardGainValues">Array of feed-forward gain values to modify on <paramref name="axis"/>.</param>
			/// <exception cref="ArgumentException">Thrown when the axis index is not in the set.</exception>
			/// <exception cref="ArgumentNullException">Thrown when the <paramref name="feedforwardGains"/> or <paramref name="feedforwardGainValues"/> parameter is null.</exception>
			/// <exception cref="InvalidEnumArgumentException">Thrown when a value in the <paramref name="feedforwardGains"/> is not a valid <see cref="FeedforwardGain"/>.</exception>
			/// <remarks>
			/// Sets the velocity and acceleration feedforward gains to the respective 
			/// <paramref name="feedforwardGainValues"></paramref>. When setting feedforward terms an additive offset of 1 is added internally to the value of the feedforward gain. This is done internally to ensure that when k is zero, as it is after this command completes, no feedforward is applied. Our formulas are designed so when feedforward terms are equal to 1 that the feedforward is fully applied.
			/// </remarks>
			/// <seealso href="../A3200CommandReferenceHTML/TuningSetFeedforwardGains.htm">TuningSetFeedforwardGains Command Reference</seealso>
			public void TuningSetFeedforwardGains( int axis,  FeedforwardGain[] feedforwardGains,  double[] feedforwardGainValues)
			{
				// The axis is validated before either array is examined.
				refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (feedforwardGains == null)
				{
					throw new ArgumentNullException(nameof(feedforwardGains));
				}
				// Every gain selector must be a declared FeedforwardGain member. The first
				// undeclared one throws, and nothing is queued.
				foreach (var a in feedforwardGains)
				{
					if (!Enum.IsDefined(typeof(FeedforwardGain), a))
					{
						throw new InvalidEnumArgumentException("value", (int)a, typeof(FeedforwardGain));
					}
				}
				// The values array is null-checked only after all the selectors have passed.
				if (feedforwardGainValues == null)
				{
					throw new ArgumentNullException(nameof(feedforwardGainValues));
				}
				// Selectors are written as numbers and values as G17, each in its own bracketed
				// list. For example, axis 0 with selectors {g1, g2} and values {0.5, 1} gives
				// "TuningSetFeedforwardGains(@0, [n1, n2], [0.5, 1])", where n1 and n2 are the
				// selectors' numeric values.
				string command = FormattableString.Invariant($"TuningSetFeedforwardGains(@{axis}, [{string.Join(", ", feedforwardGains.Select(a => FormattableString.Invariant($"{a:D}")))}], [{string.Join(", ", feedforwardGainValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				commandExecuter.Execute(command);
			}
		}
	}
}
