namespace Garvaren.Automation1.DotNet
{
	using System;
	using System.Linq;

	public partial class Commands
	{
		/// <summary>Gets the command interface for servo loop tuning commands.</summary>
		public sealed partial class ServoLoopTuningCommands
		{
			private readonly Garvaren.Automation1.Communication.Requester requester;

			/// <summary>
			/// Value is read at every check rather than held in a local, so each validation uses
			/// whatever axis set the holder yields at that moment.
			/// </summary>
			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;

			/// <summary>
			/// Every command built in this class is handed to this executer; no method sends text
			/// any other way.
			/// </summary>
			private readonly ICommandExecuter commandExecuter;

			/// <summary>Initializes a new instance of the <see cref="Garvaren.Automation1.DotNet.Commands.ServoLoopTuningCommands"/> class.</summary>
			internal ServoLoopTuningCommands(Garvaren.Automation1.Communication.Requester requester, RefreshableLazy<AxisSet> refreshableAxisSet, ICommandExecuter commandExecuter)
			{
				// The constructor rejects nulls up front, so the methods can use these fields
				// without their own null checks.
				this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
				this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}

			/// <summary>
			/// Sets the servo loop feedforward gains for an axis.
			/// </summary>
			/// <param name="axis">Name of the axis.</param>
			/// <param name="feedforwardGains">Array of feedforward gain types.</param>
			/// <param name="feedforwardGainValues">Feedforward gain values to set for the axis. The values are set in the order
			/// added to the arrays.</param>
			public void TuningSetFeedforwardGains(Int32 axis, Garvaren.Automation1.DotNet.FeedforwardGain[] feedforwardGains, Double[] feedforwardGainValues)
			{
				// The axis is checked before the arrays, so an invalid axis throws even when an
				// array is also null.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (feedforwardGains == null)
				{
					throw new ArgumentNullException("feedforwardGains");
				}
				// Each gain type must be a declared member. A value cast from an integer that no
				// member has throws here, and the command is never sent, even if earlier entries
				// were valid.
				foreach (var element in feedforwardGains )
				{
					// Validate value for Enum type FeedforwardGain
					if (!Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.FeedforwardGain), element))
					{
						throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (Int64)element, typeof(Garvaren.Automation1.DotNet.FeedforwardGain)));
					}
				}

				// The values array is checked only after the gain types, so with a bad gain type
				// and a null values array the enum error is the one raised.
				if (feedforwardGainValues == null)
				{
					throw new ArgumentNullException("feedforwardGainValues");
				}

				// The two arrays are formatted independently and their lengths are not compared
				// here; each value pairs with the gain type at the same position. Gain types go
				// out as numbers through D and values through G17, so values {1.5, 0.25} become
				// "[1.5, 0.25]". An empty array becomes "[]".
				var command = FormattableString.Invariant($"{nameof(TuningSetFeedforwardGains)}(@{axis}, [{string.Join(", ", feedforwardGains.Select(a => FormattableString.Invariant($"{a:D}")))}], [{string.Join(", ", feedforwardGainValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the servo loop feedforward gains for an axis.
			/// </summary>
			/// <param name="axis">Name of the axis.</param>
			/// <param name="feedforwardGains">Array of feedforward gain types.</param>
			/// <param name="feedforwardGainValues">Feedforward gain values to set for the axis. The values are set in the order
			/// added to the arrays.</param>
			public void TuningSetFeedforwardGains(System.String axis, Garvaren.Automation1.DotNet.FeedforwardGain[] feedforwardGains, Double[] feedforwardGainValues)
			{
				// As in the index overload, the axis is checked first, so an unknown name throws
				// before either array is examined.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (feedforwardGains == null)
				{
					throw new ArgumentNullException("feedforwardGains");
				}
				foreach (var element in feedforwardGains )
				{
					// Validate value for Enum type FeedforwardGain
					if (!Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.FeedforwardGain), element))
					{
						throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (Int64)element, typeof(Garvaren.Automation1.DotNet.FeedforwardGain)));
					}
				}

				if (feedforwardGainValues == null)
				{
					throw new ArgumentNullException("feedforwardGainValues");
				}

				// Same layout as the index overload, but the axis name is written as given with no
				// "@".
				var command = FormattableString.Invariant($"{nameof(TuningSetFeedforwardGains)}({axis}, [{string.Join(", ", feedforwardGains.Select(a => FormattableString.Invariant($"{a:D}")))}], [{string.Join(", ", feedforwardGainValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the servo loop feedforward gains for an axis.
			/// </summary>
			/// <param name="axis">Name of the axis.</param>
			/// <param name="feedforwardGains">Array of feedforward gain types.</param>
			/// <param name="feedforwardGainValues">Feedforward gain values to set for the axis. The values are set in the order
			/// added to the arrays.</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void TuningSetFeedforwardGains(System.Int32 axis, Garvaren.Automation1.DotNet.FeedforwardGain[] feedforwardGains, Double[] feedforwardGainValues, Int32 executionTaskIndex)
			{
				// Validation order matches the overload without a task: axis, then gain types,
				// then values.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (feedforwardGains == null)
				{
					throw new ArgumentNullException("feedforwardGains");
				}
				foreach (var element in feedforwardGains )
				{
					// Validate value for Enum type FeedforwardGain
					if (!Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.FeedforwardGain), element))
					{
						throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (Int64)element, typeof(Garvaren.Automation1.DotNet.FeedforwardGain)));
					}
				}

				if (feedforwardGainValues == null)
				{
					throw new ArgumentNullException("feedforwardGainValues");
				}

				// Identical text to the overload without a task; only the routing by index
				// differs.
				var command = FormattableString.Invariant($"{nameof(TuningSetFeedforwardGains)}(@{axis}, [{string.Join(", ", feedforwardGains.Select(a => FormattableString.Invariant($"{a:D}")))}], [{string.Join(", ", feedforwardGainValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the servo loop feedforward gains for an axis.
			/// </summary>
			/// <param name="axis">Name of the axis.</param>
			/// <param name="feedforwardGains">Array of feedforward gain types.</param>
			/// <param name="feedforwardGainValues">Feedforward gain values to set for the axis. The values are set in the order
			/// added to the arrays.</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void TuningSetFeedforwardGains(System.String axis, Garvaren.Automation1.DotNet.FeedforwardGain[] feedforwardGains, Double[] feedforwardGainValues, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (feedforwardGains == null)
				{
					throw new ArgumentNullException("feedforwardGains");
				}
				foreach (var element in feedforwardGains )
				{
					// Validate value for Enum type FeedforwardGain
					if (!Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.FeedforwardGain), element))
					{
						throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (Int64)element, typeof(Garvaren.Automation1.DotNet.FeedforwardGain)));
					}
				}

				if (feedforwardGainValues == null)
				{
					throw new ArgumentNullException("feedforwardGainValues");
				}

				// Name written as given, routed to the task given by index.
				var command = FormattableString.Invariant($"{nameof(TuningSetFeedforwardGains)}({axis}, [{string.Join(", ", feedforwardGains.Select(a => FormattableString.Invariant($"{a:D}")))}], [{string.Join(", ", feedforwardGainValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the servo loop feedforward gains for an axis.
			/// </summary>
			/// <param name="axis">Name of the axis.</param>
			/// <param name="feedforwardGains">Array of feedforward gain types.</param>
			/// <param name="feedforwardGainValues">Feedforward gain values to set for the axis. The values are set in the order
			/// added to the arrays.</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void TuningSetFeedforwardGains(System.Int32 axis, Garvaren.Automation1.DotNet.FeedforwardGain[] feedforwardGains, Double[] feedforwardGainValues, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (feedforwardGains == null)
				{
					throw new ArgumentNullException("feedforwardGains");
				}
				foreach (var element in feedforwardGains )
				{
					// Validate value for Enum type FeedforwardGain
					if (!Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.FeedforwardGain), element))
					{
						throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (Int64)element, typeof(Garvaren.Automation1.DotNet.FeedforwardGain)));
					}
				}

				if (feedforwardGainValues == null)
				{
					throw new ArgumentNullException("feedforwardGainValues");
				}

				// Index form with "@", routed to the task given by name.
				var command = FormattableString.Invariant($"{nameof(TuningSetFeedforwardGains)}(@{axis}, [{string.Join(", ", feedforwardGains.Select(a => FormattableString.Invariant($"{a:D}")))}], [{string.Join(", ", feedforwardGainValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets the servo loop feedforward gains for an axis.
			/// </summary>
			/// <param name="axis">Name of the axis.</param>
			/// <param name="feedforwardGains">Array of feedforward gain types.</param>
			/// <param name="feedforwardGainValues">Feedforward gain values to set for the axis. The values are set in the order
			/// added to the arrays.</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void TuningSetFeedforwardGains(System.String axis, Garvaren.Automation1.DotNet.FeedforwardGain[] feedforwardGains, Double[] feedforwardGainValues, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (feedforwardGains == null)
				{
					throw new ArgumentNullException("feedforwardGains");
				}
				foreach (var element in feedforwardGains )
				{
					// Validate value for Enum type FeedforwardGain
					if (!Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.FeedforwardGain), element))
					{
						throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (Int64)element, typeof(Garvaren.Automation1.DotNet.FeedforwardGain)));
					}
				}

				if (feedforwardGainValues == null)
				{
					throw new ArgumentNullException("feedforwardGainValues");
				}

				// Name form without "@", routed to the task given by name.
				var command = FormattableString.Invariant($"{nameof(TuningSetFeedforwardGains)}({axis}, [{string.Join(", ", feedforwardGains.Select(a => FormattableString.Invariant($"{a:D}")))}], [{string.Join(", ", feedforwardGainValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets the gear angle for a dual motor gear. This command only supports a gear count of two. This command is
			/// supported in Automation 1 software version 3.2 and above.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="angle">New gear angle in degrees.</param>
			public void TuningSetMotorAngle(Int32 axis, Double current, Double angle)
			{
				// Only the axis is validated; current and angle are sent without any range check,
				// so an angle outside 0 to 360 goes out unchanged.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Axis 1, current 2.5 and angle 90 give "TuningSetMotorAngle(@1, 2.5, 90)". G17
				// drops trailing zeros, so whole numbers carry no decimal point.
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorAngle)}(@{axis}, {current:G17}, {angle:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the gear angle for a dual motor gear. This command only supports a gear count of two. This command is
			/// supported in Automation 1 software version 3.2 and above.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="angle">New gear angle in degrees.</param>
			public void TuningSetMotorAngle(String axis, Double current, Double angle)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// Axis "X" with the same values gives "TuningSetMotorAngle(X, 2.5, 90)".
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorAngle)}({axis}, {current:G17}, {angle:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the gear angle for a dual motor gear. This command only supports a gear count of two. This command is
			/// supported in Automation 1 software version 3.2 and above.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="angle">New gear angle in degrees.</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void TuningSetMotorAngle(Int32 axis, Double current, Double angle, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorAngle)}(@{axis}, {current:G17}, {angle:G17})");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the gear angle for a dual motor gear. This command only supports a gear count of two. This command is
			/// supported in Automation 1 software version 3.2 and above.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="angle">New gear angle in degrees.</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void TuningSetMotorAngle(String axis, Double current, Double angle, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorAngle)}({axis}, {current:G17}, {angle:G17})");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the gear angle for a dual motor gear. This command only supports a gear count of two. This command is
			/// supported in Automation 1 software version 3.2 and above.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="angle">New gear angle in degrees.</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void TuningSetMotorAngle(Int32 axis, Double current, Double angle, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorAngle)}(@{axis}, {current:G17}, {angle:G17})");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets the gear angle for a dual motor gear. This command only supports a gear count of two. This command is
			/// supported in Automation 1 software version 3.2 and above.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="angle">New gear angle in degrees.</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void TuningSetMotorAngle(String axis, Double current, Double angle, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorAngle)}({axis}, {current:G17}, {angle:G17})");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			public void TuningSetMotorCurrent(Int32 axis, Double current)
			{
				// Only the axis is checked; a zero or negative current is passed through
				// unchanged.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Axis 0 with current 1.25 gives "TuningSetMotorCurrent(@0, 1.25)".
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}(@{axis}, {current:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			public void TuningSetMotorCurrent(String axis, Double current)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}({axis}, {current:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void TuningSetMotorCurrent(Int32 axis, Double current, Int32 executionTaskIndex)
			{
				// An int third argument binds here rather than to the Int64 duration overload,
				// because int to Int32 is an exact match; a call meant to set a duration must pass
				// a long.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}(@{axis}, {current:G17})");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void TuningSetMotorCurrent(String axis, Double current, Int32 executionTaskIndex)
			{
				// As with the index form, an int third argument selects this task-index overload
				// over the duration overload.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}({axis}, {current:G17})");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void TuningSetMotorCurrent(Int32 axis, Double current, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}(@{axis}, {current:G17})");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void TuningSetMotorCurrent(String axis, Double current, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}({axis}, {current:G17})");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="duration">Motor current duration in high sampling cycles. Defines how long the test runs at the high-frequency motion profile.
			/// Units: High Sampling Cycles</param>
			public void TuningSetMotorCurrent(Int32 axis, Double current, Int64 duration)
			{
				// A call such as TuningSetMotorCurrent(1, 2.0, 500) does not reach this method:
				// the int 500 matches the Int32 executionTaskIndex overload exactly. A duration
				// has to be passed as a long, e.g. 500L.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// D writes the duration as plain digits: axis 1, current 2.0 and duration 500 give
				// "TuningSetMotorCurrent(@1, 2, 500)". A negative duration is not rejected and is
				// written with a leading minus sign.
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}(@{axis}, {current:G17}, {duration:D})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="duration">Motor current duration in high sampling cycles. Defines how long the test runs at the high-frequency motion profile.
			/// Units: High Sampling Cycles</param>
			public void TuningSetMotorCurrent(String axis, Double current, Int64 duration)
			{
				// The same overload rule applies with a name: an int third argument goes to the
				// task-index overload, so the duration must be a long.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}({axis}, {current:G17}, {duration:D})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="duration">Motor current duration in high sampling cycles. Defines how long the test runs at the high-frequency motion profile.
			/// Units: High Sampling Cycles</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void TuningSetMotorCurrent(Int32 axis, Double current, Int64 duration, Int32 executionTaskIndex)
			{
				// With four arguments there is no ambiguity, because the Int64 duration and the
				// Int32 task index each have their own position.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}(@{axis}, {current:G17}, {duration:D})");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="duration">Motor current duration in high sampling cycles. Defines how long the test runs at the high-frequency motion profile.
			/// Units: High Sampling Cycles</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void TuningSetMotorCurrent(String axis, Double current, Int64 duration, Int32 executionTaskIndex)
			{
				// Name written as given, with the duration appended after the current.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}({axis}, {current:G17}, {duration:D})");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="duration">Motor current duration in high sampling cycles. Defines how long the test runs at the high-frequency motion profile.
			/// Units: High Sampling Cycles</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void TuningSetMotorCurrent(Int32 axis, Double current, Int64 duration, String executionTaskName)
			{
				// Duration appended as digits, routed to the task given by name.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}(@{axis}, {current:G17}, {duration:D})");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Moves the axis to a positive and negative amplitude of 33% and 66% of the amplitude, while updating dynamic
			/// feedforward parameters. This command must be used in conjunction with the TuningStart and TuningStatus commands.
			/// </summary>
			/// <param name="axis">Axis name.</param>
			/// <param name="current">Motor current amplitude used during the tuning test.</param>
			/// <param name="duration">Motor current duration in high sampling cycles. Defines how long the test runs at the high-frequency motion profile.
			/// Units: High Sampling Cycles</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void TuningSetMotorCurrent(String axis, Double current, Int64 duration, String executionTaskName)
			{
				// Name form with duration, routed to the task given by name.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var command = FormattableString.Invariant($"{nameof(TuningSetMotorCurrent)}({axis}, {current:G17}, {duration:D})");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets the servo loop gains for an axis.
			/// </summary>
			/// <param name="axis">Name of the axis.</param>
			/// <param name="servoGains">Array of servo loop gain types.</param>
			/// <param name="servoGainValues">Servo loop gain values to set for the axis. The values are set in the order
			/// added to the arrays.</param>
			public void TuningSetServoLoopGains(Int32 axis, Garvaren.Automation1.DotNet.ServoLoopGain[] servoGains, Double[] servoGainValues)
			{
				// The axis is checked before either array, matching the feedforward overloads.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (servoGains == null)
				{
					throw new ArgumentNullException("servoGains");
				}
				// Every gain type is validated before the command is built; the first undefined
				// one throws and nothing is sent.
				foreach (var element in servoGains )
				{
					// Validate value for Enum type ServoLoopGain
					if (!Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.ServoLoopGain), element))
					{
						throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "value", (Int64)element, typeof(Garvaren.Automation1.DotNet.ServoLoopGain)));
					}
				}

				// The values array is checked after the gain types, so an enum error takes
				// precedence over a null values array.
				if (servoGainValues == null)
				{
					throw new ArgumentNullException("servoGainValues");
				}

				// Values {0.5, 100} give "[0.5, 100]". The gain and value arrays are not compared
				// in length; entries pair by position, and empty arrays give "[]".
				var command = FormattableString.Invariant($"{nameof(TuningSetServoLoopGains)}(@{axis}, [{string.Join(", ", servoGains.Select(a => FormattableString.Invariant($"{a:D}")))}], [{string.Join(", ", servoGainValues.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
				this.commandExecuter.Execute(command);
			}
		}
	}
}
