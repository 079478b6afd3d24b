namespace Garvaren.Automation1.DotNet
{
	using System;
	using System.Linq;

	public partial class Commands
	{
		/// <summary>Gets the command interface for advanced motion commands.</summary>
		public sealed partial class AdvancedMotionCommands
		{
			/// <summary>
			/// Moves the specified axes to the positive hardware travel limit.
			/// </summary>
			/// <param name="axis">Axis to move</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void MoveToLimitCw(Int32 axis, String executionTaskName)
			{
				// The index is checked against the axis set before any text is built, so an
				// invalid index throws here and no command reaches the controller.
				this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
				// nameof ties the command keyword to the method name, so renaming this method
				// changes the text sent. An index is written with an "@" prefix: axis 3 gives
				// "MoveToLimitCw(@3)".
				var command = FormattableString.Invariant($"{nameof(MoveToLimitCw)}(@{axis})");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Moves the specified axes to the positive hardware travel limit.
			/// </summary>
			/// <param name="axis">Axis to move</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void MoveToLimitCw(String axis, String executionTaskName)
			{
				// Name validation is the only check between the caller's text and the command,
				// because the name is inserted exactly as given.
				this.refreshableAxisSet.Value.ValidateAxisName(axis);
				// A name goes in without the "@" prefix: axis "X" gives "MoveToLimitCw(X)".
				// Invariant formatting has no effect on a string argument.
				var command = FormattableString.Invariant($"{nameof(MoveToLimitCw)}({axis})");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Disables the normalcy feature of a vector coordinate system. If the normalcy setting is one of ControlCCW, 
			/// ControlCW, RotationCCW, or RotationCW, the matrix axes are rotated, turning OFF normalcy, so that the normal 
			/// axis is aligned with the plane of the remaining two axes. If the normalcy setting is one of ToolCCW, ToolCW, 
			/// GroundingClockwise, or GroundingCounterclockwise, the normalcy axis stays where it is and the remaining two
			/// axes are rotated to align with the plane of the normalcy axis. 
			/// 1. In all cases, the physical position of all axes remains unchanged. 
			/// 2. If the normal axis's overriding state is: 
			/// -UnNormalcyAxis - The normal axis is controlled by the normalcy feature. 
			/// -NormalcyOverride - The normal axis is independent of the normalcy feature. 
			/// In either case, the actual axis movement depends on the axis move trajectory. 
			/// </summary>
			public void NormalcyOff()
			{
				// No argument is interpolated, so there is nothing to validate and the text is
				// always "NormalcyOff()".
				var command = FormattableString.Invariant($"{nameof(NormalcyOff)}()");
				// This overload names no task; the other two send the same text to a task chosen
				// by index or by name.
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Disables the normalcy feature of a vector coordinate system. If the normalcy setting is one of ControlCCW, 
			/// ControlCW, RotationCCW, or RotationCW, the matrix axes are rotated, turning OFF normalcy, so that the normal 
			/// axis is aligned with the plane of the remaining two axes. If the normalcy setting is one of ToolCCW, ToolCW, 
			/// GroundingClockwise, or GroundingCounterclockwise, the normalcy axis stays where it is and the remaining two
			/// axes are rotated to align with the plane of the normalcy axis. 
			/// 1. In all cases, the physical position of all axes remains unchanged. 
			/// 2. If the normal axis's overriding state is: 
			/// -UnNormalcyAxis - The normal axis is controlled by the normalcy feature. 
			/// -NormalcyOverride - The normal axis is independent of the normalcy feature. 
			/// In either case, the actual axis movement depends on the axis move trajectory. 
			/// </summary>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void NormalcyOff(Int32 executionTaskIndex)
			{
				// Same text as the parameterless overload; only the routing by task index differs.
				var command = FormattableString.Invariant($"{nameof(NormalcyOff)}()");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Disables the normalcy feature of a vector coordinate system. If the normalcy setting is one of ControlCCW, 
			/// ControlCW, RotationCCW, or RotationCW, the matrix axes are rotated, turning OFF normalcy, so that the normal 
			/// axis is aligned with the plane of the remaining two axes. If the normalcy setting is one of ToolCCW, ToolCW, 
			/// GroundingClockwise, or GroundingCounterclockwise, the normalcy axis stays where it is and the remaining two
			/// axes are rotated to align with the plane of the normalcy axis. 
			/// 1. In all cases, the physical position of all axes remains unchanged. 
			/// 2. If the normal axis's overriding state is: 
			/// -UnNormalcyAxis - The normal axis is controlled by the normalcy feature. 
			/// -NormalcyOverride - The normal axis is independent of the normalcy feature. 
			/// In either case, the actual axis movement depends on the axis move trajectory. 
			/// </summary>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void NormalcyOff(String executionTaskName)
			{
				// Same text again, routed to the task given by name.
				var command = FormattableString.Invariant($"{nameof(NormalcyOff)}()");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Aligns a vector coordinate system's normal axis with the plane of its remaining two axes.
			/// 1. If an align method other than ToolCCW, ToolCW, GroundingClockwise, or GroundingCounterclockwise is 
			/// specified, the matrix is rotated so that the fixed normal axis aligns with the plane of the other two axes. 
			/// * ControlCCW looks down the normal axis and rotates counterclockwise.
			/// * ControlCW looks down the normal axis and rotates clockwise.
			/// * RotationCCW looks down the normal axis and rotates counterclockwise around the normal axis.
			/// * RotationCW looks down the normal axis and rotates clockwise around the normal axis.
			/// 2. If a tool mode is specified, the normal axis remains in its current position while the remaining two axes are rotated to align with the plane of the normal axis. 
			/// 3. If the normal axis's overriding state is: 
			/// -UnNormalcyAxis - The normal axis is controlled by the normalcy feature. Expect greater axis movement during a move to maintain alignment. 
			/// -NormalcyOverride - The normal axis is independent of the normalcy feature. There may be more error during a move. 
			/// In either case, the actual axis movement depends on the axis move trajectory. 
			/// </summary>
			/// <param name="normalcyAlignment">Type of normalcy alignment.</param>
			public void NormalcyOn(Garvaren.Automation1.DotNet.NormalcyAlignment normalcyAlignment)
			{
				// Validate normalcyAlignment value for Enum type NormalcyAlignment
				if (!Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.NormalcyAlignment), normalcyAlignment))
				{
					// The value is cast to Int64 for the message because an undefined value has no
					// member name to show.
					throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "normalcyAlignment", (Int64)normalcyAlignment, typeof(Garvaren.Automation1.DotNet.NormalcyAlignment)));
				}

				// The D format writes the underlying number rather than the member name, so the
				// controller receives a number. The check above means that number always belongs
				// to a declared member.
				var command = FormattableString.Invariant($"{nameof(NormalcyOn)}({normalcyAlignment:D})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Aligns a vector coordinate system's normal axis with the plane of its remaining two axes.
			/// 1. If an align method other than ToolCCW, ToolCW, GroundingClockwise, or GroundingCounterclockwise is 
			/// specified, the matrix is rotated so that the fixed normal axis aligns with the plane of the other two axes. 
			/// * ControlCCW looks down the normal axis and rotates counterclockwise.
			/// * ControlCW looks down the normal axis and rotates clockwise.
			/// * RotationCCW looks down the normal axis and rotates counterclockwise around the normal axis.
			/// * RotationCW looks down the normal axis and rotates clockwise around the normal axis.
			/// 2. If a tool mode is specified, the normal axis remains in its current position while the remaining two axes are rotated to align with the plane of the normal axis. 
			/// 3. If the normal axis's overriding state is: 
			/// -UnNormalcyAxis - The normal axis is controlled by the normalcy feature. Expect greater axis movement during a move to maintain alignment. 
			/// -NormalcyOverride - The normal axis is independent of the normalcy feature. There may be more error during a move. 
			/// In either case, the actual axis movement depends on the axis move trajectory. 
			/// </summary>
			/// <param name="normalcyAlignment">Type of normalcy alignment.</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void NormalcyOn(Garvaren.Automation1.DotNet.NormalcyAlignment normalcyAlignment, Int32 executionTaskIndex)
			{
				// Validate normalcyAlignment value for Enum type NormalcyAlignment
				if (!Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.NormalcyAlignment), normalcyAlignment))
				{
					// The check runs before the command is built, so an undefined alignment never
					// reaches the task given by index.
					throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "normalcyAlignment", (Int64)normalcyAlignment, typeof(Garvaren.Automation1.DotNet.NormalcyAlignment)));
				}

				var command = FormattableString.Invariant($"{nameof(NormalcyOn)}({normalcyAlignment:D})");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Aligns a vector coordinate system's normal axis with the plane of its remaining two axes.
			/// 1. If an align method other than ToolCCW, ToolCW, GroundingClockwise, or GroundingCounterclockwise is 
			/// specified, the matrix is rotated so that the fixed normal axis aligns with the plane of the other two axes. 
			/// * ControlCCW looks down the normal axis and rotates counterclockwise.
			/// * ControlCW looks down the normal axis and rotates clockwise.
			/// * RotationCCW looks down the normal axis and rotates counterclockwise around the normal axis.
			/// * RotationCW looks down the normal axis and rotates clockwise around the normal axis.
			/// 2. If a tool mode is specified, the normal axis remains in its current position while the remaining two axes are rotated to align with the plane of the normal axis. 
			/// 3. If the normal axis's overriding state is: 
			/// -UnNormalcyAxis - The normal axis is controlled by the normalcy feature. Expect greater axis movement during a move to maintain alignment. 
			/// -NormalcyOverride - The normal axis is independent of the normalcy feature. There may be more error during a move. 
			/// In either case, the actual axis movement depends on the axis move trajectory. 
			/// </summary>
			/// <param name="normalcyAlignment">Type of normalcy alignment.</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void NormalcyOn(Garvaren.Automation1.DotNet.NormalcyAlignment normalcyAlignment, String executionTaskName)
			{
				// Validate normalcyAlignment value for Enum type NormalcyAlignment
				if (!Enum.IsDefined(typeof(Garvaren.Automation1.DotNet.NormalcyAlignment), normalcyAlignment))
				{
					// An undefined alignment throws here, before anything is sent to the named
					// task.
					throw new System.ComponentModel.InvalidEnumArgumentException(String.Format("The value of argument '{0}' ({1}) is invalid for Enum type '{2}'.", "normalcyAlignment", (Int64)normalcyAlignment, typeof(Garvaren.Automation1.DotNet.NormalcyAlignment)));
				}

				var command = FormattableString.Invariant($"{nameof(NormalcyOn)}({normalcyAlignment:D})");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Specifies which axes are used as the normalcy and plane axes of a vector coordinate system.
			/// </summary>
			/// <param name="normalcyAxis">Normal axis number of the coordinate system.</param>
			/// <param name="planeAxes">Plane axis number of the axis-set object.</param>
			public void NormalcySetAxes(System.Int32 normalcyAxis, System.Int32[] planeAxes)
			{
				// The normal axis is checked first, so an invalid normal axis throws before a null
				// plane array is reported.
				this.refreshableAxisSet.Value.ValidateAxisIndex(normalcyAxis);
				// Without this check the foreach below would throw a NullReferenceException
				// instead of an exception that names the argument.
				if (planeAxes == null)
				{
					throw new ArgumentNullException("planeAxes");
				}
				// Every plane axis is validated before the command is built, so one bad entry
				// aborts the whole call and nothing partial is sent. The number of plane axes,
				// duplicates and overlap with the normal axis are not checked here.
				foreach (var element in planeAxes )
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(element);
				}

				// Normal axis 2 with plane axes {0, 1} gives "NormalcySetAxes(@2, [@0, @1])". An
				// empty array passes the loop and gives "NormalcySetAxes(@2, [])".
				var command = FormattableString.Invariant($"{nameof(NormalcySetAxes)}(@{normalcyAxis}, [{string.Join(", ", planeAxes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Specifies which axes are used as the normalcy and plane axes of a vector coordinate system.
			/// </summary>
			/// <param name="normalcyAxis">Normal axis number of the coordinate system.</param>
			/// <param name="planeAxes">Plane axis number of the axis-set object.</param>
			public void NormalcySetAxes(System.String normalcyAxis, System.String[] planeAxes)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(normalcyAxis);
				if (planeAxes == null)
				{
					throw new ArgumentNullException("planeAxes");
				}
				foreach (var element in planeAxes )
				{
					this.refreshableAxisSet.Value.ValidateAxisName(element);
				}

				// Names are written without "@": "Z" with {"X", "Y"} gives "NormalcySetAxes(Z, [X,
				// Y])".
				var command = FormattableString.Invariant($"{nameof(NormalcySetAxes)}({normalcyAxis}, [{string.Join(", ", planeAxes.Select(a => FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Specifies which axes are used as the normalcy and plane axes of a vector coordinate system.
			/// </summary>
			/// <param name="normalcyAxis">Normal axis number of the coordinate system.</param>
			/// <param name="planeAxes">Plane axis number of the axis-set object.</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void NormalcySetAxes(System.Int32 normalcyAxis, System.Int32[] planeAxes, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(normalcyAxis);
				if (planeAxes == null)
				{
					throw new ArgumentNullException("planeAxes");
				}
				foreach (var element in planeAxes )
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(element);
				}

				// Same text as the overload without a task; only the routing by index differs.
				var command = FormattableString.Invariant($"{nameof(NormalcySetAxes)}(@{normalcyAxis}, [{string.Join(", ", planeAxes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Specifies which axes are used as the normalcy and plane axes of a vector coordinate system.
			/// </summary>
			/// <param name="normalcyAxis">Normal axis number of the coordinate system.</param>
			/// <param name="planeAxes">Plane axis number of the axis-set object.</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void NormalcySetAxes(System.String normalcyAxis, System.String[] planeAxes, Int32 executionTaskIndex)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(normalcyAxis);
				if (planeAxes == null)
				{
					throw new ArgumentNullException("planeAxes");
				}
				foreach (var element in planeAxes )
				{
					this.refreshableAxisSet.Value.ValidateAxisName(element);
				}

				// Names are written as given and the command goes to the task given by index.
				var command = FormattableString.Invariant($"{nameof(NormalcySetAxes)}({normalcyAxis}, [{string.Join(", ", planeAxes.Select(a => FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Specifies which axes are used as the normalcy and plane axes of a vector coordinate system.
			/// </summary>
			/// <param name="normalcyAxis">Normal axis number of the coordinate system.</param>
			/// <param name="planeAxes">Plane axis number of the axis-set object.</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void NormalcySetAxes(System.Int32 normalcyAxis, System.Int32[] planeAxes, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisIndex(normalcyAxis);
				if (planeAxes == null)
				{
					throw new ArgumentNullException("planeAxes");
				}
				foreach (var element in planeAxes )
				{
					this.refreshableAxisSet.Value.ValidateAxisIndex(element);
				}

				// Index form with "@" prefixes, routed to the task given by name.
				var command = FormattableString.Invariant($"{nameof(NormalcySetAxes)}(@{normalcyAxis}, [{string.Join(", ", planeAxes.Select(a => FormattableString.Invariant($"@{a}")))}])");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Specifies which axes are used as the normalcy and plane axes of a vector coordinate system.
			/// </summary>
			/// <param name="normalcyAxis">Normal axis number of the coordinate system.</param>
			/// <param name="planeAxes">Plane axis number of the axis-set object.</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void NormalcySetAxes(System.String normalcyAxis, System.String[] planeAxes, String executionTaskName)
			{
				this.refreshableAxisSet.Value.ValidateAxisName(normalcyAxis);
				if (planeAxes == null)
				{
					throw new ArgumentNullException("planeAxes");
				}
				foreach (var element in planeAxes )
				{
					this.refreshableAxisSet.Value.ValidateAxisName(element);
				}

				// Name form without prefixes, routed to the task given by name.
				var command = FormattableString.Invariant($"{nameof(NormalcySetAxes)}({normalcyAxis}, [{string.Join(", ", planeAxes.Select(a => FormattableString.Invariant($"{a}")))}])");
				this.commandExecuter.Execute(command, executionTaskName);
			}

			/// <summary>
			/// Sets the tolerance for aligning the normalcy axis with the plane axes of a vector coordinate system.
			/// </summary>
			/// <param name="tolerance">Normalcy axis-to-plane error tolerance.</param>
			public void NormalcySetTolerance(System.Double tolerance)
			{
				// G17 writes enough digits to round-trip the double, so 0.1 is sent as
				// "0.10000000000000001". Invariant culture keeps "." as the decimal separator; a
				// culture using "," would otherwise write 0,1, the same character that separates
				// arguments. No range check is made: a negative value is sent as is and NaN is
				// written as "NaN".
				var command = FormattableString.Invariant($"{nameof(NormalcySetTolerance)}({tolerance:G17})");
				this.commandExecuter.Execute(command);
			}

			/// <summary>
			/// Sets the tolerance for aligning the normalcy axis with the plane axes of a vector coordinate system.
			/// </summary>
			/// <param name="tolerance">Normalcy axis-to-plane error tolerance.</param>
			/// <param name="executionTaskIndex">Index of the execution task on which to execute the command</param>
			public void NormalcySetTolerance(System.Double tolerance, Int32 executionTaskIndex)
			{
				// Same formatting as the overload without a task, routed by index.
				var command = FormattableString.Invariant($"{nameof(NormalcySetTolerance)}({tolerance:G17})");
				this.commandExecuter.Execute(command, executionTaskIndex);
			}

			/// <summary>
			/// Sets the tolerance for aligning the normalcy axis with the plane axes of a vector coordinate system.
			/// </summary>
			/// <param name="tolerance">Normalcy axis-to-plane error tolerance.</param>
			/// <param name="executionTaskName">Name of the execution task on which to execute the command</param>
			public void NormalcySetTolerance(System.Double tolerance, String executionTaskName)
			{
				// Same formatting, routed to the task given by name.
				var command = FormattableString.Invariant($"{nameof(NormalcySetTolerance)}({tolerance:G17})");
				this.commandExecuter.Execute(command, executionTaskName);
			}
		}
	}
}
