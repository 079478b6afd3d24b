/*
 * Turns typed motion-setup and galvo arguments into text commands and passes each one to an
 * ICommandQueue through a single Execute call. Each method checks its inputs before it builds any
 * text. It throws on null arrays, on axis indexes or names that the AxisSet from
 * refreshableAxisSet.Value rejects, and on enum values that Enum.IsDefined rejects. If a check
 * throws, nothing reaches the queue. Integer axes are written with a leading "@", axis names are
 * written bare, arrays become bracketed lists separated by ", ", enums are written as their
 * integer value and scalar doubles use G17. The only shared state is the two readonly references
 * that the constructor stores.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Garvaren.Automation1.DotNet
{
	public sealed partial class CommandQueueCommands
	{
		public sealed partial class GalvoCommands
		{
			/// <summary>
			/// Sends the given axis names as one bracketed list. For example, { "X", "Y" } becomes
			/// IfovSetSyncAxes([X, Y]). An empty array passes every check and sends
			/// IfovSetSyncAxes([]).
			/// </summary>
			public void IfovSetSyncAxes(string[] axes)
			{
				// The null check must come before the foreach, because iterating a null array
				// would throw NullReferenceException instead of an exception that names the
				// argument.
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				// Validation stops at the first name the AxisSet rejects, so a partly bad array
				// sends nothing at all.
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(cArg_0);
				}
				// FormattableString.Invariant applies only to the outer holes of the string. The
				// names are inserted unchanged, so a name that contains ", " or "]" would change
				// how the list reads. The AxisSet check above is the only filter on that text.
				var message = FormattableString.Invariant($"IfovSetSyncAxes([{string.Join(", ", axes.Select(a => $"{a}"))}])");
				commandExecuter.Execute(message);
			}
			public void IfovSetTime(long time)
			{
				// The D format writes the long as a plain integer with no group separators. For
				// example, 1500 becomes IfovSetTime(1500), not 1,500.
				var message = FormattableString.Invariant($"IfovSetTime({time:D})");
				commandExecuter.Execute(message);
			}
			public void IfovSetTrackingAcceleration(double acceleration)
			{
				// G17 writes enough digits for the double to be read back exactly. For example,
				// 0.1 is sent as 0.10000000000000001. The invariant culture keeps "." as the
				// decimal separator, so the ", " between arguments stays unambiguous under
				// cultures such as de-DE.
				var message = FormattableString.Invariant($"IfovSetTrackingAcceleration({acceleration:G17})");
				commandExecuter.Execute(message);
			}
			/// <summary>
			/// Same pattern as the tracking acceleration command: no validation, one G17 argument,
			/// one Execute call.
			/// </summary>
			public void IfovSetTrackingSpeed(double speed)
			{
				var message = FormattableString.Invariant($"IfovSetTrackingSpeed({speed:G17})");
				commandExecuter.Execute(message);
			}

		}

		public sealed partial class MotionSetupCommands
		{
			/// <summary>
			/// Both dependencies are required, and the constructor is internal, so only code in
			/// this assembly can create these objects. A null argument fails here, at construction,
			/// not later on the first command.
			/// </summary>
			internal MotionSetupCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
			{
				// The throw expression stores the argument only if it is non-null. Every method
				// below reads this field without a null check, because of this rule.
				this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
				this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
			}
			public void SetupAxisRampType(int axis, RampType rampType)
			{
				// The index is checked before the enum. When both are invalid, the caller sees the
				// axis error.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// Enum.IsDefined rejects any cast integer that the RampType enum does not declare.
				// Without this check, that number would go into the command text through the D
				// format. InvalidEnumArgumentException reports the argument name, its integer
				// value and the enum type.
				if (!Enum.IsDefined(typeof(RampType), rampType))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int) (rampType), typeof(RampType)));

				// {rampType:D} writes the enum's underlying integer, not its member name. The
				// command therefore carries numbers only, apart from the axis token.
				var message = FormattableString.Invariant($"SetupAxisRampType(@{axis}, {rampType:D})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Name-based overload. Its command text matches the index form except that the axis
			/// token has no "@" prefix.
			/// </summary>
			public void SetupAxisRampType(string axis, RampType rampType)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(RampType), rampType))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int) (rampType), typeof(RampType)));

				// The validated name is placed into the command as-is. For example, axis "X" gives
				// SetupAxisRampType(X, n), where n is the enum's integer.
				var message = FormattableString.Invariant($"SetupAxisRampType({axis}, {rampType:D})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Multi-axis index form. All indexes are checked first, then the enum, and only then
			/// is one command sent for the whole set.
			/// </summary>
			public void SetupAxisRampType(int[] axes, RampType rampType)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				// Each element is validated one at a time. In { 0, 99 }, index 0 passes, and if 99
				// is rejected the exception escapes and no command is sent.
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(cArg_0);
				}
				// The enum check runs only after every axis has passed. A bad axis therefore hides
				// a bad enum value.
				if (!Enum.IsDefined(typeof(RampType), rampType))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int) (rampType), typeof(RampType)));

				// Each index gets its own "@" inside the brackets. For example, { 0, 2 } becomes
				// SetupAxisRampType([@0, @2], n). An empty array gives [], because the loop above
				// has nothing to validate.
				var message = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select(a => $"@{a}"))}], {rampType:D})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampType(string[] axes, RampType rampType)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(cArg_0);
				}
				if (!Enum.IsDefined(typeof(RampType), rampType))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int) (rampType), typeof(RampType)));

				var message = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select(a => $"{a}"))}], {rampType:D})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Adds one double argument after the ramp type. It is written with G17 so its value is
			/// sent at full precision.
			/// </summary>
			public void SetupAxisRampType(int axis, RampType rampType, double rampTypeArg)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(RampType), rampType))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int) (rampType), typeof(RampType)));

				// The final text has three arguments: axis token, enum integer, G17 double. For
				// example, axis 1 with argument 2.5 gives SetupAxisRampType(@1, n, 2.5).
				var message = FormattableString.Invariant($"SetupAxisRampType(@{axis}, {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampType(string axis, RampType rampType, double rampTypeArg)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(RampType), rampType))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int) (rampType), typeof(RampType)));

				var message = FormattableString.Invariant($"SetupAxisRampType({axis}, {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampType(int[] axes, RampType rampType, double rampTypeArg)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(cArg_0);
				}
				if (!Enum.IsDefined(typeof(RampType), rampType))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int) (rampType), typeof(RampType)));

				var message = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select(a => $"@{a}"))}], {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampType(string[] axes, RampType rampType, double rampTypeArg)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(cArg_0);
				}
				if (!Enum.IsDefined(typeof(RampType), rampType))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int) (rampType), typeof(RampType)));

				var message = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select(a => $"{a}"))}], {rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Five-argument form that sets acceleration and deceleration separately. Both enum
			/// values go through the same IsDefined check.
			/// </summary>
			public void SetupAxisRampType(int axis, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// The accel value is checked before the decel value. When both are invalid, the
				// exception names rampTypeAccel.
				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int) (rampTypeAccel), typeof(RampType)));
				// Without this second check, an undefined decel value would still reach the
				// command text, even after the accel check passed.
				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int) (rampTypeDecel), typeof(RampType)));

				// The arguments keep their parameter order: accel type, accel argument, decel
				// type, decel argument. The queue sees them in the same order the caller passed
				// them.
				var message = FormattableString.Invariant($"SetupAxisRampType(@{axis}, {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampType(string axis, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int) (rampTypeAccel), typeof(RampType)));
				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int) (rampTypeDecel), typeof(RampType)));

				var message = FormattableString.Invariant($"SetupAxisRampType({axis}, {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampType(int[] axes, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(cArg_0);
				}
				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int) (rampTypeAccel), typeof(RampType)));
				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int) (rampTypeDecel), typeof(RampType)));

				var message = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select(a => $"@{a}"))}], {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampType(string[] axes, RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(cArg_0);
				}
				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int) (rampTypeAccel), typeof(RampType)));
				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int) (rampTypeDecel), typeof(RampType)));

				var message = FormattableString.Invariant($"SetupAxisRampType([{string.Join(", ", axes.Select(a => $"{a}"))}], {rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Same structure as SetupAxisRampType with one ramp value. Here the enum is RampMode
			/// and the double is called rampValue, written with G17.
			/// </summary>
			public void SetupAxisRampValue(int axis, RampMode rampMode, double rampValue)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(RampMode), rampMode))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int) (rampMode), typeof(RampMode)));

				// For example, axis 0 with rampValue 1000 gives SetupAxisRampValue(@0, m, 1000),
				// where m is the RampMode integer. G17 writes whole-number doubles without a
				// decimal point.
				var message = FormattableString.Invariant($"SetupAxisRampValue(@{axis}, {rampMode:D}, {rampValue:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampValue(string axis, RampMode rampMode, double rampValue)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(RampMode), rampMode))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int) (rampMode), typeof(RampMode)));

				var message = FormattableString.Invariant($"SetupAxisRampValue({axis}, {rampMode:D}, {rampValue:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampValue(int[] axes, RampMode rampMode, double rampValue)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(cArg_0);
				}
				if (!Enum.IsDefined(typeof(RampMode), rampMode))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int) (rampMode), typeof(RampMode)));

				var message = FormattableString.Invariant($"SetupAxisRampValue([{string.Join(", ", axes.Select(a => $"@{a}"))}], {rampMode:D}, {rampValue:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampValue(string[] axes, RampMode rampMode, double rampValue)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(cArg_0);
				}
				if (!Enum.IsDefined(typeof(RampMode), rampMode))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampMode), (int) (rampMode), typeof(RampMode)));

				var message = FormattableString.Invariant($"SetupAxisRampValue([{string.Join(", ", axes.Select(a => $"{a}"))}], {rampMode:D}, {rampValue:G17})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Separate accel and decel modes and values for one axis. As elsewhere, the axis is
			/// checked first, then accel, then decel.
			/// </summary>
			public void SetupAxisRampValue(int axis, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeAccel), (int) (rampModeAccel), typeof(RampMode)));
				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeDecel), (int) (rampModeDecel), typeof(RampMode)));

				var message = FormattableString.Invariant($"SetupAxisRampValue(@{axis}, {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampValue(string axis, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeAccel), (int) (rampModeAccel), typeof(RampMode)));
				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeDecel), (int) (rampModeDecel), typeof(RampMode)));

				var message = FormattableString.Invariant($"SetupAxisRampValue({axis}, {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampValue(int[] axes, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(cArg_0);
				}
				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeAccel), (int) (rampModeAccel), typeof(RampMode)));
				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeDecel), (int) (rampModeDecel), typeof(RampMode)));

				var message = FormattableString.Invariant($"SetupAxisRampValue([{string.Join(", ", axes.Select(a => $"@{a}"))}], {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisRampValue(string[] axes, RampMode rampModeAccel, double rampValueAccel, RampMode rampModeDecel, double rampValueDecel)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(cArg_0);
				}
				if (!Enum.IsDefined(typeof(RampMode), rampModeAccel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeAccel), (int) (rampModeAccel), typeof(RampMode)));
				if (!Enum.IsDefined(typeof(RampMode), rampModeDecel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampModeDecel), (int) (rampModeDecel), typeof(RampMode)));

				var message = FormattableString.Invariant($"SetupAxisRampValue([{string.Join(", ", axes.Select(a => $"{a}"))}], {rampModeAccel:D}, {rampValueAccel:G17}, {rampModeDecel:D}, {rampValueDecel:G17})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Has no enum argument, so the only check is on the axis index before the speed is
			/// sent with G17.
			/// </summary>
			public void SetupAxisSpeed(int axis, double speed)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				var message = FormattableString.Invariant($"SetupAxisSpeed(@{axis}, {speed:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisSpeed(string axis, double speed)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				var message = FormattableString.Invariant($"SetupAxisSpeed({axis}, {speed:G17})");
				commandExecuter.Execute(message);
			}

			public void SetupAxisSpeed(int[] axes, double[] speeds)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(cArg_0);
				}
				// The speeds null check comes after axis validation. With invalid axes and null
				// speeds, the axis error is thrown first.
				if (speeds == null)
					throw new System.ArgumentNullException(nameof(speeds));

				// Each speed is formatted by its own inner interpolation inside Select. The two
				// joined lists are then placed into the outer invariant string.
				var message = FormattableString.Invariant($"SetupAxisSpeed([{string.Join(", ", axes.Select(a => $"@{a}"))}], [{string.Join(", ", speeds.Select(a => $"{a:G17}"))}])");
				commandExecuter.Execute(message);
			}

			public void SetupAxisSpeed(string[] axes, double[] speeds)
			{
				if (axes == null)
					throw new System.ArgumentNullException(nameof(axes));
				foreach (var cArg_0 in axes)
				{
					this.refreshableAxisSet.Value.ValidateAxisName(cArg_0);
				}
				if (speeds == null)
					throw new System.ArgumentNullException(nameof(speeds));

				var message = FormattableString.Invariant($"SetupAxisSpeed([{string.Join(", ", axes.Select(a => $"{a}"))}], [{string.Join(", ", speeds.Select(a => $"{a:G17}"))}])");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Has no axis or enum arguments, so no validation runs. Both limits are sent
			/// unchanged, in parameter order, as G17.
			/// </summary>
			public void SetupCoordinatedAccelLimit(double accelLimitNonTangent, double accelLimitCircular)
			{
				var message = FormattableString.Invariant($"SetupCoordinatedAccelLimit({accelLimitNonTangent:G17}, {accelLimitCircular:G17})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Coordinated form with no axis. Only the enum is validated before the one-argument
			/// command is sent.
			/// </summary>
			public void SetupCoordinatedRampType(RampType rampType)
			{
				if (!Enum.IsDefined(typeof(RampType), rampType))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int) (rampType), typeof(RampType)));

				var message = FormattableString.Invariant($"SetupCoordinatedRampType({rampType:D})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Adds a G17 argument after the ramp type. As in the per-axis overloads, the enum
			/// check runs before any text is built.
			/// </summary>
			public void SetupCoordinatedRampType(RampType rampType, double rampTypeArg)
			{
				if (!Enum.IsDefined(typeof(RampType), rampType))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampType), (int) (rampType), typeof(RampType)));

				var message = FormattableString.Invariant($"SetupCoordinatedRampType({rampType:D}, {rampTypeArg:G17})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Coordinated accel/decel form. Both enum values must be defined, accel checked first,
			/// and the four arguments are sent in parameter order.
			/// </summary>
			public void SetupCoordinatedRampType(RampType rampTypeAccel, double rampTypeArgAccel, RampType rampTypeDecel, double rampTypeArgDecel)
			{
				if (!Enum.IsDefined(typeof(RampType), rampTypeAccel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeAccel), (int) (rampTypeAccel), typeof(RampType)));
				if (!Enum.IsDefined(typeof(RampType), rampTypeDecel))
					throw new InvalidEnumArgumentException(string.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", nameof(rampTypeDecel), (int) (rampTypeDecel), typeof(RampType)));

				var message = FormattableString.Invariant($"SetupCoordinatedRampType({rampTypeAccel:D}, {rampTypeArgAccel:G17}, {rampTypeDecel:D}, {rampTypeArgDecel:G17})");
				commandExecuter.Execute(message);
			}

			/// <summary>
			/// Read through .Value on every check. A validation loop therefore calls Value once per
			/// array element, not once per call.
			/// </summary>
			private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
			/// <summary>
			/// The single destination for every built command. Each public method calls Execute
			/// exactly once, and only after all of that method's checks have passed.
			/// </summary>
			private readonly ICommandQueue commandExecuter;

		}

	}
}
